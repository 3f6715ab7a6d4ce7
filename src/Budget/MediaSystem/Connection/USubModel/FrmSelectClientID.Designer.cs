namespace Budget.MediaSystem.Connection.USubModel
{
    partial class FrmSelectClientID
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.btnOk = new LiMyButton.LiButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGClientList.Location = new System.Drawing.Point(0, 0);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(317, 451);
            this.DGClientList.TabIndex = 7;
            this.DGClientList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellContentClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "确定";
            this.btnOk.Location = new System.Drawing.Point(22, 457);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 32);
            this.btnOk.TabIndex = 9;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSelectClientID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 490);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.DGClientList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmSelectClientID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择客户";
            this.Load += new System.EventHandler(this.FrmReturnLoan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView DGClientList;
        private LiMyButton.LiButton btnOk;
    }
}
