/*
 * Hosts a single UAddReporterInfoNew control that fills the form and passes on strReporterID and a
 * mode from strFlag: "0" view, "1" edit or "3" view certificates. Callers set the public fields
 * before showing the form, because the control is created in Load. Any other strFlag leaves the
 * form empty. OnPaint draws a black frame around the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using LiProcessWindow;
using Budget.Properties;
using PelsaVia.Class;
using PelsaVia.Connection.USubModel;
using UI.Model;


namespace UI
{
    public class FReporterAllInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Copied into the hosted control during Load; changes made after the form loads are not
        /// passed on.
        /// </summary>
        public string strReporterID = "";
        public string strFlag = "";
        /// <summary>
        /// Passed on only in the "0" branch.
        /// </summary>
        public string strIType = "";

        //清理所用的资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public FReporterAllInfo()
        {
            InitializeComponent();
        }
        #region 方法区
        private void FReporterAllInfo_Load(object sender, EventArgs e)
        {
            // The three branches differ only in the flag they pass and in whether strIType is
            // passed too.
            if (strFlag == "0")//查看
            {
                UAddReporterInfoNew usern = new UAddReporterInfoNew();
                usern.Location = new Point(1, 1);
                // Sized from the form's outer Width and Height minus one pixel, with its top-left
                // corner at (1,1).
                usern.Width = this.Width - 1;
                usern.Height = this.Height - 1;
                usern.strFlag = "0";
                usern.strReporterID = this.strReporterID;
                usern.strIType = this.strIType;
                usern.Visible = true;
                this.Controls.Add(usern);
            }
            if (strFlag == "1")//修改
            {
                UAddReporterInfoNew usern = new UAddReporterInfoNew();
                usern.Location = new Point(1, 1);
                usern.Width = this.Width - 1;
                usern.Height = this.Height - 1;
                usern.strFlag = "1";
                usern.strReporterID = this.strReporterID;
                usern.Visible = true;
                this.Controls.Add(usern);
            }

            if (strFlag == "3")//查看证件
            {
                UAddReporterInfoNew usern = new UAddReporterInfoNew();
                usern.Location = new Point(1, 1);
                usern.Width = this.Width - 1;
                usern.Height = this.Height - 1;
                usern.strFlag = "3";
                usern.strReporterID = this.strReporterID;
                usern.Visible = true;
                this.Controls.Add(usern);
            }
        }
        #endregion

        #region 事件区
        private void labelclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // A 2-pixel pen drawn from (1,1) with size Width-1 by Height-1; it is drawn before
            // base.OnPaint runs.
            Pen p = new Pen(Color.Black, 2);
            e.Graphics.DrawRectangle(p, 1, 1, this.Width - 1, this.Height - 1);
            base.OnPaint(e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 450);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FReporterAllInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看联系人信息";
            this.Load += new System.EventHandler(this.FReporterAllInfo_Load);
            this.ResumeLayout(false);
        }
    }
}
