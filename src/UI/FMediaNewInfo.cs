/*
 * Hosts a resource view whose mode is chosen by the caller. The caller sets funFlag and strMediaID
 * before showing the form, and when the form loads it adds one USubResource control at (2,2) in
 * either insert or query mode, passing the media id as its resource id. If funFlag is left at
 * isNo, the fixed tool window opens empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UI
{
	public class FMediaNewInfo : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read only in the Load handler, so a value assigned after the form has loaded never
        /// reaches the hosted control.
        /// </summary>
        public string strMediaID="";
        
        public enum FunFlag
        { 
            isNo=0,//无设置
            isQuery=1,
            isInsert=2
        }
        /// <summary>
        /// With the default isNo, neither branch of the Load handler runs and no control is added.
        /// </summary>
        public FunFlag funFlag = FunFlag.isNo;


        public string strFlag = "";

        
		public FMediaNewInfo()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // FMediaNewInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 451);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FMediaNewInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看资源";
            this.Load += new System.EventHandler(this.FReporterAllInfo_Load);
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// The two ifs test different values of the same field, so at most one USubResource is
		/// created; both branches differ only in the mode flag they set.
		/// </summary>
		private void FReporterAllInfo_Load(object sender, System.EventArgs e)
		{
            if (this.funFlag == FunFlag.isInsert)
            {
                PelsaVia.Resource.SubResource.USubResource uResource = new PelsaVia.Resource.SubResource.USubResource();
                uResource.Location = new System.Drawing.Point(2, 2);                
                uResource.flag =  PelsaVia.Resource.SubResource.USubResource.Flag.IsInsert;
                uResource.strResourceID = this.strMediaID;
                this.Controls.Add(uResource);
                uResource.Visible = true;
            }

            if (this.funFlag == FunFlag.isQuery)
            {
                PelsaVia.Resource.SubResource.USubResource uResource = new PelsaVia.Resource.SubResource.USubResource();
                uResource.Location = new System.Drawing.Point(2, 2);
                uResource.flag = PelsaVia.Resource.SubResource.USubResource.Flag.IsQuery;
                uResource.strResourceID = this.strMediaID;
                this.Controls.Add(uResource);
                uResource.Visible = true;
            }
			return;
		}
  
		private void labelclose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

	}
}
