/*
 * Shows a small fixed tool window with four caller-supplied messages and an OK button. The caller
 * fills _InfoAudit, _InfoAlreadyAudit, _InfoFailAudit and _Archive before showing it, and Load
 * copies them into the labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Budget.MediaSystem.Connection.USubModel
{
    public class FrmMyCollectionTip : Form
    {
        private System.Windows.Forms.Label labMessAudit;
        private System.Windows.Forms.Label labAlreadyAudit;
        private System.Windows.Forms.Label labArchive;
        private System.Windows.Forms.Label labFail;
        private LiMyButton.LiButton btnOk;
        /// <summary>
        /// Stays 0 unless OK is clicked, which sets it to 1. After the window closes, the caller
        /// can read it to tell OK apart from the title-bar close box.
        /// </summary>
        public int     intFlag=0;
        public string  _InfoAudit = "";
        public string _InfoAlreadyAudit = "";
        public string _InfoFailAudit = "";
        public string _Archive = "";
        private IContainer components = null;
        public FrmMyCollectionTip()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            intFlag = 1;
            this.Close();
        }

        private void FrmMyCollectionTip_Load(object sender, EventArgs e)
        {
            // The labels show their designer text until Load runs. Fields changed after Load are
            // not shown.
            this.labAlreadyAudit.Text = _InfoAlreadyAudit;
            this.labArchive.Text = _Archive;
            this.labFail.Text = _InfoFailAudit;
            this.labMessAudit.Text = _InfoAudit;
        }

        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new LiMyButton.LiButton();
            this.labMessAudit = new System.Windows.Forms.Label();
            this.labAlreadyAudit = new System.Windows.Forms.Label();
            this.labArchive = new System.Windows.Forms.Label();
            this.labFail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "确定";
            this.btnOk.Location = new System.Drawing.Point(109, 161);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labMessAudit
            // 
            this.labMessAudit.AutoSize = true;
            this.labMessAudit.ForeColor = System.Drawing.Color.Red;
            this.labMessAudit.Location = new System.Drawing.Point(2, 7);
            this.labMessAudit.Name = "labMessAudit";
            this.labMessAudit.Size = new System.Drawing.Size(41, 12);
            this.labMessAudit.TabIndex = 2;
            this.labMessAudit.Text = "label1";
            // 
            // labAlreadyAudit
            // 
            this.labAlreadyAudit.AutoSize = true;
            this.labAlreadyAudit.Location = new System.Drawing.Point(2, 79);
            this.labAlreadyAudit.Name = "labAlreadyAudit";
            this.labAlreadyAudit.Size = new System.Drawing.Size(41, 12);
            this.labAlreadyAudit.TabIndex = 3;
            this.labAlreadyAudit.Text = "label1";
            // 
            // labArchive
            // 
            this.labArchive.AutoSize = true;
            this.labArchive.Location = new System.Drawing.Point(2, 39);
            this.labArchive.Name = "labArchive";
            this.labArchive.Size = new System.Drawing.Size(41, 12);
            this.labArchive.TabIndex = 4;
            this.labArchive.Text = "label1";
            // 
            // labFail
            // 
            this.labFail.AutoSize = true;
            this.labFail.Location = new System.Drawing.Point(2, 116);
            this.labFail.Name = "labFail";
            this.labFail.Size = new System.Drawing.Size(41, 12);
            this.labFail.TabIndex = 3;
            this.labFail.Text = "label1";
            // 
            // FrmMyCollectionTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 191);
            this.Controls.Add(this.labArchive);
            this.Controls.Add(this.labFail);
            this.Controls.Add(this.labAlreadyAudit);
            this.Controls.Add(this.labMessAudit);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmMyCollectionTip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收藏夹小提示";
            this.Load += new System.EventHandler(this.FrmMyCollectionTip_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
