/*
 * Shows contacts in a paged, filterable grid and lets the user tick rows across pages, then act on
 * that selection: add to circles or favourite groups, merge two, set VIP, export a sign-in list,
 * delete, restore or mark entry errors. Load binds the filter lists, fetches page 1 and the row
 * count, styles the grid, then shows extra controls for member categories "11", "7" and "13". Each
 * page fetch and each count takes its filters from getChooseNameValue and picks a data path from
 * the first letter of the member ID. Ticked contacts live in arrayListReporter, which is also
 * published as C_Comm.ArrayListReporter and re-ticked by checkReporterListInfo after each reload.
 * Paging state is held as strings: strPageCount is the current page and strPageNumber the page
 * total.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Budget.Properties.Properties;
using UI.Comm;
using PelsaVia.DBWeb;
using PelsaVia.Class;
using UI.DBWeb;
using Budget.MediaSystem.Connection;
using PelsaVia.Connection.USubModel;
using PelsaVia.MediaSystem.Connection.USubModel;

namespace UI.Model
{
    /// <summary>
    /// 联系人列表
    /// </summary>
    public class UListKeeper : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer-created controls. gb1 holds the filter inputs; gb2 holds the paging bar
        /// (panel1) above DGClientList.
        /// </summary>
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.DataGridView DGClientList;
        /// <summary>
        /// Right-click menu for grid rows. It starts with merge, add-to-collection and export.
        /// setPageAllNumber adds and removes toolAdd, toolEdit and toolDel on each recount.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip DgContextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolDel;
        private System.Windows.Forms.ToolStripMenuItem toolQuanZi;
        private System.Windows.Forms.ToolStripMenuItem toolEdit;
        private System.Windows.Forms.ToolStripMenuItem toolReselect;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ComboBox cBoxItem;
        private System.Windows.Forms.ComboBox cBoxAttention;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cBoxClient;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkQuanZi;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox cBoxSItem;
        private System.Windows.Forms.ComboBox cBoxSClient;
        private System.Windows.Forms.ComboBox cBoxSAttention;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox cBoxSCheck;
        private System.Windows.Forms.ComboBox cBoxStaff;
        private System.Windows.Forms.ComboBox cBoxDepart;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cQBoxItem;
        private System.Windows.Forms.ComboBox cQBoxStaff;
        private System.Windows.Forms.ComboBox cBoxQClient;
        private System.Windows.Forms.ComboBox cQDept;
        private System.Windows.Forms.ComboBox cBoxQAttention;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox checkQuery;
        /// <summary>
        /// The VIP submenu items "是" and "否" get no click handler in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolVip;
        private System.Windows.Forms.ToolStripMenuItem toolVipY;
        private System.Windows.Forms.ToolStripMenuItem toolVipN;
        private System.Windows.Forms.ToolStripMenuItem toolCancel;
        private System.Windows.Forms.ToolStripMenuItem toolBing;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Button btnMyCollection;
        private System.Windows.Forms.Button btnMediaSummary;
        private System.Windows.Forms.ComboBox cBoxCity;
        private System.Windows.Forms.ComboBox cBoxArea;
        private System.Windows.Forms.CheckBox cBoxIsSelect;
        private System.Windows.Forms.CheckBox cBoxIsDel;
        private System.Windows.Forms.ComboBox cBoxOther;
        private System.Windows.Forms.ComboBox cBoxDept;
        private System.Windows.Forms.ComboBox cBoxQuery;
        private System.Windows.Forms.ComboBox cBoxBind;
        private System.Windows.Forms.TextBox txtInstitution;
        private System.Windows.Forms.TextBox txtReporterName;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripMenuItem toolMyCollection;
        /// <summary>
        /// Menu item that opens the sign-in sheet export for the ticked contacts. Its handler acts
        /// only for member categories "11", "7" and "13".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 导出签到表ToolStripMenuItem;
        private System.Windows.Forms.Button button5;
        /// <summary>
        /// Error-flag filter bound to getErrorFlag. Its ID goes into the ReporterList.ErrorFlag key
        /// when a row other than the first is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cErrorFlag;
        private System.Windows.Forms.Button btnResourceError;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows the rows-per-page figure computed in setPageAllNumber.
        /// </summary>
        private System.Windows.Forms.Label labCount;
        private System.Windows.Forms.LinkLabel linkButtonP;
        private System.Windows.Forms.TextBox txtJunmPage;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Label text is rebuilt by every paging handler from strPageCount.
        /// </summary>
        private System.Windows.Forms.Label labCurrentPage;
        private System.Windows.Forms.Label labPageNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labTotalNumber;
        private System.Windows.Forms.Label labMessageRows;
        /// <summary>
        /// Hidden override for rows per page. When it holds text, that text replaces the
        /// height-based row count in showInfoByPage, setPageAllNumber and the header sort.
        /// </summary>
        private System.Windows.Forms.TextBox txtRowNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel linkButtonJump;
        private System.Windows.Forms.LinkLabel linkButtonL;
        private System.Windows.Forms.LinkLabel linkButtonPre;
        private System.Windows.Forms.LinkLabel linkButtonLast;
        private System.Windows.Forms.Label labShow;
        /// <summary>
        /// Lookup tables loaded once in FunBingDropData. Each gets a blank first row, except
        /// dtTypeBingKeHu. toolQuanZi_Click and btnAddQuanZi_Click hand them to FInsertQuanZiInfo.
        /// </summary>
        private System.Data.DataTable dtTypeBingPro;
        private System.Data.DataTable dtTypeBingBument;
        private System.Data.DataTable dtTypeBingStaff;
        private System.Data.DataTable dtTypeBingKeHu;
        private System.Data.DataTable dtTypAtte;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ID of the contact last right-clicked, opened or picked for the context menu. It is
        /// static, so every instance of this control shares and overwrites the same value.
        /// </summary>
        public static string ReporterID = "";
        /// <summary>
        /// Total page count as text. It is set by setPageAllNumber and is "0" when the filter
        /// matches no rows. The paging handlers int.Parse it as an upper bound.
        /// </summary>
        private string strPageNumber = "0";
        /// <summary>
        /// Current 1-based page as text. It is reset to "1" by a new filter, a merge and the
        /// first-page link.
        /// </summary>
        private string strPageCount = "0";
        /// <summary>
        /// Total matching row count as text, written by setPageAllNumber.
        /// </summary>
        private string strRowsNumber = "0";
        /// <summary>
        /// TableName cell of the row last opened or right-clicked. It is passed to FReporterAllInfo
        /// as strIType.
        /// </summary>
        private string IType = "";
        /// <summary>
        /// Set only by DGClientList_RowContextMenuStripNeeded. The delete and leave updates send it
        /// as Info.ReporterName.
        /// </summary>
        private string ReporterName = "";
        /// <summary>
        /// Row index of the last left click or content click. funReporterLeaver and the VIP combo
        /// handler use it as the target row.
        /// </summary>
        private int RowIndex = 0;
        /// <summary>
        /// Row index of the last right click or context-menu request. Delete and restore remove the
        /// bound row at this index after a successful update.
        /// </summary>
        private int intRowIndex = 0;
        /// <summary>
        /// Back colour written onto a row in DGClientList_CellMouseLeave.
        /// </summary>
        private System.Drawing.Color color;

        /// <summary>
        /// Data-access object for contact pages and counts, circle lookups, updates and inserts.
        /// </summary>
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();

        /// <summary>
        /// Runs select fragments (List.Select plus a List.Table clause) against the "media08"
        /// source via queryCommDBOther.
        /// </summary>
        private PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        /// <summary>
        /// ORDER BY text from the last header click. showInfoByPage sends it with every page, so
        /// paging keeps the sort. button1_Click does not clear it, so a new filter keeps the last
        /// sort too.
        /// </summary>
        private string strSort = "";
        /// <summary>
        /// Ticked contacts as C_Comm.ReporterInfo items, kept across page changes. It is cleared by
        /// button1_Click and tabControl1_SelectedIndexChanged. Every bulk action reads from it.
        /// </summary>
        private ArrayList arrayListReporter = new ArrayList();
        /// <summary>
        /// 联系人列表
        /// </summary>
        public UListKeeper()
        {
            // Only builds controls and wires events; data loading waits for the Load event handled
            // by FClientAllList_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container's components, such as the context menu, before the base
        /// control disposes itself.
        /// </summary>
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
        /// Lays out two horizontal splitters: filters (gb1) above the data area (gb2), and the
        /// paging bar above the grid. The filter buttons on all tab pages reuse button1_Click. The
        /// grid's context menu starts with only merge, add-to-collection and export.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labShow = new System.Windows.Forms.Label();
            this.labCount = new System.Windows.Forms.Label();
            this.linkButtonP = new System.Windows.Forms.LinkLabel();
            this.txtJunmPage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labCurrentPage = new System.Windows.Forms.Label();
            this.labPageNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labTotalNumber = new System.Windows.Forms.Label();
            this.labMessageRows = new System.Windows.Forms.Label();
            this.txtRowNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.linkButtonJump = new System.Windows.Forms.LinkLabel();
            this.linkButtonL = new System.Windows.Forms.LinkLabel();
            this.linkButtonPre = new System.Windows.Forms.LinkLabel();
            this.linkButtonLast = new System.Windows.Forms.LinkLabel();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.DgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolBing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMyCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.导出签到表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolQuanZi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolVip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolVipY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolVipN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolReselect = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.checkQuanZi = new System.Windows.Forms.CheckBox();
            this.cBoxItem = new System.Windows.Forms.ComboBox();
            this.cBoxClient = new System.Windows.Forms.ComboBox();
            this.cBoxAttention = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.cBoxSCheck = new System.Windows.Forms.CheckBox();
            this.cBoxSItem = new System.Windows.Forms.ComboBox();
            this.cBoxStaff = new System.Windows.Forms.ComboBox();
            this.cBoxSClient = new System.Windows.Forms.ComboBox();
            this.cBoxDepart = new System.Windows.Forms.ComboBox();
            this.cBoxSAttention = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cQBoxItem = new System.Windows.Forms.ComboBox();
            this.cQBoxStaff = new System.Windows.Forms.ComboBox();
            this.cBoxQClient = new System.Windows.Forms.ComboBox();
            this.cQDept = new System.Windows.Forms.ComboBox();
            this.cBoxQAttention = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.checkQuery = new System.Windows.Forms.CheckBox();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.btnResourceError = new System.Windows.Forms.Button();
            this.cErrorFlag = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.btnMyCollection = new System.Windows.Forms.Button();
            this.btnMediaSummary = new System.Windows.Forms.Button();
            this.cBoxCity = new System.Windows.Forms.ComboBox();
            this.cBoxArea = new System.Windows.Forms.ComboBox();
            this.cBoxIsSelect = new System.Windows.Forms.CheckBox();
            this.cBoxIsDel = new System.Windows.Forms.CheckBox();
            this.cBoxOther = new System.Windows.Forms.ComboBox();
            this.cBoxDept = new System.Windows.Forms.ComboBox();
            this.cBoxQuery = new System.Windows.Forms.ComboBox();
            this.cBoxBind = new System.Windows.Forms.ComboBox();
            this.txtInstitution = new System.Windows.Forms.TextBox();
            this.txtReporterName = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gb2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.DgContextMenu.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.splitContainer2);
            this.gb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb2.Location = new System.Drawing.Point(0, 0);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(1058, 470);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "数据项";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 17);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel2.Controls.Add(this.DGClientList);
            this.splitContainer2.Size = new System.Drawing.Size(1052, 450);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labShow);
            this.panel1.Controls.Add(this.labCount);
            this.panel1.Controls.Add(this.linkButtonP);
            this.panel1.Controls.Add(this.txtJunmPage);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.labCurrentPage);
            this.panel1.Controls.Add(this.labPageNumber);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.labTotalNumber);
            this.panel1.Controls.Add(this.labMessageRows);
            this.panel1.Controls.Add(this.txtRowNumber);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.linkButtonJump);
            this.panel1.Controls.Add(this.linkButtonL);
            this.panel1.Controls.Add(this.linkButtonPre);
            this.panel1.Controls.Add(this.linkButtonLast);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1052, 25);
            this.panel1.TabIndex = 6;
            // 
            // labShow
            // 
            this.labShow.AutoSize = true;
            this.labShow.Location = new System.Drawing.Point(656, 5);
            this.labShow.Name = "labShow";
            this.labShow.Size = new System.Drawing.Size(41, 12);
            this.labShow.TabIndex = 8;
            this.labShow.Text = "label2";
            this.labShow.Visible = false;
            this.labShow.Click += new System.EventHandler(this.labShow_Click);
            // 
            // labCount
            // 
            this.labCount.AutoSize = true;
            this.labCount.Location = new System.Drawing.Point(214, 4);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(0, 12);
            this.labCount.TabIndex = 7;
            // 
            // linkButtonP
            // 
            this.linkButtonP.AutoSize = true;
            this.linkButtonP.Location = new System.Drawing.Point(376, 5);
            this.linkButtonP.Name = "linkButtonP";
            this.linkButtonP.Size = new System.Drawing.Size(41, 12);
            this.linkButtonP.TabIndex = 3;
            this.linkButtonP.TabStop = true;
            this.linkButtonP.Text = "最前页";
            this.linkButtonP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonP_LinkClicked);
            // 
            // txtJunmPage
            // 
            this.txtJunmPage.Location = new System.Drawing.Point(561, 2);
            this.txtJunmPage.Name = "txtJunmPage";
            this.txtJunmPage.Size = new System.Drawing.Size(27, 21);
            this.txtJunmPage.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(520, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "跳转到";
            // 
            // labCurrentPage
            // 
            this.labCurrentPage.AutoSize = true;
            this.labCurrentPage.Location = new System.Drawing.Point(147, 5);
            this.labCurrentPage.Name = "labCurrentPage";
            this.labCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.labCurrentPage.TabIndex = 0;
            this.labCurrentPage.Text = "当前第0页";
            // 
            // labPageNumber
            // 
            this.labPageNumber.AutoSize = true;
            this.labPageNumber.Location = new System.Drawing.Point(88, 5);
            this.labPageNumber.Name = "labPageNumber";
            this.labPageNumber.Size = new System.Drawing.Size(35, 12);
            this.labPageNumber.TabIndex = 0;
            this.labPageNumber.Text = "共0页";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "自定义行数";
            this.label4.Visible = false;
            // 
            // labTotalNumber
            // 
            this.labTotalNumber.AutoSize = true;
            this.labTotalNumber.Location = new System.Drawing.Point(1, 5);
            this.labTotalNumber.Name = "labTotalNumber";
            this.labTotalNumber.Size = new System.Drawing.Size(59, 12);
            this.labTotalNumber.TabIndex = 0;
            this.labTotalNumber.Text = "共0条数据";
            // 
            // labMessageRows
            // 
            this.labMessageRows.AutoSize = true;
            this.labMessageRows.Location = new System.Drawing.Point(269, 5);
            this.labMessageRows.Name = "labMessageRows";
            this.labMessageRows.Size = new System.Drawing.Size(65, 12);
            this.labMessageRows.TabIndex = 1;
            this.labMessageRows.Text = "labMessage";
            this.labMessageRows.Visible = false;
            // 
            // txtRowNumber
            // 
            this.txtRowNumber.Location = new System.Drawing.Point(340, 2);
            this.txtRowNumber.Name = "txtRowNumber";
            this.txtRowNumber.Size = new System.Drawing.Size(36, 21);
            this.txtRowNumber.TabIndex = 2;
            this.txtRowNumber.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(589, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "页";
            // 
            // linkButtonJump
            // 
            this.linkButtonJump.AutoSize = true;
            this.linkButtonJump.Location = new System.Drawing.Point(608, 5);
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
            this.linkButtonL.Location = new System.Drawing.Point(475, 5);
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
            this.linkButtonPre.Location = new System.Drawing.Point(417, 5);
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
            this.linkButtonLast.Location = new System.Drawing.Point(446, 5);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGClientList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.ContextMenuStrip = this.DgContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGClientList.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGClientList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGClientList.GridColor = System.Drawing.SystemColors.ControlText;
            this.DGClientList.Location = new System.Drawing.Point(0, 0);
            this.DGClientList.Name = "DGClientList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGClientList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(1052, 421);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick);
            this.DGClientList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_ColumnHeaderMouseClick);
            this.DGClientList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGClientList_CellFormatting);
            this.DGClientList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGClientList_CellPainting);
            this.DGClientList.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.DGClientList_RowContextMenuStripNeeded);
            this.DGClientList.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DGClientList_CellToolTipTextNeeded);
            this.DGClientList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellContentClick);
            // 
            // DgContextMenu
            // 
            this.DgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBing,
            this.toolMyCollection,
            this.导出签到表ToolStripMenuItem});
            this.DgContextMenu.Name = "DgContextMenu";
            this.DgContextMenu.Size = new System.Drawing.Size(143, 70);
            // 
            // toolBing
            // 
            this.toolBing.Name = "toolBing";
            this.toolBing.Size = new System.Drawing.Size(142, 22);
            this.toolBing.Text = "合并";
            this.toolBing.Click += new System.EventHandler(this.toolBing_Click);
            // 
            // toolMyCollection
            // 
            this.toolMyCollection.Name = "toolMyCollection";
            this.toolMyCollection.Size = new System.Drawing.Size(142, 22);
            this.toolMyCollection.Text = "加入我的圈子";
            this.toolMyCollection.Click += new System.EventHandler(this.toolMyCollection_Click);
            // 
            // 导出签到表ToolStripMenuItem
            // 
            this.导出签到表ToolStripMenuItem.Name = "导出签到表ToolStripMenuItem";
            this.导出签到表ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.导出签到表ToolStripMenuItem.Text = "导出签到表";
            this.导出签到表ToolStripMenuItem.Click += new System.EventHandler(this.导出签到表ToolStripMenuItem_Click);
            // 
            // toolAdd
            // 
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(152, 22);
            this.toolAdd.Text = "增加";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolQuanZi
            // 
            this.toolQuanZi.Name = "toolQuanZi";
            this.toolQuanZi.Size = new System.Drawing.Size(152, 22);
            this.toolQuanZi.Text = "加入圈子";
            this.toolQuanZi.Click += new System.EventHandler(this.toolQuanZi_Click);
            // 
            // toolDel
            // 
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(152, 22);
            this.toolDel.Text = "删除";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolCancel
            // 
            this.toolCancel.Name = "toolCancel";
            this.toolCancel.Size = new System.Drawing.Size(152, 22);
            this.toolCancel.Text = "绑定功能";
            this.toolCancel.Click += new System.EventHandler(this.toolCancel_Click);
            // 
            // toolVip
            // 
            this.toolVip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolVipY,
            this.toolVipN});
            this.toolVip.Name = "toolVip";
            this.toolVip.Size = new System.Drawing.Size(152, 22);
            this.toolVip.Text = "VIP设置";
            // 
            // toolVipY
            // 
            this.toolVipY.Name = "toolVipY";
            this.toolVipY.Size = new System.Drawing.Size(82, 22);
            this.toolVipY.Text = "是";
            // 
            // toolVipN
            // 
            this.toolVipN.Name = "toolVipN";
            this.toolVipN.Size = new System.Drawing.Size(82, 22);
            this.toolVipN.Text = "否";
            // 
            // toolEdit
            // 
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(152, 22);
            this.toolEdit.Text = "恢复联系人";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolReselect
            // 
            this.toolReselect.Name = "toolReselect";
            this.toolReselect.Size = new System.Drawing.Size(32, 19);
            this.toolReselect.Text = "取消绑定";
            this.toolReselect.Click += new System.EventHandler(this.toolReselect_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(4, 75);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "普通查询";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.checkQuanZi);
            this.tabPage2.Controls.Add(this.cBoxItem);
            this.tabPage2.Controls.Add(this.cBoxClient);
            this.tabPage2.Controls.Add(this.cBoxAttention);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1030, 75);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "我的圈子";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(715, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 185;
            this.button2.Text = "筛选";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkQuanZi
            // 
            this.checkQuanZi.AutoSize = true;
            this.checkQuanZi.Location = new System.Drawing.Point(640, 17);
            this.checkQuanZi.Name = "checkQuanZi";
            this.checkQuanZi.Size = new System.Drawing.Size(48, 16);
            this.checkQuanZi.TabIndex = 184;
            this.checkQuanZi.Text = "简单";
            this.checkQuanZi.UseVisualStyleBackColor = true;
            this.checkQuanZi.Visible = false;
            // 
            // cBoxItem
            // 
            this.cBoxItem.FormattingEnabled = true;
            this.cBoxItem.Location = new System.Drawing.Point(405, 15);
            this.cBoxItem.Name = "cBoxItem";
            this.cBoxItem.Size = new System.Drawing.Size(219, 20);
            this.cBoxItem.TabIndex = 182;
            // 
            // cBoxClient
            // 
            this.cBoxClient.FormattingEnabled = true;
            this.cBoxClient.Location = new System.Drawing.Point(246, 15);
            this.cBoxClient.Name = "cBoxClient";
            this.cBoxClient.Size = new System.Drawing.Size(103, 20);
            this.cBoxClient.TabIndex = 183;
            this.cBoxClient.SelectedValueChanged += new System.EventHandler(this.cBoxClient_SelectedValueChanged);
            // 
            // cBoxAttention
            // 
            this.cBoxAttention.FormattingEnabled = true;
            this.cBoxAttention.Location = new System.Drawing.Point(94, 15);
            this.cBoxAttention.Name = "cBoxAttention";
            this.cBoxAttention.Size = new System.Drawing.Size(103, 20);
            this.cBoxAttention.TabIndex = 183;
            this.cBoxAttention.SelectedValueChanged += new System.EventHandler(this.cBoxAttention_SelectedValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(366, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 180;
            this.label11.Text = "项目:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(212, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 181;
            this.label13.Text = "客户:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(29, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 181;
            this.label12.Text = "客户行业:";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.cBoxSCheck);
            this.tabPage3.Controls.Add(this.cBoxSItem);
            this.tabPage3.Controls.Add(this.cBoxStaff);
            this.tabPage3.Controls.Add(this.cBoxSClient);
            this.tabPage3.Controls.Add(this.cBoxDepart);
            this.tabPage3.Controls.Add(this.cBoxSAttention);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1030, 75);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "按使用情况查询";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(471, 39);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 191;
            this.button3.Text = "筛选";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button1_Click);
            // 
            // cBoxSCheck
            // 
            this.cBoxSCheck.AutoSize = true;
            this.cBoxSCheck.Location = new System.Drawing.Point(396, 43);
            this.cBoxSCheck.Name = "cBoxSCheck";
            this.cBoxSCheck.Size = new System.Drawing.Size(48, 16);
            this.cBoxSCheck.TabIndex = 190;
            this.cBoxSCheck.Text = "简单";
            this.cBoxSCheck.UseVisualStyleBackColor = true;
            this.cBoxSCheck.Visible = false;
            // 
            // cBoxSItem
            // 
            this.cBoxSItem.FormattingEnabled = true;
            this.cBoxSItem.Location = new System.Drawing.Point(418, 15);
            this.cBoxSItem.Name = "cBoxSItem";
            this.cBoxSItem.Size = new System.Drawing.Size(245, 20);
            this.cBoxSItem.TabIndex = 187;
            // 
            // cBoxStaff
            // 
            this.cBoxStaff.FormattingEnabled = true;
            this.cBoxStaff.Location = new System.Drawing.Point(259, 41);
            this.cBoxStaff.Name = "cBoxStaff";
            this.cBoxStaff.Size = new System.Drawing.Size(103, 20);
            this.cBoxStaff.TabIndex = 189;
            // 
            // cBoxSClient
            // 
            this.cBoxSClient.FormattingEnabled = true;
            this.cBoxSClient.Location = new System.Drawing.Point(259, 15);
            this.cBoxSClient.Name = "cBoxSClient";
            this.cBoxSClient.Size = new System.Drawing.Size(103, 20);
            this.cBoxSClient.TabIndex = 189;
            this.cBoxSClient.SelectedValueChanged += new System.EventHandler(this.cBoxSClient_SelectedValueChanged);
            // 
            // cBoxDepart
            // 
            this.cBoxDepart.FormattingEnabled = true;
            this.cBoxDepart.Location = new System.Drawing.Point(107, 41);
            this.cBoxDepart.Name = "cBoxDepart";
            this.cBoxDepart.Size = new System.Drawing.Size(103, 20);
            this.cBoxDepart.TabIndex = 188;
            // 
            // cBoxSAttention
            // 
            this.cBoxSAttention.FormattingEnabled = true;
            this.cBoxSAttention.Location = new System.Drawing.Point(107, 15);
            this.cBoxSAttention.Name = "cBoxSAttention";
            this.cBoxSAttention.Size = new System.Drawing.Size(103, 20);
            this.cBoxSAttention.TabIndex = 188;
            this.cBoxSAttention.SelectedValueChanged += new System.EventHandler(this.cBoxSAttention_SelectedValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(379, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 184;
            this.label14.Text = "项目:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(225, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 186;
            this.label18.Text = "员工:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(225, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 186;
            this.label15.Text = "客户:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(42, 44);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 185;
            this.label17.Text = "部门:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(42, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 185;
            this.label16.Text = "客户行业:";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.cQBoxItem);
            this.tabPage4.Controls.Add(this.cQBoxStaff);
            this.tabPage4.Controls.Add(this.cBoxQClient);
            this.tabPage4.Controls.Add(this.cQDept);
            this.tabPage4.Controls.Add(this.cBoxQAttention);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.button4);
            this.tabPage4.Controls.Add(this.checkQuery);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1030, 75);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "按圈子查询";
            // 
            // cQBoxItem
            // 
            this.cQBoxItem.FormattingEnabled = true;
            this.cQBoxItem.Location = new System.Drawing.Point(407, 10);
            this.cQBoxItem.Name = "cQBoxItem";
            this.cQBoxItem.Size = new System.Drawing.Size(245, 20);
            this.cQBoxItem.TabIndex = 195;
            // 
            // cQBoxStaff
            // 
            this.cQBoxStaff.FormattingEnabled = true;
            this.cQBoxStaff.Location = new System.Drawing.Point(248, 36);
            this.cQBoxStaff.Name = "cQBoxStaff";
            this.cQBoxStaff.Size = new System.Drawing.Size(103, 20);
            this.cQBoxStaff.TabIndex = 199;
            // 
            // cBoxQClient
            // 
            this.cBoxQClient.FormattingEnabled = true;
            this.cBoxQClient.Location = new System.Drawing.Point(248, 10);
            this.cBoxQClient.Name = "cBoxQClient";
            this.cBoxQClient.Size = new System.Drawing.Size(103, 20);
            this.cBoxQClient.TabIndex = 198;
            this.cBoxQClient.SelectedIndexChanged += new System.EventHandler(this.cBoxQClient_SelectedIndexChanged);
            // 
            // cQDept
            // 
            this.cQDept.FormattingEnabled = true;
            this.cQDept.Location = new System.Drawing.Point(96, 36);
            this.cQDept.Name = "cQDept";
            this.cQDept.Size = new System.Drawing.Size(103, 20);
            this.cQDept.TabIndex = 197;
            // 
            // cBoxQAttention
            // 
            this.cBoxQAttention.FormattingEnabled = true;
            this.cBoxQAttention.Location = new System.Drawing.Point(96, 10);
            this.cBoxQAttention.Name = "cBoxQAttention";
            this.cBoxQAttention.Size = new System.Drawing.Size(103, 20);
            this.cBoxQAttention.TabIndex = 196;
            this.cBoxQAttention.SelectedValueChanged += new System.EventHandler(this.cBoxQAttention_SelectedValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(368, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 12);
            this.label19.TabIndex = 190;
            this.label19.Text = "项目:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(214, 39);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 12);
            this.label20.TabIndex = 194;
            this.label20.Text = "员工:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(214, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 12);
            this.label21.TabIndex = 193;
            this.label21.Text = "客户:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(31, 39);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 192;
            this.label22.Text = "部门:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(31, 13);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 12);
            this.label23.TabIndex = 191;
            this.label23.Text = "客户行业:";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(509, 36);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 187;
            this.button4.Text = "筛选";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkQuery
            // 
            this.checkQuery.AutoSize = true;
            this.checkQuery.Location = new System.Drawing.Point(434, 40);
            this.checkQuery.Name = "checkQuery";
            this.checkQuery.Size = new System.Drawing.Size(48, 16);
            this.checkQuery.TabIndex = 186;
            this.checkQuery.Text = "简单";
            this.checkQuery.UseVisualStyleBackColor = true;
            this.checkQuery.Visible = false;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.button6);
            this.gb1.Controls.Add(this.btnResourceError);
            this.gb1.Controls.Add(this.cErrorFlag);
            this.gb1.Controls.Add(this.button5);
            this.gb1.Controls.Add(this.btnMyCollection);
            this.gb1.Controls.Add(this.btnMediaSummary);
            this.gb1.Controls.Add(this.cBoxCity);
            this.gb1.Controls.Add(this.cBoxArea);
            this.gb1.Controls.Add(this.cBoxIsSelect);
            this.gb1.Controls.Add(this.cBoxIsDel);
            this.gb1.Controls.Add(this.cBoxOther);
            this.gb1.Controls.Add(this.cBoxDept);
            this.gb1.Controls.Add(this.cBoxQuery);
            this.gb1.Controls.Add(this.cBoxBind);
            this.gb1.Controls.Add(this.txtInstitution);
            this.gb1.Controls.Add(this.txtReporterName);
            this.gb1.Controls.Add(this.linkLabel1);
            this.gb1.Controls.Add(this.label10);
            this.gb1.Controls.Add(this.label8);
            this.gb1.Controls.Add(this.label7);
            this.gb1.Controls.Add(this.label25);
            this.gb1.Controls.Add(this.label24);
            this.gb1.Controls.Add(this.label26);
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Controls.Add(this.button1);
            this.gb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb1.Location = new System.Drawing.Point(0, 0);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(1058, 65);
            this.gb1.TabIndex = 182;
            this.gb1.TabStop = false;
            this.gb1.Text = "条件搜索";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(938, 11);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(93, 23);
            this.button6.TabIndex = 188;
            this.button6.Text = "已删除收藏夹";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnResourceError
            // 
            this.btnResourceError.Location = new System.Drawing.Point(846, 11);
            this.btnResourceError.Name = "btnResourceError";
            this.btnResourceError.Size = new System.Drawing.Size(89, 23);
            this.btnResourceError.TabIndex = 187;
            this.btnResourceError.Text = "录入错误管理";
            this.btnResourceError.UseVisualStyleBackColor = true;
            this.btnResourceError.Visible = false;
            this.btnResourceError.Click += new System.EventHandler(this.btnResourceError_Click);
            // 
            // cErrorFlag
            // 
            this.cErrorFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cErrorFlag.FormattingEnabled = true;
            this.cErrorFlag.Location = new System.Drawing.Point(622, 39);
            this.cErrorFlag.Name = "cErrorFlag";
            this.cErrorFlag.Size = new System.Drawing.Size(86, 20);
            this.cErrorFlag.TabIndex = 186;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(864, 37);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(101, 23);
            this.button5.TabIndex = 185;
            this.button5.Text = "收藏夹权限管理";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnMyCollection
            // 
            this.btnMyCollection.Location = new System.Drawing.Point(783, 37);
            this.btnMyCollection.Name = "btnMyCollection";
            this.btnMyCollection.Size = new System.Drawing.Size(75, 23);
            this.btnMyCollection.TabIndex = 184;
            this.btnMyCollection.Text = "我的收藏夹";
            this.btnMyCollection.UseVisualStyleBackColor = true;
            this.btnMyCollection.Visible = false;
            this.btnMyCollection.Click += new System.EventHandler(this.btnMyCollection_Click);
            // 
            // btnMediaSummary
            // 
            this.btnMediaSummary.Location = new System.Drawing.Point(783, 10);
            this.btnMediaSummary.Name = "btnMediaSummary";
            this.btnMediaSummary.Size = new System.Drawing.Size(58, 23);
            this.btnMediaSummary.TabIndex = 183;
            this.btnMediaSummary.Text = "统计";
            this.btnMediaSummary.UseVisualStyleBackColor = true;
            this.btnMediaSummary.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMediaSummary_MouseClick);
            // 
            // cBoxCity
            // 
            this.cBoxCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCity.FormattingEnabled = true;
            this.cBoxCity.Location = new System.Drawing.Point(405, 39);
            this.cBoxCity.Name = "cBoxCity";
            this.cBoxCity.Size = new System.Drawing.Size(94, 20);
            this.cBoxCity.TabIndex = 182;
            // 
            // cBoxArea
            // 
            this.cBoxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxArea.FormattingEnabled = true;
            this.cBoxArea.Location = new System.Drawing.Point(235, 38);
            this.cBoxArea.Name = "cBoxArea";
            this.cBoxArea.Size = new System.Drawing.Size(86, 20);
            this.cBoxArea.TabIndex = 182;
            this.cBoxArea.SelectionChangeCommitted += new System.EventHandler(this.cBoxArea_SelectedIndexChanged);
            // 
            // cBoxIsSelect
            // 
            this.cBoxIsSelect.AutoSize = true;
            this.cBoxIsSelect.Location = new System.Drawing.Point(565, 41);
            this.cBoxIsSelect.Name = "cBoxIsSelect";
            this.cBoxIsSelect.Size = new System.Drawing.Size(60, 16);
            this.cBoxIsSelect.TabIndex = 181;
            this.cBoxIsSelect.Text = "未绑定";
            this.cBoxIsSelect.UseVisualStyleBackColor = true;
            // 
            // cBoxIsDel
            // 
            this.cBoxIsDel.AutoSize = true;
            this.cBoxIsDel.Location = new System.Drawing.Point(507, 41);
            this.cBoxIsDel.Name = "cBoxIsDel";
            this.cBoxIsDel.Size = new System.Drawing.Size(60, 16);
            this.cBoxIsDel.TabIndex = 181;
            this.cBoxIsDel.Text = "已删除";
            this.cBoxIsDel.UseVisualStyleBackColor = true;
            // 
            // cBoxOther
            // 
            this.cBoxOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxOther.FormattingEnabled = true;
            this.cBoxOther.Location = new System.Drawing.Point(373, 12);
            this.cBoxOther.Name = "cBoxOther";
            this.cBoxOther.Size = new System.Drawing.Size(97, 20);
            this.cBoxOther.TabIndex = 179;
            // 
            // cBoxDept
            // 
            this.cBoxDept.FormattingEnabled = true;
            this.cBoxDept.Location = new System.Drawing.Point(523, 13);
            this.cBoxDept.Name = "cBoxDept";
            this.cBoxDept.Size = new System.Drawing.Size(97, 20);
            this.cBoxDept.TabIndex = 179;
            // 
            // cBoxQuery
            // 
            this.cBoxQuery.FormattingEnabled = true;
            this.cBoxQuery.Location = new System.Drawing.Point(224, 13);
            this.cBoxQuery.Name = "cBoxQuery";
            this.cBoxQuery.Size = new System.Drawing.Size(92, 20);
            this.cBoxQuery.TabIndex = 179;
            // 
            // cBoxBind
            // 
            this.cBoxBind.FormattingEnabled = true;
            this.cBoxBind.Location = new System.Drawing.Point(688, 12);
            this.cBoxBind.Name = "cBoxBind";
            this.cBoxBind.Size = new System.Drawing.Size(82, 20);
            this.cBoxBind.TabIndex = 179;
            // 
            // txtInstitution
            // 
            this.txtInstitution.Location = new System.Drawing.Point(67, 39);
            this.txtInstitution.Name = "txtInstitution";
            this.txtInstitution.Size = new System.Drawing.Size(87, 21);
            this.txtInstitution.TabIndex = 178;
            // 
            // txtReporterName
            // 
            this.txtReporterName.Location = new System.Drawing.Point(68, 13);
            this.txtReporterName.Name = "txtReporterName";
            this.txtReporterName.Size = new System.Drawing.Size(85, 21);
            this.txtReporterName.TabIndex = 178;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(814, 20);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "从新加载页面数据";
            this.linkLabel1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(160, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "联系人分类";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(472, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "职位类别";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(620, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "合作方属性";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(329, 42);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "资源所在城市";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(157, 42);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 3;
            this.label24.Text = "资源所在区域";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(321, 16);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 3;
            this.label26.Text = "跟踪行业";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "绑定资源";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "联系人姓名";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(714, 37);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "筛选";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gb1);
            this.splitContainer1.Panel2.Controls.Add(this.gb2);
            this.splitContainer1.Size = new System.Drawing.Size(1058, 539);
            this.splitContainer1.SplitterDistance = 65;
            this.splitContainer1.TabIndex = 183;
            // 
            // UListKeeper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UListKeeper";
            this.Size = new System.Drawing.Size(1058, 624);
            this.Load += new System.EventHandler(this.FClientAllList_Load);
            this.gb2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.DgContextMenu.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Comm Method

        /// <summary>
        /// Runs once when the control loads. The dropdowns must be bound before the grid loads,
        /// because getChooseNameValue reads their SelectedIndex to build the first query.
        /// </summary>
        private void FClientAllList_Load(object sender, System.EventArgs e)
        {
            // Fills every filter combo. Each gets a blank or "全部" first row, so index 0 means no
            // filter.
            FunBingDropData();
            // Loads page 1, counts rows and builds the grid columns. On failure it hides the grid.
            FunBingDataGrid();

            // FunBingDataGrid sets strPageCount to "1" but leaves this label at its designer text.
            labCurrentPage.Text = "当前第1页";

            // Assigns the same ArrayList instance, so other forms reading C_Comm.ArrayListReporter
            // see later ticks without a new assignment.
            UI.Comm.C_Comm.ArrayListReporter = arrayListReporter;
            ClassMember objMibn = new PelsaVia.Class.ClassMember();
            // Member category decides which admin controls appear. Categories "11", "7" and "13"
            // get the deleted and unbound filters, statistics, collections, permissions and error
            // tools.
            string userType = objMibn.getMemberCateGoryByID(Settings.Default.UserID);
            if (userType == "11" || userType == "7" || userType == "13")
            {
                cBoxIsDel.Visible = true;
                cBoxIsSelect.Visible = true;
                btnMediaSummary.Visible = true;
                btnMyCollection.Visible = true;
                button5.Visible = true;
                cErrorFlag.Visible = true;
                btnResourceError.Visible = true;

                button6.Visible = true;
            }
            else
            {
                cBoxIsDel.Visible = false;
                cBoxIsSelect.Visible = false;
                // For other members, the collection button appears only when the CTabTrial check
                // below returns a row.
                btnMediaSummary.Visible = false;

                NameValueCollection nvc = new NameValueCollection();

                string strSelect = "MemberID";

                nvc.Set("List.Select", strSelect);
                // The member ID is quote-escaped by funEscapeSql before it is spliced into the
                // WHERE clause. Any returned row counts as a match.
                nvc.Set("List.Table", " CTabTrial where memberid='" + funEscapeSql(Settings.Default.UserID) + "'");

                DataTable dtStaff = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strSelect));
                if (dtStaff.Rows.Count > 0)
                {
                    btnMyCollection.Visible = true;

                    labShow.Visible = true;
                }
            }

            // Runs for every member category. It makes labShow visible whenever the count query
            // returns a row.
            funShowMessageLinkMan();

            DGClientList.RefreshEdit();
        }
        //显示名单交往数量信息
        private void funShowMessageLinkMan()
        {
            // Counts distinct resource IDs that have communication records and whose person row is
            // not deleted and has an insert_time matching the literal prefix. Convert style 23
            // renders the time as yyyy-mm-dd text for the LIKE.
            try
            {

                NameValueCollection nvc = new NameValueCollection();


                string strSelect = "count(distinct t1.resource_id) as num";

                nvc.Set("List.Select", strSelect);
                nvc.Set("List.Table", "  NViewCommunicationTime t1 inner join ctabresource_person t2 on t1.resource_id=t2.resource_id where t2.del=0 and convert(varchar(12) ,t2.insert_time, 23 ) like '2010-%'");

                // The "Num" array only names the result column. The count is read by position from
                // row 0, column 0.
                DataTable dtStaff = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray("Num"));
                if (dtStaff.Rows.Count > 0)
                {
                    labShow.Visible = true;
                    labShow.Text = "已交往记者" + dtStaff.Rows[0][0].ToString() + "人";
                }                
            }
            catch (Exception)
            {
            }            
        }

        /// <summary> 部门</summary>
        private DataTable getDataTableSex()
        {
            // Builds a one-column list with "全部" inserted at index 0 after the three levels. It is
            // bound to cBoxDept, and a choice beyond index 0 is sent as ReporterList.Dept text.
            DataTable dt;
            DataRow dr;
            dt = new DataTable("Partner");
            dt.Columns.Add("Name");
            dr = dt.NewRow();
            dr["Name"] = "高";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Name"] = "中";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Name"] = "基";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Name"] = "全部";
            dt.Rows.InsertAt(dr, 0);
            return dt;
        }

        /// <summary> 查询方式</summary>
        private DataTable getDataTableQuery()
        {
            // Bound to cBoxQuery. Row 0 is the "AAAAA"/"全部" row. For other rows,
            // getChooseNameValue sends the display text (Alignment), not TableName, as
            // ReporterList.Institution.
            DataTable dt;
            dt = new DataTable();
            dt.Columns.Add("TableName", typeof(System.String));
            dt.Columns.Add("Alignment", typeof(System.String));

            DataRow dr;
            dr = dt.NewRow();
            dr["TableName"] = "reporter";
            dr["Alignment"] = "联系人";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["TableName"] = "Author";
            dr["Alignment"] = "撰稿人";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["TableName"] = "AAAAA";
            dr["Alignment"] = "全部";
            dt.Rows.InsertAt(dr, 0);
            return dt;
        }

        /// <summary> VIP</summary>
        private DataTable getDataTableVIP()
        {
            // Fixed VIP choices keyed "AAAAA" for all, "A" for yes and "B" for no. Unlike the
            // other builders, the all row is added first rather than inserted.
            DataTable dt;
            DataRow dr;
            dt = new DataTable("VIP");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));

            dr = dt.NewRow();
            dr["ClientId"] = "AAAAA";
            dr["ClientName"] = "全部";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "是";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "否";
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary> 查看记者个人信息</summary>
        private void SetListViewInfo(string strReporterID)
        {
            // Wraps the ID under the info.ReporterId key and runs the circle-info query. The
            // returned table stays local to this method.
            NameValueCollection objUpdateInsert = new NameValueCollection();
            objUpdateInsert.Set("info.ReporterId", strReporterID);
            DataTable dataTable = objDB.getQuanZiQuaryInfoByEntity(objUpdateInsert);
        }

        /// <summary> 获得部门</summary>
        private DataTable getDataTableDept()
        {
            // Bound to cBoxBind with "全部" at index 0. The chosen text goes into the
            // ReporterList.Sex key, not a department key.
            DataTable dt;
            DataRow dr;
            dt = new DataTable("Partner");
            dt.Columns.Add("Name");

            dr = dt.NewRow();
            dr["Name"] = "编辑记者";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "媒体广告部";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "广告公司";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "全部";
            dt.Rows.InsertAt(dr, 0);
            return dt;
        }


        /// <summary>
        /// Error-flag choices. The "1" and "0" IDs match the values written to ischeckflag by the
        /// CheckFlag column. Row 0 is skipped by getChooseNameValue, so its empty ID is never sent.
        /// </summary>
        private DataTable getErrorFlag()
        {
            DataTable dt;
            DataRow dr;
            dt = new DataTable("Partner");
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            dr = dt.NewRow();
            dr["ID"] = "";
            dr["Name"] = "全部";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ID"] = "1";
            dr["Name"] = "标记错误";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ID"] = "0";
            dr["Name"] = "未标记";
            dt.Rows.Add(dr);

            return dt;

        }

        //获取行业
        private DataTable getAttention()
        {
            // strSelect names the two result columns for queryCommDBOther, while the SQL aliases
            // Attention to name. The inserted "全部" row has only Name set, so its ID is DBNull.
            NameValueCollection nvc = new NameValueCollection();
            string strSelect = " ID, name";

            nvc.Set("List.Select", " ID,Attention as name ");
            nvc.Set("List.Table", "  CTabAttention ");

            DataTable dtClient = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strSelect));
            DataRow dr = dtClient.NewRow();
            dr["Name"] = "全部";
            dtClient.Rows.InsertAt(dr, 0);
            return dtClient;
        }

        //搜索type
        private void FunBingDropData()
        {
            // Binds all filter lists in a fixed order. An exception stops the method, so every
            // combo after the failing step stays unbound, and the error is discarded.
            try
            {
                System.Data.DataTable dt = getDataTableDept();
                // Only DisplayMember is set here, so SelectedValue is the row view.
                // getChooseNameValue reads cBoxBind.Text instead.
                cBoxBind.DataSource = dt;
                cBoxBind.DisplayMember = "Name";
                this.cErrorFlag.DataSource = getErrorFlag();
                this.cErrorFlag.DisplayMember = "Name";
                this.cErrorFlag.ValueMember = "ID";



                DataTable dtSex = getDataTableSex();
                cBoxDept.DataSource = dtSex;
                cBoxDept.DisplayMember = "Name";

                DataTable dtQu = getDataTableQuery();
                cBoxQuery.DataSource = dtQu;
                cBoxQuery.DisplayMember = "Alignment";
                cBoxQuery.ValueMember = "TableName";

                DataRow dr;

                //按圈子
                System.Data.DataTable data = objDB.getQuanZiType();
                // A blank row at index 0 stands for no choice. The filter builders test
                // SelectedIndex > 0, not the value.
                dr = data.NewRow();
                data.Rows.InsertAt(dr, 0);

                //查询用
                cBoxQAttention.DataSource = data;
                cBoxQAttention.ValueMember = "IndustryID";
                cBoxQAttention.DisplayMember = "IndustryName";

                //查询用
                cBoxSAttention.DataSource = data;
                cBoxSAttention.ValueMember = "IndustryID";
                cBoxSAttention.DisplayMember = "IndustryName";

                //查询用
                cBoxAttention.DataSource = data;
                cBoxAttention.ValueMember = "IndustryID";
                cBoxAttention.DisplayMember = "IndustryName";

                // Kept only for FInsertQuanZiInfo. Unlike the other lookup tables, it gets no
                // blank first row here.
                dtTypeBingKeHu = objDB.getQuanZiKeHu();

                DataTable dt1 = objDB.getQuanZiBuMen();
                dr = dt1.NewRow();
                dt1.Rows.InsertAt(dr, 0);
                //查询用
                cQDept.DataSource = dt1;
                cQDept.DisplayMember = "Name";
                cQDept.ValueMember = "ID";

                // The same department table also feeds cQDept and dtTypeBingBument, so all three
                // share one blank first row.
                cBoxDepart.DataSource = dt1;
                cBoxDepart.DisplayMember = "Name";
                cBoxDepart.ValueMember = "ID";

                dtTypeBingBument = dt1;

                DataTable dt2 = objDB.getQuanZiStaff();
                dr = dt2.NewRow();
                dt2.Rows.InsertAt(dr, 0);
                //查询用
                cBoxStaff.DataSource = dt2;
                cBoxStaff.DisplayMember = "UserName";
                cBoxStaff.ValueMember = "CTabMember_ID";
                //查询用
                cQBoxStaff.DataSource = dt2;
                cQBoxStaff.DisplayMember = "UserName";
                cQBoxStaff.ValueMember = "CTabMember_ID";

                dtTypeBingStaff = dt2;
                //省市
                DataTable dtProvince = objDB.getAllDicCode();
                DataRow drPro = dtProvince.NewRow();
                drPro["DictName"] = "全部";
                dtProvince.Rows.InsertAt(drPro, 0);
                cBoxArea.DataSource = dtProvince;
                cBoxArea.ValueMember = "DictCode";
                cBoxArea.DisplayMember = "DictName";

                // Circle-type and project tables for the circle dialog, each prefixed with a blank
                // row.
                dtTypAtte = objDB.getQuanZiBingType();
                dr = dtTypAtte.NewRow();
                dtTypAtte.Rows.InsertAt(dr, 0);

                dtTypeBingPro = objDB.getQuanZiBingProject();
                dr = dtTypeBingPro.NewRow();
                dtTypeBingPro.Rows.InsertAt(dr, 0);

                //第三个查询
                DataTable dtOther = getAttention();
                // Value is the attention ID from getAttention. A choice beyond index 0 sends that
                // ID as ReporterList.Work.
                cBoxOther.DataSource = dtOther;
                cBoxOther.DisplayMember = "name";
                cBoxOther.ValueMember = "ID";
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
        }

        /// <summary> 拼接SQL字符串值时转义单引号</summary>
        private static string funEscapeSql(string value)
        {
            // Returns "" for null. Otherwise it doubles each single quote so the text stays inside
            // a quoted SQL literal, for example a'b becomes a''b. Every raw SQL fragment in this
            // class passes IDs through it.
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        #endregion

        #region 实体化类之后方法复制
        /// <summary>
        /// Deep-copies an object graph by serialising it to memory with BinaryFormatter and reading
        /// it back, using the Clone streaming context. Every type in the graph must be
        /// serialisable, or Serialize throws.
        /// </summary>
        public static object CloneObject(object obj)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
            binFormatter.Serialize(memStream, obj);
            // Rewinds the stream so Deserialize reads from the first byte just written.
            memStream.Seek(0, SeekOrigin.Begin);
            object newobj = binFormatter.Deserialize(memStream);
            memStream.Close();
            return newobj;
        }

        #endregion

        /// <summary>
        /// Re-ticks the checkBox cell of every visible row whose ReporterID is in
        /// arrayListReporter. This is needed after each reload because that column is unbound and
        /// starts unticked.
        /// </summary>
        private void checkReporterListInfo()
        {
            if (arrayListReporter.Count > 0)
            {
                // iCount tracks selected IDs not yet found on this page. With two selected
                // contacts on rows 1 and 3, the scan stops before row 4 once both are ticked.
                int iCount = arrayListReporter.Count;
                // After a failed load FunBingDataGrid hides the grid, and this check then skips
                // all work.
                if (DGClientList.Visible == true)
                {
                    foreach (DataGridViewRow dgvR in DGClientList.Rows)
                    {
                        if (iCount == 0)
                        {
                            break;
                        }
                        for (int i = 0; i < arrayListReporter.Count; i++)
                        {

                            C_Comm.ReporterInfo obj = (C_Comm.ReporterInfo)arrayListReporter[i];

                            // Matches by exact ReporterID text. The checkBox column must already
                            // exist, which setDGStyle ensures.
                            if (dgvR.Cells["ReporterID"].Value.ToString().Equals(obj.strReporterID))
                            {

                                dgvR.Cells["checkBox"].Value = true;
                                iCount--;
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Order matters. Fetching the page first makes the binding create the data columns,
        /// setPageAllNumber then needs the grid height for rows per page, and setDGStyle styles
        /// those columns and inserts the checkbox columns.
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                // A load failure shows a message and hides the grid, which also disables the
                // re-tick step.
                System.Windows.Forms.MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }

        /// <summary>
        /// Names every expected data column. If one is missing, the indexer throws into the catch
        /// and the remaining styling, including both checkbox columns, is skipped.
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                //设置column

                DGClientList.Columns["ReporterID"].Visible = false;

                DGClientList.Columns["ReporterName"].HeaderText = "联系人";
                DGClientList.Columns["ReporterName"].Width = 80;
                DGClientList.Columns["ReporterName"].ReadOnly = true;
                DGClientList.Columns["ReporterName"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Duty"].HeaderText = "职位";
                DGClientList.Columns["Duty"].Width = 90;
                DGClientList.Columns["Duty"].ReadOnly = true;
                DGClientList.Columns["Duty"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Department"].HeaderText = "部门";
                DGClientList.Columns["Department"].Width = 90;
                DGClientList.Columns["Department"].ReadOnly = true;
                DGClientList.Columns["Department"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Sex"].HeaderText = "性别";
                DGClientList.Columns["Sex"].Width = 60;
                DGClientList.Columns["Sex"].ReadOnly = true;
                DGClientList.Columns["Sex"].SortMode = DataGridViewColumnSortMode.NotSortable;


                DGClientList.Columns["Mobile"].HeaderText = "手机号";
                DGClientList.Columns["Mobile"].Width = 100;
                DGClientList.Columns["Mobile"].ReadOnly = true;
                DGClientList.Columns["Mobile"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Tel_O"].HeaderText = "办公电话";
                DGClientList.Columns["Tel_O"].Width = 80;
                DGClientList.Columns["Tel_O"].ReadOnly = true;
                DGClientList.Columns["Tel_O"].SortMode = DataGridViewColumnSortMode.NotSortable;


                DGClientList.Columns["LinkRes"].HeaderText = "绑定资源";
                DGClientList.Columns["LinkRes"].Width = 60;
                DGClientList.Columns["LinkRes"].ReadOnly = true;
                DGClientList.Columns["LinkRes"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["LinkRes"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Alignment"].HeaderText = "分类";
                DGClientList.Columns["Alignment"].Width = 80;
                DGClientList.Columns["Alignment"].ReadOnly = true;
                DGClientList.Columns["Alignment"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["TableName"].Visible = false;

                DGClientList.Columns["CommunicationTime"].HeaderText = "最后交往时间";
                DGClientList.Columns["CommunicationTime"].Width = 150;
                DGClientList.Columns["CommunicationTime"].ReadOnly = true;
                DGClientList.Columns["CommunicationTime"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["PositionSort"].HeaderText = "职位类别";
                DGClientList.Columns["PositionSort"].Width = 80;
                DGClientList.Columns["PositionSort"].ReadOnly = true;

                DGClientList.Columns["Cooperation"].HeaderText = "合作方属性";
                DGClientList.Columns["Cooperation"].Width = 80;
                DGClientList.Columns["Cooperation"].ReadOnly = true;

                DGClientList.Columns["addname"].HeaderText = "最后交往人";
                DGClientList.Columns["addname"].Width = 80;
                DGClientList.Columns["addname"].ReadOnly = true;
                DGClientList.Columns["addtime"].HeaderText = "最后更新时间";
                DGClientList.Columns["addtime"].Width = 80;
                DGClientList.Columns["addtime"].ReadOnly = true;
                DGClientList.Columns["updatename"].HeaderText = "最后更新人";
                DGClientList.Columns["updatename"].Width = 80;
                DGClientList.Columns["updatename"].ReadOnly = true;

                // Email, GroupNum and IsCheckFlag are optional and styled only when the result set
                // has them.
                if (DGClientList.Columns.Contains("Email"))
                {
                    DGClientList.Columns["Email"].HeaderText = "邮件";
                    DGClientList.Columns["Email"].Width = 80;
                    DGClientList.Columns["Email"].ReadOnly = true;
                }
                if (DGClientList.Columns.Contains("GroupNum"))
                {
                    DGClientList.Columns["GroupNum"].HeaderText = "收藏次数";
                    DGClientList.Columns["GroupNum"].Width = 80;
                    DGClientList.Columns["GroupNum"].ReadOnly = true;
                    DGClientList.Columns["GroupNum"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                }
                if (DGClientList.Columns.Contains("IsCheckFlag"))
                {
                    DGClientList.Columns["IsCheckFlag"].Visible = false;
                }

                #region 增加错误管理列
                // Categories "11", "7" and "13" get an editable-by-click error-flag column. It is
                // bound through DataPropertyName to IsCheckFlag, so it shows the stored flag.
                PelsaVia.Class.ClassMember objMibn = new PelsaVia.Class.ClassMember();
                string userType = objMibn.getMemberCateGoryByID(Settings.Default.UserID);
                if (userType == "11" || userType == "7" || userType == "13")
                {
                    DataGridViewCheckBoxColumn CheckColumn = new DataGridViewCheckBoxColumn();
                    // Read-only: the click handler sets "1"/"0" itself (Mono's own toggle would store "True").
                    CheckColumn.ReadOnly = true;
                    CheckColumn.Name = "CheckFlag";
                    CheckColumn.HeaderText = " 错误标记";
                    CheckColumn.Width = 70;
                    CheckColumn.ToolTipText = "错误标记";
                    CheckColumn.Visible = true;
                    CheckColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    // TrueValue "1" and FalseValue "0" match the string flags written to
                    // ischeckflag in DGClientList_CellContentClick.
                    CheckColumn.ValueType = typeof(string);
                    CheckColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    CheckColumn.TrueValue = "1";
                    CheckColumn.FalseValue = "0";
                    CheckColumn.ThreeState = false;
                    CheckColumn.DataPropertyName = "IsCheckFlag";

                    // Inserted at 0 before the selection column, so the final order is checkBox,
                    // CheckFlag (when present), then the data columns.
                    DGClientList.Columns.Insert(0, CheckColumn);
                }
                #endregion

                // Unbound selection column. Its ticks exist only in the grid and are rebuilt from
                // arrayListReporter after every reload.
                DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                checkBoxColumn.ReadOnly = false;
                checkBoxColumn.Name = "checkBox";
                checkBoxColumn.HeaderText = "   选择";
                checkBoxColumn.Width = 80;
                checkBoxColumn.ToolTipText = "选择";
                checkBoxColumn.Visible = true;
                checkBoxColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                checkBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                DGClientList.Columns.Insert(0, checkBoxColumn);

                // Row add and delete stay off; deletes happen only through the context-menu
                // handlers.
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;

                DGClientList.RowHeadersVisible = false;
                DGClientList.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Copies each row's IsCheckFlag text into its CheckFlag cell. A per-row exception, such as
        /// a missing column or null value, is ignored so the remaining rows still update.
        /// </summary>
        private void checkDGView(System.Windows.Forms.DataGridView dgv)
        {
            foreach (DataGridViewRow mrow in dgv.Rows)
            {
                try
                {
                    mrow.Cells["CheckFlag"].Value = mrow.Cells["IsCheckFlag"].Value.ToString();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Recounts matching rows and derives the page total with the same rows-per-page rule that
        /// showInfoByPage uses. It then adjusts the context menu for the current view and member
        /// category.
        /// </summary>
        private void setPageAllNumber()
        {
            // Returns "0" when the count query fails, which takes the zero-row branch.
            string num = getRowNumbers();
            string pagenumber = "";
            // When the count is 0, the page labels and strPageNumber are set to 0.
            if (int.Parse(num) > 0)
            {
                string rowsNumber = "20";
                // Rows per page fit to the grid: (Height − header height − 50) / row height. For
                // example, (421 − 23 − 50) / 23 = 15.
                rowsNumber = ((DGClientList.Height - DGClientList.ColumnHeadersHeight - 50) / DGClientList.RowTemplate.Height).ToString();
                if (this.txtRowNumber.Text.Length > 0)
                {
                    rowsNumber = this.txtRowNumber.Text.Trim();
                }
                // Ceiling division. With 31 rows at 15 per page, 31 % 15 = 1 > 0, so 31 / 15 + 1 =
                // 3 pages. With 30 rows the result is exactly 2.
                if (int.Parse(num) % int.Parse(rowsNumber) > 0)
                {
                    pagenumber = (int.Parse(num) / int.Parse(rowsNumber) + 1).ToString();
                }
                else
                {
                    pagenumber = (int.Parse(num) / int.Parse(rowsNumber)).ToString();

                }
                strPageNumber = pagenumber;

                strRowsNumber = num;
                labCount.Text = "当前显示" + rowsNumber + " 条";
                labPageNumber.Text = "共" + pagenumber + "页";
                labTotalNumber.Text = "共" + num + "条记录";
            }
            else
            {
                strPageNumber = "0";
                strRowsNumber = num;
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }

            // The normal view offers "增加" (add); the deleted view swaps it for "恢复联系人" (restore).
            if (!cBoxIsDel.Checked)
            {
                DgContextMenu.Items.Remove(this.toolEdit);
                DgContextMenu.Items.AddRange(new ToolStripItem[] { this.toolAdd });
            }
            else
            {
                DgContextMenu.Items.Remove(this.toolAdd);
                DgContextMenu.Items.AddRange(new ToolStripItem[] { this.toolEdit });
            }
            // With the unbound filter ticked, add and restore are both offered.
            if (cBoxIsSelect.Checked)
            {
                DgContextMenu.Items.AddRange(new ToolStripItem[] { this.toolAdd, this.toolEdit });
            }
            ClassMember objMibn = new PelsaVia.Class.ClassMember();
            string userType = objMibn.getMemberCateGoryByID(Settings.Default.UserID);
            // Only categories "7" and "11" get delete and merge; category "13" does not. The
            // Contains checks keep each item from being added or removed twice.
            if (userType == "7" || userType == "11")
            {
                if (!DgContextMenu.Items.Contains(this.toolDel))
                    DgContextMenu.Items.Add(this.toolDel);

                if (!DgContextMenu.Items.Contains(this.toolBing))
                    DgContextMenu.Items.Add(this.toolBing);
            }
            else
            {
                if (DgContextMenu.Items.Contains(this.toolDel))
                    DgContextMenu.Items.Remove(toolDel);

                if (DgContextMenu.Items.Contains(this.toolBing))
                    DgContextMenu.Items.Remove(toolBing);
            }

        }

        /// <summary>
        /// Loads one page of contacts. The first character of the member ID picks a regional
        /// database. Each regional branch also passes the member ID, and any other prefix uses the
        /// default query without a member filter.
        /// </summary>
        private DataTable funGetReporterList(NameValueCollection objQueryInsert)
        {
            DataTable dt = new DataTable();
            string strMemberId = Settings.Default.UserID;
            // Takes the first character of the member ID, so UserID must be non-empty.
            // getRowNumbers uses the same switch, so the count and the page come from the same
            // database.
            switch (strMemberId.Substring(0, 1))
            {
                case "G":/*广州调用该方法*/

                    objQueryInsert.Set("ReporterList.MemberID", strMemberId);
                    objQueryInsert.Set("ReporterList.DataBase", "budgetnew10GZ");
                    dt = objDB.getReporterListAllInfoClient(objQueryInsert);
                    break;
                case "S":/*上海调用该方法*/
                    objQueryInsert.Set("ReporterList.MemberID", strMemberId);
                    objQueryInsert.Set("ReporterList.DataBase", "budgetnew10SH");
                    dt = objDB.getReporterListAllInfoClient(objQueryInsert);
                    break;
                case "X":
                    objQueryInsert.Set("ReporterList.MemberID", strMemberId);
                    objQueryInsert.Set("ReporterList.DataBase", "budgetnew10XFY");
                    dt = objDB.getReporterListAllInfoClient(objQueryInsert);
                    break;
                default:
                    dt = objDB.getReporterListAllInfo(objQueryInsert);
                    break;
            }
            return dt;
        }

        private void showInfoByPage(string pageCount)
        {
            try
            {
                // The page query starts from the current filter inputs. Page, Count and Sort are
                // added on top.
                System.Collections.Specialized.NameValueCollection objQueryInsert = new System.Collections.Specialized.NameValueCollection();
                objQueryInsert = getChooseNameValue();

                objQueryInsert.Set("ReporterList.Page", pageCount);
                if (this.txtRowNumber.Text.Trim().Length > 0)
                {
                    // Count follows the same rule as setPageAllNumber. If the two disagree, the
                    // page total and the page slices no longer line up.
                    objQueryInsert.Set("ReporterList.Count", this.txtRowNumber.Text.Trim());
                }
                else
                {
                    int rowsNumber = (DGClientList.Height - DGClientList.ColumnHeadersHeight - 50) / DGClientList.RowTemplate.Height;
                    objQueryInsert.Set("ReporterList.Count", rowsNumber.ToString());
                }

                if (pageCount.Length > 0)
                {
                    // Re-sends the last header sort, or an empty sort, so a page change keeps the
                    // ordering.
                    if (strSort.Length > 0)
                    {
                        objQueryInsert.Set("ReporterList.Sort", strSort);
                    }
                    else
                    {
                        objQueryInsert.Set("ReporterList.Sort", "");
                    }

                    DataTable dt = funGetReporterList(objQueryInsert);
                    DGClientList.Controls.Clear();
                    // A page change refills the bound table: rebinding would make Mono rebuild the
                    // columns and drop their styling and the two inserted checkbox columns.
                    DataTable dtOld = DGClientList.DataSource as DataTable;
                    if (dtOld == null)
                        DGClientList.DataSource = dt;
                    else
                    {
                        // Clear then Merge swaps in the new rows while the grid keeps the same
                        // DataTable. Merge adds any new columns, by its default schema rule.
                        dtOld.Clear();
                        dtOld.Merge(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                string aa = ex.Message.ToString();
                // Rethrows so FunBingDataGrid can hide the grid on failure. The paging links have
                // no catch around this call.
                throw;
            }
        }

        /// <summary>
        /// 获取界面选择的查询条件
        /// </summary>
        /// <returns></returns>
        private System.Collections.Specialized.NameValueCollection getChooseNameValue()
        {

            // Builds the main filter set. Every key is set, with "" meaning no filter. A combo
            // counts as chosen only when SelectedIndex > 0, because index 0 is the blank or "全部"
            // row.
            System.Collections.Specialized.NameValueCollection objQueryInsert = new System.Collections.Specialized.NameValueCollection();
            if (txtReporterName.Text.Trim().Length > 0)
            {
                objQueryInsert.Set("ReporterList.ReporterName", txtReporterName.Text.Trim());
            }
            else
            {
                objQueryInsert.Set("ReporterList.ReporterName", "");
            }
            // Mobile and phone filters are always sent empty.
            objQueryInsert.Set("ReporterList.Mobile", "");
            objQueryInsert.Set("ReporterList.TelO", "");
            // When cBoxQuery is on index 0, the Institution key is left out entirely instead of
            // set to "".
            if (cBoxQuery.SelectedIndex > 0)
            {
                switch (cBoxQuery.SelectedValue.ToString())
                {
                    case "AAAAA":
                        objQueryInsert.Set("ReporterList.Institution", "");
                        break;
                    default:
                        objQueryInsert.Set("ReporterList.Institution", cBoxQuery.Text);
                        break;
                }
            }
            if (cBoxArea.SelectedIndex > 0)
            {
                // Area and city send display text, not dictionary codes.
                objQueryInsert.Set("ReporterList.Area", cBoxArea.Text);
            }
            else
            {
                objQueryInsert.Set("ReporterList.Area", "");
            }
            if (cBoxCity.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.City", cBoxCity.Text);
            }
            else
            {
                objQueryInsert.Set("ReporterList.City", "");
            }
            // Del "1" asks for deleted contacts. The context-menu setup in setPageAllNumber keys
            // off the same check box.
            if (cBoxIsDel.Checked)
            {
                objQueryInsert.Set("ReporterList.Del", "1");
            }
            else
            {
                objQueryInsert.Set("ReporterList.Del", "0");
            }


            if (cBoxBind.SelectedIndex > 0)
            {
                // The binding-type text from cBoxBind travels under the Sex key.
                objQueryInsert.Set("ReporterList.Sex", cBoxBind.Text.Trim());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Sex", "");
            }
            if (txtInstitution.Text.Length > 0)
            {
                objQueryInsert.Set("ReporterList.IName", txtInstitution.Text);
            }
            else
            {
                objQueryInsert.Set("ReporterList.IName", "");
            }
            if (cBoxOther.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Work", cBoxOther.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Work", "");
            }
            objQueryInsert.Set("ReporterList.Vip", "");
            if (cBoxDept.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Dept", cBoxDept.Text);
            }
            else
            {
                objQueryInsert.Set("ReporterList.Dept", "");
            }
            // Bing "1" restricts to contacts without bound resources, matching the "未绑定" check
            // box.
            if (cBoxIsSelect.Checked)
            {
                objQueryInsert.Set("ReporterList.Bing", "1");
            }
            else
            {
                objQueryInsert.Set("ReporterList.Bing", "");
            }

            if (cErrorFlag.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.ErrorFlag", cErrorFlag.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.ErrorFlag", "");
            }
            // Check is always empty here. The circle builders below send "0" instead.
            objQueryInsert.Set("ReporterList.Check", "");
            return objQueryInsert;
        }

        private System.Collections.Specialized.NameValueCollection getNameValueQuanZi()
        {
            // Circle-tab filters: project, client, industry, department and staff member ID. Each
            // uses "" when its combo is on the blank first row, and Check is fixed at "0".
            System.Collections.Specialized.NameValueCollection objQueryInsert = new System.Collections.Specialized.NameValueCollection();
            objQueryInsert.Set("ReporterList.Check", "0");
            if (cQBoxItem.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Pro", cQBoxItem.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Pro", "");
            }
            if (cBoxQClient.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Client", cBoxQClient.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Client", "");
            }
            if (cBoxQAttention.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Attention", cBoxQAttention.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Attention", "");
            }
            if (cQDept.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Dep", cQDept.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Dep", "");
            }
            if (cQBoxStaff.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Name", cQBoxStaff.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Name", "");
            }
            objQueryInsert.Set("ReporterList.Bing", "");
            return objQueryInsert;
        }

        private System.Collections.Specialized.NameValueCollection getNameValueUsed()
        {
            // Same keys as getNameValueQuanZi, read from the usage tab's combos.
            System.Collections.Specialized.NameValueCollection objQueryInsert = new System.Collections.Specialized.NameValueCollection();
            objQueryInsert.Set("ReporterList.Check", "0");
            if (cBoxSItem.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Pro", cBoxSItem.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Pro", "");
            }
            if (cBoxSClient.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Client", cBoxSClient.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Client", "");
            }
            if (cBoxSAttention.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Attention", cBoxSAttention.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Attention", "");
            }
            if (cBoxDepart.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Dep", cBoxDepart.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Dep", "");
            }
            if (cBoxStaff.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Name", cBoxStaff.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Name", "");
            }

            objQueryInsert.Set("ReporterList.Bing", "");
            return objQueryInsert;
        }

        private System.Collections.Specialized.NameValueCollection getMyQuanZi()
        {
            // Personal-circle filters. Name is always the current member ID rather than a staff
            // choice.
            System.Collections.Specialized.NameValueCollection objQueryInsert = new System.Collections.Specialized.NameValueCollection();
            objQueryInsert.Set("ReporterList.Check", "0");

            if (cBoxItem.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Pro", cBoxItem.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Pro", "");
            }
            if (cBoxClient.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Client", cBoxClient.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Client", "");
            }
            if (cBoxAttention.SelectedIndex > 0)
            {
                objQueryInsert.Set("ReporterList.Attention", cBoxAttention.SelectedValue.ToString());
            }
            else
            {
                objQueryInsert.Set("ReporterList.Attention", "");
            }
            objQueryInsert.Set("ReporterList.Bing", "");

            objQueryInsert.Set("ReporterList.Name", Settings.Default.UserID);

            return objQueryInsert;
        }

        /// <summary>
        /// Recounts first so strPageNumber reflects the current filters, then loads page 1. This
        /// happens even when no rows match.
        /// </summary>
        private void linkButtonP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            checkReporterListInfo();

            this.labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        /// <summary> 上一页</summary>
        private void linkButtonPre_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Moves back one page only when pages exist and the current page is above 1. From page
            // 3 it loads 2; on page 1 it reloads nothing.
            setPageAllNumber();
            if (int.Parse(strPageNumber) > 0)
            {
                if (int.Parse(strPageCount) > 1)
                {
                    strPageCount = (int.Parse(strPageCount) - 1).ToString();
                    showInfoByPage(strPageCount);
                    this.labCurrentPage.Text = "当前第" + strPageCount + "页";
                }
            }
            checkReporterListInfo();
        }

        /// <summary> 下一页</summary>
        private void linkButtonLast_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Moves forward only while the current page is below the total. With "2" of "3" it
            // loads page 3; on page 3 nothing reloads.
            setPageAllNumber();
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                this.labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
            checkReporterListInfo();
        }

        /// <summary> 最后一页</summary>
        private void linkButtonL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Jumps to the total page count. With no matching rows, strPageNumber is "0", so page
            // "0" is requested and the label shows page 0.
            setPageAllNumber();
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text = "当前第" + strPageCount + "页";
            checkReporterListInfo();
        }

        /// <summary> 跳页到指定页</summary>
        private void linkButtonJump_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Accepts only all-digit input within 1 to the recounted page total. For example, "12"
            // with 10 pages is rejected, while "3" loads page 3.
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    // Each character must parse as a digit. A non-digit ends the jump without
                    // changing the page.
                    int a;
                    if (!int.TryParse(txtJunmPage.Text.Trim().Substring(i, 1), out a))
                    {
                        return;
                    }
                    // Each character was parsed alone, so it holds one digit.
                    if (a > 9 || a < 0)
                    {
                        return;
                    }
                }
                setPageAllNumber();
                int jumpPage;
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                // The trimmed text itself becomes the page string, so "03" is sent and shown as
                // typed. strPageCount is updated only after the load returns.
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                this.labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
                checkReporterListInfo();
            }
        }

        /// <summary>
        /// Swaps icons in the imageD, imageE, imageL and imageR columns while the pointer is over
        /// them. A cBoxQuery value of "A" picks the edit and delete icons instead of restore.
        /// Missing columns throw and are ignored.
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                System.Windows.Forms.DataGridViewCell dgCell;
                if (e.ColumnIndex == DGClientList.Columns["imageD"].Index)
                {
                    dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dgCell.Value = Budget.Properties.Properties.Resources.delete;
                }
                if (cBoxQuery.SelectedValue != null && cBoxQuery.SelectedValue.ToString() == "A")
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageE"].Index)
                    {
                        dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgCell.Value = Budget.Properties.Properties.Resources.fix1;
                    }
                    if (e.ColumnIndex == DGClientList.Columns["imageL"].Index)
                    {
                        dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgCell.Value = Budget.Properties.Properties.Resources.delete;
                    }
                }
                else
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageR"].Index)
                    {
                        dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgCell.Value = Budget.Properties.Properties.Resources.restore;
                    }
                }
            }
            catch (Exception ex)
            {
                string aa = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Undoes the hover: restores the row back colour from color and puts back the non-hover
        /// icons, using the same column rules as the enter handler.
        /// </summary>
        private void DGClientList_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (!(e.RowIndex < 0))
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }

                System.Windows.Forms.DataGridViewCell dgCell;
                if (e.ColumnIndex == DGClientList.Columns["imageD"].Index)
                {
                    dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dgCell.Value = Budget.Properties.Properties.Resources.delete1;
                }
                if (cBoxQuery.SelectedValue != null && cBoxQuery.SelectedValue.ToString() == "A")
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageE"].Index)
                    {
                        dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgCell.Value = Budget.Properties.Properties.Resources.fix1;
                    }
                    if (e.ColumnIndex == DGClientList.Columns["imageL"].Index)
                    {
                        dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgCell.Value = Budget.Properties.Properties.Resources.delete1;
                    }
                }
                else
                {
                    if (e.ColumnIndex == DGClientList.Columns["imageR"].Index)
                    {
                        dgCell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        dgCell.Value = Budget.Properties.Properties.Resources.restore1;
                    }
                }
            }
            catch (Exception ex)
            {
                string aa = ex.Message.ToString();
            }
        }

        /// <summary>
        /// A right click records the row's ID, table and index for the context menu. A left click
        /// on the name column also opens the editor. A header click has RowIndex −1, so the row
        /// lookup throws and the catch ignores it.
        /// </summary>
        private void DGClientList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    ReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    IType = DGClientList.Rows[e.RowIndex].Cells["TableName"].Value.ToString();
                    intRowIndex = e.RowIndex;
                }
                else
                {
                    RowIndex = e.RowIndex;
                    if (e.ColumnIndex == DGClientList.Columns["ReporterName"].Index)
                    {
                        ReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                        IType = DGClientList.Rows[e.RowIndex].Cells["TableName"].Value.ToString();
                        intRowIndex = e.RowIndex;
                        funReporterEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                string aa = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Runs on every format pass of a name cell. It colours the cell and sets its tooltip.
        /// </summary>
        private void DGClientList_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == DGClientList.Columns["ReporterName"].Index && e.Value != null)
            {
                System.Windows.Forms.DataGridViewCell cell =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = System.Drawing.Color.CadetBlue;
                cell.ToolTipText = "联系人名字，双击打开联系人画面";
            }
        }

        private void DGClientList_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // Mono draws a check box ticked only for a bool value; the error flag holds its TrueValue "1".
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && DGClientList.Columns[e.ColumnIndex].Name == "CheckFlag")
            {
                // Paints background, border and selection but not the content, then draws a 14×14
                // flat box centred in the cell. In a 70-pixel-wide cell the box starts 35 − 7 = 28
                // pixels in, and it shows a tick when the value text is "1".
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + e.CellBounds.Width / 2 - 7, e.CellBounds.Y + e.CellBounds.Height / 2 - 7, 14, 14, "1".Equals(Convert.ToString(e.Value)) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                // Handled stops the grid from painting the cell again over the drawn box.
                e.Handled = true;
            }
        }

        /// <summary> 获取查询行数</summary>
        private string getRowNumbers()
        {
            // Returns the total row count as text, from the same per-prefix source as
            // funGetReporterList. On failure it shows a non-modal error dialog and returns "0".
            string strReporter1Nubmers = "0";

            try
            {
                NameValueCollection objQueryInsert = new NameValueCollection();
                // Uses the same filters as the page query, so the count and the pages describe the
                // same result set.
                objQueryInsert = getChooseNameValue();
                string strMemberId = Settings.Default.UserID;
                switch (strMemberId.Substring(0, 1))
                {
                    case "G":/*广州调用该方法*/

                        objQueryInsert.Set("ReporterList.MemberID", strMemberId);
                        objQueryInsert.Set("ReporterList.DataBase", "budgetnew10GZ");
                        strReporter1Nubmers = objDB.getReporterListAllInfoRowsClient(objQueryInsert);
                        break;
                    case "S":/*上海调用该方法*/
                        objQueryInsert.Set("ReporterList.MemberID", strMemberId);
                        objQueryInsert.Set("ReporterList.DataBase", "budgetnew10SH");
                        strReporter1Nubmers = objDB.getReporterListAllInfoRowsClient(objQueryInsert);
                        break;
                    case "X":
                        objQueryInsert.Set("ReporterList.MemberID", strMemberId);
                        objQueryInsert.Set("ReporterList.DataBase", "budgetnew10XFY");
                        strReporter1Nubmers = objDB.getReporterListAllInfoRowsClient(objQueryInsert);
                        break;
                    default:
                        strReporter1Nubmers = objDB.getReporterListAllInfoRows(objQueryInsert);
                        break;
                }

            }
            catch (Exception error)
            {
                ThreadExceptionDialog ted = new ThreadExceptionDialog(error);
                ted.Show();
            }
            return strReporter1Nubmers;
        }

        /// <summary>
        /// Applies a new filter from scratch and clears the selection. Clearing the columns and
        /// DataSource makes showInfoByPage bind fresh, so setDGStyle can insert the checkbox
        /// columns once without duplicates. The sort in strSort is kept.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            arrayListReporter.Clear();
            this.labMessageRows.Visible = false;
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            DGClientList.Columns.Clear();
            DGClientList.DataSource = null;
            showInfoByPage(strPageCount);
            setPageAllNumber();
            setDGStyle();
            checkReporterListInfo();
        }

        /// <summary>
        /// Clears the name and institution text boxes and reloads page 1 with a recount. It keeps
        /// the current columns and selection.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                this.txtInstitution.Text = "";
                this.txtReporterName.Text = "";

                strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        #region 表面上操作方法
        /// <summary>
        /// Marks the contact with Del "2" after confirmation. It sends the static ReporterID, the
        /// member ID and ReporterName, and on a "1" reply deletes the bound row at RowIndex from
        /// the grid's table.
        /// </summary>
        private void funReporterLeaver()
        {
            if (System.Windows.Forms.MessageBox.Show("是否要将该选择项离职?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }

            string reporterID = ReporterID;
            System.Collections.Specialized.NameValueCollection objUpdateInsert = new System.Collections.Specialized.NameValueCollection();
            objUpdateInsert.Set("Info.Del", "2");
            objUpdateInsert.Set("Info.ReporterID", reporterID);
            objUpdateInsert.Set("Info.MemberID", Settings.Default.UserID);
            objUpdateInsert.Set("Info.ReporterName", ReporterName);
            string flag = objDB.updateReporter(objUpdateInsert);

            if (flag.Trim().Equals("1"))
            {
                ((DataRowView)DGClientList.Rows[RowIndex].DataBoundItem).Delete();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("离职失败");
            }
        }

        /// <summary>
        /// Removing before adding keeps a reused editing combo from getting the handler twice,
        /// which would send the VIP update twice.
        /// </summary>
        private void DGClientList_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {

            (e.Control as System.Windows.Forms.ComboBox).SelectionChangeCommitted -= new System.EventHandler(ComboBox_SelectedIndexChanged);
            (e.Control as System.Windows.Forms.ComboBox).SelectionChangeCommitted += new System.EventHandler(ComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Maps "是" to Rp_Vip "1" and "否" to "0" for the row at RowIndex, and ignores other text.
        /// Only a failed update is reported.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string str = ((System.Windows.Forms.ComboBox)sender).Text;
                if (str != null && str.Length > 0 && (str.Equals("是") || str.Equals("否")))
                {
                    string reporterID = DGClientList.Rows[RowIndex].Cells["ReporterID"].Value.ToString();
                    System.Collections.Specialized.NameValueCollection objUpdateInsert = new System.Collections.Specialized.NameValueCollection();
                    if (str.Equals("是"))
                    {
                        objUpdateInsert.Set("Info.Rp_Vip", "1");
                    }
                    else
                    {
                        objUpdateInsert.Set("Info.Rp_Vip", "0");
                    }
                    objUpdateInsert.Set("Info.ReporterID", reporterID);
                    string flag = objDB.updateReporterVipInfoByEntity(objUpdateInsert);

                    if (flag.Trim().Equals("1"))
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("恢复失败");
                    }
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message.ToString();
            }
        }

        private void btnAddReporter_Click(object sender, System.EventArgs e)
        {
            //添加记者按钮,增加记者信息
            funAddReporterInfo();
        }

        #region 保存联系人winForm

        /// <summary>
        /// Sets the paint styles before the base handler runs, so painting follows them from the
        /// first paint on.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            this.InitializeStyles();
            base.OnHandleCreated(e);
        }

        private void InitializeStyles()
        {
            // With these styles the control paints itself in the paint message, with background
            // erase folded in.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }


        /// <summary>
        /// The "增加" menu item opens the same add form as the add button.
        /// </summary>
        private void toolAdd_Click(object sender, System.EventArgs e)
        {
            funAddReporterInfo();
        }
        #endregion

        /// <summary>
        /// strFlag "1" opens FReporterAllInfo for a new contact (funReporterEdit passes "0"). The
        /// dialog is modal, and the grid is not reloaded after it closes.
        /// </summary>
        private void funAddReporterInfo()
        {
            FReporterAllInfo frm = new FReporterAllInfo();
            frm.strFlag = "1";
            frm.ShowDialog();
        }

        /// <summary>
        /// Sets Del back to "0" after confirmation. On a "1" reply it removes the row at
        /// intRowIndex from the deleted view and recounts the pages.
        /// </summary>
        private void funRegainReporterInfo()
        {
            if (System.Windows.Forms.MessageBox.Show("是否恢复的该联系人?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }

            string reporterID = ReporterID;

            System.Collections.Specialized.NameValueCollection objUpdateInsert = new System.Collections.Specialized.NameValueCollection();
            objUpdateInsert.Set("Info.Del", "0");
            objUpdateInsert.Set("Info.ReporterID", reporterID);
            string flag = objDB.updateReporter(objUpdateInsert);

            if (flag.Trim().Equals("1"))
            {
                ((DataRowView)DGClientList.Rows[intRowIndex].DataBoundItem).Delete();
                setPageAllNumber();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("恢复失败");
            }
        }

        /// <summary>
        /// Shows a message only when nothing is ticked.
        /// </summary>
        private void funCancelReporter()
        {
            if (arrayListReporter.Count > 0)
            {
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有选中的信息");
            }
        }

        /// <summary>
        /// Deletion is refused when any communication record exists for the contact, pointing the
        /// user to merge instead. Otherwise it sets Del "1", removes the row at intRowIndex and
        /// recounts; the page is not refetched, so it shows one row fewer.
        /// </summary>
        private void toolDel_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }

            NameValueCollection nvc = new NameValueCollection();
            string strSelect = " Communication_ID ";

            nvc.Set("List.Select", " Communication_ID ");
            nvc.Set("List.Table", "  NViewCommunication where resource_id='" + funEscapeSql(ReporterID) + "'");

            DataTable tableReturn = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strSelect));

            if (tableReturn.Rows.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show("此联系人包含交往记录，无法删除，请选择合并功能");
                return;
            }

            string reporterID = ReporterID;
            NameValueCollection objUpdateInsert = new System.Collections.Specialized.NameValueCollection();
            objUpdateInsert.Set("Info.Del", "1");
            objUpdateInsert.Set("Info.ReporterID", reporterID);
            objUpdateInsert.Set("Info.ReporterName", ReporterName);

            objUpdateInsert.Set("Info.MemberID", Settings.Default.UserID);

            string flag = objDB.updateReporter(objUpdateInsert);

            if (flag.Trim().Equals("1"))
            {
                ((DataRowView)DGClientList.Rows[intRowIndex].DataBoundItem).Delete();
                setPageAllNumber();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("删除失败");
            }
        }

        /// <summary>
        /// Opens the circle dialog with the cached lookup tables and, if a type and a value were
        /// chosen, adds each ticked contact to that circle. With three ticked and one failure, it
        /// reports 2 saved, 1 failed and the failed name.
        /// </summary>
        private void toolQuanZi_Click(object sender, System.EventArgs e)
        {
            FInsertQuanZiInfo fQuan = new FInsertQuanZiInfo();
            fQuan.dtTypAtte = dtTypAtte;
            fQuan.dtTypeBingBument = dtTypeBingBument;
            fQuan.dtTypeBingKeHu = dtTypeBingKeHu;
            fQuan.dtTypeBingPro = dtTypeBingPro;
            fQuan.dtTypeBingStaff = dtTypeBingStaff;
            fQuan.ShowDialog();
            // The check reads strSelectType and strSelectValue directly, so FInsertQuanZiInfo must
            // leave both non-null even when cancelled.
            if (fQuan.strSelectType.Length > 0 && fQuan.strSelectValue.Length > 0)
            {
                int state = 0;
                int state1 = 0;
                string errorList = "";
                if (arrayListReporter.Count > 0)
                {
                    for (int i = 0; i < arrayListReporter.Count; i++)
                    {
                        C_Comm.ReporterInfo obj = (C_Comm.ReporterInfo)arrayListReporter[i];
                        if (funSaveInfo(fQuan.strSelectType, fQuan.strSelectValue, obj.strReporterID, fQuan.strSelectText) == 1)
                        {
                            state++;
                        }
                        else
                        {
                            state1++;
                            errorList = errorList + " " + obj.strReporterName + "\n";
                        }
                    }
                    System.Windows.Forms.MessageBox.Show("保存成功" + state.ToString() + "\n保存失败" + state1.ToString() + "\n保存失败联系人" + errorList, "信息提示");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("没有选中要加入圈子的联系人信息");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有选择要保存的信息，保存失败");
            }
        }

        /// <summary>
        /// Returns 1 when the insert replies "1" and 0 otherwise. An exception also returns 0 after
        /// a non-modal error dialog, so the caller's loop goes on with the next contact.
        /// </summary>
        private int funSaveInfo(string selectType, string selectValue, string reporterID, string selectText)
        {
            int state1 = 1;

            try
            {
                NameValueCollection nvc = new NameValueCollection();

                //判断联系人是否插入到圈子
                switch (selectType)
                {
                    case "A":
                        nvc.Set("MQuanzi.QuanziTypeID", "项目");
                        break;
                    case "B":
                        nvc.Set("MQuanzi.QuanziTypeID", "部门");
                        break;
                    case "C":
                        nvc.Set("MQuanzi.QuanziTypeID", "员工");
                        break;
                    case "D":
                        nvc.Set("MQuanzi.QuanziTypeID", "客户");
                        break;
                    case "E":
                        nvc.Set("MQuanzi.QuanziTypeID", "行业");
                        break;
                    default:
                        break;
                }

                nvc.Set("MQuanzi.ReporterID", reporterID);
                nvc.Set("MQuanzi.IsDel", "0");
                nvc.Set("MQuanzi.QuanziAuxID", "缺省");
                nvc.Set("MQuanzi.QuanziValueID", selectValue);
                nvc.Set("MQuanzi.QuanziValueName", selectText);
                nvc.Set("MQuanzi.CreateUser", C_Comm.UserLoginID);

                string str1 = objDB.insertMyQuanZiListByEntity(nvc);
                if (str1 != "1")
                {
                    state1 = 0;
                }
            }

            catch (Exception error)
            {
                ThreadExceptionDialog ted = new ThreadExceptionDialog(error);
                ted.Show();
                state1 = 0;
            }

            return state1;
        }

        /// <summary>
        /// Opens FInsertQuanZiInfo with the cached lookup tables and reports by message box whether
        /// a circle choice and a ticked selection exist.
        /// </summary>
        private void btnAddQuanZi_Click(object sender, System.EventArgs e)
        {

            FInsertQuanZiInfo fQuan = new FInsertQuanZiInfo();
            fQuan.dtTypAtte = dtTypAtte;
            fQuan.dtTypeBingBument = dtTypeBingBument;
            fQuan.dtTypeBingKeHu = dtTypeBingKeHu;
            fQuan.dtTypeBingPro = dtTypeBingPro;
            fQuan.dtTypeBingStaff = dtTypeBingStaff;
            fQuan.ShowDialog();
            if (fQuan.strSelectType.Length > 0 && fQuan.strSelectValue.Length > 0)
            {
                int state = 0;
                int state1 = 0;
                string errorList = "";
                if (arrayListReporter.Count > 0)
                {
                    System.Windows.Forms.MessageBox.Show("保存成功" + state.ToString() + "\n保存失败" + state1.ToString() + "\n保存失败联系人" + errorList, "信息提示");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("没有选中要加入圈子的联系人信息");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有选择要保存的信息，保存失败");
            }
        }

        /// <summary>
        /// Opens the editor for the contact in ReporterID with strFlag "0", passing the row's
        /// TableName as strIType. The object initializer fills these before ShowDialog.
        /// </summary>
        private void funReporterEdit()
        {
            new FReporterAllInfo()
            {
                strReporterID = ReporterID,
                strIType = IType,
                strFlag = "0"
            }.ShowDialog();
        }

        /// <summary>
        /// The "恢复联系人" item restores a deleted contact.
        /// </summary>
        private void toolEdit_Click(object sender, System.EventArgs e)
        {
            funRegainReporterInfo();
        }

        /// <summary>
        /// The "取消绑定" item runs the leave update, which sets Del "2".
        /// </summary>
        private void toolReselect_Click(object sender, System.EventArgs e)
        {
            funReporterLeaver();
        }

        /// <summary> 记录右键所点击的行号</summary>
        private void DGClientList_RowContextMenuStripNeeded(object sender, System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Fires before the menu opens, so delete, restore and the others act on the row under
            // the pointer. ReporterName is recorded only here.
            ReporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
            ReporterName = DGClientList.Rows[e.RowIndex].Cells["ReporterName"].Value.ToString();
            intRowIndex = e.RowIndex;

            e.ContextMenuStrip = this.DgContextMenu;
        }

        /// <summary> 插入到更新日志</summary>
        private void funUpdateLogDel(string reporterID, string reporterName)
        {
            // Writes a "删除" log entry for the contact with the current user ID and local IP. Any
            // error is swallowed.
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("Update.Type", "删除");
                nvc.Set("Update.TableCName", "记者");
                nvc.Set("Update.TableEName", "Reporter");
                nvc.Set("Update.ObjectID", reporterID);
                nvc.Set("Update.ObjectName", reporterName);
                nvc.Set("Update.Flag", "0");
                C_Comm c = new C_Comm();
                string ip = c.funReaderLocalIpString();
                nvc.Set("Update.UpdateID", C_Comm.UserID);
                nvc.Set("Update.IP", ip);
                string flag = objDB.insertUpdateLogInfo(nvc);
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Same as funUpdateLogDel with type "更新".
        /// </summary>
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
                C_Comm c = new C_Comm();
                string ip = c.funReaderLocalIpString();
                nvc.Set("Update.UpdateID", C_Comm.UserID);
                nvc.Set("Update.IP", ip);
                string flag = objDB.insertUpdateLogInfo(nvc);
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// Index of the column whose header last received a sort arrow. It starts at 0, which after
        /// setDGStyle is the selection column.
        /// </summary>
        private int intColumnSortFlag = 0;

        /// <summary>
        /// 列表标题排序
        /// </summary>
        private void DGClientList_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Each header click re-queries the current page with a new ORDER BY. The arrow cycles:
            // no arrow → " ↓" (desc), " ↓" → " ↑" (asc), " ↑" → " ↓". For example, "职位" becomes
            // "职位 ↓" with "Duty desc", then "职位 ↑" with "Duty".
            try
            {
                // The two checkbox columns are not data columns and cannot be sorted.
                if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                    return;
                if (DGClientList.Columns.Contains("CheckFlag") && e.ColumnIndex == DGClientList.Columns["CheckFlag"].Index)
                    return;
                if (DGClientList.Columns[e.ColumnIndex].HeaderText != null && DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Length > 0)
                {
                    if (intColumnSortFlag != e.ColumnIndex)
                    {
                        string str = DGClientList.Columns[intColumnSortFlag].HeaderText;
                        // The arrow suffix is always two characters (space plus arrow), so the
                        // last two are cut off.
                        DGClientList.Columns[intColumnSortFlag].HeaderText = str.Substring(0, str.Length - 2);
                    }
                    NameValueCollection objQueryInsert = new NameValueCollection();
                    objQueryInsert = getChooseNameValue();
                    objQueryInsert.Set("ReporterList.Page", strPageCount);
                    string strColumn = DGClientList.Columns[e.ColumnIndex].HeaderText;
                    if (this.txtRowNumber.Text.Trim().Length > 0)
                    {
                        objQueryInsert.Set("ReporterList.Count", this.txtRowNumber.Text.Trim());
                    }
                    else
                    {
                        int rowsNumber = (DGClientList.Height - DGClientList.ColumnHeadersHeight - 50) / DGClientList.RowTemplate.Height;
                        objQueryInsert.Set("ReporterList.Count", rowsNumber.ToString());
                    }
                    if (strPageCount.Length > 0)
                    {
                        string sortStr = DGClientList.Columns[e.ColumnIndex].Name;
                        // These two columns sort by an expression: communication time cast to
                        // datetime, and the bound-resource column by number.
                        if (sortStr.ToLower() == "communicationtime")
                        {
                            sortStr = " cast(communicationtime as datetime) ";
                        }
                        if (sortStr.ToLower() == "linkres")
                        {
                            sortStr = " number ";
                        }
                        if (DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Contains("↑"))
                        {
                            strSort = sortStr + " desc";
                            objQueryInsert.Set("ReporterList.Sort", sortStr + " desc");
                            strColumn = strColumn.Substring(0, strColumn.Length - 2) + " ↓";
                        }
                        else if (DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Contains("↓"))
                        {
                            strSort = sortStr;
                            objQueryInsert.Set("ReporterList.Sort", sortStr);
                            strColumn = DGClientList.Columns[e.ColumnIndex].HeaderText;
                            strColumn = strColumn.Substring(0, strColumn.Length - 2) + " ↑";
                        }
                        else
                        {
                            strSort = sortStr + " desc";
                            objQueryInsert.Set("ReporterList.Sort", sortStr + " desc");
                            strColumn = strColumn + " ↓";
                        }
                        DataTable dt = funGetReporterList(objQueryInsert);
                        // Rebinding rebuilds the same column layout (data columns, then the
                        // inserted checkbox columns), so e.ColumnIndex still names the clicked
                        // column after setDGStyle.
                        DGClientList.Columns.Clear();
                        DGClientList.DataSource = dt;
                        intColumnSortFlag = e.ColumnIndex;
                        setDGStyle();
                        // setDGStyle restores the default headers, so only the clicked column
                        // carries the new arrow.
                        DGClientList.Columns[e.ColumnIndex].HeaderText = strColumn;
                        checkReporterListInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Changing the query tab drops the whole selection.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            arrayListReporter.Clear();
        }

        private void toolCancel_Click(object sender, System.EventArgs e)
        {
            funCancelReporter();
        }


        #endregion

        /// <summary>
        /// Returns 1 for success and 0 for failure, so funExcuteVip can count results. For example,
        /// "是" sends Rp_Vip "1", and any reply other than "1" returns 0.
        /// </summary>
        private int funVipSet(string strReporterID, string strVip)
        {
            int state = 1;
            try
            {
                // Values other than "是" or "否" return success without any update. An exception
                // counts as a failure.
                if (strVip.Equals("是") || strVip.Equals("否"))
                {
                    System.Collections.Specialized.NameValueCollection objUpdateInsert = new System.Collections.Specialized.NameValueCollection();
                    if (strVip.Equals("是"))
                    {
                        objUpdateInsert.Set("Info.Rp_Vip", "1");
                    }
                    else
                    {
                        objUpdateInsert.Set("Info.Rp_Vip", "0");
                    }
                    objUpdateInsert.Set("Info.ReporterID", strReporterID);
                    string flag = objDB.updateReporterVipInfoByEntity(objUpdateInsert);

                    if (flag.Trim().Equals("1"))
                    {
                    }
                    else
                    {
                        state = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                state = 0;
            }
            return state;
        }

        /// <summary>
        /// Applies one VIP choice to every ticked contact and reports the success and failure
        /// counts and the failed names.
        /// </summary>
        private void funExcuteVip(string strSet)
        {
            int state = 0;
            int state1 = 0;
            string errorList = "";
            if (arrayListReporter.Count > 0)
            {
                for (int i = 0; i < arrayListReporter.Count; i++)
                {
                    C_Comm.ReporterInfo obj = (C_Comm.ReporterInfo)arrayListReporter[i];
                    if (funVipSet(obj.strReporterID, strSet) == 1)
                    {
                        state++;
                    }
                    else
                    {
                        state1++;
                        errorList = errorList + " " + obj.strReporterName + "\n";
                    }
                }
                System.Windows.Forms.MessageBox.Show("保存成功" + state.ToString() + "\n保存失败" + state1.ToString() + "\n更改Vip失败联系人" + errorList, "信息提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("没有选中要加入圈子的联系人信息");
            }
        }

        /// <summary>
        /// Handles ticks in both checkbox columns. The selection column updates arrayListReporter;
        /// the error-flag column writes ischeckflag to the database and undoes the tick if the
        /// write fails.
        /// </summary>
        private void DGClientList_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                RowIndex = e.RowIndex;
                // Header clicks (row −1) are ignored.
                if (RowIndex < 0)
                    return;
                if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                {
                    string reporterID = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    string reporterName = DGClientList.Rows[e.RowIndex].Cells["ReporterName"].Value.ToString();
                    string mobile = DGClientList.Rows[e.RowIndex].Cells["Mobile"].Value.ToString();
                    string linkNumber = DGClientList.Rows[e.RowIndex].Cells["LinkRes"].Value.ToString();
                    string ReporterQuary = DGClientList.Rows[e.RowIndex].Cells["Alignment"].Value.ToString();
                    string strDepartment = DGClientList.Rows[e.RowIndex].Cells["Department"].Value.ToString();
                    string strDuty = DGClientList.Rows[e.RowIndex].Cells["Duty"].Value.ToString();
                    string strSex = DGClientList.Rows[e.RowIndex].Cells["Sex"].Value.ToString();

                    string dispose = "";
                    // The value is flipped here, not by the grid. Null counts as unticked, so the
                    // first click on a fresh cell sets true. Otherwise the "True"/"False" text is
                    // parsed.
                    if (DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        dispose = "0";

                    }
                    else
                    {
                        DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        dispose = "1";
                    }

                    #region 将数据插入到集合中
                    // Unticking removes the first entry with the same ID; ticking appends a new
                    // ReporterInfo built from this row's cells.
                    if (dispose == "0")
                    {
                        if (arrayListReporter.Count > 0)
                        {
                            for (int iLoop = 0; iLoop < arrayListReporter.Count; iLoop++)
                            {
                                if (((C_Comm.ReporterInfo)arrayListReporter[iLoop]).strReporterID == reporterID)
                                {
                                    arrayListReporter.RemoveAt(iLoop);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        C_Comm.ReporterInfo objInfo = new C_Comm.ReporterInfo();
                        objInfo.strReporterID = reporterID;
                        objInfo.strReporterName = reporterName;
                        objInfo.strAlignment = ReporterQuary;
                        objInfo.strMobile = mobile;
                        objInfo.strNumber = linkNumber;
                        objInfo.strDuty = strDuty;
                        objInfo.strDepartment = strDepartment;
                        objInfo.strSex = strSex;

                        arrayListReporter.Add(objInfo);
                    }

                    if (arrayListReporter.Count == 0)
                    {
                        this.labMessageRows.Visible = false;
                    }
                    else
                    {
                        // Republishes the list and shows the selection size, for example "当前选择 3".
                        UI.Comm.C_Comm.ArrayListReporter = arrayListReporter;
                        this.labMessageRows.Visible = true;
                        this.labMessageRows.Text = "当前选择 " + arrayListReporter.Count.ToString();
                    }
                    #endregion
                }

                if (DGClientList.Columns.Contains("CheckFlag") && e.ColumnIndex == DGClientList.Columns["CheckFlag"].Index)
                {
                    string dispose = "";
                    string ReporterQuary = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    string strReporterName = DGClientList.Rows[e.RowIndex].Cells["ReporterName"].Value.ToString();
                    // Flips the stored flag: "1" becomes "0", and anything else, including null,
                    // becomes "1".
                    if (DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Equals("1"))
                    {
                        dispose = "0";
                    }
                    else
                    {
                        dispose = "1";
                    }
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dispose;
                    try
                    {
                        NameValueCollection nvc = new NameValueCollection();
                        // Writes the new flag for this resource ID, with the ID quote-escaped.
                        string str = " update ctabresource_person set ischeckflag=" + dispose + " where resource_id='" + funEscapeSql(ReporterQuary) + "' ";
                        nvc.Set("List.Update", str);
                        string fag = objDB.updateBase(nvc).Trim();

                        // Any reply other than "1" restores the previous value, so the cell stays
                        // in step with the database. The catch below does the same when the update
                        // throws.
                        if (fag.ToString() != "1")
                        {
                            if (dispose.Equals("0"))
                            {
                                DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                            }
                            else
                            {
                                DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                            }
                        }
                    }
                    catch (Exception)
                    {
                        if (dispose.Equals("0"))
                        {
                            DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                        }
                        else
                        {
                            DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while reading cells shows a non-modal error dialog instead of
                // ending the handler with an error.
                ThreadExceptionDialog ted = new ThreadExceptionDialog(ex);
                ted.Show();
            }
        }

        /// <summary>
        /// Chooses an industry in the personal-circle tab and loads its clients into cBoxClient
        /// with a blank first row. Choosing the blank row leaves the client list as it was.
        /// </summary>
        private void cBoxAttention_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cBoxAttention.SelectedIndex > 0)
            {
                // Reads the row from cBoxSAttention by this combo's index. Both are bound to the
                // same table in FunBingDropData, so the index names the same row, and column 0 is
                // passed to the client lookup.
                DataRowView dr = (DataRowView)cBoxSAttention.Items[cBoxAttention.SelectedIndex];
                DataTable dtQu = objDB.getNewQuanZiKeHu(dr[0].ToString());
                DataRow row = dtQu.NewRow();
                dtQu.Rows.InsertAt(row, 0);
                cBoxClient.DataSource = dtQu;
                cBoxClient.DisplayMember = "ClientName";
                cBoxClient.ValueMember = "Client_ID";
            }
        }

        /// <summary>
        /// A chosen client loads its projects into cBoxItem, with a blank first row.
        /// </summary>
        private void cBoxClient_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cBoxClient.SelectedIndex > 0)
            {
                DataRowView dr = (DataRowView)cBoxClient.Items[cBoxClient.SelectedIndex];
                DataTable dtQu = objDB.getQuanZiProject(dr[0].ToString());
                DataRow row = dtQu.NewRow();
                dtQu.Rows.InsertAt(row, 0);
                cBoxItem.DataSource = dtQu;
                cBoxItem.DisplayMember = "Project_Name";
                cBoxItem.ValueMember = "Project_ID";
            }
        }

        /// <summary>
        /// Usage tab: a chosen industry fills cBoxSClient with its clients, led by a blank row.
        /// </summary>
        private void cBoxSAttention_SelectedValueChanged(object sender, global::System.EventArgs e)
        {
            if (cBoxSAttention.SelectedIndex > 0)
            {
                DataRowView dr = (DataRowView)cBoxSAttention.Items[cBoxSAttention.SelectedIndex];
                DataTable dtQu = objDB.getNewQuanZiKeHu(dr[0].ToString());
                DataRow row = dtQu.NewRow();
                dtQu.Rows.InsertAt(row, 0);
                cBoxSClient.DataSource = dtQu;
                cBoxSClient.DisplayMember = "ClientName";
                cBoxSClient.ValueMember = "Client_ID";
            }
        }

        /// <summary>
        /// Usage tab: a chosen client fills cBoxSItem with its projects, led by a blank row.
        /// </summary>
        private void cBoxSClient_SelectedValueChanged(object sender, global::System.EventArgs e)
        {
            if (cBoxSClient.SelectedIndex > 0)
            {
                DataRowView dr = (DataRowView)cBoxSClient.Items[cBoxSClient.SelectedIndex];
                DataTable dtQu = objDB.getQuanZiProject(dr[0].ToString());
                DataRow row = dtQu.NewRow();
                dtQu.Rows.InsertAt(row, 0);
                cBoxSItem.DataSource = dtQu;
                cBoxSItem.DisplayMember = "Project_Name";
                cBoxSItem.ValueMember = "Project_ID";
            }
        }

        /// <summary>
        /// Circle tab: a chosen industry fills cBoxQClient with its clients, led by a blank row.
        /// </summary>
        private void cBoxQAttention_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cBoxQAttention.SelectedIndex > 0)
            {
                DataRowView dr = (DataRowView)cBoxQAttention.Items[cBoxQAttention.SelectedIndex];
                DataTable dtQu = objDB.getNewQuanZiKeHu(dr[0].ToString());
                DataRow row = dtQu.NewRow();
                dtQu.Rows.InsertAt(row, 0);
                cBoxQClient.DataSource = dtQu;
                cBoxQClient.DisplayMember = "ClientName";
                cBoxQClient.ValueMember = "Client_ID";
            }
        }

        /// <summary>
        /// Circle tab: a chosen client fills cQBoxItem with its projects. This one uses
        /// SelectedIndexChanged rather than SelectedValueChanged.
        /// </summary>
        private void cBoxQClient_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            if (cBoxQClient.SelectedIndex > 0)
            {
                DataRowView dr = (DataRowView)cBoxQClient.Items[cBoxQClient.SelectedIndex];
                DataTable dtQu = objDB.getQuanZiProject(dr[0].ToString());
                DataRow row = dtQu.NewRow();
                dtQu.Rows.InsertAt(row, 0);
                cQBoxItem.DataSource = dtQu;
                cQBoxItem.DisplayMember = "Project_Name";
                cQBoxItem.ValueMember = "Project_ID";
            }
        }

        /// <summary>
        /// 合并选中的两个联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBing_Click(object sender, System.EventArgs e)
        {
            // Acts only when exactly two contacts are ticked, and does nothing for other counts.
            // The compare form opens non-modally, so the grid reloads page 1 right after it
            // appears, before the merge is finished. The two stay ticked because the selection is
            // kept.
            if (arrayListReporter.Count == 2)
            {
                FrmCompare cpr = new FrmCompare();
                C_Comm.ReporterInfo p1 = (C_Comm.ReporterInfo)arrayListReporter[0];
                C_Comm.ReporterInfo p2 = (C_Comm.ReporterInfo)arrayListReporter[1];
                cpr.strReporterID1 = p1.strReporterID;
                cpr.strReporterID2 = p2.strReporterID;
                cpr.Show();
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                DGClientList.Columns.Clear();
                DGClientList.DataSource = null;
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
                checkReporterListInfo();
            }
        }

        #region 获取省市
        private DataTable getDTProvice(string value)
        {
            // Builds a one-row city table whose code and name are both the given text. It is used
            // when an area is its own city.
            DataTable dtProvince = new DataTable();
            dtProvince.Columns.Add("DictCode", typeof(System.String));
            dtProvince.Columns.Add("DictName", typeof(System.String));

            DataRow row = dtProvince.NewRow();
            row["DictCode"] = value;
            row["DictName"] = value;
            dtProvince.Rows.Add(row);

            return dtProvince;
        }

        /// <summary>
        /// Refills cBoxCity after an area is committed. Areas whose name contains "市", "上海" or
        /// "天津", or equals "北京" or "重庆", list only themselves as city. Others load their cities by
        /// DictCode. Both lists get "全部" at index 0.
        /// </summary>
        private void cBoxArea_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            if (cBoxArea.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cBoxArea.SelectedItem;
                if (drv["DictName"].ToString().Contains("市") || drv["DictName"].ToString() == "北京" || drv["DictName"].ToString().Contains("上海") || drv["DictName"].ToString().Contains("天津") || drv["DictName"].ToString() == "重庆")
                {
                    DataTable dtProvince = getDTProvice(drv["DictName"].ToString());
                    DataRow drPro = dtProvince.NewRow();
                    drPro["DictName"] = "全部";
                    dtProvince.Rows.InsertAt(drPro, 0);
                    cBoxCity.DataSource = dtProvince;
                    cBoxCity.DisplayMember = "DictName";
                    cBoxCity.ValueMember = "DictName";

                }
                else
                {
                    // Passes the area's DictCode text. For the "全部" row that is the DBNull text,
                    // since that row only sets DictName.
                    DataTable dtProvince = objDB.getAllCityByDictCode(cBoxArea.SelectedValue.ToString());
                    DataRow drPro = dtProvince.NewRow();
                    drPro["DictName"] = "全部";
                    dtProvince.Rows.InsertAt(drPro, 0);
                    cBoxCity.DataSource = dtProvince;
                    cBoxCity.DisplayMember = "DictName";
                    cBoxCity.ValueMember = "DictName";
                }
            }
        }
        #endregion
        #region 工具提示
        /// <summary>
        /// Builds tooltips on demand. The bound-resource column lists the organisations bound to
        /// the contact, and the collection-count column lists the collections holding it. cell.Tag
        /// = true caches the result, so each cell object queries once.
        /// </summary>
        private void DGClientList_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == DGClientList.Columns["LinkRes"].Index && e.RowIndex > -1)
            {
                DataGridViewCell cell;
                cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string rid = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                if (cell.Tag == null)
                {
                    //filed str
                    string Field1;

                    Field1 = "ID,Name";

                    NameValueCollection nvc = new NameValueCollection();

                    nvc.Set("List.Select", " organizationid as id,organizationcname as name ");
                    // A right join from the bound-resource table to organisations, filtered by the
                    // escaped resource ID. Each result row becomes one tooltip line.
                    nvc.Set("List.Table", " CTabResource_Organization right join CTabOrganization on CTabOrganization.organization_id=CTabResource_Organization.organizationid  where (ResourceID= '" + funEscapeSql(rid) + "') ");

                    DataTable dtQuanzi = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(Field1));

                    string result = "------已绑定的资源-------\r\n";

                    foreach (DataRow dr in dtQuanzi.Rows)
                    {
                        result += " " + dr["Name"].ToString() + " \r\n";

                    }

                    cell.ToolTipText = result;
                    cell.Tag = true;
                }
            }
            if (DGClientList.Columns.Contains("GroupNum") && e.ColumnIndex == DGClientList.Columns["GroupNum"].Index && e.RowIndex > -1)
            {
                DataGridViewCell cell;
                cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string rid = DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                if (cell.Tag == null)
                {
                    //filed str
                    string Field1;

                    Field1 = "ID,Name";

                    NameValueCollection nvc = new NameValueCollection();

                    // The ID alias holds the trimmed department-table name and Name holds the
                    // member ID. Each line therefore prints the member ID, then that name in
                    // brackets.
                    nvc.Set("List.Select", "   distinct ltrim(rtrim(t20.name)) as ID ,ltrim(rtrim(t9.memberid)) as Name  ");
                    nvc.Set("List.Table", " ctabmygroup t9 inner join CTabMemberCollectionResource t5 on t9.iid=t5.mygroup left join CTabMemberInDept t20 on t20.memberid=t9.memberid   where t9.flag=0 and t5.resourceid='" + funEscapeSql(rid) + "' ");

                    DataTable dtQuanzi = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(Field1));

                    string result = "------所在收藏夹------\r\n";

                    foreach (DataRow dr in dtQuanzi.Rows)
                    {
                        result += dr["Name"].ToString() + "(" + dr["ID"].ToString() + ")\r\n";

                    }

                    cell.ToolTipText = result;
                    cell.Tag = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// A throwaway FrmMyCollection supplies the form Name to look for. If an open form has that
        /// Name it is activated; otherwise the new instance is shown.
        /// </summary>
        private void btnMyCollection_Click(object sender, System.EventArgs e)
        {
            FrmMyCollection frmMyCollection = new FrmMyCollection();
            int i = 0;
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Name == frmMyCollection.Name)
                {
                    fm.Activate();
                    i = 1;
                }


            }
            if (i == 0)
            {
                frmMyCollection.Show();
            }
        }

        /// <summary>
        /// Opens the statistics form modally.
        /// </summary>
        private void btnMediaSummary_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PelsaVia.MediaSystem.MediaSummary.FrmShowSummary frm = new PelsaVia.MediaSystem.MediaSummary.FrmShowSummary();
            frm.ShowDialog();
        }

        /// <summary>
        /// Adds every ticked contact to every group chosen in FrmSelectMyGroup and reports the
        /// results in three groups: saved, failed and already saved. Two contacts and three groups
        /// give six results.
        /// </summary>
        private void toolMyCollection_Click(object sender, System.EventArgs e)
        {
            if (arrayListReporter.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("您没有选择信息");
            }
            else
            {


                PelsaVia.Class.ClassMember objMibn = new PelsaVia.Class.ClassMember();
                string userType = objMibn.getMemberCateGoryByID(Settings.Default.UserID);
                FrmSelectMyGroup frmMyCollection = new FrmSelectMyGroup();
                frmMyCollection.ShowDialog();
                // Each entry is a string array of group ID at [0] and group name at [1].
                ArrayList arrCity = frmMyCollection.arrayList;
                ArrayList arry = new ArrayList();
                for (int k = 0; k < arrayListReporter.Count; k++)
                {
                    C_Comm.ReporterInfo reporterInfo = (C_Comm.ReporterInfo)arrayListReporter[k];
                    string reporterId = reporterInfo.strReporterID;
                    string strMyGrouops = reporterInfo.strReporterName;
                    string addTime = string.Empty;
                    string memberID = Settings.Default.UserID;
                    for (int i = 0; i < arrCity.Count; i++)
                    {
                        NameValueCollection nvc1 = new NameValueCollection();
                        string strGroup = ((string[])arrCity[i])[0];
                        string strGroupName = ((string[])arrCity[i])[1];
                        string _strSqlSelect = "InsertTime  ";
                        nvc1.Set("List.Select", " InsertTime ");
                        nvc1.Set("List.Table", "  CTabMemberCollectionResource where memberid='" + funEscapeSql(memberID) + "' and resourceid='" + funEscapeSql(reporterId) + "' and mygroup='" + funEscapeSql(strGroup) + "'");
                        DataTable dtQuaryGroup1 = objDB2.queryCommDBOther("media08", nvc1, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(_strSqlSelect));
                        // An existing link is recorded with flag "0" and its insert time, which
                        // places it in the already-saved list.
                        if (dtQuaryGroup1.Rows.Count > 0)
                        {
                            addTime = dtQuaryGroup1.Rows[0][0].ToString();
                            arry.Add(new string[] { "0", strMyGrouops, addTime, strGroupName });
                        }
                        else
                        {
                            nvc1.Clear();
                            nvc1.Set("List.Insert", "insert into CTabMemberCollectionResource(MemberId,resourceid,mygroup) values('" + funEscapeSql(memberID) + "','" + funEscapeSql(reporterId) + "','" + funEscapeSql(strGroup) + "')");
                            // The insert reply becomes the flag. "0" with an empty time counts as
                            // failed; any other reply counts as saved.
                            string flag = objDB.insertBase(nvc1).Trim();

                            arry.Add(new string[] { flag, strMyGrouops, "", strGroupName });
                        }

                    }


                }
                string returnStr = string.Empty;
                string nsc = "------------------收藏成功--------------------\n";
                string nsb = "------------------收藏失败--------------------\n";
                string nsb1 = "------------------已经收藏--------------------\n";
                for (int j = 0; j < arry.Count; j++)
                {
                    string[] sArry = (string[])(arry[j]);
                    if (sArry[0] == "0")
                    {
                        if (sArry[2].Length == 0)
                        {
                            nsb += "  " + sArry[1] + " 收藏到 " + sArry[3] + "\n";
                        }
                        else
                        {
                            nsb1 += "  " + sArry[1] + "   收藏时间 " + sArry[2] + " 收藏到 " + sArry[3] + "\n";
                        }
                    }
                    else
                    {
                        nsc += "       " + sArry[1] + " 收藏到 " + sArry[3] + "\n";
                    }

                }
                returnStr = nsc + nsb + nsb1;
                MessageBox.Show(returnStr);
            }
        }

        private void 导出签到表ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            PelsaVia.Class.ClassMember objMibn = new PelsaVia.Class.ClassMember();
            string userType = objMibn.getMemberCateGoryByID(Settings.Default.UserID);
            // Only categories "11", "7" and "13" can export; for others the click does nothing.
            if (userType == "11" || userType == "7" || userType == "13")
            {
                string strQueryID = string.Empty;
                if (arrayListReporter.Count > 0)
                {
                    for (int i = 0; i < arrayListReporter.Count; i++)
                    {
                        C_Comm.ReporterInfo reporterInfo = (C_Comm.ReporterInfo)arrayListReporter[i];
                        // Builds a quoted, escaped, comma-separated ID list for an IN clause. For
                        // IDs a and b it produces 'a','b' once the trailing comma is cut.
                        strQueryID = strQueryID + "'" + funEscapeSql(reporterInfo.strReporterID) + "',";
                    }
                    strQueryID = strQueryID.Substring(0, strQueryID.Length - 1);
                }
                else
                {
                    MessageBox.Show("没有选中要加入圈子的联系人信息");
                    return;
                }
                new Budget.MediaSystem.Connection.FrmMediaStaffCheckList() { strQueryID = strQueryID }.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the collection-permission manager modally.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            Budget.MediaSystem.Connection.USubModel.FrmManagerDidCollection frmMDC = new Budget.MediaSystem.Connection.USubModel.FrmManagerDidCollection();
            frmMDC.ShowDialog();
        }

        /// <summary>
        /// Opens the entry-error log manager modally.
        /// </summary>
        private void btnResourceError_Click(object sender, System.EventArgs e)
        {
            Budget.MediaSystem.Connection.USubModel.FrmManagerResourceLog frmMRL = new Budget.MediaSystem.Connection.USubModel.FrmManagerResourceLog();
            frmMRL.ShowDialog();
        }

        /// <summary>
        /// Opens the deleted-collections viewer modally.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            Budget.MediaSystem.Connection.USubModel.FrmShowCollectionForDel frmSCFD = new Budget.MediaSystem.Connection.USubModel.FrmShowCollectionForDel();
            frmSCFD.ShowDialog();
        }

        private void labShow_Click(object sender, System.EventArgs e)
        {

        }
    }
}
