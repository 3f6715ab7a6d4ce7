/*
 * A paged, filterable list of publish records for one reporter, shown in a read-only grid. Each
 * fetch builds a NameValueCollection from the live filter controls plus strReporterID, the page
 * number and the page size, and passes it to objDB. One call to objDB returns the rows of a page
 * and another returns the total row count. The current page, total pages and total rows are held
 * as numeric strings in fields that every navigation handler reads and rewrites. A Paint pass then
 * fills an image column from each row's Status text after every new bind.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UI.DBWeb;

namespace UI.Model
{
    public class UReporterPublish : System.Windows.Forms.UserControl
    {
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
        private IContainer components = null;
        /// <summary>
        /// Total page count as a numeric string, rewritten by setPageAllNumber; "0" when no rows
        /// match, which blocks the previous, next and jump moves.
        /// </summary>
        private string strPageNumber = "0";
        /// <summary>
        /// Current page number as a numeric string, starting at "1" after load, filter or reload;
        /// navigation handlers parse it and keep it between 1 and strPageNumber, except the
        /// last-page jump, which copies strPageNumber even when that is "0".
        /// </summary>
        private string strPageCount = "0";
        /// <summary>
        /// Total matching rows from the last count query, stored next to strPageNumber.
        /// </summary>
        private string strRowsNumber = "0";
        /// <summary>
        /// Sent as the ReporterID key in every query, so a caller must set it before the control
        /// loads; an empty value is sent as is.
        /// </summary>
        public string strReporterID = "";
        /// <summary>
        /// Tells DGClientList_Paint whether icons still need filling: 0 right after a bind, 1 once
        /// the Paint loop has run.
        /// </summary>
        private int intFlag = 0;
        private System.Windows.Forms.ComboBox comBoxAttention;
        private System.Windows.Forms.ComboBox comBoxType;
        /// <summary>
        /// Back color saved on mouse enter and restored on mouse leave; it holds one value, so it
        /// is only correct while enter and leave alternate per row.
        /// </summary>
        private Color color;
        public UReporterPublish()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
           
                if (disposing && components != null)
                {
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.comBoxAttention = new System.Windows.Forms.ComboBox();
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
            this.gb1.Controls.Add(this.comBoxAttention);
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
            // comBoxAttention
            // 
            this.comBoxAttention.FormattingEnabled = true;
            this.comBoxAttention.Location = new System.Drawing.Point(47, 27);
            this.comBoxAttention.Name = "comBoxAttention";
            this.comBoxAttention.Size = new System.Drawing.Size(128, 20);
            this.comBoxAttention.TabIndex = 6;
            // 
            // comBoxType
            // 
            this.comBoxType.FormattingEnabled = true;
            this.comBoxType.Location = new System.Drawing.Point(197, 27);
            this.comBoxType.Name = "comBoxType";
            this.comBoxType.Size = new System.Drawing.Size(128, 20);
            this.comBoxType.TabIndex = 6;
            // 
            // comBoxItem
            // 
            this.comBoxItem.FormattingEnabled = true;
            this.comBoxItem.Location = new System.Drawing.Point(343, 28);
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
            this.txtItem.Location = new System.Drawing.Point(477, 27);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(100, 21);
            this.txtItem.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(595, 27);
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
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick);
            this.DGClientList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellMouseLeave);
            this.DGClientList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGClientList_CellFormatting);
            this.DGClientList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellMouseEnter);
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
            // UReporterPublish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.Name = "UAuthorPublish";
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


        /// <summary>
        /// Single data-access object used for both the page query and the row-count query; both get
        /// a collection built by getChooseNameValue.
        /// </summary>
        DBAllInfoRead objDB = new DBAllInfoRead();
        private void FClientAllList_Load(object sender, System.EventArgs e)
        {
            // Sizes follow the control's own size. At the designer size of 1058 by 624, both group
            // boxes become 1018 wide, gb2 504 high, the grid 1003 by 451 and the divider 1008
            // wide.
            gb1.Width = Width - 40;
            gb2.Width = Width - 40;
            gb2.Height = Height - 120;
            pan1.Width = gb2.Width - 10;
            DGClientList.Height = gb2.Height - 53;
            DGClientList.Width = gb2.Width - 15;
            // The combo boxes are bound first because the first grid query reads their selected
            // index and value through getChooseNameValue.
            FunBingDropData();
            FunBingDataGrid();
        }
        /// <summary>
        /// Options for comBoxItem; it has no placeholder row, and its value only matters when
        /// txtItem has text.
        /// </summary>
        private DataTable getDataTable()
        {
            DataTable myDataTable = new DataTable("client");
            DataColumn myDataColumn;
            DataRow myDataRow;
            // Create new DataColumn, set DataType,  ColumnName and Add to DataTable.   
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ClientId";
            myDataTable.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ClientName";
            myDataTable.Columns.Add(myDataColumn);
            // Create new DataRow objects and add to DataTable.  
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "A";
            myDataRow["ClientName"] = "原稿标题";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "B";
            myDataRow["ClientName"] = "已发稿标题";
            myDataTable.Rows.Add(myDataRow);
            return myDataTable;
        }
        /// <summary>
        /// Options for comBoxAttention. The "AAAAA" row sits at index 0 as the no-filter choice,
        /// which getChooseNameValue skips by testing SelectedIndex &gt; 0.
        /// </summary>
        private DataTable getDataTableInfo()
        {
            DataTable myDataTable = new DataTable("client");
            DataColumn myDataColumn;
            DataRow myDataRow;
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ClientId";
            myDataTable.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ClientName";
            myDataTable.Columns.Add(myDataColumn);
            // Create new DataRow objects and add to DataTable.  
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "AAAAA";
            myDataRow["ClientName"] = "已刊拟刊";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "A";
            myDataRow["ClientName"] = "已刊";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "B";
            myDataRow["ClientName"] = "拟刊";
            myDataTable.Rows.Add(myDataRow);
            return myDataTable;
        }

        /// <summary>
        /// Options for comBoxType; as in getDataTableInfo, the "AAAAA" row at index 0 means no type
        /// filter.
        /// </summary>
        private DataTable getTypeTable()
        {
            DataTable myDataTable = new DataTable("client");
            DataColumn myDataColumn;
            DataRow myDataRow;
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ClientId";
            myDataTable.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ClientName";
            myDataTable.Columns.Add(myDataColumn);
            // Create new DataRow objects and add to DataTable.  
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "AAAAA";
            myDataRow["ClientName"] = "发稿类型";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "A";
            myDataRow["ClientName"] = "策划";
            myDataTable.Rows.Add(myDataRow);
            myDataRow = myDataTable.NewRow();
            myDataRow["ClientId"] = "B";
            myDataRow["ClientName"] = "专栏";
            myDataTable.Rows.Add(myDataRow);
            return myDataTable;
        }
        private void FunBingDropData()
        {
            try
            {

                DataTable DT = getDataTable();
                // All three tables share the ClientId and ClientName columns, so each combo box
                // uses ClientName for display and ClientId for its value.
                this.comBoxItem.DataSource = DT;
                this.comBoxItem.DisplayMember = "ClientName";
                this.comBoxItem.ValueMember = "ClientId";

                DataTable DT1 = getDataTableInfo();
                this.comBoxAttention.DataSource = DT1;
                this.comBoxAttention.DisplayMember = "ClientName";
                this.comBoxAttention.ValueMember = "ClientId";

                DataTable DT2 = getTypeTable();
                this.comBoxType.DataSource = DT2;
                this.comBoxType.DisplayMember = "ClientName";
                this.comBoxType.ValueMember = "ClientId";
            }
            catch (Exception e)
            {          
                // Any binding error is swallowed here and the combo boxes stay as they were.
                e.Message.ToString();
            }
        }

        private void FunBingDataGrid()
        {
            try
            {
                // Order matters: the page is fetched first so the grid has columns, then the
                // totals are counted, then setDGStyle styles the columns that now exist. If
                // anything throws, the grid is hidden.
                strPageCount = "1";
                this.labCurrentPage.Text = "当前第" + "1" + "页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
            }
            catch (Exception e)
            {
                e.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }
        private void setDGStyle()
        {
            try
            {
                // Each column name below must exist in the table returned by objDB. The first
                // missing name throws, and the catch skips every later step, including the image
                // column and the read-only settings.
                DGClientList.Columns["ID"].Visible = false;
                DGClientList.Columns["PublishTitle"].HeaderText = "标题";
                DGClientList.Columns["PublishTitle"].Width = 150;
                DGClientList.Columns["PublishSpace"].HeaderText = "发稿区域";
                DGClientList.Columns["PublishSpace"].Width = 170;
                DGClientList.Columns["PublishDate"].HeaderText = "发表时间";
                DGClientList.Columns["PublishDate"].Width = 170;
                DGClientList.Columns["Communicate"].HeaderText = "写作情况";
                DGClientList.Columns["Communicate"].Width = 120;
                DGClientList.Columns["UnitPrice"].HeaderText = "写作费用";
                DGClientList.Columns["UnitPrice"].Width = 180;
                DGClientList.Columns["PublishCount"].HeaderText = "发表次数";
                DGClientList.Columns["PublishCount"].Width = 100;
                DGClientList.Columns["Pay"].Width = 130;
                DGClientList.Columns["Pay"].HeaderText = "付费";
                DGClientList.Columns["Payee"].HeaderText = "收款人";
                DGClientList.Columns["Payee"].Width = 120;
                DGClientList.Columns["PayDate"].HeaderText = "付款时间";
                DGClientList.Columns["PayDate"].Width = 130;
                DGClientList.Columns["Status"].Visible = false;
                DGClientList.Columns["Mode"].HeaderText = "发稿类型";
                DGClientList.Columns["Mode"].Width = 100;
                // The image column is added once, after the bound columns. Later pages only
                // replace the rows of the bound table, so this column stays; its cells are filled
                // by DGClientList_Paint.
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.Name = "imageC";
                imageColumn.HeaderText = "付款信息";
                imageColumn.Image = Budget.Properties.Properties.Resources.fix1;
                imageColumn.Width = 80;
                imageColumn.ToolTipText = "状态信息";
                DGClientList.Columns.Add(imageColumn);
                this.DGClientList.AllowUserToAddRows = false;
                this.DGClientList.AllowUserToDeleteRows = false;
                this.DGClientList.ReadOnly = true;
                this.DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
        }
        /// <summary>
        /// Gets the row count for the current filters and turns it into a page count with the same
        /// page size that showInfoByPage uses, so the page bounds match the pages that can be
        /// fetched.
        /// </summary>
        private void setPageAllNumber()
        {
            string strRowNumber = getRowNumbers();
            string strPage = "";
            // With zero matching rows, strPageNumber and the labels are set to 0.
            if (
                Int32.Parse(strRowNumber) > 0)
            {
                // Page size rule: a positive integer typed in txtRowNumber, else 20. It must stay
                // the same as the rule in showInfoByPage.
                string strP = "20";
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    strP = txtRowNumber.Text.Trim();
                }
                // Ceiling division. With 45 rows and 20 per page, 45 % 20 = 5 > 0, giving 45 / 20
                // + 1 = 3 pages. With 40 rows the remainder is 0, giving 2 pages.
                if (Int32.Parse(strRowNumber) % Int32.Parse(strP) > 0)
                {
                    strPage = ((Int32.Parse(strRowNumber) / Int32.Parse(strP)) + 1).ToString();
                }
                else
                {
                    strPage = (Int32.Parse(strRowNumber) / Int32.Parse(strP)).ToString();
                }
                strPageNumber = strPage;
                strRowsNumber = strRowNumber;
                this.labPageNumber.Text = "共" + strPage + "页";
                this.labTotalNumber.Text = "共" + strRowNumber + "条记录";
            }
            else
            {
                this.strPageNumber = "0";
                this.strRowsNumber = strRowNumber;
                this.labPageNumber.Text = "共0页";
                this.labTotalNumber.Text = "共0条记录";
            }
        }
        /// <summary>
        /// Fetches one page for the live filters and puts it in the grid. Errors are swallowed, so
        /// a failed fetch leaves the previous rows on screen.
        /// </summary>
        private void showInfoByPage(string pageCount)
        {
            try
            {
                System.Collections.Specialized.NameValueCollection nameValue = getChooseNameValue();
                nameValue.Set("ClientList.Page", pageCount);
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    nameValue.Set("ClientList.Count", txtRowNumber.Text.Trim());
                }
                else
                {
                    nameValue.Set("ClientList.Count", "20");
                }
                // An empty page string fetches nothing. Otherwise the page text is sent exactly as
                // given, leading zeros included.
                if (pageCount.Length > 0)
                {
                    DataTable DT = objDB.getReporterPublishInfoByEntity(nameValue);
                    // Once bound, the rows of the bound table are swapped, so the columns keep their styling.
                    if (DGClientList.DataSource is DataTable)
                    {
                        ((DataTable)DGClientList.DataSource).Clear();
                        ((DataTable)DGClientList.DataSource).Merge(DT);
                    }
                    else
                    {
                        DGClientList.DataSource = DT;
                    }
                    // A new bind needs fresh icons, so the next Paint refills the image column.
                    intFlag = 0;
                }
            }
            catch (Exception e)
            {
                string strError = e.Message.ToString();
            }
        }

        /// <summary>
        /// Reads the controls at call time, not at filter-button time. Paging after changing a
        /// filter, without pressing the button, already uses the new filter.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection getChooseNameValue()
        {
            System.Collections.Specialized.NameValueCollection nameValue = new System.Collections.Specialized.NameValueCollection();
            nameValue.Set("ClientList.ReporterID", strReporterID);
            if (txtItem.Text.Trim().Length > 0)
            {
                // Either option sets the same Title key to the trimmed search text. With no text,
                // Title is sent as an empty string.
                string strT = comBoxItem.SelectedValue.ToString();
                switch (strT)
                {
                    case "A":
                        nameValue.Set("ClientList.Title", txtItem.Text.Trim());
                        break;
                    case "B":
                        nameValue.Set("ClientList.Title", txtItem.Text.Trim());
                        break;
                }
            }
            else
            {
                nameValue.Set("ClientList.Title", "");
            }
            // Index 0 is the "AAAAA" placeholder, so only a real choice sends a type.
            if (comBoxType.SelectedIndex > 0)
            {
                // The type is sent as the displayed ClientName text, while the publish filter
                // below sends the ClientId value.
                nameValue.Set("ClientList.Type", comBoxType.Text);
            }
            else
            {
                nameValue.Set("ClientList.Type", "");

            }
            //设置筛选状态
            if (comBoxAttention.SelectedIndex > 0)
            {
                nameValue.Set("ClientList.Publish", comBoxAttention.SelectedValue.ToString());
            }
            else
            {
                nameValue.Set("ClientList.Publish", "");
            }
            return nameValue;
        }
        /// <summary>
        /// The totals are refreshed first so the labels match the current filters, and then page 1
        /// is loaded.
        /// </summary>
        private void linkButtonP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        /// <summary>
        /// Recounts pages, then moves back one only when there are rows and the current page is
        /// above 1. Otherwise nothing is fetched.
        /// </summary>
        private void linkButtonPre_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            if (Int32.Parse(strPageNumber) > 0)
            {
                if (Int32.Parse(strPageCount) > 1)
                {
                    strPageCount = (Int32.Parse(strPageCount) - 1).ToString();
                    showInfoByPage(strPageCount);
                    this.labCurrentPage.Text = "当前第" + strPageCount + "页";
                }
            }

        }

        /// <summary>
        /// Recounts, then moves forward one only while the current page is below the total. With 3
        /// pages, page 3 stays put.
        /// </summary>
        private void linkButtonLast_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            if (Int32.Parse(strPageCount) < Int32.Parse(strPageNumber))
            {
                strPageCount = (Int32.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                this.labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
        }

        /// <summary>
        /// Jumps to the recounted total; with no rows that total is "0", and page "0" is requested.
        /// </summary>
        private void linkButtonL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        /// <summary>
        /// The text is used only when every character is a digit and it parses to a page from 1 to
        /// the recounted total. Anything else returns without fetching.
        /// </summary>
        private void linkButtonJump_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                // Checks each character as a single digit.
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    if (!char.IsDigit(txtJunmPage.Text.Trim()[i]))
                    {
                        return;
                    }
                }
                setPageAllNumber();
                int jumpPage;
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > Int32.Parse(strPageNumber))
                {
                    return;
                }
                // The typed text is stored and shown as entered. For example, "02" loads page 2,
                // but the label reads "02".
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                this.labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
            }
        }

        private void DGClientList_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Runs for data rows only; a row index of -1 is the header.
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
            }
            catch (Exception err)
            {
                err.Message.ToString();
            }
        }

        /// <summary>
        /// Puts back the color saved by the last mouse enter.
        /// </summary>
        private void DGClientList_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
            catch (Exception err)
            {
                err.Message.ToString();
            }
        }

        private void DGClientList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {
            }
            catch (Exception err)
            {
                err.Message.ToString();
            }
        }

        /// <summary>
        /// Uses the same filter collection as the page query, minus the page and size keys, so the
        /// count matches the pages being browsed.
        /// </summary>
        private string getRowNumbers()
        {
            System.Collections.Specialized.NameValueCollection nameValue = getChooseNameValue();
            string strRowNumber = objDB.getReporterPublishRowsByEntity(nameValue);
            return strRowNumber;
        }

        /// <summary>
        /// Resets to page 1 and fetches before counting, so the labels and the rows both reflect
        /// the filters as they are now.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            strPageCount = "1";
            this.labCurrentPage.Text = "当前第1页";
            showInfoByPage(strPageCount);
            setPageAllNumber();
        }

        /// <summary>
        /// Clears the search text first, so the Title filter is empty, and then reloads page 1 with
        /// the other combo filters unchanged.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                txtItem.Text = "";
                strPageCount = "1";
                this.labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
            }
            catch (Exception err)
            {
                err.Message.ToString();
            }
        }

        /// <summary>
        /// Recomputes widths only; unlike the load handler, heights are left as they are.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            gb1.Width = Width - 40;
            gb2.Width = Width - 40;
            pan1.Width = gb2.Width - 10;
            DGClientList.Width = gb2.Width - 15;
        }

        /// <summary>
        /// Sets the payment icon from the "Status" text once, on the first paint after binding.
        /// showInfoByPage resets intFlag after each bind, so rows loaded by paging or filtering
        /// get their icons too.
        /// </summary>
        private void DGClientList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (intFlag == 0)
                {
                    intFlag = 1;
                    // Every row gets an icon: rows whose Status text equals "已付" get one image,
                    // and all other values get the other.
                    for (int i = 0; i < DGClientList.Rows.Count; i++)
                    {
                        if (DGClientList.Rows[i].Cells["Status"].Value.ToString().Equals("已付"))
                        {
                            DGClientList.Rows[i].Cells["imageC"].Value = Budget.Properties.Properties.Resources.projicon_02;
                        }
                        else
                        {
                            DGClientList.Rows[i].Cells["imageC"].Value = Budget.Properties.Properties.Resources.projicon_04;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                err.Message.ToString();
            }
        }
    }
}
