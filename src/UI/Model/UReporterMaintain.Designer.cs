namespace UI.Model
{
    partial class UReporterMaintain
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.comBoxType = new System.Windows.Forms.ComboBox();
            this.comBoxItem = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkButtonP = new System.Windows.Forms.LinkLabel();
            this.txtJunmPage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkButtonJump = new System.Windows.Forms.LinkLabel();
            this.linkButtonL = new System.Windows.Forms.LinkLabel();
            this.linkButtonPre = new System.Windows.Forms.LinkLabel();
            this.linkButtonLast = new System.Windows.Forms.LinkLabel();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.pan1 = new System.Windows.Forms.Panel();
            this.txtRowNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labCurrentPage = new System.Windows.Forms.Label();
            this.labPageNumber = new System.Windows.Forms.Label();
            this.labTotalNumber = new System.Windows.Forms.Label();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.comBoxType);
            this.gb1.Controls.Add(this.comBoxItem);
            this.gb1.Controls.Add(this.linkLabel1);
            this.gb1.Controls.Add(this.txtItem);
            this.gb1.Controls.Add(this.button1);
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(1034, 64);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "条件搜索";
            // 
            // comBoxType
            // 
            this.comBoxType.FormattingEnabled = true;
            this.comBoxType.Location = new System.Drawing.Point(20, 25);
            this.comBoxType.Name = "comBoxType";
            this.comBoxType.Size = new System.Drawing.Size(128, 20);
            this.comBoxType.TabIndex = 6;
            // 
            // comBoxItem
            // 
            this.comBoxItem.FormattingEnabled = true;
            this.comBoxItem.Location = new System.Drawing.Point(166, 26);
            this.comBoxItem.Name = "comBoxItem";
            this.comBoxItem.Size = new System.Drawing.Size(128, 20);
            this.comBoxItem.TabIndex = 6;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(923, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "从新加载页面数据";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(300, 25);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(100, 21);
            this.txtItem.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(418, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "筛选";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.panel1);
            this.gb2.Controls.Add(this.DGClientList);
            this.gb2.Controls.Add(this.pan1);
            this.gb2.Controls.Add(this.txtRowNumber);
            this.gb2.Controls.Add(this.label4);
            this.gb2.Controls.Add(this.labCurrentPage);
            this.gb2.Controls.Add(this.labPageNumber);
            this.gb2.Controls.Add(this.labTotalNumber);
            this.gb2.Location = new System.Drawing.Point(13, 83);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(1023, 493);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "数据项";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkButtonP);
            this.panel1.Controls.Add(this.txtJunmPage);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.linkButtonJump);
            this.panel1.Controls.Add(this.linkButtonL);
            this.panel1.Controls.Add(this.linkButtonPre);
            this.panel1.Controls.Add(this.linkButtonLast);
            this.panel1.Location = new System.Drawing.Point(693, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 24);
            this.panel1.TabIndex = 6;
            // 
            // linkButtonP
            // 
            this.linkButtonP.AutoSize = true;
            this.linkButtonP.Location = new System.Drawing.Point(11, 5);
            this.linkButtonP.Name = "linkButtonP";
            this.linkButtonP.Size = new System.Drawing.Size(41, 12);
            this.linkButtonP.TabIndex = 3;
            this.linkButtonP.TabStop = true;
            this.linkButtonP.Text = "最前页";
            this.linkButtonP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonP_LinkClicked);
            // 
            // txtJunmPage
            // 
            this.txtJunmPage.Location = new System.Drawing.Point(231, 1);
            this.txtJunmPage.Name = "txtJunmPage";
            this.txtJunmPage.Size = new System.Drawing.Size(27, 21);
            this.txtJunmPage.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(182, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "跳转到";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "页";
            // 
            // linkButtonJump
            // 
            this.linkButtonJump.AutoSize = true;
            this.linkButtonJump.Location = new System.Drawing.Point(290, 5);
            this.linkButtonJump.Name = "linkButtonJump";
            this.linkButtonJump.Size = new System.Drawing.Size(29, 12);
            this.linkButtonJump.TabIndex = 3;
            this.linkButtonJump.TabStop = true;
            this.linkButtonJump.Text = "跳转";
            this.linkButtonJump.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonJump_LinkClicked);
            // 
            // linkButtonL
            // 
            this.linkButtonL.AutoSize = true;
            this.linkButtonL.Location = new System.Drawing.Point(127, 5);
            this.linkButtonL.Name = "linkButtonL";
            this.linkButtonL.Size = new System.Drawing.Size(41, 12);
            this.linkButtonL.TabIndex = 3;
            this.linkButtonL.TabStop = true;
            this.linkButtonL.Text = "最后页";
            this.linkButtonL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonL_LinkClicked);
            // 
            // linkButtonPre
            // 
            this.linkButtonPre.AutoSize = true;
            this.linkButtonPre.Location = new System.Drawing.Point(57, 5);
            this.linkButtonPre.Name = "linkButtonPre";
            this.linkButtonPre.Size = new System.Drawing.Size(29, 12);
            this.linkButtonPre.TabIndex = 3;
            this.linkButtonPre.TabStop = true;
            this.linkButtonPre.Text = "前页";
            this.linkButtonPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonPre_LinkClicked);
            // 
            // linkButtonLast
            // 
            this.linkButtonLast.AutoSize = true;
            this.linkButtonLast.Location = new System.Drawing.Point(92, 5);
            this.linkButtonLast.Name = "linkButtonLast";
            this.linkButtonLast.Size = new System.Drawing.Size(29, 12);
            this.linkButtonLast.TabIndex = 3;
            this.linkButtonLast.TabStop = true;
            this.linkButtonLast.Text = "后页";
            this.linkButtonLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonLast_LinkClicked);
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.GridColor = System.Drawing.SystemColors.Control;
            this.DGClientList.Location = new System.Drawing.Point(10, 50);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(562, 235);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGClientList_CellFormatting);
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick);
            this.DGClientList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellMouseEnter);
            this.DGClientList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellMouseLeave);
            this.DGClientList.Paint += new System.Windows.Forms.PaintEventHandler(this.DGClientList_Paint);
            // 
            // pan1
            // 
            this.pan1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pan1.Location = new System.Drawing.Point(7, 46);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(500, 2);
            this.pan1.TabIndex = 4;
            // 
            // txtRowNumber
            // 
            this.txtRowNumber.Location = new System.Drawing.Point(306, 17);
            this.txtRowNumber.Name = "txtRowNumber";
            this.txtRowNumber.Size = new System.Drawing.Size(36, 21);
            this.txtRowNumber.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "自定义行数";
            // 
            // labCurrentPage
            // 
            this.labCurrentPage.AutoSize = true;
            this.labCurrentPage.Location = new System.Drawing.Point(148, 21);
            this.labCurrentPage.Name = "labCurrentPage";
            this.labCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.labCurrentPage.TabIndex = 0;
            this.labCurrentPage.Text = "当前第0页";
            // 
            // labPageNumber
            // 
            this.labPageNumber.AutoSize = true;
            this.labPageNumber.Location = new System.Drawing.Point(93, 21);
            this.labPageNumber.Name = "labPageNumber";
            this.labPageNumber.Size = new System.Drawing.Size(35, 12);
            this.labPageNumber.TabIndex = 0;
            this.labPageNumber.Text = "共0页";
            // 
            // labTotalNumber
            // 
            this.labTotalNumber.AutoSize = true;
            this.labTotalNumber.Location = new System.Drawing.Point(17, 21);
            this.labTotalNumber.Name = "labTotalNumber";
            this.labTotalNumber.Size = new System.Drawing.Size(59, 12);
            this.labTotalNumber.TabIndex = 0;
            this.labTotalNumber.Text = "共0条数据";
            // 
            // UReporterMaintain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.Name = "UReporterMaintain";
            this.Size = new System.Drawing.Size(1058, 624);
            this.Load += new System.EventHandler(this.FClientAllList_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label labTotalNumber;
        private System.Windows.Forms.Label labPageNumber;
        private System.Windows.Forms.Label labCurrentPage;
        private System.Windows.Forms.TextBox txtRowNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkButtonP;
        private System.Windows.Forms.LinkLabel linkButtonL;
        private System.Windows.Forms.LinkLabel linkButtonLast;
        private System.Windows.Forms.LinkLabel linkButtonPre;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtJunmPage;
        private System.Windows.Forms.Panel pan1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkButtonJump;
        private System.Windows.Forms.DataGridView DGClientList;
        private System.Windows.Forms.ComboBox comBoxItem;
        private System.Windows.Forms.ComboBox comBoxType;
    }
}
