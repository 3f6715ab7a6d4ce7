/*
 * Lets a user view or add a contact or writer record and manage that person's bank accounts and
 * communication history in a three-tab WinForms control. The caller sets strFlag, strReporterID
 * and strIType before Load. Load reads the user's member category into strSeat, which gates the
 * delete button, the counts panel, row editing and the filter sent with account and record
 * queries. The first tab hosts a USubLinkMan or USubWriterMan that funLoadPanelValue builds from
 * the type combo. The second tab reloads the account grid each time it is opened, and Insert, Edit
 * and Delete send panel values plus the cached bankInfo and strIID of the account last inserted or
 * clicked. Opening the record tab runs FuncQueryData through RunOperation, and callBackWork then
 * binds DTSelect, fills the counts and styles the grid.
 */
using LiProcessUserControl;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using UI.DBWeb;
using UI.Comm;

using PelsaVia.Class;
using PelsaVia.Connection.USubModel;
using PelsaVia.Contract.USubModel;
using PelsaVia.DBWeb;
using Budget.Properties;

namespace UI.Model
{
    /// <summary>
    /// Public string fields are read once in UAddReporterInfo_Load, so they must be set before the
    /// control is shown. strFlag picks the mode: "0" query, "1" insert, "3" bank panel only.
    /// strReporterID keys every bank and record query, and strIType "Author" preselects the writer
    /// type.
    /// </summary>
    public class UAddReporterInfoNew : LiProcessUserControl.LiProcessControl
    {
        #region 构建参数
        private System.ComponentModel.IContainer components = null;
        TabControl tabControl1;
        TabPage tabPage1;
        ToolTip toolTip1;
        Label label1;
        TabPage tabPage2;
        Panel panPersonal;
        ComboBox comBoxBank;
        /// <summary>
        /// Not a DropDownList, so text can be typed; btnInsert_Click sends Personal "0" for
        /// anything other than one of the two listed rows being selected.
        /// </summary>
        ComboBox comBoxBankPersonal;
        Label label58;
        Label label61;
        Label label60;
        Label label59;
        TextBox txtBankAccount;
        TextBox txtSubBank;
        TextBox txtPayee;
        Button btnInsert;
        Button btnDel;
        ContextMenuStrip contextDataGrid;
        ToolStripMenuItem toolAdd;
        ToolStripMenuItem toolDel;
        Button btnEdit;

        /// <summary>
        /// Member category of the logged-in user, loaded in UAddReporterInfo_Load. The values "11"
        /// and "7" enable btnDel in mode "0" and keep the counts panel visible. They also let a
        /// grid click load an account for editing, send strSend "1" with the account query and drop
        /// the member filter on the record query.
        /// </summary>
        private string strSeat = string.Empty;

        /// <summary>
        /// 增加分类
        /// </summary>
        ComboBox cBoxIType;
        Label labInsertType;
        DataGridView DGClientList;
        /// <summary>
        /// All communication rows for the contact, filled inside FuncQueryData and bound to
        /// DGRecord by doLoadBaseInfo after the operation finishes.
        /// </summary>
        DataTable DTSelect = new DataTable();
        /// <summary>
        /// The three newest communication rows, with no member filter, used only to build the
        /// recent-contact line in FunLoadCount.
        /// </summary>
        DataTable DTNew = new DataTable();
        /// <summary>
        /// 只需要联系人ID
        /// </summary>
        public string strReporterID = "";
        /// <summary>
        /// 0 可以修改操作 1 不可修改操作 
        /// </summary>
        public string strFlag = "";
        /// <summary>
        /// 所属媒体
        /// </summary>
        public string strMediaCName = "";
        /// <summary>
        /// 所属媒体ID
        /// </summary>
        public string strMediaID = "";
        /// <summary>
        /// 客户名称
        /// </summary>
        public string strReporterName = "";
        /// <summary>
        /// 手机
        /// </summary>
        public string strReporterMobile = "";
        /// <summary>
        /// 查询联系人编号，返回联系人编号
        /// </summary>
        public string strAddReporterID = "";

        /// <summary>
        /// 信息类型
        /// </summary>
        public string strIType = "";


        /// <summary>
        /// 数据加载完毕，写入数据
        /// </summary>
        public string strRFlag = "0";

        /// <summary>
        /// 封闭信息
        /// </summary>
        Label label2;
        Label label3;
        TextBox txtID;
        TextBox txtIDCode;
        Label label4;
        TextBox txtPassCode;
        /// <summary>
        /// Id of the bank account row that Edit and Delete target. It is set from the insert reply
        /// or from the clicked grid row, and stays empty until one of those happens.
        /// </summary>
        string strIID = string.Empty;
        /// <summary>
        /// Used only by FuncQueryData for the communication record queries; the other database
        /// calls go through objDB.
        /// </summary>
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new DBReadDataFace();
        #endregion

