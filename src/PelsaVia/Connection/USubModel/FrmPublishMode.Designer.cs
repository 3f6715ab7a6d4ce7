namespace PelsaVia.Connection.USubModel
{
    partial class FrmPublishMode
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
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.GridColor = System.Drawing.Color.Maroon;
            this.DGClientList.Location = new System.Drawing.Point(3, 4);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(278, 346);
            this.DGClientList.TabIndex = 7;
            this.DGClientList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellContentClick);
            // 
            // FrmPublishMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 351);
            this.Controls.Add(this.DGClientList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmPublishMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择发行方式";
            this.Load += new System.EventHandler(this.FrmReturnLoan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView DGClientList;
    }
}
