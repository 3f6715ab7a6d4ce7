/*
 * Borderless popup that hosts a UAddAuthor control and passes it strAuthorID and strFlag. Flag "1"
 * (edit) requires a non-empty author ID and otherwise shows a message and closes. Flag "2"
 * (insert) adds the control whatever the ID. Any other flag value leaves the form with only its
 * close picture box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UI.Model;

namespace UI
{
    public class FAuthorReChange : Form
    {
        private PictureBox pictureBox1;
        /// <summary>
        /// Passed to UAddAuthor; required to be non-empty only when strFlag is "1".
        /// </summary>
        public string strAuthorID = "";
        /// <summary>
        /// Read in Load: "1" selects edit and "2" selects insert.
        /// </summary>
        public string strFlag = "";
        private System.ComponentModel.IContainer components = null;
        public FAuthorReChange()
        {
            InitializeComponent();
           
        }

        private void FAuthorReChange_Load(object sender, EventArgs e)
        {
            // Edit mode: without an author ID the form shows "显示失败" and closes instead of showing
            // the control.
            if (strFlag == "1")//修改
            {
                if (strAuthorID.Length > 0)
                {
                    UAddAuthor temp = new UAddAuthor();
                    temp.strAuthorID = strAuthorID;
                    temp.strFlag = strFlag;
                    this.Controls.Add(temp);
                    temp.Visible = true;
                }
                else
                {
                    MessageBox.Show("显示失败");
                    Close();
                }
            }
            // A separate if, not an else; strFlag can equal only one of the two values, so at most
            // one control is added.
            if (strFlag == "2")//插入
            {
                UAddAuthor temp = new UAddAuthor();
                temp.strAuthorID = strAuthorID;
                temp.strFlag = strFlag;
                this.Controls.Add(temp);
                temp.Visible = true;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The picture box is the window's only close control because the form has no border.
        /// </summary>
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
        /// TransparencyKey makes pixels of exactly that ARGB colour see-through on the borderless
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Budget.Properties.Properties.Resources._24_em_cross1;
            this.pictureBox1.Location = new System.Drawing.Point(994, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 25);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // FAuthorReChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 564);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FAuthorReChange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FAuthorReChange";
            this.TransparencyKey = System.Drawing.Color.FromArgb(255, 224, 192);
            this.Load += new System.EventHandler(this.FAuthorReChange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
