/*
 * Borderless popup that hosts a UAuthorNameAllInfo control for the author name set in
 * strAuthorName before the form is shown. An empty name shows a failure message and closes the
 * form at once. The picture box in the top-right corner is the only way to close the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UI.Model;

namespace UI
{
    public class FAuthorName : Form
    {
        private PictureBox pictureBox1;
        /// <summary>
        /// Must be set before Load; an empty string makes the form close immediately.
        /// </summary>
        public string strAuthorName = "";
        private System.ComponentModel.IContainer components = null;
        public FAuthorName()
        {
            InitializeComponent();
        }

        private void FReporterName_Load(object sender, EventArgs e)
        {
            // Only a non-empty name creates the detail control, placed at the form's top-left
            // corner.
            if (strAuthorName.Length > 0)
            {
                UAuthorNameAllInfo temp1 = new UAuthorNameAllInfo();
                temp1.strReporterName = strAuthorName;
                temp1.Location = new Point(0, 0);
                temp1.Visible = true;
                this.Controls.Add(temp1);
            }
            else
            {
                MessageBox.Show("加载信息失败");
                Close();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 释放资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  窗口设计器生成的代码

        /// <summary>
        /// With no border, the picture box at the top right is the only close control.
        /// TransparencyKey makes areas painted in the system Control colour see-through.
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
            // FAuthorName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 500);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FAuthorName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FReporterName";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.FReporterName_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
