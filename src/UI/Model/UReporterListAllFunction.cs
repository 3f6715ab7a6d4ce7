    /*
     * Shows a paged, server-sorted contact grid whose rows come from one of four query tabs, and
     * lets the user tick contacts across pages and run bulk actions on that selection. Each tab's
     * builder method turns its filter controls into a NameValueCollection. showInfoByPage sends
     * that collection through objDB to fetch one page, and getRowNumbers sends it to count the
     * matching rows; setPageAllNumber turns the count into the page total that the paging links
     * check. Ticked rows live in arrayListReporter as C_Comm.ReporterInfo entries and are
     * re-ticked by checkReporterListInfo after each reload. Context-menu actions work either on
     * that selection (circle, VIP, binding, merge) or on the row recorded by the last click or
     * menu request (delete, restore).
     */
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using UI.Comm;
    using UI.DBWeb;
    using System.Collections.Specialized;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;
    using Budget.Properties;
    namespace UI.Model
    {
        /// <summary>
        /// 客户显示画面
        /// </summary>
        public class UReporterListAllFunction : LiProcessUserControl.LiProcessControl
        {
        /// <summary>
        /// Holds the grid, the paging links and the count labels; the load handler and Refresh size
        /// the grid from this box's width and height.
        /// </summary>
        private GroupBox gb2;
        private Label labTotalNumber;
        private Label labPageNumber;
        private Label labCurrentPage;
        /// <summary>
        /// Hidden box: when it holds text, its value replaces the computed page size in
        /// showInfoByPage, setPageAllNumber and the header sort, so all three must keep reading it
        /// the same way.
        /// </summary>
        private TextBox txtRowNumber;
        private Label label4;
        private LinkLabel linkButtonP;
        private LinkLabel linkButtonL;
        private LinkLabel linkButtonLast;
        private LinkLabel linkButtonPre;
        private Label label6;
        private Label label5;
        /// <summary>
        /// Target page typed by the user; linkButtonJump_LinkClicked accepts it only when it is all
        /// digits and falls between 1 and strPageNumber.
        /// </summary>
        private TextBox txtJunmPage;
        private Panel pan1;
        private Panel panel1;

        private string strPageNumber = "0";                //记者列表总页数控件变量
        private string strPageCount = "0";                 //记者列表当前页数控件变量  
        private string strRowsNumber = "0";                //记者列表总条数控件变量
        private string strClientID = string.Empty;        //客户ID        
        /// <summary>
        /// TableName value of the row last chosen by a right click or a name click; the edit dialog
        /// receives it as strIType.
        /// </summary>
        private string IType = "";
        /// <summary>
        /// ReporterID of the row under the last right click, context-menu request or name click;
        /// delete, restore and edit all act on this contact.
        /// </summary>
        private string ReporterID = "";
        /// <summary>
        /// Row index from the last left click or checkbox click; funReporterLeaver removes the
        /// bound row at this index after a successful update.
        /// </summary>
        private int RowIndex = 0;
        /// <summary>
        /// Row index from a right click, context-menu request or name click; delete and restore
        /// remove the bound row at this index once the server replies "1".
        /// </summary>
        private int intRowIndex = 0;
        private LinkLabel linkButtonJump;
        private DataGridView DGClientList;
        private GroupBox groupBox1;
        private Button btnAddReporter;
        private Button btnAddQuanZi;

        private Color color;
        /// <summary>
        /// Starts out with only the merge item; setPageAllNumber adds the other items according to
        /// the deleted and unbound filters each time it runs.
        /// </summary>
        private ContextMenuStrip DgContextMenu;
        private ToolStripMenuItem toolAdd;
        private ToolStripMenuItem toolDel;
        private ToolStripMenuItem toolQuanZi;
        private ToolStripMenuItem toolEdit;
        private ToolStripMenuItem toolReselect;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Single data access object through which every count, page, lookup and update in this
        /// control is sent.
        /// </summary>
        private DBAllInfoRead objDB = new DBAllInfoRead();
        /// <summary>
        /// Sort clause last chosen by a header click, either a column name or a name followed by "
        /// desc". showInfoByPage reuses it, so moving between pages keeps that order; an empty
        /// string asks for no sort.
        /// </summary>
        private string strSort = "";
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox gb1;
        private CheckBox checkList;
        private ComboBox cBoxQuery;
        private ComboBox cBoxSex;
        private ComboBox cBoxVip;
        private TextBox txtInstitution;
        private TextBox txt_TelO;
        private TextBox txtMobile;
        private TextBox txtReporterName;
        private LinkLabel linkLabel1;
        private Label label9;
        private Label label10;
        private Label label8;
        private Label label7;
        private Label label2;
        private Label label3;
        private Label label1;
        private Button button1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private ComboBox cBoxItem;
        private ComboBox cBoxAttention;
        private Label label11;
        private Label label12;
        private ComboBox cBoxClient;
        private Label label13;
        private CheckBox checkQuanZi;
        private Button button2;
        private ComboBox cBoxSItem;
        private ComboBox cBoxSClient;
        private ComboBox cBoxSAttention;
        private Label label14;
        private Label label15;
        private Label label16;
        private Button button3;
        private CheckBox cBoxSCheck;
        private ComboBox cBoxStaff;
        private ComboBox cBoxDepart;
        private Label label18;
        private Label label17;
        private ComboBox cQBoxItem;
        private ComboBox cQBoxStaff;
        private ComboBox cBoxQClient;
        private ComboBox cQDept;
        private ComboBox cBoxQAttention;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Button button4;
        private CheckBox checkQuery;
        private ListBox listBoxInfo;
        private ToolStripMenuItem toolVip;
        private ToolStripMenuItem toolVipY;
        private ToolStripMenuItem toolVipN;
        private ToolStripMenuItem toolCancel;
        private Label labMessageRows;
        private CheckBox cBoxIsDel;
        private CheckBox cBoxIsVip;
        private CheckBox cBoxIsSelect;
        private ToolStripMenuItem toolBing;
        /// <summary>
        /// These lookup tables, together with dtTypAtte, are filled in FunBingDropData and handed
        /// unchanged to FInsertQuanZiInfo as its lists of choices.
        /// </summary>
        private DataTable dtTypeBingPro;
        private DataTable dtTypeBingBument;
        private DataTable dtTypeBingStaff;
        private DataTable dtTypeBingKeHu;
        private DataTable dtTypAtte;
        /// <summary>
        /// Grid index of the column last sorted by a header click, so a click on another header can
        /// strip that column's arrow. The index stays valid across rebinds because setDGStyle
        /// rebuilds the columns in the same order every time.
        /// </summary>
        private int intColumnSortFlag=0;
        /// <summary>
        /// Ticked contacts as C_Comm.ReporterInfo entries; it survives page changes, sorts and new
        /// filters and is emptied only when the tab changes. The checkbox column mirrors it for the
        /// rows currently on screen.
        /// </summary>
        private ArrayList arrayListReporter = new ArrayList();
        /// <summary>
        /// 构造函数
        /// </summary>
        public UReporterListAllFunction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns DgContextMenu, which was created with it as container, so disposing
            // components also disposes the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 控件初始化
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gb2 = new GroupBox();
            panel1 = new Panel();
            linkButtonP = new LinkLabel();
            txtJunmPage = new TextBox();
            label5 = new Label();
            label6 = new Label();
            linkButtonJump = new LinkLabel();
            linkButtonL = new LinkLabel();
            linkButtonPre = new LinkLabel();
            linkButtonLast = new LinkLabel();
            DGClientList = new DataGridView();
            DgContextMenu = new ContextMenuStrip(components);
            toolBing = new ToolStripMenuItem();
            pan1 = new Panel();
            txtRowNumber = new TextBox();
            labMessageRows = new Label();
            label4 = new Label();
            labCurrentPage = new Label();
            labPageNumber = new Label();
            labTotalNumber = new Label();
            toolAdd = new ToolStripMenuItem();
            toolQuanZi = new ToolStripMenuItem();
            toolDel = new ToolStripMenuItem();
            toolCancel = new ToolStripMenuItem();
            toolVip = new ToolStripMenuItem();
            toolVipY = new ToolStripMenuItem();
            toolVipN = new ToolStripMenuItem();
            toolEdit = new ToolStripMenuItem();
            toolReselect = new ToolStripMenuItem();
            groupBox1 = new GroupBox();
            listBoxInfo = new ListBox();
            btnAddQuanZi = new Button();
            btnAddReporter = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            gb1 = new GroupBox();
            cBoxIsVip = new CheckBox();
            cBoxIsSelect = new CheckBox();
            cBoxIsDel = new CheckBox();
            checkList = new CheckBox();
            cBoxQuery = new ComboBox();
            cBoxSex = new ComboBox();
            cBoxVip = new ComboBox();
            txtInstitution = new TextBox();
            txt_TelO = new TextBox();
            txtMobile = new TextBox();
            txtReporterName = new TextBox();
            linkLabel1 = new LinkLabel();
            label9 = new Label();
            label10 = new Label();
            label8 = new Label();
            label7 = new Label();
            label2 = new Label();
            label3 = new Label();
            label1 = new Label();
            button1 = new Button();
            tabPage2 = new TabPage();
            button2 = new Button();
            checkQuanZi = new CheckBox();
            cBoxItem = new ComboBox();
            cBoxClient = new ComboBox();
            cBoxAttention = new ComboBox();
            label11 = new Label();
            label13 = new Label();
            label12 = new Label();
            tabPage3 = new TabPage();
            button3 = new Button();
            cBoxSCheck = new CheckBox();
            cBoxSItem = new ComboBox();
            cBoxStaff = new ComboBox();
            cBoxSClient = new ComboBox();
            cBoxDepart = new ComboBox();
            cBoxSAttention = new ComboBox();
            label14 = new Label();
            label18 = new Label();
            label15 = new Label();
            label17 = new Label();
            label16 = new Label();
            tabPage4 = new TabPage();
            cQBoxItem = new ComboBox();
            cQBoxStaff = new ComboBox();
            cBoxQClient = new ComboBox();
            cQDept = new ComboBox();
            cBoxQAttention = new ComboBox();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            label22 = new Label();
            label23 = new Label();
            button4 = new Button();
            checkQuery = new CheckBox();
            gb2.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)DGClientList).BeginInit();
            DgContextMenu.SuspendLayout();
            groupBox1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            gb1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb2
            // 
            gb2.Controls.Add(panel1);
            gb2.Controls.Add(DGClientList);
            gb2.Controls.Add(pan1);
            gb2.Controls.Add(txtRowNumber);
            gb2.Controls.Add(labMessageRows);
            gb2.Controls.Add(label4);
            gb2.Controls.Add(labCurrentPage);
            gb2.Controls.Add(labPageNumber);
            gb2.Controls.Add(labTotalNumber);
            gb2.Location = new Point(5, 105);
            gb2.Name = "gb2";
            gb2.Size = new Size(1033, 357);
            gb2.TabIndex = 1;
            gb2.TabStop = false;
            gb2.Text = "数据项";
            // 
            // panel1
            // 
            panel1.BackgroundImageLayout = ImageLayout.None;
            panel1.Controls.Add(linkButtonP);
            panel1.Controls.Add(txtJunmPage);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(linkButtonJump);
            panel1.Controls.Add(linkButtonL);
            panel1.Controls.Add(linkButtonPre);
            panel1.Controls.Add(linkButtonLast);
            panel1.Location = new Point(429, 10);
            panel1.Name = "panel1";
            panel1.Size = new Size(324, 24);
            panel1.TabIndex = 6;
            // 
            // linkButtonP
            // 
            linkButtonP.AutoSize = true;
            linkButtonP.Location = new Point(11, 5);
            linkButtonP.Name = "linkButtonP";
            linkButtonP.Size = new Size(41, 12);
            linkButtonP.TabIndex = 3;
            linkButtonP.TabStop = true;
            linkButtonP.Text = "最前页";
            linkButtonP.LinkClicked += new LinkLabelLinkClickedEventHandler(linkButtonP_LinkClicked);
            // 
            // txtJunmPage
            // 
            txtJunmPage.Location = new Point(231, 1);
            txtJunmPage.Name = "txtJunmPage";
            txtJunmPage.Size = new Size(27, 21);
            txtJunmPage.TabIndex = 2;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(182, 4);
            label5.Name = "label5";
            label5.Size = new Size(41, 12);
            label5.TabIndex = 1;
            label5.Text = "跳转到";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(262, 4);
            label6.Name = "label6";
            label6.Size = new Size(17, 12);
            label6.TabIndex = 1;
            label6.Text = "页";
            // 
            // linkButtonJump
            // 
            linkButtonJump.AutoSize = true;
            linkButtonJump.Location = new Point(285, 5);
            linkButtonJump.Name = "linkButtonJump";
            linkButtonJump.Size = new Size(29, 12);
            linkButtonJump.TabIndex = 3;
            linkButtonJump.TabStop = true;
            linkButtonJump.Text = "跳转";
            linkButtonJump.LinkClicked += new LinkLabelLinkClickedEventHandler(linkButtonJump_LinkClicked);
            // 
            // linkButtonL
            // 
            linkButtonL.AutoSize = true;
            linkButtonL.Location = new Point(127, 5);
            linkButtonL.Name = "linkButtonL";
            linkButtonL.Size = new Size(41, 12);
            linkButtonL.TabIndex = 3;
            linkButtonL.TabStop = true;
            linkButtonL.Text = "最后页";
            linkButtonL.LinkClicked += new LinkLabelLinkClickedEventHandler(linkButtonL_LinkClicked);
            // 
            // linkButtonPre
            // 
            linkButtonPre.AutoSize = true;
            linkButtonPre.Location = new Point(57, 5);
            linkButtonPre.Name = "linkButtonPre";
            linkButtonPre.Size = new Size(29, 12);
            linkButtonPre.TabIndex = 3;
            linkButtonPre.TabStop = true;
            linkButtonPre.Text = "前页";
            linkButtonPre.LinkClicked += new LinkLabelLinkClickedEventHandler(linkButtonPre_LinkClicked);
            // 
            // linkButtonLast
            // 
            linkButtonLast.AutoSize = true;
            linkButtonLast.Location = new Point(92, 5);
            linkButtonLast.Name = "linkButtonLast";
            linkButtonLast.Size = new Size(29, 12);
            linkButtonLast.TabIndex = 3;
            linkButtonLast.TabStop = true;
            linkButtonLast.Text = "后页";
            linkButtonLast.LinkClicked += new LinkLabelLinkClickedEventHandler(linkButtonLast_LinkClicked);
            // 
            // DGClientList
            // 
            DGClientList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DGClientList.BackgroundColor = SystemColors.Control;
            DGClientList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGClientList.ContextMenuStrip = DgContextMenu;
            DGClientList.GridColor = SystemColors.Control;
            DGClientList.Location = new Point(10, 50);
            DGClientList.Name = "DGClientList";
            DGClientList.RowTemplate.Height = 23;
            DGClientList.Size = new Size(1395, 486);
            DGClientList.TabIndex = 5;
            DGClientList.CellMouseClick += new DataGridViewCellMouseEventHandler(DGClientList_CellMouseClick);
            DGClientList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(DGClientList_ColumnHeaderMouseClick);
            DGClientList.CellFormatting += new DataGridViewCellFormattingEventHandler(DGClientList_CellFormatting);
            DGClientList.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(DGClientList_CellMouseDoubleClick);
            DGClientList.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(DGClientList_RowContextMenuStripNeeded);
            DGClientList.CellContentClick += new DataGridViewCellEventHandler(DGClientList_CellContentClick);
            // 
            // DgContextMenu
            // 
            DgContextMenu.Items.AddRange(new ToolStripItem[] { toolBing });
            DgContextMenu.Name = "DgContextMenu";
            DgContextMenu.Size = new Size(153, 48);
            // 
            // toolBing
            // 
            toolBing.Name = "toolBing";
            toolBing.Size = new Size(152, 22);
            toolBing.Text = "合并";
            toolBing.Click += new EventHandler(toolBing_Click);
            // 
            // pan1
            // 
            pan1.BackColor = SystemColors.AppWorkspace;
            pan1.Location = new Point(7, 46);
            pan1.Name = "pan1";
            pan1.Size = new Size(500, 2);
            pan1.TabIndex = 4;
            // 
            // txtRowNumber
            // 
            txtRowNumber.Location = new Point(306, 17);
            txtRowNumber.Name = "txtRowNumber";
            txtRowNumber.Size = new Size(36, 21);
            txtRowNumber.TabIndex = 2;
            txtRowNumber.Visible = false;
            // 
            // labMessageRows
            // 
            labMessageRows.AutoSize = true;
            labMessageRows.Location = new Point(255, 21);
            labMessageRows.Name = "labMessageRows";
            labMessageRows.Size = new Size(65, 12);
            labMessageRows.TabIndex = 1;
            labMessageRows.Text = "labMessage";
            labMessageRows.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(234, 21);
            label4.Name = "label4";
            label4.Size = new Size(65, 12);
            label4.TabIndex = 1;
            label4.Text = "自定义行数";
            label4.Visible = false;
            // 
            // labCurrentPage
            // 
            labCurrentPage.AutoSize = true;
            labCurrentPage.Location = new Point(148, 21);
            labCurrentPage.Name = "labCurrentPage";
            labCurrentPage.Size = new Size(59, 12);
            labCurrentPage.TabIndex = 0;
            labCurrentPage.Text = "当前第0页";
            // 
            // labPageNumber
            // 
            labPageNumber.AutoSize = true;
            labPageNumber.Location = new Point(93, 21);
            labPageNumber.Name = "labPageNumber";
            labPageNumber.Size = new Size(35, 12);
            labPageNumber.TabIndex = 0;
            labPageNumber.Text = "共0页";
            // 
            // labTotalNumber
            // 
            labTotalNumber.AutoSize = true;
            labTotalNumber.Location = new Point(17, 21);
            labTotalNumber.Name = "labTotalNumber";
            labTotalNumber.Size = new Size(59, 12);
            labTotalNumber.TabIndex = 0;
            labTotalNumber.Text = "共0条数据";
            // 
            // toolAdd
            // 
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new Size(152, 22);
            toolAdd.Text = "增加";
            toolAdd.Click += new EventHandler(toolAdd_Click);
            // 
            // toolQuanZi
            // 
            toolQuanZi.Name = "toolQuanZi";
            toolQuanZi.Size = new Size(152, 22);
            toolQuanZi.Text = "加入圈子";
            toolQuanZi.Click += new EventHandler(toolQuanZi_Click);
            // 
            // toolDel
            // 
            toolDel.Name = "toolDel";
            toolDel.Size = new Size(152, 22);
            toolDel.Text = "删除";
            toolDel.Click += new EventHandler(toolDel_Click);
            // 
            // toolCancel
            // 
            toolCancel.Name = "toolCancel";
            toolCancel.Size = new Size(152, 22);
            toolCancel.Text = "绑定功能";
            toolCancel.Click += new EventHandler(toolCancel_Click);
            // 
            // toolVip
            // 
            toolVip.DropDownItems.AddRange(new ToolStripItem[] { toolVipY, toolVipN });
            toolVip.Name = "toolVip";
            toolVip.Size = new Size(152, 22);
            toolVip.Text = "VIP设置";
            toolVip.Click += new EventHandler(toolVip_Click);
            // 
            // toolVipY
            // 
            toolVipY.Name = "toolVipY";
            toolVipY.Size = new Size(82, 22);
            toolVipY.Text = "是";
            toolVipY.Click += new EventHandler(toolVipY_Click);
            // 
            // toolVipN
            // 
            toolVipN.Name = "toolVipN";
            toolVipN.Size = new Size(82, 22);
            toolVipN.Text = "否";
            toolVipN.Click += new EventHandler(toolVipN_Click);
            // 
            // toolEdit
            // 
            toolEdit.Name = "toolEdit";
            toolEdit.Size = new Size(152, 22);
            toolEdit.Text = "恢复联系人";
            toolEdit.Click += new EventHandler(toolEdit_Click);
            // 
            // toolReselect
            // 
            toolReselect.Name = "toolReselect";
            toolReselect.Size = new Size(32, 19);
            toolReselect.Text = "取消绑定";
            toolReselect.Click += new EventHandler(toolReselect_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(listBoxInfo);
            groupBox1.Controls.Add(btnAddQuanZi);
            groupBox1.Controls.Add(btnAddReporter);
            groupBox1.Location = new Point(12, 540);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(1024, 69);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            // 
            // listBoxInfo
            // 
            listBoxInfo.FormattingEnabled = true;
            listBoxInfo.ItemHeight = 12;
            listBoxInfo.Location = new Point(18, 12);
            listBoxInfo.Name = "listBoxInfo";
            listBoxInfo.Size = new Size(992, 52);
            listBoxInfo.TabIndex = 1;
            // 
            // btnAddQuanZi
            // 
            btnAddQuanZi.Location = new Point(143, 30);
            btnAddQuanZi.Name = "btnAddQuanZi";
            btnAddQuanZi.Size = new Size(85, 23);
            btnAddQuanZi.TabIndex = 0;
            btnAddQuanZi.Text = "加入圈子";
            btnAddQuanZi.UseVisualStyleBackColor = true;
            btnAddQuanZi.Visible = false;
            btnAddQuanZi.Click += new EventHandler(btnAddQuanZi_Click);
            // 
            // btnAddReporter
            // 
            btnAddReporter.Location = new Point(36, 30);
            btnAddReporter.Name = "btnAddReporter";
            btnAddReporter.Size = new Size(85, 23);
            btnAddReporter.TabIndex = 0;
            btnAddReporter.Text = "新增联系人";
            btnAddReporter.UseVisualStyleBackColor = true;
            btnAddReporter.Visible = false;
            btnAddReporter.Click += new EventHandler(btnAddReporter_Click);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Location = new Point(0, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1038, 100);
            tabControl1.TabIndex = 181;
            tabControl1.Click += new EventHandler(button1_Click);
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.Controls.Add(gb1);
            tabPage1.Location = new Point(4, 21);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(1030, 75);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "普通查询";
            // 
            // gb1
            // 
            gb1.Controls.Add(cBoxIsVip);
            gb1.Controls.Add(cBoxIsSelect);
            gb1.Controls.Add(cBoxIsDel);
            gb1.Controls.Add(checkList);
            gb1.Controls.Add(cBoxQuery);
            gb1.Controls.Add(cBoxSex);
            gb1.Controls.Add(cBoxVip);
            gb1.Controls.Add(txtInstitution);
            gb1.Controls.Add(txt_TelO);
            gb1.Controls.Add(txtMobile);
            gb1.Controls.Add(txtReporterName);
            gb1.Controls.Add(linkLabel1);
            gb1.Controls.Add(label9);
            gb1.Controls.Add(label10);
            gb1.Controls.Add(label8);
            gb1.Controls.Add(label7);
            gb1.Controls.Add(label2);
            gb1.Controls.Add(label3);
            gb1.Controls.Add(label1);
            gb1.Controls.Add(button1);
            gb1.Location = new Point(3, 3);
            gb1.Name = "gb1";
            gb1.Size = new Size(1015, 69);
            gb1.TabIndex = 1;
            gb1.TabStop = false;
            gb1.Text = "条件搜索";
            // 
            // cBoxIsVip
            // 
            cBoxIsVip.AutoSize = true;
            cBoxIsVip.Location = new Point(410, 39);
            cBoxIsVip.Name = "cBoxIsVip";
            cBoxIsVip.Size = new Size(42, 16);
            cBoxIsVip.TabIndex = 181;
            cBoxIsVip.Text = "VIP";
            cBoxIsVip.UseVisualStyleBackColor = true;
            // 
            // cBoxIsSelect
            // 
            cBoxIsSelect.AutoSize = true;
            cBoxIsSelect.Location = new Point(486, 13);
            cBoxIsSelect.Name = "cBoxIsSelect";
            cBoxIsSelect.Size = new Size(60, 16);
            cBoxIsSelect.TabIndex = 181;
            cBoxIsSelect.Text = "未绑定";
            cBoxIsSelect.UseVisualStyleBackColor = true;
            // 
            // cBoxIsDel
            // 
            cBoxIsDel.AutoSize = true;
            cBoxIsDel.Location = new Point(410, 13);
            cBoxIsDel.Name = "cBoxIsDel";
            cBoxIsDel.Size = new Size(60, 16);
            cBoxIsDel.TabIndex = 181;
            cBoxIsDel.Text = "已删除";
            cBoxIsDel.UseVisualStyleBackColor = true;
            // 
            // checkList
            // 
            checkList.AutoSize = true;
            checkList.Location = new Point(567, 13);
            checkList.Name = "checkList";
            checkList.Size = new Size(48, 16);
            checkList.TabIndex = 180;
            checkList.Text = "简单";
            checkList.UseVisualStyleBackColor = true;
            checkList.Visible = false;
            // 
            // cBoxQuery
            // 
            cBoxQuery.FormattingEnabled = true;
            cBoxQuery.Location = new Point(273, 42);
            cBoxQuery.Name = "cBoxQuery";
            cBoxQuery.Size = new Size(118, 20);
            cBoxQuery.TabIndex = 179;
            // 
            // cBoxSex
            // 
            cBoxSex.FormattingEnabled = true;
            cBoxSex.Location = new Point(455, 13);
            cBoxSex.Name = "cBoxSex";
            cBoxSex.Size = new Size(12, 20);
            cBoxSex.TabIndex = 179;
            cBoxSex.Visible = false;
            // 
            // cBoxVip
            // 
            cBoxVip.FormattingEnabled = true;
            cBoxVip.Location = new Point(422, 40);
            cBoxVip.Name = "cBoxVip";
            cBoxVip.Size = new Size(31, 20);
            cBoxVip.TabIndex = 179;
            cBoxVip.Visible = false;
            // 
            // txtInstitution
            // 
            txtInstitution.Location = new Point(84, 40);
            txtInstitution.Name = "txtInstitution";
            txtInstitution.Size = new Size(10, 21);
            txtInstitution.TabIndex = 178;
            txtInstitution.Visible = false;
            // 
            // txt_TelO
            // 
            txt_TelO.Location = new Point(84, 42);
            txt_TelO.Name = "txt_TelO";
            txt_TelO.Size = new Size(124, 21);
            txt_TelO.TabIndex = 178;
            // 
            // txtMobile
            // 
            txtMobile.Location = new Point(267, 13);
            txtMobile.Name = "txtMobile";
            txtMobile.Size = new Size(124, 21);
            txtMobile.TabIndex = 178;
            // 
            // txtReporterName
            // 
            txtReporterName.Location = new Point(84, 13);
            txtReporterName.Name = "txtReporterName";
            txtReporterName.Size = new Size(124, 21);
            txtReporterName.TabIndex = 178;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(669, 15);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(101, 12);
            linkLabel1.TabIndex = 5;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "从新加载页面数据";
            linkLabel1.Visible = false;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(22, 43);
            label9.Name = "label9";
            label9.Size = new Size(59, 12);
            label9.TabIndex = 3;
            label9.Text = "办公电话:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(216, 48);
            label10.Name = "label10";
            label10.Size = new Size(59, 12);
            label10.TabIndex = 3;
            label10.Text = "查询分类:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(420, 16);
            label8.Name = "label8";
            label8.Size = new Size(35, 12);
            label8.TabIndex = 3;
            label8.Text = "性别:";
            label8.Visible = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(424, 46);
            label7.Name = "label7";
            label7.Size = new Size(29, 12);
            label7.TabIndex = 3;
            label7.Text = "VIP:";
            label7.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(216, 17);
            label2.Name = "label2";
            label2.Size = new Size(47, 12);
            label2.TabIndex = 3;
            label2.Text = "手机号:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(18, 45);
            label3.Name = "label3";
            label3.Size = new Size(59, 12);
            label3.TabIndex = 3;
            label3.Text = "所属资源:";
            label3.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(10, 18);
            label1.Name = "label1";
            label1.Size = new Size(71, 12);
            label1.TabIndex = 3;
            label1.Text = "联系人姓名:";
            // 
            // button1
            // 
            button1.Location = new Point(567, 36);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "筛选";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // tabPage2
            // 
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(button2);
            tabPage2.Controls.Add(checkQuanZi);
            tabPage2.Controls.Add(cBoxItem);
            tabPage2.Controls.Add(cBoxClient);
            tabPage2.Controls.Add(cBoxAttention);
            tabPage2.Controls.Add(label11);
            tabPage2.Controls.Add(label13);
            tabPage2.Controls.Add(label12);
            tabPage2.Location = new Point(4, 21);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(1030, 75);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "我的圈子";
            // 
            // button2
            // 
            button2.Location = new Point(715, 13);
            button2.Name = "button2";
            button2.Size = new Size(75, 23);
            button2.TabIndex = 185;
            button2.Text = "筛选";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button1_Click);
            // 
            // checkQuanZi
            // 
            checkQuanZi.AutoSize = true;
            checkQuanZi.Location = new Point(640, 17);
            checkQuanZi.Name = "checkQuanZi";
            checkQuanZi.Size = new Size(48, 16);
            checkQuanZi.TabIndex = 184;
            checkQuanZi.Text = "简单";
            checkQuanZi.UseVisualStyleBackColor = true;
            checkQuanZi.Visible = false;
            // 
            // cBoxItem
            // 
            cBoxItem.FormattingEnabled = true;
            cBoxItem.Location = new Point(405, 15);
            cBoxItem.Name = "cBoxItem";
            cBoxItem.Size = new Size(219, 20);
            cBoxItem.TabIndex = 182;
            // 
            // cBoxClient
            // 
            cBoxClient.FormattingEnabled = true;
            cBoxClient.Location = new Point(246, 15);
            cBoxClient.Name = "cBoxClient";
            cBoxClient.Size = new Size(103, 20);
            cBoxClient.TabIndex = 183;
            cBoxClient.SelectedValueChanged += new EventHandler(cBoxClient_SelectedValueChanged);
            // 
            // cBoxAttention
            // 
            cBoxAttention.FormattingEnabled = true;
            cBoxAttention.Location = new Point(94, 15);
            cBoxAttention.Name = "cBoxAttention";
            cBoxAttention.Size = new Size(103, 20);
            cBoxAttention.TabIndex = 183;
            cBoxAttention.SelectedValueChanged += new EventHandler(cBoxAttention_SelectedValueChanged);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(366, 18);
            label11.Name = "label11";
            label11.Size = new Size(35, 12);
            label11.TabIndex = 180;
            label11.Text = "项目:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(212, 18);
            label13.Name = "label13";
            label13.Size = new Size(35, 12);
            label13.TabIndex = 181;
            label13.Text = "客户:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(29, 18);
            label12.Name = "label12";
            label12.Size = new Size(59, 12);
            label12.TabIndex = 181;
            label12.Text = "客户行业:";
            // 
            // tabPage3
            // 
            tabPage3.BackColor = SystemColors.Control;
            tabPage3.Controls.Add(button3);
            tabPage3.Controls.Add(cBoxSCheck);
            tabPage3.Controls.Add(cBoxSItem);
            tabPage3.Controls.Add(cBoxStaff);
            tabPage3.Controls.Add(cBoxSClient);
            tabPage3.Controls.Add(cBoxDepart);
            tabPage3.Controls.Add(cBoxSAttention);
            tabPage3.Controls.Add(label14);
            tabPage3.Controls.Add(label18);
            tabPage3.Controls.Add(label15);
            tabPage3.Controls.Add(label17);
            tabPage3.Controls.Add(label16);
            tabPage3.Location = new Point(4, 21);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(1030, 75);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "按使用情况查询";
            // 
            // button3
            // 
            button3.Location = new Point(471, 39);
            button3.Name = "button3";
            button3.Size = new Size(75, 23);
            button3.TabIndex = 191;
            button3.Text = "筛选";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new EventHandler(button1_Click);
            // 
            // cBoxSCheck
            // 
            cBoxSCheck.AutoSize = true;
            cBoxSCheck.Location = new Point(396, 43);
            cBoxSCheck.Name = "cBoxSCheck";
            cBoxSCheck.Size = new Size(48, 16);
            cBoxSCheck.TabIndex = 190;
            cBoxSCheck.Text = "简单";
            cBoxSCheck.UseVisualStyleBackColor = true;
            cBoxSCheck.Visible = false;
            // 
            // cBoxSItem
            // 
            cBoxSItem.FormattingEnabled = true;
            cBoxSItem.Location = new Point(418, 15);
            cBoxSItem.Name = "cBoxSItem";
            cBoxSItem.Size = new Size(245, 20);
            cBoxSItem.TabIndex = 187;
            // 
            // cBoxStaff
            // 
            cBoxStaff.FormattingEnabled = true;
            cBoxStaff.Location = new Point(259, 41);
            cBoxStaff.Name = "cBoxStaff";
            cBoxStaff.Size = new Size(103, 20);
            cBoxStaff.TabIndex = 189;
            // 
            // cBoxSClient
            // 
            cBoxSClient.FormattingEnabled = true;
            cBoxSClient.Location = new Point(259, 15);
            cBoxSClient.Name = "cBoxSClient";
            cBoxSClient.Size = new Size(103, 20);
            cBoxSClient.TabIndex = 189;
            cBoxSClient.SelectedValueChanged += new EventHandler(cBoxSClient_SelectedValueChanged);
            // 
            // cBoxDepart
            // 
            cBoxDepart.FormattingEnabled = true;
            cBoxDepart.Location = new Point(107, 41);
            cBoxDepart.Name = "cBoxDepart";
            cBoxDepart.Size = new Size(103, 20);
            cBoxDepart.TabIndex = 188;
            // 
            // cBoxSAttention
            // 
            cBoxSAttention.FormattingEnabled = true;
            cBoxSAttention.Location = new Point(107, 15);
            cBoxSAttention.Name = "cBoxSAttention";
            cBoxSAttention.Size = new Size(103, 20);
            cBoxSAttention.TabIndex = 188;
            cBoxSAttention.SelectedValueChanged += new EventHandler(cBoxSAttention_SelectedValueChanged);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(379, 18);
            label14.Name = "label14";
            label14.Size = new Size(35, 12);
            label14.TabIndex = 184;
            label14.Text = "项目:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(225, 44);
            label18.Name = "label18";
            label18.Size = new Size(35, 12);
            label18.TabIndex = 186;
            label18.Text = "员工:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(225, 18);
            label15.Name = "label15";
            label15.Size = new Size(35, 12);
            label15.TabIndex = 186;
            label15.Text = "客户:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(42, 44);
            label17.Name = "label17";
            label17.Size = new Size(35, 12);
            label17.TabIndex = 185;
            label17.Text = "部门:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(42, 18);
            label16.Name = "label16";
            label16.Size = new Size(59, 12);
            label16.TabIndex = 185;
            label16.Text = "客户行业:";
            // 
            // tabPage4
            // 
            tabPage4.BackColor = SystemColors.Control;
            tabPage4.Controls.Add(cQBoxItem);
            tabPage4.Controls.Add(cQBoxStaff);
            tabPage4.Controls.Add(cBoxQClient);
            tabPage4.Controls.Add(cQDept);
            tabPage4.Controls.Add(cBoxQAttention);
            tabPage4.Controls.Add(label19);
            tabPage4.Controls.Add(label20);
            tabPage4.Controls.Add(label21);
            tabPage4.Controls.Add(label22);
            tabPage4.Controls.Add(label23);
            tabPage4.Controls.Add(button4);
            tabPage4.Controls.Add(checkQuery);
            tabPage4.Location = new Point(4, 21);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(1030, 75);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "按圈子查询";
            // 
            // cQBoxItem
            // 
            cQBoxItem.FormattingEnabled = true;
            cQBoxItem.Location = new Point(407, 10);
            cQBoxItem.Name = "cQBoxItem";
            cQBoxItem.Size = new Size(245, 20);
            cQBoxItem.TabIndex = 195;
            // 
            // cQBoxStaff
            // 
            cQBoxStaff.FormattingEnabled = true;
            cQBoxStaff.Location = new Point(248, 36);
            cQBoxStaff.Name = "cQBoxStaff";
            cQBoxStaff.Size = new Size(103, 20);
            cQBoxStaff.TabIndex = 199;
            // 
            // cBoxQClient
            // 
            cBoxQClient.FormattingEnabled = true;
            cBoxQClient.Location = new Point(248, 10);
            cBoxQClient.Name = "cBoxQClient";
            cBoxQClient.Size = new Size(103, 20);
            cBoxQClient.TabIndex = 198;
            cBoxQClient.SelectedIndexChanged += new EventHandler(cBoxQClient_SelectedIndexChanged);
            // 
            // cQDept
            // 
            cQDept.FormattingEnabled = true;
            cQDept.Location = new Point(96, 36);
            cQDept.Name = "cQDept";
            cQDept.Size = new Size(103, 20);
            cQDept.TabIndex = 197;
            // 
            // cBoxQAttention
            // 
            cBoxQAttention.FormattingEnabled = true;
            cBoxQAttention.Location = new Point(96, 10);
            cBoxQAttention.Name = "cBoxQAttention";
            cBoxQAttention.Size = new Size(103, 20);
            cBoxQAttention.TabIndex = 196;
            cBoxQAttention.SelectedValueChanged += new EventHandler(cBoxQAttention_SelectedValueChanged);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(368, 13);
            label19.Name = "label19";
            label19.Size = new Size(35, 12);
            label19.TabIndex = 190;
            label19.Text = "项目:";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(214, 39);
            label20.Name = "label20";
            label20.Size = new Size(35, 12);
            label20.TabIndex = 194;
            label20.Text = "员工:";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(214, 13);
            label21.Name = "label21";
            label21.Size = new Size(35, 12);
            label21.TabIndex = 193;
            label21.Text = "客户:";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(31, 39);
            label22.Name = "label22";
            label22.Size = new Size(35, 12);
            label22.TabIndex = 192;
            label22.Text = "部门:";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(31, 13);
            label23.Name = "label23";
            label23.Size = new Size(59, 12);
            label23.TabIndex = 191;
            label23.Text = "客户行业:";
            // 
            // button4
            // 
            button4.Location = new Point(509, 36);
            button4.Name = "button4";
            button4.Size = new Size(75, 23);
            button4.TabIndex = 187;
            button4.Text = "筛选";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new EventHandler(button1_Click);
            // 
            // checkQuery
            // 
            checkQuery.AutoSize = true;
            checkQuery.Location = new Point(434, 40);
            checkQuery.Name = "checkQuery";
            checkQuery.Size = new Size(48, 16);
            checkQuery.TabIndex = 186;
            checkQuery.Text = "简单";
            checkQuery.UseVisualStyleBackColor = true;
            checkQuery.Visible = false;
            // 
            // UReporterListAllFunction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(tabControl1);
            this.Controls.Add(groupBox1);
            this.Controls.Add(gb2);
            this.Name = "UReporterListAllFunction";
            this.Size = new Size(1058, 624);
            this.Load += new EventHandler(FClientAllList_Load);
            gb2.ResumeLayout(false);
            gb2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)DGClientList).EndInit();
            DgContextMenu.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            gb1.ResumeLayout(false);
            gb1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region 画面开启
        /// <summary>
        /// FClientAllList Loader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FClientAllList_Load(object sender, EventArgs e)
        {           
            // Sizes follow the control's size at load. With the designer size of 1058×624, gb2
            // becomes 1053×442 and the grid 1043×389, and that grid height decides how many rows
            // fit on a page.
            gb1.Width = this.Width - 5;
            gb2.Width = this.Width - 5;
            gb2.Height = this.Height - 182;
            pan1.Width = gb2.Width - 2;
            DGClientList.Height = gb2.Height - 53;
            DGClientList.Width = gb2.Width - 10;
            // groupBox1 goes to a fixed y of 610 rather than being placed relative to gb2's new
            // height.
            groupBox1.Location = new Point(4, 610);
            groupBox1.Width = gb2.Width;
            
            // The combo boxes are bound before the first query so the filter builders read bound
            // selections. The grid is then loaded with page 1, counted and styled.
            FunBingDropData();
            FunBingDataGrid();
            labCurrentPage.Text = "当前第1页";
            // Hands the selection list to C_Comm.ArrayListReporter so code outside this control
            // can read the ticked contacts; CellContentClick hands it over again on every
            // non-empty change.
            C_Comm.ArrayListReporter = arrayListReporter;
        }
               
        #endregion

        #region Clone时候使用函数序列化
        public static object CloneObject(object obj)
        {
            MemoryStream memoryStream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormat = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));

            binaryFormat.Serialize(memoryStream, obj);
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            object retUl = binaryFormat.Deserialize(memoryStream);
            memoryStream.Close();
            return retUl;

        }
        #endregion


        #region 数据下拉框初始绑定函数

        /// <summary>
        /// Builds a three-row lookup for cBoxSex: "AAAAA" is the 全部 (all) row, followed by "A" and
        /// "B". getChooseNameValue filters only when a row after the first is chosen, and it sends
        /// the row's display text rather than its code.
        /// </summary>
        private DataTable getDataTableSex()
        {
            DataTable tb = new DataTable("Sex");
            tb.Columns.Add("ClientId", System.Type.GetType("System.String"));
            tb.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow dtRow;
            dtRow = tb.NewRow();
            dtRow["ClientId"] = "AAAAA";
            dtRow["ClientName"] = "全部";
            tb.Rows.Add(dtRow);
            dtRow = tb.NewRow();
            dtRow["ClientId"] = "A";
            dtRow["ClientName"] = "男";
            tb.Rows.Add(dtRow);

            dtRow = tb.NewRow();
            dtRow["ClientId"] = "B";
            dtRow["ClientName"] = "女";
            tb.Rows.Add(dtRow);
            return tb;
        }
        /// <summary>
        /// Takes the category table from objDB and inserts a 全部 row with TableName "AAAAA" at index
        /// 0. The table needs TableName and Alignment columns; otherwise the assignments throw and
        /// FunBingDropData's catch leaves cBoxQuery and every later box unbound.
        /// </summary>
        private DataTable getDataTableQuery()
        {
            DataTable dtSource = objDB.getReporterAlignment();
            DataRow dr = dtSource.NewRow();
            dr["TableName"] = "AAAAA";
            dr["Alignment"] = "全部";
            dtSource.Rows.InsertAt(dr, 0);
            return dtSource; 
        }
        /// <summary>
        /// Same three-row shape as the sex lookup, for the hidden cBoxVip; the visible VIP filter
        /// is the cBoxIsVip checkbox, which getChooseNameValue reads instead.
        /// </summary>
        private DataTable getDataTableVIP()
        {
            DataTable tb = new DataTable("VIP");
            tb.Columns.Add("ClientId", System.Type.GetType("System.String"));
            tb.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow dtRow;
            dtRow = tb.NewRow();
            dtRow["ClientId"] = "AAAAA";
            dtRow["ClientName"] = "全部";
            tb.Rows.Add(dtRow);
            dtRow = tb.NewRow();
            dtRow["ClientId"] = "A";
            dtRow["ClientName"] = "是";
            tb.Rows.Add(dtRow);

            dtRow = tb.NewRow();
            dtRow["ClientId"] = "B";
            dtRow["ClientName"] = "否";
            tb.Rows.Add(dtRow);
            return tb;
        }
        #endregion
      
        #region 加载CheckBoxList
        private void LoadCheckBoxList(DataTable dt)
        {
            try
            {
               
            }
            catch (Exception exp)
            {
                string ss = exp.Message.ToString();
            }
        }
        #endregion

        #region 设置分类ListView信息1
        /// <summary>
        /// 记者双击事件
        /// </summary>
        /// <param name="strReporterID"> 记者ID</param>
        private void SetListViewInfo(string strReporterID)
        {
            NameValueCollection nvcReporter = new NameValueCollection();

            nvcReporter.Set("info.ReporterId", strReporterID);

            // Fetches every circle entry of the double-clicked contact. SetListBoxValue groups the
            // rows by their QuanziTypeID, QuanziValueID and QuanziValueName columns.
            DataTable dtb = objDB.getQuanZiQuaryInfoByEntity(nvcReporter);

            SetListBoxValue(dtb);
        }

        /// <summary>
        /// 显示圈子中的项目
        /// </summary>
        /// <param name="dtb"></param>
        private void SetListBoxValue(DataTable dtb)
        {
            try
            {
                //清除
                listBoxInfo.Items.Clear();

                // Each accumulator collects one circle type and starts empty, so a type with no
                // rows shows as nothing after its label.
                string strDept = "";
                string strStaffer = "";
                string strAttention = "";
                string strClient = "";
                string strProjectID = "";
                string strProjectName = "";

                // Department names are joined with two spaces, and staff, industry and client
                // names with ";", as are project IDs and names.
                // Unknown type values are skipped.
                for (int i = 0; i <= dtb.Rows.Count - 1; i++)
                {
                    // Example: the rows (部门, Sales), (项目, id 7, Alpha) and (项目, id 9, Beta) give
                    // strDept "Sales  ", strProjectID "7;9;" and strProjectName "Alpha;Beta;".
                    switch (dtb.Rows[i]["QuanziTypeID"].ToString())
                    {
                        case "部门":
                            strDept = strDept + dtb.Rows[i]["QuanziValueName"] + "  ";
                            break;
                        case "员工":
                            strStaffer = strStaffer + dtb.Rows[i]["QuanziValueName"] + ";";
                            break;
                        case "行业":
                            strAttention = strAttention + dtb.Rows[i]["QuanziValueName"] + ";";
                            break;
                        case "客户":
                            strClient = strClient + dtb.Rows[i]["QuanziValueName"] + ";";
                            break;
                        case "项目":
                            // Projects are the only type whose IDs are also gathered, so the third
                            // line can show numbers and names side by side.
                            strProjectID = strProjectID + dtb.Rows[i]["QuanziValueID"].ToString() + ";";
                            strProjectName = strProjectName + dtb.Rows[i]["QuanziValueName"].ToString() + ";";
                            break;
                    }
                }

                // Three lines are inserted at indexes 0 to 2 after the clear even when the contact
                // has no circle entries, so the list box always shows the labels.
                listBoxInfo.Items.Insert(0, "部门:" + strDept + "               员工:" + strStaffer);
                listBoxInfo.Items.Insert(1, "行业:  " + strAttention + "            客户:" + strClient);
                listBoxInfo.Items.Insert(2, "项目编号:" + strProjectID + "   项目名称:" + strProjectName);

            }
            catch (System.Exception exp)
            {
                // A failure opens a non-modal exception dialog instead of propagating; the list
                // box was cleared first, so it is left without the three summary lines.
                ThreadExceptionDialog tExp = new ThreadExceptionDialog(exp);
                tExp.Show();
            }
        }
        #endregion



        #region 下拉框绑定函数
        /// <summary>
        /// 数据表下拉框绑定函数
        /// </summary>
        private void FunBingDropData()
        {
            try
            {
                // Each box gets its DataSource first and then its DisplayMember and ValueMember,
                // which name the columns of the table just bound.
                DataTable dtSex = getDataTableSex();

                cBoxSex.DataSource = dtSex;
                cBoxSex.DisplayMember = "ClientName";
                cBoxSex.ValueMember = "ClientId";


                DataTable dtVip = getDataTableVIP();

                cBoxVip.DataSource = dtVip;
                cBoxVip.DisplayMember = "ClientName";
                cBoxVip.ValueMember = "ClientId";

                DataTable dtQuery = getDataTableQuery();

                cBoxQuery.DataSource = dtQuery;
                cBoxQuery.DisplayMember = "Alignment";
                cBoxQuery.ValueMember = "TableName";

                //圈子
                DataRow dr;
                // Industry list for the three tabs; SelectedValue yields IndustryID and the text
                // shows IndustryName.
                DataTable dtType = objDB.getQuanZiType();
                 dr = dtType.NewRow();
                // The leading blank row makes index 0 mean "any". Each of the three combo boxes
                // gets its own copy of the table.
                dtType.Rows.InsertAt(dr, 0);
                cBoxQAttention.DataSource = dtType;
                cBoxQAttention.ValueMember = "IndustryID";
                cBoxQAttention.DisplayMember = "IndustryName";


                cBoxSAttention.DataSource = dtType.Copy();
                cBoxSAttention.ValueMember = "IndustryID";
                cBoxSAttention.DisplayMember = "IndustryName";
                cBoxAttention.DataSource = dtType.Copy();
                cBoxAttention.ValueMember = "IndustryID";
                cBoxAttention.DisplayMember = "IndustryName";

                // The client table gets no blank row and is not bound to any box here; it only
                // feeds the circle dialog, while the tab client boxes are filled by the industry
                // cascades.
                dtTypeBingKeHu = objDB.getQuanZiKeHu();
                
                //部门
                DataTable dtDept = objDB.getQuanZiBuMen();
                 dr = dtDept.NewRow();
                dtDept.Rows.InsertAt(dr, 0);
                cQDept.DataSource = dtDept;
                cQDept.DisplayMember = "Name";
                cQDept.ValueMember = "ID";
                cBoxDepart.DataSource = dtDept.Copy();
                cBoxDepart.DisplayMember = "Name";
                cBoxDepart.ValueMember = "ID";
                // dtTypeBingBument is the very table bound to cQDept, blank row included, while
                // cBoxDepart gets a copy; the staff table below follows the same pattern with
                // cBoxStaff and cQBoxStaff.
                dtTypeBingBument = dtDept;
                //员工
                DataTable dtStaff = objDB.getQuanZiStaff();
                 dr = dtStaff.NewRow();
                dtStaff.Rows.InsertAt(dr, 0);
                cBoxStaff.DataSource = dtStaff;
                cBoxStaff.DisplayMember = "UserName";
                cBoxStaff.ValueMember = "CTabMember_ID";
                cQBoxStaff.DataSource = dtStaff.Copy();
                cQBoxStaff.DisplayMember = "UserName";
                cQBoxStaff.ValueMember = "CTabMember_ID";
                dtTypeBingStaff = dtStaff;
                //项目
                dtTypAtte = objDB.getQuanZiBingType();
                // The industry table for the dialog is fetched separately from dtType and, like
                // the project table after it, gets a blank first row.
                dr = dtTypAtte.NewRow();
                dtTypAtte.Rows.InsertAt(dr, 0);
                dtTypeBingPro = objDB.getQuanZiBingProject();
                dr = dtTypeBingPro.NewRow();
                dtTypeBingPro.Rows.InsertAt(dr, 0);
            }
            catch (Exception exp)
            {
                // Any exception stops binding at that step and is swallowed, so the boxes bound
                // later stay empty and their filters read as unset.
                string str = exp.Message.ToString();
            }
        }
        #endregion

        #region 检查是否有圈子内容
        /// <summary>
        /// 检查是否有圈子内容
        /// </summary>
        private void checkReporterListInfo()
        {
            // Re-ticks the checkbox cells of rows whose ReporterID is in the selection, because
            // each new page or sort rebuilds the rows without check state.
            if (arrayListReporter.Count > 0)
            {
                // intRowsCout counts the selected contacts not yet matched, and the scan stops
                // when it reaches zero. Example: with two selected contacts on rows 1 and 3 of a
                // 15-row page, it hits zero at row 3 and rows 4 to 15 are skipped.
                int intRowsCout = arrayListReporter.Count;
                    if (DGClientList.Visible)
                    {
                        foreach (DataGridViewRow dr in DGClientList.Rows)
                        {
                            if (intRowsCout == 0)
                                break;

                            for (int j = 0; j < arrayListReporter.Count; j++)
                            {

                                C_Comm.ReporterInfo rpInfo = (C_Comm.ReporterInfo)arrayListReporter[j];
                                // Matching compares the string form of the ReporterID cell with
                                // the stored ID; each row takes only the first matching entry.
                                if (dr.Cells["ReporterID"].Value.ToString().Equals(rpInfo.strReporterID))
                                {
                                    dr.Cells["checkBox"].Value = true;
                                    intRowsCout--;
                                    break;
                                }
                            }
                        }//end foreach
                    }
            }//end if
        }
        #endregion
        #region 绑定datagrid
        /// <summary>
        /// datagrid绑定
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                //当前页
                strPageCount = "1";
                // The page is loaded before counting and styling because setDGStyle needs the
                // bound columns, and setPageAllNumber also fills the context menu for the current
                // filter.
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
            }
            catch (Exception exp)
            {
                // showInfoByPage rethrows its errors, so a failed first query lands here, reports
                // 数据表加载失败 and hides the grid until a later normal-mode load shows it again.
                string str = exp.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }
        #endregion

        #region 设置datagrid风格
        /// <summary>
        /// 设置datagrid
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                // Columns are addressed by the names the query returns. If one is missing, the
                // lookup yields null and the exception is swallowed, so all later styling,
                // including the checkbox column, is skipped.
                DGClientList.Columns["ReporterID"].Visible = false;

                //联系人
               
                DGClientList.Columns["ReporterName"].HeaderText = "联系人";
                DGClientList.Columns["ReporterName"].Width = 130;
                DGClientList.Columns["ReporterName"].ReadOnly = true;
                // Built-in sorting is switched off on each shown column; order comes only from the
                // server through DGClientList_ColumnHeaderMouseClick.
                DGClientList.Columns["ReporterName"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Vip"].HeaderText = "是/否VIP";
                DGClientList.Columns["Vip"].Width = 80;
                DGClientList.Columns["Vip"].ReadOnly = true;
                DGClientList.Columns["Vip"].SortMode = DataGridViewColumnSortMode.NotSortable;
 
                DGClientList.Columns["Sex"].HeaderText = "性别";
                DGClientList.Columns["Sex"].Width = 70;
                DGClientList.Columns["Sex"].ReadOnly = true;
                DGClientList.Columns["Sex"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Mobile"].HeaderText = "手机号";
                DGClientList.Columns["Mobile"].Width = 100;
                DGClientList.Columns["Mobile"].ReadOnly = true;
                DGClientList.Columns["Mobile"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Tel_O"].HeaderText = "办公电话";
                DGClientList.Columns["Tel_O"].Width = 100;
                DGClientList.Columns["Tel_O"].ReadOnly = true;
                DGClientList.Columns["Tel_O"].SortMode = DataGridViewColumnSortMode.NotSortable;

                // LinkRes is the one styled column not made read-only; CellFormatting colors it
                // green and gives it a tooltip.
                DGClientList.Columns["LinkRes"].HeaderText = "绑定资源";
                DGClientList.Columns["LinkRes"].Width = 80;
                DGClientList.Columns["LinkRes"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["LinkRes"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Alignment"].HeaderText = "分类";
                DGClientList.Columns["Alignment"].Width = 80;
                DGClientList.Columns["Alignment"].ReadOnly = true;
                DGClientList.Columns["Alignment"].SortMode = DataGridViewColumnSortMode.NotSortable;

                // TableName stays hidden but is read on clicks to get the row's IType for the edit
                // dialog.
                DGClientList.Columns["TableName"].Visible = false;


                // The selection column is not part of the data and is inserted at index 0 on every
                // call, which is why callers clear Columns before rebinding and styling again.
                DataGridViewCheckBoxColumn dgCheckBoxEdit = new DataGridViewCheckBoxColumn();

                dgCheckBoxEdit.ReadOnly = false;
                dgCheckBoxEdit.Name = "checkBox";
                dgCheckBoxEdit.HeaderText = "   选择";
                dgCheckBoxEdit.Width = 80;
                dgCheckBoxEdit.ToolTipText = "选择";
                dgCheckBoxEdit.Visible = true;
                DGClientList.Columns.Insert(0, dgCheckBoxEdit);
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                // Full-row selection, no row headers and alternating white and light-yellow rows
                // apply to every page.
                DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGClientList.RowHeadersVisible = false;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception exp)
            {
                string str = exp.Message.ToString();
            }
        }
        #endregion

        #region  获取datagrid总页数和行数
        /// <summary>
        /// 获取datagrid总行数
        /// </summary>
        private void setPageAllNumber()
        {
            //返回总行数字符串

            string strRows = getRowNumbers();

            string strPageCount1 = "";
            // With zero rows, strPageNumber and the labels are set to 0.
            if (int.Parse(strRows) > 0)
            {
                // The page size here must equal the ReporterList.Count that showInfoByPage sends,
                // or the page total and the fetched pages disagree: 200 when a hidden 简单 box is
                // ticked, otherwise the rows that fit, with txtRowNumber overriding both.
                string strRowNumbers = "20";
                if (checkList.Checked || checkQuanZi.Checked || cBoxSCheck.Checked || checkQuery.Checked)
                {
                    strRowNumbers = "200";
                }
                else
                {
                    // Rows that fit below the header. With a grid height of 389, a header of 23
                    // and rows of 23, (389 − 23) / 23 = 15 by integer division.
                    strRowNumbers = ((DGClientList.Height - DGClientList.ColumnHeadersHeight) / DGClientList.RowTemplate.Height).ToString();
                }

                if (txtRowNumber.Text.Length > 0)
                {
                    strRowNumbers = txtRowNumber.Text.Trim();
                }

                // Ceiling division: 47 rows at 15 per page leave 2 over, giving 47 / 15 + 1 = 4
                // pages; 45 rows divide evenly into 3.
                if (int.Parse(strRows) % int.Parse(strRowNumbers) > 0)
                {
                    strPageCount1 = (int.Parse(strRows) / int.Parse(strRowNumbers) + 1).ToString();
                }
                else
                {
                    strPageCount1 = (int.Parse(strRows) / int.Parse(strRowNumbers)).ToString();
                }
                // strPageNumber becomes the upper bound that the next, last and jump links check
                // against.
                strPageNumber = strPageCount1;
                strRowsNumber = strRows;
                labPageNumber.Text = "共" + strPageCount1 + "页";
                labTotalNumber.Text = "共" + strRows + "条记录";
            }
            else
            {
                // Zero rows give a page total of "0", so the previous and next links load nothing
                // and the last-page link asks for page 0.
                strPageNumber = "0";
                strRowsNumber = strRows;
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }

            // The menu shows "增加" and the other items for live contacts and "恢复联系人" (restore)
            // for deleted ones; the item of the other filter is taken out first. When cBoxIsSelect
            // is checked, both are offered.
            if (!cBoxIsDel.Checked)
            {
                DgContextMenu.Items.Remove(toolEdit);
                DgContextMenu.Items.AddRange(new ToolStripItem[] { toolAdd, toolQuanZi, toolDel, toolCancel,toolVip,toolBing });
            }
            else
            {
                DgContextMenu.Items.Remove(toolAdd);
                DgContextMenu.Items.AddRange(new ToolStripItem[] { toolEdit });
            }
            if (cBoxIsSelect.Checked)
            {
                DgContextMenu.Items.AddRange(new ToolStripItem[] { toolAdd, toolDel, toolQuanZi, toolEdit, toolCancel, toolBing });
            }
        }
        #endregion

        #region  显示内容到datagrid

        /// <summary>
        /// Runs the query of the selected tab; showInfoByPage and the header sort both call it.
        /// </summary>
        private DataTable funGetReporterList(NameValueCollection nvc)
        {
            // When no tab matches, this empty table is returned and bound, leaving the grid
            // without columns.
            DataTable dtSource = new DataTable();

            //普通查询
            if (tabControl1.SelectedTab == tabPage1)
            {
                // Each tab has its own query method, but all four receive the same key layout: the
                // tab's filters plus Page, Count and Sort.
                dtSource = objDB.getReporterListAllInfo(nvc);
            }
            //我的圈子
            if (tabControl1.SelectedTab == tabPage2)
            {
                dtSource = objDB.getNewMyQuanZi(nvc);
            }
            //按使用情况查询
            if (tabControl1.SelectedTab == tabPage3)
            {
                dtSource = objDB.getNewQuanZiProUnit(nvc);
            }
            //按圈子查询
            if (tabControl1.SelectedTab == tabPage4)
            {
                dtSource =objDB.getNewQuanZiByLinkManByEntity(nvc);
            }
            return dtSource;
        }

        #region 显示相应页函数
        /// <summary>
        /// 显示相应页函数
        /// </summary>
        /// <param name="pageCount">页数</param>
        private void showInfoByPage(string pageCount)
        {

            try
            {
                // The tab's builder replaces this empty collection; the paging keys are set on top
                // of whichever filters it returns.
                NameValueCollection nvc = new NameValueCollection();

                //普通查询
                if (tabControl1.SelectedTab == tabPage1)
                {
                    nvc = getChooseNameValue();
                }
                //我的圈子
                if (tabControl1.SelectedTab == tabPage2)
                {
                    nvc = getMyQuanZi();
                }
                //按使用情况查询
                if (tabControl1.SelectedTab == tabPage3)
                {
                    nvc = getNameValueUsed();
                }
                //按圈子查询
                if (tabControl1.SelectedTab == tabPage4)
                {
                    nvc = getNameValueQuanZi();
                }


                // The page number goes through as the string given; callers pass "1", a neighbour
                // of strPageCount, the last page or the typed jump text.
                nvc.Set("ReporterList.Page", pageCount);

                // Page-size precedence matches setPageAllNumber: the hidden txtRowNumber text
                // wins, then 200 in simple mode, then the rows that fit the grid.
                if (txtRowNumber.Text.Trim().Length > 0)
                {
                    nvc.Set("ReporterList.Count", txtRowNumber.Text.Trim());
                }
                else
                {
                    if (checkList.Checked || checkQuanZi.Checked || cBoxSCheck.Checked || checkQuery.Checked)
                    {
                        nvc.Set("ReporterList.Count", "200");
                    }
                    else
                    {
                        int intTmpCount = (DGClientList.Height - DGClientList.ColumnHeadersHeight) / DGClientList.RowTemplate.Height;

                        nvc.Set("ReporterList.Count", intTmpCount.ToString());
                    }
                }

                // An empty page string skips the query and leaves the grid as it was.
                if (pageCount.Length > 0)
                {
                    if (strSort.Length > 0)
                    {
                        // strSort comes from the last header click, so switching pages keeps the
                        // chosen order.
                        nvc.Set("ReporterList.Sort", strSort);
                    }
                    else
                    {
                        nvc.Set("ReporterList.Sort", "");
                    }


                    DataTable dtSource = funGetReporterList(nvc);

                    //普通查询
                    if (tabControl1.SelectedTab == tabPage1)
                    {
                        bool boolCheckBox = checkList.Checked;
                        if (boolCheckBox)
                        {
                            LoadCheckBoxList(dtSource);
                        }
                        else
                        {
                            // In normal mode the grid is shown again, which undoes FunBingDataGrid
                            // hiding it after an earlier failure.
                            DGClientList.Visible = true;
                        }
                    }
                    //我的圈子
                    if (tabControl1.SelectedTab == tabPage2)
                    {
                        bool boolCheckBoxQuan = checkQuanZi.Checked;
                        if (boolCheckBoxQuan)
                        {
                            LoadCheckBoxList(dtSource);
                        }
                        else
                        {
                            DGClientList.Visible = true;
                        }

                    }
                    //按使用情况查询
                    if (tabControl1.SelectedTab == tabPage3)
                    {
                        bool boolCheckBoxSear = cBoxSCheck.Checked;
                        if (boolCheckBoxSear)
                        {
                            LoadCheckBoxList(dtSource);
                        }
                        else
                        {
                            DGClientList.Visible = true;
                        }

                    }
                    //按圈子查询
                    if (tabControl1.SelectedTab == tabPage4)
                    {
                        bool boolCheckBoxSear = checkQuery.Checked;
                        if (boolCheckBoxSear)
                        {
                            LoadCheckBoxList(dtSource);
                        }
                        else
                        {
                            DGClientList.Visible = true;
                        }
                        
                    }

                    DGClientList.Controls.Clear();
                    // A page change refills the bound table: rebinding would make Mono rebuild the
                    // columns and drop their styling and the inserted checkbox column.
                    DataTable dtOld = DGClientList.DataSource as DataTable;
                    if (dtOld == null)
                        DGClientList.DataSource = dtSource;
                    else
                    {
                        dtOld.Clear();
                        dtOld.Merge(dtSource);
                    }
                }
            }
            catch (Exception exp)
            {
                // The message is read and the exception rethrown unchanged, so the caller receives
                // the original failure; FunBingDataGrid is the caller that catches it.
                string strErr = exp.Message.ToString();
                throw;
            }
        }
        /// <summary>
        /// 普通查询
        /// </summary>
        /// <returns></returns>
        private NameValueCollection getChooseNameValue()
        {
            // Every key the first tab's query reads is set, with an empty string meaning no
            // filter. The one exception is Institution, which is set only when a real category is
            // chosen.
            NameValueCollection nvc = new NameValueCollection();
            if (txtReporterName.Text.Trim().Length > 0)
            {
                nvc.Set("ReporterList.ReporterName", txtReporterName.Text.Trim());
            }
            else
            {
                nvc.Set("ReporterList.ReporterName", "");
            }
            if (txtMobile.Text.Trim().Length > 0)
            {
                nvc.Set("ReporterList.Mobile", txtMobile.Text.Trim());
            }
            else
            {
                nvc.Set("ReporterList.Mobile", "");
            }
            if (txt_TelO.Text.Trim().Length > 0)
            {
                nvc.Set("ReporterList.TelO", txt_TelO.Text.Trim());
            }
            else
            {
                nvc.Set("ReporterList.TelO", "");
            }
            // Index 0 is the inserted 全部 row, so only later rows filter. The value sent is the
            // display text, the Alignment, not the TableName.
            if (cBoxQuery.SelectedIndex > 0)
            {
                switch (cBoxQuery.SelectedValue.ToString())
                {
                    case "AAAAA":
                        nvc.Set("ReporterList.Institution", "");
                        break;
                    default:
                        nvc.Set("ReporterList.Institution", cBoxQuery.Text);
                        break;
                }

            }
            // Del "1" lists deleted contacts and "0" lists live ones; toolDel and
            // funRegainReporterInfo write these same values to a contact.
            if (cBoxIsDel.Checked)
            {
                nvc.Set("ReporterList.Del", "1");

            }
            else
            {
                nvc.Set("ReporterList.Del", "0");
            }
            // The sex filter sends the chosen row's display text. cBoxSex is hidden, so it stays
            // at the index it was given when bound.
            if (cBoxSex.SelectedIndex > 0)
            {
                switch (cBoxSex.SelectedValue.ToString())
                {
                    case "AAAAA":
                        nvc.Set("ReporterList.Sex", "");
                        break;
                    case "A":
                        nvc.Set("ReporterList.Sex", cBoxSex.Text.Trim());
                        break;
                    case "B":
                        nvc.Set("ReporterList.Sex", cBoxSex.Text.Trim());
                        break;
                }

            }
            else
            {
                nvc.Set("ReporterList.Sex", "");
            }
            if (cBoxIsVip.Checked)
            {
                nvc.Set("ReporterList.Vip", "1");

            }
            else
            {
                nvc.Set("ReporterList.Vip", "0");
            }
            // Bing "1" restricts the list to unbound contacts; the other three builders always
            // send an empty Bing.
            if (cBoxIsSelect.Checked)
            {
                nvc.Set("ReporterList.Bing", "1");
            }
            else
            {
                nvc.Set("ReporterList.Bing", "");
            }
            // Check mirrors this tab's hidden 简单 box, while the other builders always send "0".
            if (checkList.Checked)
            {
                nvc.Set("ReporterList.Check", "1");
            }
            else
            {
                nvc.Set("ReporterList.Check", "0"); 
            }
            
            return nvc;
        }
        /// <summary>
        /// 按圈子查询
        /// </summary>
        /// <returns></returns>
        private NameValueCollection getNameValueQuanZi()
        {
            // Builds the filter for the by-circle tab from five combo boxes. Index 0 in each is
            // the inserted blank row and maps to an empty string.
            NameValueCollection nvc = new NameValueCollection();


                nvc.Set("ReporterList.Check", "0");
 
            
            if (cQBoxItem.SelectedIndex > 0)
            {
                // Each value is the box's ValueMember, in turn Project_ID, Client_ID, IndustryID,
                // department ID and CTabMember_ID, as bound by FunBingDropData and the cascades.
                nvc.Set("ReporterList.Pro", cQBoxItem.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Pro", ""); }

            if (cBoxQClient.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Client", cBoxQClient.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Client", ""); }


            if (cBoxQAttention.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Attention", cBoxQAttention.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Attention", ""); }

            if (cQDept.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Dep", cQDept.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Dep", ""); }

            if (cQBoxStaff.SelectedIndex > 0)
            {
                // The chosen staff member goes in under ReporterList.Name, the same key
                // getMyQuanZi fills with the logged-in user's ID.
                nvc.Set("ReporterList.Name", cQBoxStaff.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Name", ""); }
            nvc.Set("ReporterList.Bing", "");

            return nvc;
        }
        /// <summary>
        /// 按使用情况
        /// </summary>
        /// <returns></returns>
        private NameValueCollection getNameValueUsed()
        {
            // Same keys and rules as getNameValueQuanZi, read from the usage tab's boxes; the two
            // differ only in which query method receives the collection.
            NameValueCollection nvc = new NameValueCollection();


                nvc.Set("ReporterList.Check", "0");

            
            if (cBoxSItem.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Pro", cBoxSItem.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Pro", ""); }

            if (cBoxSClient.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Client", cBoxSClient.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Client", ""); }


            if (cBoxSAttention.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Attention", cBoxSAttention.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Attention", ""); }

            if (cBoxDepart.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Dep", cBoxDepart.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Dep", ""); }

            if (cBoxStaff.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Name", cBoxStaff.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Name", ""); }
            nvc.Set("ReporterList.Bing", "");
            return nvc;
        }
        /// <summary>
        /// 我的圈子
        /// </summary>
        /// <returns></returns>
        private NameValueCollection getMyQuanZi()
        {
            // Builds the filter for the my-circle tab from its industry, client and project boxes;
            // this tab has no department box.
            NameValueCollection nvc = new NameValueCollection();

              nvc.Set("ReporterList.Check", "0");

            
            if (cBoxItem.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Pro", cBoxItem.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Pro", ""); }

            if (cBoxClient.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Client", cBoxClient.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Client", ""); }


            if (cBoxAttention.SelectedIndex > 0)
            {
                nvc.Set("ReporterList.Attention", cBoxAttention.SelectedValue.ToString());
            }
            else
            { nvc.Set("ReporterList.Attention", ""); }

 
            
            nvc.Set("ReporterList.Bing","");
            // "My circle" is the staff circle of the logged-in user.
            nvc.Set("ReporterList.Name", C_Comm.UserID);
            return nvc;
        }
        #endregion


        #endregion

        #region 页数按键按下时
        /// <summary>
        /// 页数按键按下时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every paging link recounts first, so the bounds reflect data changed since the last
            // load. This one always reloads page 1 and then re-ticks the selected rows.
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            checkReporterListInfo();
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();

            // With zero pages, or when already on page 1, nothing is reloaded; the selection is
            // re-ticked either way.
            if (int.Parse(strPageNumber) > 0)
            {
                if (int.Parse(strPageCount) > 1)
                {
                    strPageCount = (int.Parse(strPageCount) - 1).ToString();
                    showInfoByPage(strPageCount);
                    labCurrentPage.Text = "当前第" + strPageCount + "页";
                }
            }
            checkReporterListInfo();
        }

        private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Steps forward only while below the total. Example: page 3 of 4 moves to 4, and page
            // 4 stays where it is.
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
            checkReporterListInfo();
        }

        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // With zero rows strPageNumber is "0", so page "0" is requested and the label reads
            // 当前第0页.
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
            checkReporterListInfo();
        }

        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                // Only digits 0 to 9 are accepted, so negative or signed input is rejected.
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    char c = txtJunmPage.Text.Trim()[i];
                    if (c > '9' || c < '0')
                    {
                        return;
                    }
                }
                setPageAllNumber();
                int jumpPage;
                // TryParse also rejects digit strings too long for an int. With 4 pages, "3" loads
                // page 3, while "0" or "5" does nothing.
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                // The page is loaded first and only then are strPageCount and the label updated,
                // so the bounds check above sees the old state.
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
                checkReporterListInfo();
            }
        }
        #endregion

        #region DataGridEdit

        #region 样式表改变事件
        /// <summary>
        /// datagrid样式格式变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every painted cell; only cells of the name and LinkRes columns that hold a
            // value get a color and tooltip.
            if (e.ColumnIndex == DGClientList.Columns["ReporterName"].Index && e.Value != null)
            {
                DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.CadetBlue;
                cell.ToolTipText = "联系人名字，单击打开联系人画面";
            }
            if (e.ColumnIndex == DGClientList.Columns["LinkRes"].Index && e.Value != null)
            {
                DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Green;
                cell.ToolTipText = "点击重新选择资源信息";
            }
        }
        #endregion
        #region 鼠标进入单元格事件
        /// <summary>
        /// datagrid鼠标进入单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellMouseEnter(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //删除
                if (e.ColumnIndex == DGClientList.Columns["imageD"].Index)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Value =  Budget.Properties.Properties.Resources.delete;
                }
                //禁访
                if (cBoxQuery.SelectedValue != null && cBoxQuery.SelectedValue.ToString() == "A")
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageE"].Index)
                    {
                        DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        cell.Value =  Budget.Properties.Properties.Resources.fix1;
                    }
                    if (e.ColumnIndex == DGClientList.Columns["imageL"].Index)
                    {
                        DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        cell.Value = Budget.Properties.Properties.Resources.delete;
                    }
                }
                else
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageR"].Index)
                    {
                        DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        cell.Value =  Budget.Properties.Properties.Resources.restore;
                    }
                }

            }
            catch (Exception exp)
            {
                string str = exp.Message.ToString();
            }
        }
        #endregion
        #region 鼠标离开单元格事件
        /// <summary>
        /// datagrid鼠标离开单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellMouseLeave(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
                //删除
                if (e.ColumnIndex == DGClientList.Columns["imageD"].Index)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Value =  Budget.Properties.Properties.Resources.delete1;
                }
                //禁访
                if (cBoxQuery.SelectedValue != null && cBoxQuery.SelectedValue.ToString() == "A")
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageE"].Index)
                    {
                        DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        cell.Value =  Budget.Properties.Properties.Resources.fix1;
                    }
                    if (e.ColumnIndex == DGClientList.Columns["imageL"].Index)
                    {
                        DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        cell.Value = Budget.Properties.Properties.Resources.delete1;
                    }
                }
                else
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageR"].Index)
                    {
                        DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        cell.Value =  Budget.Properties.Properties.Resources.restore1;
                    }
                }
            }
            catch (Exception exp)
            {
                string str = exp.Message.ToString();
            }
        }
        #endregion
        #region 鼠标点击单元格事件
        /// <summary>
        /// datagrid鼠标点击单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                //右键
                if (e.Button == MouseButtons.Right)
                {
                    // A right click only records the row; the context-menu actions then use
                    // ReporterID and intRowIndex.
                    ReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    IType = DGClientList.Rows[e.RowIndex].Cells["TableName"].Value.ToString();
                    intRowIndex = e.RowIndex;

                }
                else
                {
                    // Left clicks record RowIndex for funReporterLeaver. A header click passes −1,
                    // so the row lookup in the name branch throws and the catch ignores it.
                    RowIndex = e.RowIndex;
                    if (e.ColumnIndex == DGClientList.Columns["ReporterName"].Index)
                    {
                        ReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                        IType = DGClientList.Rows[e.RowIndex].Cells["TableName"].Value.ToString();
                        intRowIndex = e.RowIndex;
                        //联系人编辑
                        funReporterEdit();
                    }

                }
            }
            catch (Exception exp)
            {
                string strFile = exp.Message.ToString();
            }



        }

        private void funReporterEdit()
        {
            // Opens the contact form modally for the recorded contact with strFlag "0";
            // funAddReporterInfo uses "1" and passes no contact. The grid is not reloaded when the
            // dialog closes.
            new FReporterAllInfo() { strReporterID = ReporterID, strIType = IType,strFlag="0" }.ShowDialog();
        }
        #endregion

        #region 取得查询结果条数

        /// <summary>
        /// 取得查询结果条数
        /// </summary>
        /// <returns>查询记录条数</returns>
        private string getRowNumbers()
        {
            // Counts with the same filters showInfoByPage uses, through each tab's count method.
            // The count comes back as a string that setPageAllNumber parses.
            string strRows = "0";
            try
            {
                //获取结果集
                NameValueCollection nvc = new NameValueCollection();

                //普通查询
                if (tabControl1.SelectedTab == tabPage1)
                {
                    nvc = getChooseNameValue();
                    strRows = objDB.getReporterListAllInfoRows(nvc);
                }
                //我的圈子
                if (tabControl1.SelectedTab == tabPage2)
                {
                    nvc = getMyQuanZi();
                    strRows = (string)objDB.getNewMyQuanZiRowsByEntity(nvc);
                }
                //按使用情况查询
                if (tabControl1.SelectedTab == tabPage3)
                {
                    nvc = getNameValueUsed();
                    strRows = (string)objDB.getNewQuanZiProUnitRowsByEntity(nvc);
                }
                //按圈子查询
                if (tabControl1.SelectedTab == tabPage4)
                {
                    nvc = getNameValueQuanZi();
                    strRows = (string)objDB.getNewQuanZiByLinkManRowsByEntity(nvc);
                }
                //读取结果集
                if (strRows.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("取页数异常");
                    strRows = "0";
                }
            }
            catch (System.Exception e)
            {
                // Errors go to a non-modal dialog instead of propagating, so paging carries on
                // with the value returned.
                ThreadExceptionDialog tExp = new ThreadExceptionDialog(e);
                tExp.Show();
            }
            return strRows;
        }
        #endregion

        #endregion

        #region 过滤按钮
        /// <summary>
        /// 过滤按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Shared by all four 筛选 buttons and by clicks on the tab strip; it resets to page 1
            // and rebuilds the grid from scratch.
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            // Clearing the columns and the data source makes showInfoByPage bind the new table
            // instead of merging into the old one, and lets setDGStyle add its checkbox column
            // exactly once.
            DGClientList.Columns.Clear();
            DGClientList.DataSource = null;
            showInfoByPage(strPageCount);
            
            setPageAllNumber();
            setDGStyle();
          
            // The selection survives a new filter, so contacts that appear on the new page come
            // back ticked.
            checkReporterListInfo();
        }

        #endregion

        #region 清除按钮
        /// <summary>
        /// 清除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                cBoxQuery.SelectedIndex = 0;
                cBoxSex.SelectedIndex = 0;
                cBoxVip.SelectedIndex = 0;
                txt_TelO.Text = "";
                txtInstitution.Text = "";
                txtMobile.Text = "";
                txtReporterName.Text = "";
                strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
            }
            catch (Exception exp)
            {
                String str = exp.Message.ToString();
            }
        }
        #endregion

        #region 记者离职
        /// <summary>
        /// 记者离职
        /// </summary>
        private void funReporterLeaver()
        {
            if (System.Windows.Forms.MessageBox.Show("是否要将该选择项离职?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
            }
            else
            {
                string strreporterid = ReporterID;
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("Info.Del", "2");
                nvc.Set("Info.ReporterID", strreporterid);
                string strResult = objDB.updateReporter(nvc);
                if (strResult.Trim().Equals("1"))
                {
                    ((DataRowView)DGClientList.Rows[RowIndex].DataBoundItem).Delete();
                }
                else
                {
                    MessageBox.Show("离职失败");
                }
            }
        }
        #endregion
        /// <summary>
        /// 数据有变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkQuanZi_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region Vip修改
        /// <summary>
        /// 开始编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ((System.Windows.Forms.ComboBox)e.Control).SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            ((System.Windows.Forms.ComboBox)e.Control).SelectionChangeCommitted += new System.EventHandler(this.ComboBox_SelectedIndexChanged);

        }
        /// <summary>
        /// 编辑保存值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            
                try
                {
                    string str = ((System.Windows.Forms.ComboBox)sender).Text;
                    if (str != null && str.Length > 0)
                    {
                        if (str.Equals("是") || str.Equals("否"))
                        {
                            string strReporterID = DGClientList.Rows[RowIndex].Cells["ReporterID"].Value.ToString();
                            
                            NameValueCollection nvc = new NameValueCollection();
                            if (str.Equals("是"))
                            {
                                nvc.Set("Info.Rp_Vip", "1");
                            }
                            else
                            {
                                nvc.Set("Info.Rp_Vip", "0");
                            }

                            nvc.Set("Info.ReporterID", strReporterID);
                            string strResult = objDB.updateReporterVipInfoByEntity(nvc);
                            if (strResult.Trim().Equals("1"))
                            {
                            }
                            else
                            {
                                MessageBox.Show("恢复失败");
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    string strExp = exp.Message.ToString();

                }
           
        }

        #endregion
        private void btnAddReporter_Click(object sender, EventArgs e)
        {
            funAddReporterInfo();
        }

        #region 日志
        /// <summary>
        /// 保存圈子日志
        /// </summary>
        /// <param name="selectType"></param>
        /// <param name="selectValue"></param>
        /// <param name="reporterID"></param>
        /// <param name="selectText"></param>
        /// <returns></returns>
        private int funSaveInfo(string selectType, string selectValue, string reporterID, string selectText)
        {

            // Returns 1 only when the insert replies "1"; any other reply or an exception gives 0,
            // which toolQuanZi_Click counts as a failure.
            int intFlag = 1;
            //记入日志记录
            NameValueCollection nvcInfo = new NameValueCollection();

            try
            {
                // The dialog's type codes A to E map to the circle type names stored in
                // QuanziTypeID; an unknown code sets no type at all.
                switch (selectType)
                {
                    case "A":
                        nvcInfo.Set("MQuanzi.QuanziTypeID", "项目");
                        break;
                    case "B":
                        nvcInfo.Set("MQuanzi.QuanziTypeID", "部门");
                        break;
                    case "C":
                        nvcInfo.Set("MQuanzi.QuanziTypeID", "员工");
                        break;
                    case "D":
                        nvcInfo.Set("MQuanzi.QuanziTypeID", "客户");
                        break;
                    case "E":
                        nvcInfo.Set("MQuanzi.QuanziTypeID", "行业");
                        break;
                }

                nvcInfo.Set("MQuanzi.ReporterID", reporterID);
                nvcInfo.Set("MQuanzi.IsDel", "0");
                nvcInfo.Set("MQuanzi.QuanziAuxID", "缺省");
                nvcInfo.Set("MQuanzi.QuanziValueID", selectValue);
                nvcInfo.Set("MQuanzi.QuanziValueName", selectText);
                // The entry is stamped with C_Comm.UserLoginID, whereas getMyQuanZi filters on
                // C_Comm.UserID.
                nvcInfo.Set("MQuanzi.CreateUser", C_Comm.UserLoginID);
                string str = objDB.insertMyQuanZiListByEntity(nvcInfo);
                if (str != "1")
                {
                    intFlag = 0;
                }
            }
            catch (Exception exp)
            {
                ThreadExceptionDialog td = new ThreadExceptionDialog(exp);
                td.Show();
                intFlag = 0;
            }

            return intFlag;
        }
        /// <summary>
        /// 增加圈子信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddQuanZi_Click(object sender, EventArgs e)
        {
            FInsertQuanZiInfo fInfo = new FInsertQuanZiInfo();
            fInfo.dtTypAtte = dtTypAtte;
            fInfo.dtTypeBingBument = dtTypeBingBument;
            fInfo.dtTypeBingKeHu = dtTypeBingKeHu;
            fInfo.dtTypeBingPro = dtTypeBingPro;
            fInfo.dtTypeBingStaff = dtTypeBingStaff;
            fInfo.ShowDialog();
            if (fInfo.strSelectType.Length > 0 && fInfo.strSelectValue.Length > 0)
            {
            
                    if (arrayListReporter.Count > 0)
                    {
                    }
                    else
                    {
                        MessageBox.Show("没有选中要加入圈子的联系人信息");
                    }
                


            }
            else
            {
                MessageBox.Show("没有选择要保存的信息，保存失败");
            }
        }
        #endregion
        /// <summary>
        /// 重写刷新
        /// </summary>
        public override void Refresh()
        {
            // Re-fits widths after the base refresh; heights, and with them the page size, keep
            // the values set at load.
            base.Refresh();

            gb1.Width = this.Width - 5;
            gb2.Width = this.Width - 5;
            pan1.Width = gb2.Width - 2;
            DGClientList.Width = gb2.Width - 12;
            groupBox1.Width = this.Width - 5;
             
        }
        ///<summary>  
        ///设置窗体属性  
        ///</summary>  
        protected override void OnHandleCreated(EventArgs e)
        {
            // Styles are applied before the base call raises the HandleCreated event.
            InitializeStyles();
            base.OnHandleCreated(e);
        }

        ///<summary>  
        ///设置控件绘画属性  
        ///</summary>  
        private void InitializeStyles()
        {
            // With both styles set, the control does all its painting in WM_PAINT and skips a
            // separate background erase, which reduces flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            UpdateStyles();
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            funAddReporterInfo();
        }
        /// <summary>
        /// 增加
        /// </summary>
        private void funAddReporterInfo()
        {
            // Opens an empty contact form modally with strFlag "1"; the list is not reloaded
            // afterwards.
            FReporterAllInfo fInfo = new FReporterAllInfo() { strFlag = "1" };
            fInfo.ShowDialog();
        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void funRegainReporterInfo()
        {
            // Cancel does nothing. OK writes Del "0" for the contact recorded by the last right
            // click or menu request.
            if (System.Windows.Forms.MessageBox.Show("是否恢复的该联系人?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
            }
            else
            {
                string strreporterid = ReporterID;
                NameValueCollection nvcDel = new NameValueCollection();
                nvcDel.Set("Info.Del", "0");
                nvcDel.Set("Info.ReporterID", strreporterid);
                string strResult = objDB.updateReporter(nvcDel);
                if (strResult.Trim().Equals("1"))
                {
                    // Only a reply of "1" counts as success. The row is then removed locally
                    // instead of re-querying, and the totals on the labels are recounted.
                    ((DataRowView)DGClientList.Rows[intRowIndex].DataBoundItem).Delete();
                    setPageAllNumber();
                }
                else
                {
                    MessageBox.Show("恢复失败");
                }
            }
        }
        /// <summary>
        /// 绑定功能
        /// </summary>
        private void funCancelReporter()
        {
            // Needs at least one ticked contact. It calls showInfo on the parent form, cast to
            // FMainRoot, and does not pass the selection to it.
            if (arrayListReporter.Count > 0)
            {
                (ParentForm as FMainRoot).showInfo();
            }
            else
            {
                MessageBox.Show("没有选中的信息");
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Marks the recorded contact deleted with Del "1", the value the 已删除 filter lists. On
            // success the bound row is removed and the totals are recounted, while
            // arrayListReporter is left as it was.
            if (System.Windows.Forms.MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
            }
            else
            {
                string strreporterid = ReporterID;
                NameValueCollection nvcDel = new NameValueCollection();
                nvcDel.Set("Info.Del", "1");
                nvcDel.Set("Info.ReporterID", strreporterid);
                string strResult = objDB.updateReporter(nvcDel);
                if (strResult.Trim().Equals("1"))
                {
                    ((DataRowView)DGClientList.Rows[intRowIndex].DataBoundItem).Delete();
                    setPageAllNumber();
                }
                else
                {
                    MessageBox.Show("删除失败");
                }
            }
        }


        /// <summary>
        /// 圈子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolQuanZi_Click(object sender, EventArgs e)
        {
            // The circle dialog receives the five lookup tables and, once closed, must report both
            // a type and a value before anything is saved.
            FInsertQuanZiInfo fInfo = new FInsertQuanZiInfo();
            fInfo.dtTypAtte = dtTypAtte;
            fInfo.dtTypeBingBument = dtTypeBingBument;
            fInfo.dtTypeBingKeHu = dtTypeBingKeHu;
            fInfo.dtTypeBingPro = dtTypeBingPro;
            fInfo.dtTypeBingStaff = dtTypeBingStaff;
            fInfo.ShowDialog();
            if (fInfo.strSelectType.Length > 0 && fInfo.strSelectValue.Length > 0)
            {
                int countSubee = 0;
                int countErr = 0;
                string strErrMsg = "";
                if (arrayListReporter.Count > 0)
                {
                    // One insert per selected contact, with failures counted and named. Example:
                    // with three selected and one failing, the message shows 保存成功2, 保存失败1 and that
                    // contact's name.
                    for (int i = 0; i < arrayListReporter.Count; i++)
                    {
                        C_Comm.ReporterInfo rpInfo = (C_Comm.ReporterInfo)arrayListReporter[i];
                        if (funSaveInfo(fInfo.strSelectType, fInfo.strSelectValue, rpInfo.strReporterID, fInfo.strSelectText) == 1)
                        {
                            countSubee++;
                        }
                        else
                        {
                            countErr++;
                            strErrMsg = strErrMsg + " " + rpInfo.strReporterName + "\n";
                        }
                    }
                    MessageBox.Show("保存成功" + countSubee.ToString() + "\n保存失败" + countErr.ToString() + "\n保存失败联系人" + strErrMsg, "信息提示");
                }
                else
                {
                    // With a chosen type but an empty selection, nothing is saved.
                    MessageBox.Show("没有选中要加入圈子的联系人信息");
                }
            }
            else
            {
                MessageBox.Show("没有选择要保存的信息，保存失败");
            }
        }
        /// <summary>
        /// 恢复联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            funRegainReporterInfo();
        }

        /// <summary>
        /// 取消绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolReselect_Click(object sender, EventArgs e)
        {
            funReporterLeaver();
        }
        /// <summary>
        /// 菜单显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Raised when the menu is requested over a row, so the menu acts on the row under the
            // pointer even without an earlier click.
            ReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
            intRowIndex = e.RowIndex;
                e.ContextMenuStrip = DgContextMenu;
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="reporterID"></param>
        /// <param name="reporterName"></param>
        private void funUpdateLogDel(string reporterID, string reporterName)
        {
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("Update.Type", "删除");
                nvc.Set("Update.TableCName", "记者");
                nvc.Set("Update.TableEName", "Reporter");
                nvc.Set("Update.ObjectID", reporterID);
                nvc.Set("Update.ObjectName", reporterName);
                nvc.Set("Update.Flag", "0");
                C_Comm comm = new C_Comm();
                string strIP = comm.funReaderLocalIpString();
                nvc.Set("Update.UpdateID", C_Comm.UserID);
                nvc.Set("Update.IP", strIP);
                string strTS = objDB.insertUpdateLogInfo(nvc);
            }
            catch (Exception exp)
            {
                string str = exp.Message.ToString();
            }
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="reporterID"></param>
        /// <param name="reporterName"></param>
        private void funUpdateLogUpdatel(string reporterID, string reporterName)
        {
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("Update.Type", "更新");
                nvc.Set("Update.TableCName", "记者");
                nvc.Set("Update.TableEName", "Reporter");
                nvc.Set("Update.ObjectID", reporterID);
                nvc.Set("Update.ObjectName", reporterName);
                nvc.Set("Update.Flag", "0");
                C_Comm comm = new C_Comm();
                string strIP = comm.funReaderLocalIpString();
                nvc.Set("Update.UpdateID", C_Comm.UserID);
                nvc.Set("Update.IP", strIP);
                string strTS = objDB.insertUpdateLogInfo(nvc);
            }
            catch (Exception exp)
            {
                string str = exp.Message.ToString();
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {

                // Headers of the LinkRes, checkbox and VIP columns do nothing when clicked.
                if (e.ColumnIndex == DGClientList.Columns["LinkRes"].Index)
                {
                    return;
                }
                if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                {
                    return;
                }
                if (e.ColumnIndex == DGClientList.Columns["Vip"].Index)
                {
                    return;
                }
             
                // Only columns with header text sort, since that text carries the arrow used to
                // track direction.
                if (DGClientList.Columns[e.ColumnIndex].HeaderText != null && DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Length > 0)
                {
                        string  strTemp;

                        // When a different column was sorted before, its header loses its last two
                        // characters, which is the " ↑" or " ↓" this method appended.
                        if (intColumnSortFlag != e.ColumnIndex)
                        {
                            strTemp = DGClientList.Columns[intColumnSortFlag].HeaderText;
                                DGClientList.Columns[intColumnSortFlag].HeaderText = strTemp.Substring(0, strTemp.Length - 2);

                        }
                    NameValueCollection nvc = new NameValueCollection();
                    if (tabControl1.SelectedTab == tabPage1)
                    {
                        nvc = getChooseNameValue();
                    }
                    if (tabControl1.SelectedTab == tabPage2)
                    {
                        nvc = getMyQuanZi();
                    }
                    if (tabControl1.SelectedTab == tabPage3)
                    {
                        nvc = getNameValueUsed();
                    }
                    if (tabControl1.SelectedTab == tabPage4)
                    {
                        nvc = getNameValueQuanZi();
                    }

                    // The current page is queried again with the new sort instead of being sorted
                    // locally, so the order holds across all pages.
                    nvc.Set("ReporterList.Page", strPageCount);
                    string strTextName = DGClientList.Columns[e.ColumnIndex].HeaderText;
                    if (txtRowNumber.Text.Trim().Length > 0)
                    {
                        nvc.Set("ReporterList.Count", txtRowNumber.Text.Trim());
                    }
                    else
                    {
                                // The page size here comes from the hidden box or from the rows
                                // that fit; the simple-mode size of 200 is not considered.
                                int intTmpCount = (DGClientList.Height - DGClientList.ColumnHeadersHeight) / DGClientList.RowTemplate.Height;

                                nvc.Set("ReporterList.Count", intTmpCount.ToString());
                    }

                    if (strPageCount.Length > 0)
                    {
                        // Direction cycles: an unmarked header sorts descending and gets " ↓", ↓
                        // turns to ascending with " ↑", and ↑ goes back to descending. Example:
                        // 联系人 becomes 联系人 ↓ with Sort "ReporterName desc".
                        if (DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Contains("↑"))
                        {
                            strSort = DGClientList.Columns[e.ColumnIndex].Name + " desc";
                            nvc.Set("ReporterList.Sort", DGClientList.Columns[e.ColumnIndex].Name + " desc");
                            strTextName = strTextName.Substring(0, strTextName.Length - 2) + " ↓";
                        }
                        else if (DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Contains("↓"))
                        {
                            strSort = DGClientList.Columns[e.ColumnIndex].Name;
                            nvc.Set("ReporterList.Sort", DGClientList.Columns[e.ColumnIndex].Name);
                            strTextName = DGClientList.Columns[e.ColumnIndex].HeaderText;
                            strTextName = strTextName.Substring(0, strTextName.Length - 2) + " ↑";
                        }
                        else
                        {
                            strSort = DGClientList.Columns[e.ColumnIndex].Name + " desc";

                            nvc.Set("ReporterList.Sort", DGClientList.Columns[e.ColumnIndex].Name + " desc");
                            strTextName = strTextName + " ↓";

                        }


                        DataTable dtSource = funGetReporterList(nvc);

                            // The grid is rebound from scratch so setDGStyle can rebuild the
                            // styled columns. The arrow header is written afterwards because
                            // setDGStyle resets the header text.
                            DGClientList.Columns.Clear();
                            DGClientList.DataSource = dtSource;

                            intColumnSortFlag = e.ColumnIndex;
                            setDGStyle();
                        DGClientList.Columns[e.ColumnIndex].HeaderText = strTextName;
                        checkReporterListInfo();


                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure leaves the previous sort and grid in place without notice.
                exp.Message.ToString();
            }
        }
        /// <summary>
        /// 查询切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection belongs to one tab's results, so switching tabs empties it and hides the
            // selection count.
            arrayListReporter.Clear();
            labMessageRows.Visible = false;
        }
        
        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on the header row are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            Application.DoEvents();

            // Shows the double-clicked contact's circle entries in the list box below the grid.
            string strReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
            
            if (strReporterID != null && strReporterID.Length > 0)
            {
                this.SetListViewInfo(strReporterID);
            }
        }

        private void toolVip_Click(object sender, EventArgs e)
        {
        }

        private void toolCancel_Click(object sender, EventArgs e)
        {
            funCancelReporter();
        }
        /// <summary>
        /// Updates one contact's VIP flag, sending Rp_Vip "1" for 是 and "0" for 否, and returns 1 or
        /// 0 for the caller's tally.
        /// </summary>
        private int funVipSet(string strReporterID, string strVip)
        {

            // The default of 1 means a value other than 是 or 否 still reports success; a thrown
            // exception counts as a failure.
            int i = 1;
            try
            {
                //每选择一项执行修改
                if (strVip.Equals("是") || strVip.Equals("否"))
                {

                    NameValueCollection nvc = new NameValueCollection();
                    if (strVip.Equals("是"))
                    {
                        nvc.Set("Info.Rp_Vip", "1");
                    }
                    else
                    {
                        nvc.Set("Info.Rp_Vip", "0");
                    }

                    nvc.Set("Info.ReporterID", strReporterID);
                    string strResult = objDB.updateReporterVipInfoByEntity(nvc);
                    if (strResult.Trim().Equals("1"))
                    {
                    }
                    else
                    {
                        i = 0;
                    }
                }

            }
            catch (Exception exp)
            {
                string strEx = exp.Message.ToString();
                i = 0;
            }
            return i;
        }

        /// <summary>
        /// Applies one VIP value to every ticked contact and reports the success and failure counts
        /// plus the names that failed. The grid is not reloaded, so the VIP column shows old values
        /// until the next query.
        /// </summary>
        private void funExcuteVip(string strSet)
        {
            int countSubee = 0;
            int countErr = 0;
            string strErrMsg = "";
            if (arrayListReporter.Count > 0)
            {
                for (int i = 0; i < arrayListReporter.Count; i++)
                {
                    C_Comm.ReporterInfo rpInfo = (C_Comm.ReporterInfo)arrayListReporter[i];
                    if (funVipSet(rpInfo.strReporterID, strSet) == 1)
                    {
                        countSubee++;
                    }
                    else
                    {
                        countErr++;
                        strErrMsg = strErrMsg + " " + rpInfo.strReporterName + "\n";
                    }
                }
                MessageBox.Show("保存成功" + countSubee.ToString() + "\n保存失败" + countErr.ToString() + "\n更改Vip失败联系人" + strErrMsg, "信息提示");
            }
            else
            {
                // An empty selection only shows a message; no update is sent.
                MessageBox.Show("没有选中要加入圈子的联系人信息");
            }

        }


        /// <summary>
        /// The 是 and 否 items under VIP设置 pass exactly the text that funVipSet compares against.
        /// </summary>
        private void toolVipY_Click(object sender, EventArgs e)
        {
            funExcuteVip("是");
        }

        private void toolVipN_Click(object sender, EventArgs e)
        {
            funExcuteVip("否");
        }
        /// <summary>
        /// 选中行信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                RowIndex = e.RowIndex;
                //数据选中checkid
                if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                {
                    // These five cells are read before the toggle, so if one of the columns is
                    // missing the checkbox stays unchanged and the error dialog appears.
                    string reporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    string reporterName = DGClientList.Rows[e.RowIndex].Cells["ReporterName"].Value.ToString();
                    string mobile = DGClientList.Rows[e.RowIndex].Cells["Mobile"].Value.ToString();
                    string strMedia = DGClientList.Rows[e.RowIndex].Cells["LinkRes"].Value.ToString();
                    string strAlignment =  DGClientList.Rows[e.RowIndex].Cells["Alignment"].Value.ToString();
                    String strCheck = "";

                    // The cell is toggled by hand: a null or false value becomes true, and true
                    // becomes false. bool.Parse reads the cell's string form, "True" or "False".
                    if (DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;

                        strCheck = "0";
                    }
                    else
                    {
                        DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;

                        strCheck = "1";
                    }

                    //0选择，待选择
                    if (strCheck == "0")
                    {
                        // Unticking removes the first entry with the same ID; if the contact is
                        // not in the list, nothing changes.
                        if (arrayListReporter.Count > 0)
                        {
                            for (int i = 0; i < arrayListReporter.Count; i++)
                            {
                                C_Comm.ReporterInfo rpInfo = (C_Comm.ReporterInfo)arrayListReporter[i];
                                if (rpInfo.strReporterID == reporterID)
                                {
                                    arrayListReporter.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    //1选择，已选择
                    else
                    {
                        // Ticking copies the row's shown values into a new ReporterInfo, with
                        // LinkRes stored as strNumber; Sex, Duty and Department must also be
                        // columns of the bound data.
                        C_Comm.ReporterInfo rpInfo = new C_Comm.ReporterInfo();
                        rpInfo.strReporterID = reporterID;
                        rpInfo.strReporterName = reporterName;
                        rpInfo.strAlignment = strAlignment;
                        rpInfo.strMobile = mobile;
                        rpInfo.strNumber = strMedia;
                        rpInfo.strSex = DGClientList.Rows[e.RowIndex].Cells["Sex"].Value.ToString();
                        rpInfo.strDuty = DGClientList.Rows[e.RowIndex].Cells["Duty"].Value.ToString();
                        rpInfo.strDepartment = DGClientList.Rows[e.RowIndex].Cells["Department"].Value.ToString();

                        arrayListReporter.Add(rpInfo);
                    }
                    // The label shows the selection size, for example 当前选择 3, and is hidden again
                    // when the list empties.
                    if (arrayListReporter.Count == 0)
                    {
                        labMessageRows.Visible = false;
                    }
                    else
                    {
                        C_Comm.ArrayListReporter = arrayListReporter;
                        labMessageRows.Visible = true;
                        labMessageRows.Text = "当前选择 " + arrayListReporter.Count.ToString();
                    }
                }

            }
            catch (Exception exp)
            {
                ThreadExceptionDialog tExp = new ThreadExceptionDialog(exp);
                tExp.Show();
            }

        }

        /// <summary>
        /// Industry-to-client cascade for the my-circle tab. Choosing the blank industry row leaves
        /// the client box as it was.
        /// </summary>
        private void cBoxAttention_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cBoxAttention.SelectedIndex > 0)
            {
                // This reads the selected item from cBoxSAttention, not from cBoxAttention. Both
                // are bound to copies of dtType, so a given index refers to the same row in either.
                DataRowView dtRow = (DataRowView)(cBoxSAttention.Items[cBoxAttention.SelectedIndex]);

                // The first column of the industry row is the key sent to the client query. The
                // result gets a blank first row so index 0 still means no client filter.
                DataTable dtComp = objDB.getNewQuanZiKeHu(dtRow[0].ToString());

                DataRow dr = dtComp.NewRow();
                dtComp.Rows.InsertAt(dr, 0);

                cBoxClient.DataSource = dtComp;
                cBoxClient.DisplayMember = "ClientName";
                cBoxClient.ValueMember = "Client_ID";


            }
        }

        /// <summary>
        /// Choosing a client replaces the project list with that client's projects, again with a
        /// blank first row; picking the blank client row keeps the previous project list.
        /// </summary>
        private void cBoxClient_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cBoxClient.SelectedIndex > 0)
            {
                DataRowView dtRow = (DataRowView)(cBoxClient.Items[cBoxClient.SelectedIndex]);

                DataTable dtComp = objDB.getQuanZiProject(dtRow[0].ToString());

                DataRow dr = dtComp.NewRow();
                dtComp.Rows.InsertAt(dr, 0);

                cBoxItem.DataSource = dtComp;
                cBoxItem.DisplayMember = "Project_Name";
                cBoxItem.ValueMember = "Project_ID";
            }
        }

        /// <summary>
        /// Same industry-to-client cascade for the usage tab, feeding cBoxSClient.
        /// </summary>
        private void cBoxSAttention_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cBoxSAttention.SelectedIndex > 0)
            {
                DataRowView dtRow = (DataRowView)(cBoxSAttention.Items[cBoxSAttention.SelectedIndex]);

                DataTable dtComp = objDB.getNewQuanZiKeHu(dtRow[0].ToString());

                DataRow dr = dtComp.NewRow();
                dtComp.Rows.InsertAt(dr, 0);

                cBoxSClient.DataSource = dtComp;
                cBoxSClient.DisplayMember = "ClientName";
                cBoxSClient.ValueMember = "Client_ID";


            }
        }

        /// <summary>
        /// Client-to-project cascade for the usage tab; index 0 leaves cBoxSItem unchanged.
        /// </summary>
        private void cBoxSClient_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cBoxSClient.SelectedIndex > 0)
            {
                DataRowView dtRow = (DataRowView)(cBoxSClient.Items[cBoxSClient.SelectedIndex]);

                DataTable dtComp = objDB.getQuanZiProject(dtRow[0].ToString());

                DataRow dr = dtComp.NewRow();
                dtComp.Rows.InsertAt(dr, 0);

                cBoxSItem.DataSource = dtComp;
                cBoxSItem.DisplayMember = "Project_Name";
                cBoxSItem.ValueMember = "Project_ID";
            }

        }

        /// <summary>
        /// Industry-to-client cascade for the by-circle tab, feeding cBoxQClient.
        /// </summary>
        private void cBoxQAttention_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cBoxQAttention.SelectedIndex > 0)
            {
                DataRowView dtRow = (DataRowView)(cBoxQAttention.Items[cBoxQAttention.SelectedIndex]);

                DataTable dtComp = objDB.getNewQuanZiKeHu(dtRow[0].ToString());

                DataRow dr = dtComp.NewRow();
                dtComp.Rows.InsertAt(dr, 0);

                cBoxQClient.DataSource = dtComp;
                cBoxQClient.DisplayMember = "ClientName";
                cBoxQClient.ValueMember = "Client_ID";


            }
        }

        /// <summary>
        /// Client-to-project cascade for the by-circle tab. It listens to SelectedIndexChanged,
        /// whereas the other cascades listen to SelectedValueChanged.
        /// </summary>
        private void cBoxQClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBoxQClient.SelectedIndex > 0)
            {
                DataRowView dtRow = (DataRowView)(cBoxQClient.Items[cBoxQClient.SelectedIndex]);

                DataTable dtComp = objDB.getQuanZiProject(dtRow[0].ToString());

                DataRow dr = dtComp.NewRow();
                dtComp.Rows.InsertAt(dr, 0);

                cQBoxItem.DataSource = dtComp;
                cQBoxItem.DisplayMember = "Project_Name";
                cQBoxItem.ValueMember = "Project_ID";
            }

        }

        /// <summary>
        /// Merging needs exactly two ticked contacts. Their IDs go to a non-modal FrmCompare in the
        /// order they were ticked; any other count does nothing.
        /// </summary>
        private void toolBing_Click(object sender, EventArgs e)
        {

            if ((arrayListReporter.Count == 2))
            {
                PelsaVia.Connection.USubModel.FrmCompare io = new PelsaVia.Connection.USubModel.FrmCompare();
                C_Comm.ReporterInfo rpInfo1 = (C_Comm.ReporterInfo)arrayListReporter[0];
                C_Comm.ReporterInfo rpInfo2 = (C_Comm.ReporterInfo)arrayListReporter[1];
                io.strReporterID1 = rpInfo1.strReporterID;
                io.strReporterID2 = rpInfo2.strReporterID;
                io.Show();
            }
        }
        }
    }
