/*
 * Shows one media record read-only: on Load it places a USubResource at (2,2) in compare mode,
 * pointed at strMediaID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
	/// <summary>
	/// 查看一个媒体的资料（只读）：调用方设置 strMediaID、strDel 后打开
	/// </summary>
	public class FMediaQuery : System.Windows.Forms.Form
	{
		/// <summary>
		/// 媒体编号
		/// </summary>
		public string strMediaID = "";

		/// <summary>
		/// 删除标志（调用方传 "0"）
		/// </summary>
		public string strDel = "";

		public FMediaQuery()
		{
			InitializeComponent();
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FMediaQuery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(840, 456);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FMediaQuery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查看媒体";
			this.Load += new System.EventHandler(this.FMediaQuery_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 载入媒体资料（以对比方式显示，不带保存按钮）
		/// </summary>
		private void FMediaQuery_Load(object sender, EventArgs e)
		{
			PelsaVia.Resource.SubResource.USubResource uResource = new PelsaVia.Resource.SubResource.USubResource();
			uResource.Location = new Point(2, 2);
			uResource.flag = PelsaVia.Resource.SubResource.USubResource.Flag.IsCompare;
			// strMediaID is read only here, at Load, so the caller must set it before showing the
			// form.
			uResource.strResourceID = this.strMediaID;
			this.Controls.Add(uResource);
		}
	}
}