        public UAddReporterInfoNew()
        {
            InitializeComponent();
        }

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the events the control runs on: tab changes, type combo
        /// changes, Load, the three bank buttons, and the grid's CellMouseClick, CellMouseEnter and
        /// CellMouseLeave. Those three grid events reach DGClientList_CellMouseClick_1,
        /// DGClientList_CellEnter and DGClientList_CellLeave. TabPageRecord, panel1, DGRecord and
        /// txtMBankAccount are created here but declared among the fields near the end of the
        /// class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labInsertType = new System.Windows.Forms.Label();
            this.cBoxIType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.panPersonal = new System.Windows.Forms.Panel();
            this.txtMBankAccount = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.comBoxBank = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.comBoxBankPersonal = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txtPassCode = new System.Windows.Forms.TextBox();
            this.txtIDCode = new System.Windows.Forms.TextBox();
            this.txtBankAccount = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtSubBank = new System.Windows.Forms.TextBox();
            this.txtPayee = new System.Windows.Forms.TextBox();
            this.TabPageRecord = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTCount = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtECount = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtMCount = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtPCount = new System.Windows.Forms.TextBox();
            this.DGRecord = new System.Windows.Forms.DataGridView();
            this.txtLinkMan = new System.Windows.Forms.TextBox();
            this.txtLinkClient = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextDataGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.panPersonal.SuspendLayout();
            this.TabPageRecord.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGRecord)).BeginInit();
            this.contextDataGrid.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.TabPageRecord);
            this.tabControl1.Location = new System.Drawing.Point(1, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(878, 450);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // tabPage1
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage1.Controls.Add(this.labInsertType);
            this.tabPage1.Controls.Add(this.cBoxIType);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(870, 425);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "联系人基本信息";
            // labInsertType
            this.labInsertType.AutoSize = true;
            this.labInsertType.Location = new System.Drawing.Point(129, 3);
            this.labInsertType.Name = "labInsertType";
            this.labInsertType.Size = new System.Drawing.Size(77, 12);
            this.labInsertType.TabIndex = 47;
            this.labInsertType.Text = "选择添加分类";
            // cBoxIType
            this.cBoxIType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxIType.FormattingEnabled = true;
            this.cBoxIType.Location = new System.Drawing.Point(211, 0);
            this.cBoxIType.Name = "cBoxIType";
            this.cBoxIType.Size = new System.Drawing.Size(149, 20);
            this.cBoxIType.TabIndex = 101;
            this.cBoxIType.SelectedIndexChanged += new System.EventHandler(this.cBoxIType_SelectedIndexChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(10, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "提示：红字为必填项";
            // tabPage2
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.DGClientList);
            this.tabPage2.Controls.Add(this.panPersonal);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(870, 425);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "联系人账号信息";
            // DGClientList
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.GridColor = System.Drawing.SystemColors.Control;
            this.DGClientList.Location = new System.Drawing.Point(3, 3);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(861, 331);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick_1);
            this.DGClientList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellLeave);
            this.DGClientList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellEnter);
            // panPersonal
            this.panPersonal.Controls.Add(this.txtMBankAccount);
            this.panPersonal.Controls.Add(this.label4);
            this.panPersonal.Controls.Add(this.label3);
            this.panPersonal.Controls.Add(this.label2);
            this.panPersonal.Controls.Add(this.btnDel);
            this.panPersonal.Controls.Add(this.comBoxBank);
            this.panPersonal.Controls.Add(this.btnEdit);
            this.panPersonal.Controls.Add(this.btnInsert);
            this.panPersonal.Controls.Add(this.comBoxBankPersonal);
            this.panPersonal.Controls.Add(this.label58);
            this.panPersonal.Controls.Add(this.label61);
            this.panPersonal.Controls.Add(this.label60);
            this.panPersonal.Controls.Add(this.label59);
            this.panPersonal.Controls.Add(this.txtPassCode);
            this.panPersonal.Controls.Add(this.txtIDCode);
            this.panPersonal.Controls.Add(this.txtBankAccount);
            this.panPersonal.Controls.Add(this.txtID);
            this.panPersonal.Controls.Add(this.txtSubBank);
            this.panPersonal.Controls.Add(this.txtPayee);
            this.panPersonal.Location = new System.Drawing.Point(1, 337);
            this.panPersonal.Name = "panPersonal";
            this.panPersonal.Size = new System.Drawing.Size(874, 82);
            this.panPersonal.TabIndex = 114;
            // txtMBankAccount
            this.txtMBankAccount.Location = new System.Drawing.Point(474, 25);
            this.txtMBankAccount.Mask = "0000-0000-0000-0000-0000000";
            this.txtMBankAccount.Name = "txtMBankAccount";
            this.txtMBankAccount.Size = new System.Drawing.Size(166, 21);
            this.txtMBankAccount.TabIndex = 120;
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(660, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 119;
            this.label4.Text = "护照号";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(445, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 119;
            this.label3.Text = "身份证号";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 119;
            this.label2.Text = "身份证姓名";
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(831, 56);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(38, 23);
            this.btnDel.TabIndex = 118;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // comBoxBank
            this.comBoxBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxBank.FormattingEnabled = true;
            this.comBoxBank.Location = new System.Drawing.Point(52, 28);
            this.comBoxBank.Name = "comBoxBank";
            this.comBoxBank.Size = new System.Drawing.Size(185, 20);
            this.comBoxBank.TabIndex = 2;
            // btnEdit
            this.btnEdit.Location = new System.Drawing.Point(786, 56);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(38, 23);
            this.btnEdit.TabIndex = 116;
            this.btnEdit.Text = "修改";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // btnInsert
            this.btnInsert.Location = new System.Drawing.Point(741, 56);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(38, 23);
            this.btnInsert.TabIndex = 116;
            this.btnInsert.Text = "增加";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // comBoxBankPersonal
            this.comBoxBankPersonal.FormattingEnabled = true;
            this.comBoxBankPersonal.Location = new System.Drawing.Point(165, 3);
            this.comBoxBankPersonal.Name = "comBoxBankPersonal";
            this.comBoxBankPersonal.Size = new System.Drawing.Size(90, 20);
            this.comBoxBankPersonal.TabIndex = 2;
            // label58
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(5, 6);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(41, 12);
            this.label58.TabIndex = 1;
            this.label58.Text = "收款人";
            // label61
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(442, 31);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(29, 12);
            this.label61.TabIndex = 1;
            this.label61.Text = "账号";
            // label60
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(238, 32);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(29, 12);
            this.label60.TabIndex = 1;
            this.label60.Text = "分行";
            // label59
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(5, 31);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(29, 12);
            this.label59.TabIndex = 1;
            this.label59.Text = "银行";
            // txtPassCode
            this.txtPassCode.Location = new System.Drawing.Point(706, 0);
            this.txtPassCode.Name = "txtPassCode";
            this.txtPassCode.Size = new System.Drawing.Size(157, 21);
            this.txtPassCode.TabIndex = 2;
            // txtIDCode
            this.txtIDCode.Location = new System.Drawing.Point(497, 0);
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.Size = new System.Drawing.Size(157, 21);
            this.txtIDCode.TabIndex = 2;
            // txtBankAccount
            this.txtBankAccount.Location = new System.Drawing.Point(741, 23);
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.Size = new System.Drawing.Size(74, 21);
            this.txtBankAccount.TabIndex = 2;
            this.txtBankAccount.Visible = false;
            // txtID
            this.txtID.Location = new System.Drawing.Point(320, 0);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(106, 21);
            this.txtID.TabIndex = 2;
            // txtSubBank
            this.txtSubBank.Location = new System.Drawing.Point(267, 26);
            this.txtSubBank.Name = "txtSubBank";
            this.txtSubBank.Size = new System.Drawing.Size(172, 21);
            this.txtSubBank.TabIndex = 2;
            // txtPayee
            this.txtPayee.Location = new System.Drawing.Point(52, 3);
            this.txtPayee.Name = "txtPayee";
            this.txtPayee.Size = new System.Drawing.Size(107, 21);
            this.txtPayee.TabIndex = 2;
            // TabPageRecord
            this.TabPageRecord.Controls.Add(this.panel1);
            this.TabPageRecord.Controls.Add(this.DGRecord);
            this.TabPageRecord.Controls.Add(this.txtLinkMan);
            this.TabPageRecord.Controls.Add(this.txtLinkClient);
            this.TabPageRecord.Controls.Add(this.label24);
            this.TabPageRecord.Controls.Add(this.label23);
            this.TabPageRecord.Location = new System.Drawing.Point(4, 21);
            this.TabPageRecord.Name = "TabPageRecord";
            this.TabPageRecord.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageRecord.Size = new System.Drawing.Size(870, 425);
            this.TabPageRecord.TabIndex = 2;
            this.TabPageRecord.Text = "联络记录";
            this.TabPageRecord.UseVisualStyleBackColor = true;
            // panel1
            this.panel1.Controls.Add(this.txtTCount);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.txtECount);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.txtMCount);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.txtPCount);
            this.panel1.Location = new System.Drawing.Point(1, 368);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 28);
            this.panel1.TabIndex = 142;
            // txtTCount
            this.txtTCount.Location = new System.Drawing.Point(361, 3);
            this.txtTCount.Name = "txtTCount";
            this.txtTCount.ReadOnly = true;
            this.txtTCount.Size = new System.Drawing.Size(46, 21);
            this.txtTCount.TabIndex = 137;
            this.txtTCount.Text = "0";
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 136;
            this.label26.Text = "发稿记录";
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(119, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 135;
            this.label27.Text = "维护记录";
            // txtECount
            this.txtECount.Location = new System.Drawing.Point(267, 3);
            this.txtECount.Name = "txtECount";
            this.txtECount.ReadOnly = true;
            this.txtECount.Size = new System.Drawing.Size(46, 21);
            this.txtECount.TabIndex = 138;
            this.txtECount.Text = "0";
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(216, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 133;
            this.label28.Text = "事件记录";
            // txtMCount
            this.txtMCount.Location = new System.Drawing.Point(170, 3);
            this.txtMCount.Name = "txtMCount";
            this.txtMCount.ReadOnly = true;
            this.txtMCount.Size = new System.Drawing.Size(46, 21);
            this.txtMCount.TabIndex = 139;
            this.txtMCount.Text = "0";
            // label29
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(318, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 134;
            this.label29.Text = "总记录";
            // txtPCount
            this.txtPCount.Location = new System.Drawing.Point(64, 4);
            this.txtPCount.Name = "txtPCount";
            this.txtPCount.ReadOnly = true;
            this.txtPCount.Size = new System.Drawing.Size(46, 21);
            this.txtPCount.TabIndex = 140;
            this.txtPCount.Text = "0";
            // DGRecord
            this.DGRecord.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGRecord.Location = new System.Drawing.Point(0, 0);
            this.DGRecord.Name = "DGRecord";
            this.DGRecord.RowTemplate.Height = 23;
            this.DGRecord.Size = new System.Drawing.Size(870, 364);
            this.DGRecord.TabIndex = 141;
            // txtLinkMan
            this.txtLinkMan.Location = new System.Drawing.Point(64, 398);
            this.txtLinkMan.Name = "txtLinkMan";
            this.txtLinkMan.ReadOnly = true;
            this.txtLinkMan.Size = new System.Drawing.Size(800, 21);
            this.txtLinkMan.TabIndex = 131;
            // txtLinkClient
            this.txtLinkClient.Location = new System.Drawing.Point(64, 398);
            this.txtLinkClient.Name = "txtLinkClient";
            this.txtLinkClient.ReadOnly = true;
            this.txtLinkClient.Size = new System.Drawing.Size(308, 21);
            this.txtLinkClient.TabIndex = 132;
            this.txtLinkClient.Visible = false;
            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(2, 401);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 129;
            this.label24.Text = "最近联络人";
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 401);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 130;
            this.label23.Text = "联络客户";
            this.label23.Visible = false;
            // toolTip1
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // contextDataGrid
            this.contextDataGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolDel});
            this.contextDataGrid.Name = "contextDataGrid";
            this.contextDataGrid.Size = new System.Drawing.Size(95, 48);
            // toolAdd
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(94, 22);
            this.toolAdd.Text = "增加";
            // toolDel
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(94, 22);
            this.toolDel.Text = "删除";
            // UAddReporterInfoNew
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UAddReporterInfoNew";
            this.Size = new System.Drawing.Size(882, 454);
            this.Load += new System.EventHandler(this.UAddReporterInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.panPersonal.ResumeLayout(false);
            this.panPersonal.PerformLayout();
            this.TabPageRecord.ResumeLayout(false);
            this.TabPageRecord.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGRecord)).EndInit();
            this.contextDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region //器件处理
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (updateReporter() != "1")
            {
                return;
            }
        }
        private string checkMustInput()
        {
            return "1";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (insertReporter() != "1")
            {
                return;
            }
        }

        private NameValueCollection getCurrentNameValue()
        {
            NameValueCollection oPara = new NameValueCollection();
            return oPara;
        }
        #endregion

        #region //数据处理 insertReporter
        /// <summary>
        /// 增加联系人信息记录
        /// </summary>
        /// <returns></returns>
        private string insertReporter()
        {
            string strResult = "0";
            if (checkMustInput() == "0")
            {
                MessageBox.Show("你的必填项中有未填写的数据,\n请确认后再次保存数据");
                return strResult;
            }

            try
            {
                NameValueCollection oPara = getCurrentNameValue();
                oPara.Set("Reporter.Insert_ID", C_Comm.UserID);
                oPara.Set("Reporter.Insert_Time", System.DateTime.Now.ToString());
                string strSort = "";
                string strResource = "";
                if (cBoxIType.SelectedIndex >= 0)
                {
                    switch (cBoxIType.SelectedValue.ToString())
                    {
                        case "A":
                            strResource = "reporter";
                            strSort = "联系人";
                            break;
                        case "B":
                            strResource = "author";
                            strSort = "撰稿人";
                            break;
                        case "C":
                            strResource = "author";
                            strSort = "撰稿人";
                            break;
                        default:
                            strResource = "reporter";
                            strSort = "联系人";
                            break;
                    }
                }
                oPara.Set("Reporter.Alignment", strSort);
                oPara.Set("Reporter.IType", strResource);
                oPara.Set("Reporter.Del", "0");
                #region 获得更新IP
                C_Comm objC_Comm = new C_Comm();
                string iP = objC_Comm.funReaderLocalIpString();
                oPara.Set("Reporter.Insert_IP", iP);
                #endregion
                string strMessage = objDB.insertReporterNewInfo(oPara);
                if (strMessage != null && strMessage.Length > 0)
                {
                    string[] strTemp = strMessage.Split(char.Parse("-"));
                    if (strTemp[0] != "" && strTemp[0] == "1")
                    {
                        strResult = "1";
                        strAddReporterID = strTemp[1];
                        MessageBox.Show("保存成功");
                        strRFlag = "1";
                    }
                }
                else
                {
                    MessageBox.Show("保存失败");
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
            return strResult;
        }
        /// <summary>
        /// 更新联系人信息
        /// </summary>
        /// <returns></returns>
        private string updateReporter()
        {
            string strResult = "0";
            if (checkMustInput() == "0")
            {
                MessageBox.Show("你的必填项中有未填写的数据,\n请确认后再次保存数据");
                return strResult;
            }
            try
            {
                NameValueCollection oPara = getCurrentNameValue();
                oPara.Set("Reporter.ReporterID", strReporterID);
                oPara.Set("Reporter.Update_ID", C_Comm.UserID);
                oPara.Set("Reporter.Update_Time", System.DateTime.Now.ToString());

                #region 获得更新IP
                C_Comm objC_Comm = new C_Comm();
                string iP = objC_Comm.funReaderLocalIpString();
                oPara.Set("Reporter.Update_IP", iP);
                #endregion
                string strResultDB = objDB.updateReporterNewInfo(oPara);
                if (strResultDB != null && strResultDB == "1")
                {
                    strResult = "1";
                    MessageBox.Show("更新成功");
                }
                else
                {
                    MessageBox.Show("更新失败");
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
            return strResult;
        }
        /// <summary>
        /// 初始化修改信息分类
        /// </summary>
        private void initMList()
        {
            // The bound rows carry "A" and "B" as values, which are the keys that
            // funLoadPanelValue and the Author preselection in Load switch on; the display text
            // only labels them.
            DataTable oDataTable = getInsertTypeList();
            cBoxIType.DataSource = oDataTable;
            cBoxIType.DisplayMember = "InsertTypeValue";
            cBoxIType.ValueMember = "InsertTypeID";
        }
        /// <summary>
        /// Row order decides what the combo shows first: index 0 is "A", the contact type.
        /// </summary>
        private DataTable getInsertTypeList()
        {
            DataTable DT = new DataTable("InsertType");
            DT.Columns.Add("InsertTypeID");
            DT.Columns.Add("InsertTypeValue");
            DataRow DR = DT.NewRow();
            DR["InsertTypeID"] = "A";
            DR["InsertTypeValue"] = "添加联系人";
            DT.Rows.Add(DR);
            DR = DT.NewRow();
            DR["InsertTypeID"] = "B";
            DR["InsertTypeValue"] = "添加撰稿人";
            DT.Rows.Add(DR);
            return DT;
        }
        private DataTable getDataTableForSex()
        {
            DataTable DT = new DataTable("Sex");
            DT.Columns.Add("AuthorID");
            DT.Columns.Add("AuthorName");
            DataRow DR = DT.NewRow();
            DR["AuthorID"] = "A";
            DR["AuthorName"] = "男";
            DT.Rows.Add(DR);
            DR = DT.NewRow();
            DR["AuthorID"] = "B";
            DR["AuthorName"] = "女";
            DT.Rows.Add(DR);
            return DT;
        }

        /// <summary>
        /// Builds the payment-type list. After the blank row is inserted at index 0, the order is 0
        /// blank, 1 value "0" (对公), 2 value "1" (对私), and the code that reads this combo depends on
        /// that layout.
        /// </summary>
        DataTable getDataTableBankPersonal()
        {
            DataTable DT = new DataTable("Bank");
            DT.Columns.Add("AuthorID");
            DT.Columns.Add("AuthorName");
            DataRow DR = DT.NewRow();
            DR["AuthorID"] = "0";
            DR["AuthorName"] = "对公";
            DT.Rows.Add(DR);
            DR = DT.NewRow();
            DR["AuthorID"] = "1";
            DR["AuthorName"] = "对私";
            DT.Rows.Add(DR);
            DR = DT.NewRow();
            // The blank first row makes SelectedIndex 0 mean no choice: btnInsert_Click checks
            // SelectedIndex > 0, and checkInputBank rejects the empty Text that row shows.
            DT.Rows.InsertAt(DR, 0);
            return DT;
        }


        /// <summary>
        /// 设置为只读
        /// </summary>
        private void setReadOnly()
        {
            foreach (Control oInit in this.Controls)
            {
                setControlReadOnly(oInit);
            }
        }

        private void setControlReadOnly(Control control)
        {
            if (control is TextBox)
            {
                ((TextBox)control).ReadOnly = true;
            }
            if (control is ComboBox)
            {
                ((ComboBox)control).Enabled = false;
            }
        }
        #endregion
        #region 加载
        /// <summary>
        /// Sets up the control by mode. Only strFlag values "0", "1" and "3" change the layout;
        /// with any other value, the seat check at the end is the only step taken. In mode "1",
        /// btnDel keeps its designer Enabled state, because the seat check for it runs only in mode
        /// "0".
        /// </summary>
        private void UAddReporterInfo_Load(object sender, EventArgs e)
        {
            // Moves the account grid to (2, 2), overriding the designer's (3, 3).
            DGClientList.Location = new System.Drawing.Point(2, 2);
            ClassMember CM = new ClassMember();
            //得到当前用户编辑权限，主要是河北权限
            strSeat = CM.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
            if (strFlag == "0")
            {
                if (strSeat != "11" && strSeat != "7")
                {
                    btnDel.Enabled = false;
                }
                else
                {
                    btnDel.Enabled = true;
                }
                panPersonal.Visible = true;
                // The type combo is bound before the Author preselection, because SelectedValue
                // "B" can only match once the rows exist.
                initMList();
                btnInsert.Visible = true;
                btnDel.Visible = true;
                cBoxIType.Visible = true;
                labInsertType.Visible = true;
                if (strIType == "Author")
                {
                    // Setting SelectedValue raises SelectedIndexChanged, which runs
                    // funLoadPanelValue, so the explicit call below is left out for it.
                    cBoxIType.SelectedValue = "B";
                }
                DGClientList.ContextMenuStrip = contextDataGrid;

                if (strIType != "Author")
                    funLoadPanelValue();
            }
            // Insert mode removes the record tab, so tabControl1_SelectedIndexChanged can never
            // run FuncQueryData in this mode.
            if (strFlag == "1")
            {
                tabControl1.TabPages.Remove(TabPageRecord);
                panPersonal.Visible = true;
                initMList();
                btnInsert.Visible = true;
                btnDel.Visible = true;
                cBoxIType.Visible = true;
                labInsertType.Visible = true;
                DGClientList.ContextMenuStrip = contextDataGrid;
                // In this mode funLoadPanelValue clears strReporterID, so btnInsert_Click refuses
                // to add an account until strReporterID holds an id again.
                funLoadPanelValue();
            }
            // Mode "3" only shows the bank panel; no type combo is bound and no sub-control is
            // placed on the first tab.
            if (strFlag == "3")
            {
                panPersonal.Visible = true;
            }
            // Runs in every mode: users with other seats never see the record counts panel.
            if (strSeat != "11" && strSeat != "7")
            {
                panel1.Visible = false;
            }
        }
        /// <summary>
        /// 初始化页面
        /// </summary>
        private void funLoadPanelValue()
        {
            try
            {
                if (cBoxIType.SelectedIndex >= 0)
                {
                    switch (cBoxIType.SelectedValue.ToString())
                    {
                        case "A":
                            // The loop breaks right after Remove, because changing Controls while
                            // enumerating it would make the next step of the foreach throw.
                            foreach (Control oCompent in this.tabPage1.Controls)
                            {
                                if (oCompent is USubWriterMan)
                                {
                                    tabPage1.Controls.Remove(oCompent);
                                    break;
                                }
                            }
                            USubLinkMan USL = new USubLinkMan();
                            // The offset of (0, 20) keeps the sub-control below the label and type
                            // combo, which sit between y 0 and 20.
                            USL.Location = new System.Drawing.Point(0, 20);
                            if (strFlag == "1")
                            {
                                strReporterID = "";
                                USL.flag = USubLinkMan.Flag.IsInsert;
                            }
                            if (strFlag == "0")
                            {
                                USL.flag = USubLinkMan.Flag.IsQuery;
                                USL.strReporterID = strReporterID;
                                // Hiding the selector stops the user from switching the type of a
                                // loaded record, since any selection change rebuilds this panel
                                // through cBoxIType_SelectedIndexChanged.
                                cBoxIType.Visible = false;
                                labInsertType.Visible = false;
                            }

                            tabPage1.Controls.Add(USL);
                            USL.Show();
                            break;
                        case "B":
                            foreach (Control oCompent in this.tabPage1.Controls)
                            {
                                if (oCompent is USubLinkMan)
                                {
                                    tabPage1.Controls.Remove(oCompent);
                                    break;
                                }
                            }
                            #region 撰稿界面
                            USubWriterMan oUSW = new USubWriterMan();
                            oUSW.Location = new System.Drawing.Point(0, 20);
                            if (strFlag == "1")
                            {
                                strReporterID = "";
                                oUSW.flag = USubWriterMan.Flag.IsInsert;
                            }
                            if (strFlag == "0")
                            {
                                oUSW.flag = USubWriterMan.Flag.IsQuery;
                                oUSW.strReporterID = strReporterID;
                                cBoxIType.Visible = false;
                                labInsertType.Visible = false;
                            }
                            tabPage1.Controls.Add(oUSW);
                            oUSW.Show();
                            #endregion
                            break;
                        case "C":
                            break;
                    }
                }
            }
            catch (Exception oErr)
            {
                // The error dialog is shown with Show rather than ShowDialog, so it does not
                // block, and Load carries on after it.
                ThreadExceptionDialog TED = new ThreadExceptionDialog(oErr);
                TED.Show();
            }
        }

        private void LoadPanelReporterInfo(string strQueryType)
        {
            NameValueCollection nvPara = new NameValueCollection();
            nvPara.Set("Other.Type", strQueryType);
            DataTable dtTemp = objDB.getReporterOtherColumns(nvPara);
            if (dtTemp.Rows.Count > 0)
            {
                int iWidth = 0;
                int iTextX = 8;
                int iTextY = 5;
                int iLabelY = 8;
                int iCount = 0;
                foreach (DataRow DR in dtTemp.Rows)
                {
                    Label objLabel = new Label();
                    TextBox objText = new TextBox();
                    objLabel.Name = iCount.ToString() + "l_" + DR["FileEName"];
                    objLabel.Text = DR["FileCName"].ToString();
                    objLabel.Width = 60;
                    objLabel.Height = 17;
                    objLabel.Tag = DR["Status"];
                    objLabel.Visible = true;
                    objLabel.Location = new Point(iTextX, iLabelY);


                    iTextX += 65;
                    objText.Name = iCount.ToString() + "_" + DR["FileEName"].ToString();
                    objText.Tag = DR["Status"];
                    toolTip1.SetToolTip(objText, DR["Remark"].ToString());
                    objText.Width = 120;
                    objText.Height = 20;
                    objText.Visible = true;
                    objText.Location = new Point(iTextX, iTextY);
                    iWidth += 215;
                    iTextX += 135;
                    if (iWidth + 210 > this.Width - 10)
                    {
                        iTextX = 8;
                        iTextY += 25;
                        iLabelY += 25;
                        iWidth = 0;
                    }
                    iCount++;
                }
            }
        }
        #endregion

        #region 信息处理
        /// <summary>
        /// Binds both bank combos. It runs only from tabControl1_SelectedIndexChanged, guarded by
        /// comBoxBank.DataSource being null, so the bank list is fetched once per control.
        /// </summary>
        private void initBankDropList()
        {
            comBoxBankPersonal.DataSource = this.getDataTableBankPersonal();
            comBoxBankPersonal.ValueMember = "AuthorID";
            comBoxBankPersonal.DisplayMember = "AuthorName";

            // The server's Bank column is both the value and the display text, so comBoxBank.Text
            // is the bank name that Insert and Edit send.
            comBoxBank.DataSource = this.objDB.getAllBankInfo();
            comBoxBank.ValueMember = "Bank";
            comBoxBank.DisplayMember = "Bank";
        }
        #endregion

        #region 窗体DataGridView处理
        /// <summary>
        /// 格式化样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == DGClientList.Columns["AuthorName"].Index && e.Value != null)
            {
                DataGridViewCell objdataGridViewCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                objdataGridViewCell.Style.ForeColor = Color.Red;
                objdataGridViewCell.ToolTipText = "撰稿人姓名，双击显示全部信息";
            }
            if (e.ColumnIndex == DGClientList.Columns["MyQuery"].Index && e.Value != null)
            {
                DataGridViewCell objdataGridViewCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                objdataGridViewCell.Style.ForeColor = Color.Olive;
            }
        }
        /// <summary>
        /// Row back colour saved by DGClientList_CellEnter and put back by DGClientList_CellLeave.
        /// A row's own DefaultCellStyle.BackColor is Color.Empty unless set, so restoring that
        /// value lets the white and light yellow alternation from setDGStyle show again.
        /// </summary>
        Color color;
        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //取得当前背景色
                if (e.RowIndex >= 0)
                {
                    color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCell objDataCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    objDataCell.Value = Budget.Properties.Properties.Resources.fix2;
                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell objDataCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    objDataCell.Value = Budget.Properties.Properties.Resources.delete;
                }
                if (e.ColumnIndex == 11)
                {
                    DataGridViewCell objDataCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    string strAuding = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    NameValueCollection oPara = new NameValueCollection();
                    oPara.Set("info.WTID", strAuding);
                    oPara.Set("info.ClientID", C_Comm.UserID);
                    string iAll = objDB.getAuthorWriter(oPara);
                    oPara.Remove("info.ClientID");
                    oPara.Set("info.ClientID", "");
                    string iPerson = objDB.getAuthorWriter(oPara);
                    if (iPerson != null && iPerson.Length > 0 && !iPerson.Equals("0"))
                    {
                        objDataCell.Tag = "0";
                    }
                    else
                    {
                        objDataCell.Tag = "1";
                    }
                    objDataCell.ToolTipText = "当前撰稿人为您共编写" + iAll + ",共撰稿" + iPerson;
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }

        private void DGClientList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCell objDataCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    objDataCell.Value = Budget.Properties.Properties.Resources.fix1;
                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell objDataCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    objDataCell.Value = Budget.Properties.Properties.Resources.delete1;
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }



        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    FAuthorReChange FARC = new FAuthorReChange();
                    FARC.strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    FARC.strFlag = "1";
                    FARC.ShowDialog();
                }

                if (e.ColumnIndex == 1)
                {
                    if (MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        string strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                        NameValueCollection nvPara = new NameValueCollection();
                        nvPara.Set("Info.Del", "1");
                        nvPara.Set("Info.AuthorID", strAuthorID);
                        string iResult = objDB.updateAuthor(nvPara);
                        if (iResult.Trim().Equals("1"))
                        {
                            ((DataRowView)DGClientList.Rows[e.RowIndex].DataBoundItem).Delete();
                        }
                        else
                        {
                            MessageBox.Show("删除失败");
                        }
                    }
                }
                if (e.ColumnIndex == 3)
                {
                    FAuthorReChange FARC = new FAuthorReChange();
                    FARC.strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    FARC.strFlag = "1";
                    FARC.ShowDialog();
                }
                if (e.ColumnIndex == 11)
                {
                    DataGridViewCell objDataCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (objDataCell.Tag != null && objDataCell.Tag.ToString().Equals("0"))
                    {
                        FAuthorPublish FAP = new FAuthorPublish();
                        FAP.strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                        FAP.strFlag = "0";
                        FAP.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("该联系人没有发稿，无法访问");
                    }
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }

        /// <summary>
        /// 获取人员数
        /// </summary>
        /// <returns></returns>
        private string getRowNumbers()
        {
            NameValueCollection nvPara = getChooseNameValue();
            string iRows = objDB.getAuthorListRowsByEntity(nvPara);
            return iRows;
        }

        /// <summary>
        /// 获取账号数据 //因使用不同窗体查询和添加修改，这两个地方的窗体代码需要一致
        /// </summary>
        private void showInfoByPage()
        {
            try
            {
                NameValueCollection nvPara = getChooseNameValue();
                string strSend = "0";
                if (strSeat == "7" || strSeat == "11")
                {
                    strSend = "1";
                }
                //获取账号数据集
                DataTable dtPaper = objDB.getBankInfoByEntity(nvPara, strSend);
                DGClientList.DataSource = dtPaper;
            }
            catch (Exception oErr)
            {
                string s = oErr.Message.ToString();
            }
        }

        /// <summary>
        /// The contact id is the only key sent, so an empty strReporterID goes out as an empty
        /// value.
        /// </summary>
        private NameValueCollection getChooseNameValue()
        {
            NameValueCollection nvPara = new NameValueCollection();
            nvPara.Set("ReporterList.ReporterID", strReporterID);
            return nvPara;
        }


        /// <summary>
        /// 绑定DataGridView
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                //绑定数据
                showInfoByPage();
                //设置数据风格
                setDGStyle();
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }


        /// <summary>
        /// 设置DataGridView的样式
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                DGClientList.Columns["iID"].Visible = false;
                DGClientList.Columns["ReporterID"].Visible = false;
                DGClientList.Columns["Payee"].HeaderText = "收款人";
                DGClientList.Columns["Payee"].Width = 140;
                DGClientList.Columns["Bank"].HeaderText = "银行信息";
                DGClientList.Columns["Bank"].Width = 240;
                DGClientList.Columns["BankAccount"].HeaderText = "银行账号";
                DGClientList.Columns["BankAccount"].Width = 200;
                DGClientList.Columns["Personal"].HeaderText = "对公/对私";
                DGClientList.Columns["Personal"].Width = 100;

                // MainBank and SubBank stay as hidden columns because the grid click reads them to
                // fill the panel; the visible Bank column shows them joined.
                DGClientList.Columns["MainBank"].Visible = false;
                DGClientList.Columns["SubBank"].Visible = false;

                DGClientList.Columns["ID"].HeaderText = "身份证姓名";
                DGClientList.Columns["ID"].Width = 90;
                DGClientList.Columns["IDCode"].HeaderText = "身份证";
                DGClientList.Columns["IDCode"].Width = 130;
                DGClientList.Columns["PassCode"].HeaderText = "护照号";
                DGClientList.Columns["PassCode"].Width = 130;
                //不允许添加新行
                DGClientList.AllowUserToAddRows = false;
                //不允许删除行
                DGClientList.AllowUserToDeleteRows = false;
                // The grid itself is read-only; changes go through the panel fields, which a row
                // click fills.
                DGClientList.ReadOnly = true;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.RowHeadersVisible = false;
                //设置交替背景颜色
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }
        #endregion

        #region 信息封闭检查
        /// <summary>
        /// Checks the required account fields in a fixed order: payee, payment type, bank, branch,
        /// account. It stops at the first empty one, shows a message and focuses it. The ID name,
        /// ID number and passport fields are optional. Returns 1 when all pass and 0 otherwise.
        /// </summary>
        private int checkInputBank()
        {
            int cInput = 1;
            if (txtPayee.Text.Trim().Length == 0)
            {
                MessageBox.Show("付款人没有填写，请填写");
                txtPayee.Select();
                return 0;
            }
            // The blank first row shows empty text, so leaving it selected fails here; typed text
            // that matches no row still passes.
            if (comBoxBankPersonal.Text == "")
            {
                MessageBox.Show("封闭信息没有填写，请填写");
                comBoxBankPersonal.Select();
                return 0;
            }
            if (comBoxBank.Text == "")
            {
                MessageBox.Show("银行信息没有填写，请填写");
                comBoxBank.Select();
                return 0;
            }
            if (txtSubBank.Text.Trim().Length == 0)
            {
                MessageBox.Show("分行信息没有填写，请填写");
                txtSubBank.Select();
                return 0;
            }

            // A MaskedTextBox shows its mask dashes even when no digits are typed, so they are
            // taken out before the check.
            if (txtMBankAccount.Text.Replace("-", "").Trim().Length == 0)
            {
                MessageBox.Show("账号信息没有填写，请填写");
                txtMBankAccount.Select();
                return 0;
            }
            return cInput;
        }

        #endregion



        /// <summary>
        /// 点增加的时候先判断ReporterID是否顺利保存，如果保存了ReporterID才能增加联系人的银行信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Both branches need a non-empty strReporterID and differ only in the message. On a
            // reply of the form "1-<id>", the new row is appended to the bound table locally
            // instead of reloading the grid, and the account is cached for Edit and Delete.
            if (strFlag != "0")
            {
                if (strReporterID.Length == 0)
                {
                    MessageBox.Show("请先增加联系人");
                    return;
                }
            }
            else
            {
                if (strReporterID.Length == 0)
                {
                    MessageBox.Show("联系人信息不全");
                    return;
                }
            }
            // Validation runs only after the id check, so a missing contact is reported before any
            // empty field.
            if (checkInputBank() == 0)
            {
                return;
            }
           
            try
            {
                NameValueCollection nvPara = new NameValueCollection();
                // The contact id is sent under the ReporterName key.
                nvPara.Set("MBank.ReporterName", strReporterID);
                nvPara.Set("MBank.Payee", txtPayee.Text);
                nvPara.Set("MBank.MainBank", comBoxBank.Text);
                nvPara.Set("MBank.SubBank", txtSubBank.Text);
                nvPara.Set("MBank.ID", txtID.Text);
                nvPara.Set("MBank.IDCode", txtIDCode.Text);
                // Mask dashes become spaces for storage: "1111-2222-3333-4444-5555555" is sent as
                // "1111 2222 3333 4444 5555555". The grid click turns the spaces back into dashes.
                nvPara.Set("MBank.BankAccount", txtMBankAccount.Text.Replace("-"," "));
                nvPara.Set("MBank.PassCode", txtPassCode.Text);
                // Sort is always "reporter", whichever type the first tab shows.
                nvPara.Set("MBank.Sort", "reporter");
                nvPara.Set("MBank.MemberID", Budget.Properties.Properties.Settings.Default.UserID);
                string strPersonal = "";
                // SelectedIndex > 0 skips the blank row. Any state other than a selected listed
                // row (index 1 or 2) sends "0", the same as 对公.
                if (comBoxBankPersonal.SelectedIndex > 0)
                {
                    nvPara.Set("MBank.Personal", comBoxBankPersonal.SelectedValue.ToString());
                    strPersonal = comBoxBankPersonal.SelectedValue.ToString();
                }
                else
                {
                    nvPara.Set("MBank.Personal", "0");
                    strPersonal = "0";
                }

                // The reply is split on '-': "1-57" gives {"1", "57"}, where "1" means success and
                // 57 is the new account id. Any other first part counts as failure.
                string strResult = objDB.insertBankInfo(nvPara).Trim();
                if (strResult != null && strResult.Length > 0)
                {
                    string[] strTemp = strResult.Split(char.Parse("-"));
                    if (strTemp[0] == "1")
                    {
                        // The cast works because showInfoByPage bound a DataTable when the tab was
                        // opened.
                        DataTable objDT = (DataTable)DGClientList.DataSource;
                        DataRow objDR = objDT.NewRow();
                        objDR["iID"] = strTemp[1];
                        objDR["ReporterID"] = strReporterID;
                        objDR["Payee"] = txtPayee.Text;
                        objDR["MainBank"] = comBoxBank.Text;
                        objDR["SubBank"] = txtSubBank.Text;
                        objDR["BankAccount"] = txtMBankAccount.Text.Replace("-", " ");
                        // Bank joins bank and branch with no separator: MainBank "A" and SubBank
                        // "B" give "AB", the same shape as the visible Bank column.
                        objDR["Bank"] = comBoxBank.Text + txtSubBank.Text;
                        objDR["ID"] = txtID.Text;
                        objDR["IDCode"] = txtIDCode.Text;
                        objDR["PassCode"] = txtPassCode.Text;
                        // Only "1" shows as 对私 and "0" shows as 对公, which are the texts the grid
                        // click maps back to "1" and "0".
                        if (strPersonal == "1")
                        {
                            objDR["Personal"] = "对私";
                        }
                        else
                        {
                            objDR["Personal"] = "对公";
                        }
                        objDT.Rows.Add(objDR);
                        DGClientList.DataSource = objDT;

                        // The insert handler caches the new account so that Edit and Delete can
                        // send its old values and its id.
                        strIID = strTemp[1];
                        bankInfo.strReporterID = strReporterID;
                        bankInfo.strSubBank = txtSubBank.Text;
                        bankInfo.strPersonal = strPersonal;
                        bankInfo.strPayee = txtPayee.Text;
                        bankInfo.strMainBank = comBoxBank.Text;
                        bankInfo.strBankAccount = txtMBankAccount.Text.Replace("-", " ");
                        bankInfo.strID = txtID.Text;
                        bankInfo.strIDCode = txtIDCode.Text;
                        bankInfo.strPassCode = txtPassCode.Text;
                    }
                    else
                    {
                        // A reply whose first part is not "1" lands here; an empty reply gets the
                        // same message below.
                        MessageBox.Show("新增封闭信息失败");
                    }
                }
                else
                {
                    MessageBox.Show("新增封闭信息失败");
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();

            }
        }

        /// <summary>
        /// Deletes the account identified by strIID plus the cached payee, bank and branch, with no
        /// confirmation step. A reply of "1" reloads the whole grid from the server. Before any
        /// insert or row click, strIID is empty and the cached fields are null.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                NameValueCollection nvPara = new NameValueCollection();
                nvPara.Set("MBank.LReporterName", strReporterID);
                nvPara.Set("MBank.LPayee", bankInfo.strPayee);
                nvPara.Set("MBank.LMainBank", bankInfo.strMainBank);
                nvPara.Set("MBank.LSubBank", bankInfo.strSubBank);
                nvPara.Set("MBank.MemberID", Budget.Properties.Properties.Settings.Default.UserID);
                nvPara.Set("MBank.IID", strIID);
                // Only an exact "1" after trimming counts as success.
                string strResult = objDB.delBankInfo(nvPara).Trim();
                if (strResult.Equals("1"))
                {
                    MessageBox.Show("删除成功");
                    // The grid is reloaded rather than edited locally, so it shows the accounts as
                    // the server now returns them.
                    FunBingDataGrid();
                }
                else
                {
                    MessageBox.Show("删除失败,可能网络不稳定，导致删除失败，请稍后重试！");
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }

        /// <summary>
        /// The record tab reruns FuncQueryData each time it is selected, so its grid and counts are
        /// fetched fresh on every visit.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The bank grid is re-fetched each time the bank tab is opened; the combos are bound once.
            if (tabControl1.SelectedTab == tabPage2)
            {
                FunBingDataGrid();
                if (comBoxBank.DataSource == null)
                    this.initBankDropList();
            }
            if (tabControl1.SelectedTab == TabPageRecord)
            {
                FuncQueryData();
            }
        }

        /// <summary>
        /// Sends the new values from the panel alongside the old values from bankInfo and strIID
        /// under L-prefixed keys. A reply of "0" is failure; anything else counts as success and
        /// reloads the grid.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // btnEdit is disabled first so a second click cannot send another update while
                // this one runs. Every exit path, including the catch, enables it again.
                btnEdit.Enabled = false;
                NameValueCollection nvPara = new NameValueCollection();
                // The edit path takes the contact ID of this record. An empty value (a new contact
                // not saved yet) blocks the update.
                strAddReporterID = strReporterID;
                if (strAddReporterID == "" || strAddReporterID == null)
                {
                    MessageBox.Show("您好，您没有权限更新信息，如果需要更新，请找相关负责人更新！");                    
                    btnEdit.Enabled = true;
                    return;
                }
                // The contact id goes under the LReporterName key.
                nvPara.Set("ReporterList.LReporterName", strAddReporterID);
                nvPara.Set("ReporterList.Payee", txtPayee.Text);
                nvPara.Set("ReporterList.MainBank", comBoxBank.Text);
                nvPara.Set("ReporterList.SubBank", txtSubBank.Text);
                // Throws when nothing is selected in the combo. The catch then enables btnEdit
                // again.
                nvPara.Set("ReporterList.Personal", comBoxBankPersonal.SelectedValue.ToString());
                nvPara.Set("ReporterList.BankAccount", txtMBankAccount.Text.Replace("-"," "));
                nvPara.Set("ReporterList.ID", txtID.Text);
                nvPara.Set("ReporterList.IDCode", txtIDCode.Text);
                nvPara.Set("ReporterList.PassCode", txtPassCode.Text);

                nvPara.Set("ReporterList.LPayee", bankInfo.strPayee);
                nvPara.Set("ReporterList.LMainBank", bankInfo.strMainBank);
                nvPara.Set("ReporterList.LSubBank", bankInfo.strSubBank);
                nvPara.Set("ReporterList.LBankAccount", bankInfo.strBankAccount);
                nvPara.Set("ReporterList.LPersonal", bankInfo.strPersonal);
                // LID carries strIID, the account row id; the ID-card name goes under ID.
                nvPara.Set("ReporterList.LID", strIID);
                // Only "0" is treated as failure, so an empty or unexpected reply shows the
                // success message.
                nvPara.Set("ReporterList.LIDCode", bankInfo.strIDCode); string strResult = objDB.updateBankInfo(nvPara).Trim();
                if (strResult.Equals("0"))
                {
                    MessageBox.Show("更新失败,可能由于网络不稳定，请稍后重试！");
                    btnEdit.Enabled = true;
                }
                else
                {                    
                    MessageBox.Show("更新成功！");
                    btnEdit.Enabled = true;
                    FunBingDataGrid();
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
                btnEdit.Enabled = true;
            }
        }

        /// <summary>
        /// Wired to the grid's CellMouseEnter. It saves the row's own back colour in color and
        /// paints the row blue, and DGClientList_CellLeave restores it. Because color is a single
        /// field, the saved value always belongs to the row entered last.
        /// </summary>
        private void DGClientList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //取得当前背景色
                if (e.RowIndex >= 0)
                {
                    color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Blue;
                }

            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }

        private void DGClientList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }

            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }

        /// <summary>
        /// Loads the clicked account into the panel and caches it for Edit and Delete. Header
        /// clicks (row -1) and users whose seat is not "11" or "7" do nothing.
        /// </summary>
        private void DGClientList_CellMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if(strSeat != "11" && strSeat != "7")
                        {
                            return;
                        }
                    // A DBNull cell becomes an empty string through ToString. A null Value throws,
                    // and the catch leaves the fields after it unchanged.
                    strIID = DGClientList.Rows[e.RowIndex].Cells["iID"].Value.ToString();
                    txtPayee.Text = DGClientList.Rows[e.RowIndex].Cells["Payee"].Value.ToString();
                    comBoxBank.Text = DGClientList.Rows[e.RowIndex].Cells["MainBank"].Value.ToString();
                    txtSubBank.Text = DGClientList.Rows[e.RowIndex].Cells["SubBank"].Value.ToString();
                    // Reverses the insert conversion: "1111 2222 3333 4444 5555555" becomes
                    // "1111-2222-3333-4444-5555555", which fits the mask.
                    txtMBankAccount.Text = DGClientList.Rows[e.RowIndex].Cells["BankAccount"].Value.ToString().Replace(" ", "-");
                    // Setting the display text selects the matching row, 对公 or 对私.
                    comBoxBankPersonal.Text = DGClientList.Rows[e.RowIndex].Cells["Personal"].Value.ToString();
                    txtID.Text = DGClientList.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                    txtIDCode.Text = DGClientList.Rows[e.RowIndex].Cells["IDCode"].Value.ToString();
                    txtPassCode.Text = DGClientList.Rows[e.RowIndex].Cells["PassCode"].Value.ToString();
                    string strPersonal = "";
                    // Only 对公 maps to "0"; 对私, an empty cell or any other text maps to "1".
                    if (DGClientList.Rows[e.RowIndex].Cells["Personal"].Value != null && DGClientList.Rows[e.RowIndex].Cells["Personal"].Value.ToString().Equals("对公"))
                    {
                        strPersonal = "0";
                    }
                    else
                    {
                        strPersonal = "1";
                    }

                    // The click handler never fills strID or strIDCode in bankInfo, so Edit and
                    // Delete send the earlier values of those fields.
                    strAddReporterID = strReporterID;
                    bankInfo.strReporterID = strAddReporterID;
                    bankInfo.strSubBank = txtSubBank.Text;
                    bankInfo.strPersonal = strPersonal;
                    bankInfo.strPayee = txtPayee.Text;
                    bankInfo.strMainBank = comBoxBank.Text;
                    bankInfo.strBankAccount = txtMBankAccount.Text.Replace("-", " ");
                }
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }

        /// <summary>
        /// Every selection change rebuilds the first-tab sub-control, including the change that the
        /// Author preselection in Load causes.
        /// </summary>
        private void cBoxIType_SelectedIndexChanged(object sender, EventArgs e)
        {

            funLoadPanelValue();
        }

        #region 联络人的交往记录

        /// <summary>
        /// 交往记录字段
        /// </summary>
        Label label24;
        Label label23;
        TextBox txtLinkClient;
        TextBox txtLinkMan;
        TabPage TabPageRecord;
        DataGridView DGRecord;
        Panel panel1;
        TextBox txtTCount;
        Label label26;
        Label label27;
        TextBox txtECount;
        Label label28;
        TextBox txtMCount;
        Label label29;
        TextBox txtPCount;
        /// <summary>
        /// Account entry with the mask 0000-0000-0000-0000-0000000, that is 4, 4, 4, 4 and 7
        /// digits. Its dashes are stripped or swapped for spaces wherever the value is checked or
        /// sent.
        /// </summary>
        MaskedTextBox txtMBankAccount;
        /// <summary>
        /// Serves the bank account calls and the user-name lookups; the record queries use objDB2.
        /// </summary>
        DBAllInfoRead objDB = new DBAllInfoRead();
        /// <summary>
        /// Set to IsQuery by FuncQueryData and checked in callBackWork, so only a finished record
        /// query rebinds DGRecord.
        /// </summary>
        private FlagCurrent flag = FlagCurrent.IsNo;
        /// <summary>
        /// Cached copy of the account last inserted or clicked. It is a struct, so its fields are
        /// set in place on this field.
        /// </summary>
        BankInfo bankInfo = new BankInfo();
        /// <summary>
        /// Holds the old values of the selected account, which Edit and Delete send under
        /// L-prefixed keys alongside strIID.
        /// </summary>
        struct BankInfo
        {
            public string strReporterID;
            public string strPayee;
            public string strMainBank;
            public string strSubBank;
            public string strBankAccount;
            public string strPersonal;
            public string strID;
            public string strIDCode;
            public string strPassCode;
        }
        #region 查询联络记录内容
        /// <summary>
        /// Loads the communication history for strReporterID through RunOperation. The first query
        /// fetches every row for the contact, newest first, into DTSelect; it is limited to the
        /// user's own rows unless the seat is "11" or "7". The second fetches the three newest rows
        /// with no member filter into DTNew. Each row's MemberName is then filled by one
        /// getUserNameByUserID call. The lambda touches no controls.
        /// </summary>
        private void FuncQueryData()
        {
            // flag is set before the run so that callBackWork knows to bind DTSelect when the
            // operation completes.
            flag = FlagCurrent.IsQuery;
            LiProcessControl.LiProcess oPro = new LiProcessControl.LiProcess(() =>
            {
                NameValueCollection nvSql = new NameValueCollection();
                // These are the names that later code reads: FunSetStyle, FunLoadCount and the
                // name loops use ID, Name, MType, MemberID, MemberName and Insert_Time.
                string strColumn = "ID,Name,MType,MemberID,MemberName,Insert_Time ";
                string strSafeReporterID = (strReporterID ?? "").Replace("'", "''");
                // membername is selected as an empty literal so that the column exists and can be
                // filled from the user lookup below.
                nvSql.Set("List.Select", " t1.communication_id as id,t1.communication_name as name,mtype,memberid,'' as membername,insert_time");
                string strTable = " CTabCommunication t1 right join NViewCommunication t2 on t2.communication_id=t1.communication_id where resource_id='" + strSafeReporterID + "'";
                // For other seats, only the records the current user created are returned.
                if (strSeat != "11" && strSeat != "7")
                {
                    strTable += " and memberid='" + (Budget.Properties.Properties.Settings.Default.UserID ?? "").Replace("'", "''") + "'";
                }
                strTable += " order by insert_time desc ";
                nvSql.Set("List.Table", strTable);
                DTSelect = objDB2.queryCommDBOther("media08", nvSql, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strColumn));
                foreach (DataRow DR in DTSelect.Rows)
                {
                    string strMemberID = DR["MemberID"].ToString();
                    // One lookup per row. When no user is found, the name stays empty, and
                    // FunLoadCount then leaves that row out of the recent-contact line.
                    DataTable dtTemp = objDB.getUserNameByUserID(strMemberID);
                    if (dtTemp.Rows.Count > 0)
                        DR["MemberName"] = dtTemp.Rows[0]["Name"].ToString();
                }
                // The collection is cleared so that no key from the first query carries into the
                // second.
                nvSql.Clear();
                strColumn = "MemberID,MemberName,Insert_Time ";
                // No member filter here, so the recent-contact line can name other staff even for
                // seats that see only their own records in the grid.
                nvSql.Set("List.Select", " top 3 memberid,'' as membername,insert_time");
                strTable = " CTabCommunication t1 right join NViewCommunication t2 on t2.communication_id=t1.communication_id where resource_id='" + strSafeReporterID + "'";
                strTable += " order by insert_time desc ";
                nvSql.Set("List.Table", strTable);
                DTNew = objDB2.queryCommDBOther("media08", nvSql, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strColumn));
                foreach (DataRow DR in DTNew.Rows)
                {
                    string strMemberID = DR["MemberID"].ToString();
                    DataTable dtTemp = objDB.getUserNameByUserID(strMemberID);
                    if (dtTemp.Rows.Count > 0)
                        DR["MemberName"] = dtTemp.Rows[0]["Name"].ToString();
                }
            });
            // DTSelect and DTNew are used only after callBackWork runs at the end of this
            // operation.
            this.RunOperation(oPro);
        }
        /// <summary>
        /// 数据栏样式
        /// </summary>
        private void FunSetStyle()
        {
            try
            {
                DGRecord.Columns["ID"].Visible = false;
                DGRecord.Columns["Name"].HeaderText = "交往名称";
                DGRecord.Columns["Name"].Width = 360;
                DGRecord.Columns["Name"].ReadOnly = true;
                DGRecord.Columns["MType"].Width = 120;
                DGRecord.Columns["MType"].HeaderText = "分类";
                DGRecord.Columns["MType"].ReadOnly = true;
                DGRecord.Columns["MemberID"].Width = 80;
                DGRecord.Columns["MemberID"].HeaderText = "员工编号";
                DGRecord.Columns["MemberID"].ReadOnly = true;
                DGRecord.Columns["MemberName"].Width = 120;
                DGRecord.Columns["MemberName"].HeaderText = "员工";
                DGRecord.Columns["MemberName"].ReadOnly = true;
                DGRecord.Columns["Insert_Time"].Width = 120;
                DGRecord.Columns["Insert_Time"].HeaderText = "创建时间";
                DGRecord.Columns["Insert_Time"].ReadOnly = true;
                DGRecord.AllowUserToAddRows = false;
                DGRecord.AllowUserToDeleteRows = false;
                DGRecord.RowHeadersVisible = false;
                DGRecord.RowsDefaultCellStyle.BackColor = Color.White;
                //设置交替背景颜色
                DGRecord.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
                DGRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception oErr)
            {
                oErr.Message.ToString();
            }
        }
    
        /// <summary>
        /// Runs after the operation finishes. It binds DTSelect, counts it, and then styles the
        /// columns, which exist only after binding.
        /// </summary>
        private void doLoadBaseInfo()
        {
            DGRecord.DataSource = DTSelect;
            FunLoadCount(DTSelect);
            FunSetStyle();
        }
        #endregion
        /// <summary>
        /// Marks which operation a callBackWork call belongs to.
        /// </summary>
        enum FlagCurrent
        {
            IsNo=0,
            IsLoad=1,
            IsQuery=2
        }

        #endregion
        #region 完成线程
        /// <summary>
        /// 某个线程执行完毕执行事件
        /// </summary>
        protected override void callBackWork()
        {

            if (flag == FlagCurrent.IsQuery)
            {
                flag = FlagCurrent.IsNo;
                this.doLoadBaseInfo();
            }
            base.callBackWork();
        }
        #endregion
        #region 总信息记录
        /// <summary>
        /// 记录总信息
        /// </summary>
        /// <param name="dtTemp"></param>
        void FunLoadCount(DataTable dtTemp)
        {
            int iPCount = 0;
            int iMCount = 0;
            int iECount = 0;
            int iTCount = 0;
            string strPersonList = "";
            foreach (DataRow DR in dtTemp.Rows)
            {
                iTCount++;
                if (DR["MType"].ToString().Trim().Equals("专题软文"))
                {
                    iPCount++;
                }
                if (DR["MType"].ToString().Trim().Equals("事件维护") || DR["MType"].ToString().Equals("维护"))
                {
                    iMCount++;
                }
                if (DR["MType"].ToString().Trim().Equals("发布会或专访"))
                {
                    iECount++;
                }
            }
            // The names come from DTNew, the three newest unfiltered rows, not from the rows just
            // counted.
            foreach (DataRow DR in DTNew.Rows)
            {
                // Only staff whose name was resolved are listed. Each entry has the form
                // "ID-Name(yyyy-MM-dd) ", and a missing time gives "()".
                if (DR["MemberName"].ToString().Length > 0)
                    strPersonList += DR["MemberID"].ToString() + "-" + DR["MemberName"].ToString() + "(" + (DR["Insert_Time"] == DBNull.Value ? "" : Convert.ToDateTime(DR["Insert_Time"]).ToString("yyyy-MM-dd")) + ") ";
            }
            this.txtPCount.Text = iPCount.ToString();
            this.txtMCount.Text = iMCount.ToString();
            this.txtECount.Text = iECount.ToString();
            this.txtTCount.Text = iTCount.ToString();
            // txtLinkMan is the visible line; txtLinkClient sits at the same spot but is hidden.
            this.txtLinkMan.Text = strPersonList;
        }
        #endregion
    }
}
