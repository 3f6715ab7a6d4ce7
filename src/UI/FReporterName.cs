/*
 * Borderless form that shows a contact's details for a name and mobile number set by the caller.
 * On load it places a UReporterNameAllInfo control at the origin, filled from those two fields. If
 * the name is empty it shows a failure message and closes itself. A cross icon in the top-right
 * corner closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UI
{
	public class FReporterName : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Must be non-empty before the form loads; strMobile is copied through without any check.
		/// </summary>
		public string strReporterName="";
		public string strMobile="";
		public FReporterName()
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Budget.Properties.Properties.Resources._24_em_cross;
            this.pictureBox1.Location = new System.Drawing.Point(802, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 23);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // FReporterName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 500);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FReporterName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FReporterName";
            this.Load += new System.EventHandler(this.FReporterName_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


		private void FReporterName_Load(object sender, System.EventArgs e)
		{
			// Only the name decides success; an empty mobile number still loads the details
			// control.
			if(strReporterName.Length>0)
			{
                Model.UReporterNameAllInfo ReporterAllInfo = new Model.UReporterNameAllInfo();
                ReporterAllInfo.strReporterName = strReporterName;
				ReporterAllInfo.strMobile = strMobile;
                ReporterAllInfo.Location = new System.Drawing.Point(0, 0);
                ReporterAllInfo.Visible = true;
				this.Controls.Add(ReporterAllInfo);
			}
			else
			{
				MessageBox.Show("加载信息失败");
				this.Close();
			}
		}

        /// <summary>
        /// FormBorderStyle is None, so the form has no title bar and this icon is its visible close
        /// control.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
