namespace UI.Model
{
    partial class UResource
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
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
            this.components = new System.ComponentModel.Container();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cBoxCity = new System.Windows.Forms.ComboBox();
            this.cBoxArea = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cBoxIsNoSelected = new System.Windows.Forms.CheckBox();
            this.cBoxIsDel = new System.Windows.Forms.CheckBox();
            this.comBoxSubType = new System.Windows.Forms.ComboBox();
            this.comBoxMainType = new System.Windows.Forms.ComboBox();
            this.checkQuanZi = new System.Windows.Forms.CheckBox();
            this.txtMediaName = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.DgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkButtonP = new System.Windows.Forms.LinkLabel();
            this.txtJunmPage = new System.Windows.Forms.TextBox();
            this.labCurrentPage = new System.Windows.Forms.Label();
            this.labPageNumber = new System.Windows.Forms.Label();
            this.txtRowNumber = new System.Windows.Forms.TextBox();
            this.labTotalNumber = new System.Windows.Forms.Label();
            this.labMessage = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkButtonJump = new System.Windows.Forms.LinkLabel();
            this.linkButtonL = new System.Windows.Forms.LinkLabel();
            this.linkButtonPre = new System.Windows.Forms.LinkLabel();
            this.linkButtonLast = new System.Windows.Forms.LinkLabel();
            this.toolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolQuanZi = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddQuanZi = new System.Windows.Forms.Button();
            this.btnAddReporter = new System.Windows.Forms.Button();
            this.tooVipY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolVipN = new System.Windows.Forms.ToolStripMenuItem();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.DgContextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.label2);
            this.gb1.Controls.Add(this.cBoxCity);
            this.gb1.Controls.Add(this.cBoxArea);
            this.gb1.Controls.Add(this.label25);
            this.gb1.Controls.Add(this.label24);
            this.gb1.Controls.Add(this.cBoxIsNoSelected);
            this.gb1.Controls.Add(this.cBoxIsDel);
            this.gb1.Controls.Add(this.comBoxSubType);
            this.gb1.Controls.Add(this.comBoxMainType);
            this.gb1.Controls.Add(this.checkQuanZi);
            this.gb1.Controls.Add(this.txtMediaName);
            this.gb1.Controls.Add(this.linkLabel1);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Controls.Add(this.button1);
            this.gb1.Location = new System.Drawing.Point(4, -2);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(1024, 62);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "条件搜索";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(383, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 194;
            this.label3.Text = "媒体子分类";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 193;
            this.label2.Text = "媒体分类";
            // 
            // cBoxCity
            // 
            this.cBoxCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCity.FormattingEnabled = true;
            this.cBoxCity.Location = new System.Drawing.Point(207, 35);
            this.cBoxCity.Name = "cBoxCity";
            this.cBoxCity.Size = new System.Drawing.Size(94, 20);
            this.cBoxCity.TabIndex = 191;
            // 
            // cBoxArea
            // 
            this.cBoxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxArea.FormattingEnabled = true;
            this.cBoxArea.Location = new System.Drawing.Point(58, 35);
            this.cBoxArea.Name = "cBoxArea";
            this.cBoxArea.Size = new System.Drawing.Size(86, 20);
            this.cBoxArea.TabIndex = 192;
            this.cBoxArea.SelectedIndexChanged += new System.EventHandler(this.cBoxArea_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(155, 38);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 189;
            this.label25.Text = "出版城市";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 39);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 190;
            this.label24.Text = "出版区域";
            // 
            // cBoxIsNoSelected
            // 
            this.cBoxIsNoSelected.AutoSize = true;
            this.cBoxIsNoSelected.Location = new System.Drawing.Point(385, 37);
            this.cBoxIsNoSelected.Name = "cBoxIsNoSelected";
            this.cBoxIsNoSelected.Size = new System.Drawing.Size(60, 16);
            this.cBoxIsNoSelected.TabIndex = 188;
            this.cBoxIsNoSelected.Text = "未绑定";
            this.cBoxIsNoSelected.UseVisualStyleBackColor = true;
            // 
            // cBoxIsDel
            // 
            this.cBoxIsDel.AutoSize = true;
            this.cBoxIsDel.Location = new System.Drawing.Point(322, 37);
            this.cBoxIsDel.Name = "cBoxIsDel";
            this.cBoxIsDel.Size = new System.Drawing.Size(60, 16);
            this.cBoxIsDel.TabIndex = 188;
            this.cBoxIsDel.Text = "已删除";
            this.cBoxIsDel.UseVisualStyleBackColor = true;
            // 
            // comBoxSubType
            // 
            this.comBoxSubType.FormattingEnabled = true;
            this.comBoxSubType.Location = new System.Drawing.Point(455, 10);
            this.comBoxSubType.Name = "comBoxSubType";
            this.comBoxSubType.Size = new System.Drawing.Size(121, 20);
            this.comBoxSubType.TabIndex = 184;
            // 
            // comBoxMainType
            // 
            this.comBoxMainType.FormattingEnabled = true;
            this.comBoxMainType.Location = new System.Drawing.Point(249, 11);
            this.comBoxMainType.Name = "comBoxMainType";
            this.comBoxMainType.Size = new System.Drawing.Size(121, 20);
            this.comBoxMainType.TabIndex = 183;
            this.comBoxMainType.SelectedIndexChanged += new System.EventHandler(this.comBoxMainType_SelectedIndexChanged);
            // 
            // checkQuanZi
            // 
            this.checkQuanZi.AutoSize = true;
            this.checkQuanZi.Location = new System.Drawing.Point(626, 13);
            this.checkQuanZi.Name = "checkQuanZi";
            this.checkQuanZi.Size = new System.Drawing.Size(84, 16);
            this.checkQuanZi.TabIndex = 180;
            this.checkQuanZi.Text = "按圈子查询";
            this.checkQuanZi.UseVisualStyleBackColor = true;
            this.checkQuanZi.Visible = false;
            // 
            // txtMediaName
            // 
            this.txtMediaName.Location = new System.Drawing.Point(58, 11);
            this.txtMediaName.Name = "txtMediaName";
            this.txtMediaName.Size = new System.Drawing.Size(124, 21);
            this.txtMediaName.TabIndex = 178;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(784, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "从新加载页面数据";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "名称";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(501, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "筛选";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.splitContainer1);
            this.gb2.Location = new System.Drawing.Point(5, 59);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(1033, 403);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "数据项";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 17);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DGClientList);
            this.splitContainer1.Size = new System.Drawing.Size(1027, 383);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 7;
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.ContextMenuStrip = this.DgContextMenu;
            this.DGClientList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGClientList.GridColor = System.Drawing.SystemColors.ControlText;
            this.DGClientList.Location = new System.Drawing.Point(0, 0);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(1027, 354);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick);
            this.DGClientList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_ColumnHeaderMouseClick);
            this.DGClientList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGClientList_CellFormatting);
            this.DGClientList.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.DGClientList_RowContextMenuStripNeeded);
            this.DGClientList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellContentClick);
            // 
            // DgContextMenu
            // 
            this.DgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolEdit,
            this.toolCollection,
            this.toolDel,
            this.toolCombine});
            this.DgContextMenu.Name = "DgContextMenu";
            this.DgContextMenu.Size = new System.Drawing.Size(119, 48);
            // 
            // toolAdd
            // 
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(118, 22);
            this.toolAdd.Text = "增加";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolCombine
            // 
            this.toolCombine.Name = "toolCombine";
            this.toolCombine.Size = new System.Drawing.Size(118, 22);
            this.toolCombine.Text = "合并资源";
            this.toolCombine.Click += new System.EventHandler(this.toolCombine_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(118, 22);
            this.toolEdit.Text = "绑定";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolCollection
            // 
            this.toolCollection.Name = "toolCollection";
            this.toolCollection.Size = new System.Drawing.Size(118, 22);
            this.toolCollection.Text = "加入收藏";
            this.toolCollection.Click += new System.EventHandler(this.toolCollection_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkButtonP);
            this.panel1.Controls.Add(this.txtJunmPage);
            this.panel1.Controls.Add(this.labCurrentPage);
            this.panel1.Controls.Add(this.labPageNumber);
            this.panel1.Controls.Add(this.txtRowNumber);
            this.panel1.Controls.Add(this.labTotalNumber);
            this.panel1.Controls.Add(this.labMessage);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.linkButtonJump);
            this.panel1.Controls.Add(this.linkButtonL);
            this.panel1.Controls.Add(this.linkButtonPre);
            this.panel1.Controls.Add(this.linkButtonLast);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1027, 25);
            this.panel1.TabIndex = 6;
            // 
            // linkButtonP
            // 
            this.linkButtonP.AutoSize = true;
            this.linkButtonP.Location = new System.Drawing.Point(355, 5);
            this.linkButtonP.Name = "linkButtonP";
            this.linkButtonP.Size = new System.Drawing.Size(41, 12);
            this.linkButtonP.TabIndex = 3;
            this.linkButtonP.TabStop = true;
            this.linkButtonP.Text = "最前页";
            this.linkButtonP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonP_LinkClicked);
            // 
            // txtJunmPage
            // 
            this.txtJunmPage.Location = new System.Drawing.Point(575, 1);
            this.txtJunmPage.Name = "txtJunmPage";
            this.txtJunmPage.Size = new System.Drawing.Size(27, 21);
            this.txtJunmPage.TabIndex = 2;
            // 
            // labCurrentPage
            // 
            this.labCurrentPage.AutoSize = true;
            this.labCurrentPage.Location = new System.Drawing.Point(149, 5);
            this.labCurrentPage.Name = "labCurrentPage";
            this.labCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.labCurrentPage.TabIndex = 0;
            this.labCurrentPage.Text = "当前第0页";
            // 
            // labPageNumber
            // 
            this.labPageNumber.AutoSize = true;
            this.labPageNumber.Location = new System.Drawing.Point(94, 5);
            this.labPageNumber.Name = "labPageNumber";
            this.labPageNumber.Size = new System.Drawing.Size(35, 12);
            this.labPageNumber.TabIndex = 0;
            this.labPageNumber.Text = "共0页";
            // 
            // txtRowNumber
            // 
            this.txtRowNumber.Location = new System.Drawing.Point(306, 1);
            this.txtRowNumber.Name = "txtRowNumber";
            this.txtRowNumber.Size = new System.Drawing.Size(36, 21);
            this.txtRowNumber.TabIndex = 2;
            this.txtRowNumber.Visible = false;
            // 
            // labTotalNumber
            // 
            this.labTotalNumber.AutoSize = true;
            this.labTotalNumber.Location = new System.Drawing.Point(18, 5);
            this.labTotalNumber.Name = "labTotalNumber";
            this.labTotalNumber.Size = new System.Drawing.Size(59, 12);
            this.labTotalNumber.TabIndex = 0;
            this.labTotalNumber.Text = "共0条数据";
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(234, 5);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(65, 12);
            this.labMessage.TabIndex = 1;
            this.labMessage.Text = "labMessage";
            this.labMessage.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(526, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "跳转到";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(606, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "页";
            // 
            // linkButtonJump
            // 
            this.linkButtonJump.AutoSize = true;
            this.linkButtonJump.Location = new System.Drawing.Point(629, 5);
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
            this.linkButtonL.Location = new System.Drawing.Point(471, 5);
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
            this.linkButtonPre.Location = new System.Drawing.Point(401, 5);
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
            this.linkButtonLast.Location = new System.Drawing.Point(436, 5);
            this.linkButtonLast.Name = "linkButtonLast";
            this.linkButtonLast.Size = new System.Drawing.Size(29, 12);
            this.linkButtonLast.TabIndex = 3;
            this.linkButtonLast.TabStop = true;
            this.linkButtonLast.Text = "后页";
            this.linkButtonLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonLast_LinkClicked);
            // 
            // toolDel
            // 
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(130, 22);
            this.toolDel.Text = "删除";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolQuanZi
            // 
            this.toolQuanZi.Name = "toolQuanZi";
            this.toolQuanZi.Size = new System.Drawing.Size(32, 19);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAddQuanZi);
            this.groupBox1.Controls.Add(this.btnAddReporter);
            this.groupBox1.Location = new System.Drawing.Point(12, 555);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1024, 54);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "操作项";
            this.groupBox1.Visible = false;
            // 
            // btnAddQuanZi
            // 
            this.btnAddQuanZi.Location = new System.Drawing.Point(171, 20);
            this.btnAddQuanZi.Name = "btnAddQuanZi";
            this.btnAddQuanZi.Size = new System.Drawing.Size(85, 23);
            this.btnAddQuanZi.TabIndex = 0;
            this.btnAddQuanZi.Text = "加入圈子";
            this.btnAddQuanZi.UseVisualStyleBackColor = true;
            this.btnAddQuanZi.Click += new System.EventHandler(this.btnAddQuanZi_Click);
            // 
            // btnAddReporter
            // 
            this.btnAddReporter.Location = new System.Drawing.Point(36, 20);
            this.btnAddReporter.Name = "btnAddReporter";
            this.btnAddReporter.Size = new System.Drawing.Size(85, 23);
            this.btnAddReporter.TabIndex = 0;
            this.btnAddReporter.Text = "新增联系人";
            this.btnAddReporter.UseVisualStyleBackColor = true;
            this.btnAddReporter.Click += new System.EventHandler(this.btnAddReporter_Click);
            // 
            // tooVipY
            // 
            this.tooVipY.Name = "tooVipY";
            this.tooVipY.Size = new System.Drawing.Size(82, 22);
            this.tooVipY.Text = "是";
            this.tooVipY.Click += new System.EventHandler(this.tooVipY_Click);
            // 
            // toolVipN
            // 
            this.toolVipN.Name = "toolVipN";
            this.toolVipN.Size = new System.Drawing.Size(82, 22);
            this.toolVipN.Text = "否";
            this.toolVipN.Click += new System.EventHandler(this.toolVipN_Click);
            // 
            // UResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.Name = "UResource";
            this.Size = new System.Drawing.Size(1058, 624);
            this.Load += new System.EventHandler(this.FClientAllList_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.DgContextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label labTotalNumber;
        private System.Windows.Forms.Label labPageNumber;
        private System.Windows.Forms.Label labCurrentPage;
        private System.Windows.Forms.TextBox txtRowNumber;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.LinkLabel linkButtonP;
        private System.Windows.Forms.LinkLabel linkButtonL;
        private System.Windows.Forms.LinkLabel linkButtonLast;
        private System.Windows.Forms.LinkLabel linkButtonPre;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtJunmPage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkButtonJump;
        private System.Windows.Forms.DataGridView DGClientList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtMediaName;
        private System.Windows.Forms.CheckBox checkQuanZi;
        private System.Windows.Forms.Button btnAddReporter;
        private System.Windows.Forms.Button btnAddQuanZi;
        private System.Windows.Forms.ContextMenuStrip DgContextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolDel;
        private System.Windows.Forms.ToolStripMenuItem toolQuanZi;
        private System.Windows.Forms.ComboBox comBoxMainType;
        private System.Windows.Forms.ComboBox comBoxSubType;
        private System.Windows.Forms.ToolStripMenuItem tooVipY;
        private System.Windows.Forms.ToolStripMenuItem toolVipN;
        private System.Windows.Forms.CheckBox cBoxIsDel;
        private System.Windows.Forms.CheckBox cBoxIsNoSelected;
        private System.Windows.Forms.ComboBox cBoxCity;
        private System.Windows.Forms.ComboBox cBoxArea;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ToolStripMenuItem toolCombine;
        private System.Windows.Forms.ToolStripMenuItem toolEdit;
        private System.Windows.Forms.ToolStripMenuItem toolCollection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer1;
  }
}
