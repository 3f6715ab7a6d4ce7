/*
 * Shows interaction records in a DataGridView that is paged and sorted on the server and filtered
 * by the search fields above it. On Load the control sizes its group boxes, fills the type combo,
 * loads page 1, counts the pages and then styles the generated columns. Every query starts from
 * getChooseNameValue, which turns the filter controls into "ReporterList.*" keys. showInfoByPage
 * then adds page, page size and sort, fetches the rows, replaces each MemberID with a readable
 * creator name and rebinds through funBindGrid. The paging links and the header-click sort share
 * the string fields strPageCount (current page), strPageNumber (total pages) and strSort.
 * Double-clicking a row opens a detail dialog chosen by its Type value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Collections;
using System.Drawing;


namespace UI.Model
{
    public  class UReporterEventAllInfo : System.Windows.Forms.UserControl
    {
        //控件级全局变量
        private string strPageNumber = "0";         //页面总数目
        /// <summary>
        /// Holds the current page number: it is set to "1" on load and search, moved by the paging
        /// links, and sent as "ReporterList.Page".
        /// </summary>
        private string strPageCount = "0";          //总页面每页显示
        private string strRowsNumber = "0";         //总记录数
        /// <summary>
        /// Client filter sent as "ReporterList.ClientID"; empty means no client restriction, and
        /// choosing a new industry resets it to empty.
        /// </summary>
        private string strClientID = string.Empty;  //客户编号
        /// <summary>
        /// EventID of the most recently clicked row, set by both left and right clicks;
        /// funReporterEdit passes it on as the media ID.
        /// </summary>
        private string ReporterID = "";		        //机构ID号
        /// <summary>
        /// Set only by a left click; funDelItemInfo and ComboBox_SelectedIndexChanged read their
        /// row from this index.
        /// </summary>
        private int RowIndex = 0;                   //DataGrid的index号
        private int intRowIndex = 0;                //DataGrid的index号 右键选中
        /// <summary>
        /// Index of the column whose header currently carries the sort arrow; it starts at column
        /// 0.
        /// </summary>
        private int intColumnSortFlag = 0;          //标记排序的列
        private System.Windows.Forms.GroupBox gb1;  //条件搜索
        private System.Windows.Forms.Button button1;//筛选
        private System.Windows.Forms.Label label1;//事件名称
        private System.Windows.Forms.LinkLabel linkLabel1;//从新加载页面数据
        private System.Windows.Forms.GroupBox gb2; //数据项

        //***分页***
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead(); //和数据库通讯
        /// <summary>
        /// Source of the industry list and of the client list for the chosen industry.
        /// </summary>
        private PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        private System.Windows.Forms.Label labTotalNumber;//共??条记录
        private System.Windows.Forms.Label labPageNumber;//共??页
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
        //***分页***
        private System.Windows.Forms.DataGridView DGClientList;
        /// <summary>
        /// Event-name filter, sent trimmed as "ReporterList.EventName".
        /// </summary>
        private System.Windows.Forms.TextBox txtMediaName;
        //定义菜单键
        private System.Windows.Forms.ToolStripMenuItem toolQuanZi;
        private System.Windows.Forms.ToolStripMenuItem tooVipY;
        private System.Windows.Forms.ToolStripMenuItem toolVipN;
        private System.Windows.Forms.ContextMenuStrip DgContextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolEdit;
        /// <summary>
        /// Server sort expression, either "COLUMN" for ascending or "COLUMN desc". Empty means
        /// unsorted, and it survives paging and new searches.
        /// </summary>
        private string strSort = "";
        /// <summary>
        /// Type value of the last left-clicked row.
        /// </summary>
        private string strMType = "";
        //定义关键词搜索
        private System.Collections.ArrayList arrayListMedia = new System.Collections.ArrayList();//用来存储选中的信息
        /// <summary>
        /// Creator-name filter. The designer disables it, and Load enables it only for the same
        /// member categories that getChooseNameValue leaves unrestricted.
        /// </summary>
        private System.Windows.Forms.TextBox txtCName;
        //筛选条件
        private System.Windows.Forms.ComboBox comBoxMainType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLinkMan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cBoxIndustry;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBoxClient;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label laOrgnization;
        private System.Windows.Forms.TextBox textOrgnization;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public UReporterEventAllInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the layout, loads the first page and then the filter lists. The grid's height
        /// feeds the rows-per-page formula in showInfoByPage and setPageAllNumber, so sizing runs
        /// before FunBingDataGrid.
        /// </summary>
        private void FClientAllList_Load(object sender, System.EventArgs e)
        {
            // The search box is 5 px narrower than the control. The data box is 35 px narrower and
            // fills the height below the search box with a 10 px gap. The grid sits 10 px narrower
            // and 60 px shorter than the data box.
            gb1.Width = this.Width - 5;
            gb2.Width = this.Width - 35;
            gb2.Height = this.Height - gb1.Height - 10;
            DGClientList.Height = gb2.Height - 60;
            DGClientList.Width = gb2.Width - 10;
            //下拉列表绑定数据
            FunBingDropData();
            //DataGrid绑定数据
            FunBingDataGrid();
            //取媒体列表中选中的机构，绑定时交给 FBinding
            this.arrayListMedia = UI.Comm.C_Comm.ArrayListOrganization;

            // Looks up the current user's member category; only "7", "11" and "13" unlock the
            // creator filter.
            PelsaVia.Class.ClassMember Obj = new PelsaVia.Class.ClassMember();
            string category = Obj.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
            if (category == "7" || category == "11"|| category == "13")
            {
                txtCName.Enabled = true;
            }
            //加载行业类别
            LoadDropList();
        }
        #region /*搜索条件的下拉菜单*/
        /// <summary>
        /// Fills the industry combo from the database with a placeholder inserted first.
        /// cBoxIndustry_SelectionChangeCommitted treats index 0 as "no industry".
        /// </summary>
        private void LoadDropList()
        {
            //行业类别
            DataRow dr;
            DataTable dtIndustry = objDB2.getClientAllType();
            dr = dtIndustry.NewRow();
            dr["IndustryID"] = "AAAAA";
            dr["IndustryName"] = "选择行业";
            // InsertAt(0) keeps the placeholder at the top whatever order the database returns.
            dtIndustry.Rows.InsertAt(dr, 0);
            cBoxIndustry.DataSource = dtIndustry;
            cBoxIndustry.ValueMember = "IndustryID";
            cBoxIndustry.DisplayMember = "IndustryName";
        }
        #endregion

        #region /*性别、客户、VIP各下拉菜单基类*/
        //类型（性别）
        private DataTable getDataTableSex()
        {
            // Builds a fixed lookup table: an "all" row keyed "AAAAA", then "A" for male and "B"
            // for female, in ClientId/ClientName columns.
            DataTable myDataTable = new DataTable("Sex");
            // Create two columns, ID and Name.
            myDataTable.Columns.Add("ClientId", System.Type.GetType("System.String"));
            myDataTable.Columns.Add("ClientName", System.Type.GetType("System.String"));
            // Create three new DataRow objects and add    
            // them to the DataTable
            DataRow row = myDataTable.NewRow();
            row["ClientId"] = "AAAAA";
            row["ClientName"] = "全部";
            myDataTable.Rows.Add(row);
            row = myDataTable.NewRow();
            row["ClientId"] = "A";
            row["ClientName"] = "男";
            myDataTable.Rows.Add(row);
            row = myDataTable.NewRow();
            row["ClientId"] = "B";
            row["ClientName"] = "女";
            myDataTable.Rows.Add(row);
            return myDataTable;
        }
        //状态类型
        private DataTable getDataTableQuery()
        {
            // Builds a fixed status lookup with no "all" row: "A" normal, "B" publication stopped,
            // "C" deleted.
            DataTable myDataTable = new DataTable("Query");
            // Create two columns, ID and Name.
            myDataTable.Columns.Add("ClientId", System.Type.GetType("System.String"));
            myDataTable.Columns.Add("ClientName", System.Type.GetType("System.String"));
            // Create three new DataRow objects and add    
            // them to the DataTable
            DataRow row;
            row = myDataTable.NewRow();
            row["ClientId"] = "A";
            row["ClientName"] = "正常";
            myDataTable.Rows.Add(row);
            row = myDataTable.NewRow();
            row["ClientId"] = "B";
            row["ClientName"] = "已停刊";
            myDataTable.Rows.Add(row);
            row = myDataTable.NewRow();
            row["ClientId"] = "C";
            row["ClientName"] = "已删除";
            myDataTable.Rows.Add(row);
            return myDataTable;

        }
        //是否VIP客户
        private DataTable getDataTableVIP()
        {
            // Builds a fixed yes/no lookup headed by an "all" row keyed "AAAAA", in the same
            // column layout as the other lookups.
            DataTable myDataTable = new DataTable("VIP");
            // Create two columns, ID and Name.
            myDataTable.Columns.Add("ClientId", System.Type.GetType("System.String"));
            myDataTable.Columns.Add("ClientName", System.Type.GetType("System.String"));
            // Create three new DataRow objects and add    
            // them to the DataTable
            DataRow row = myDataTable.NewRow();
            row["ClientId"] = "AAAAA";
            row["ClientName"] = "全部";
            myDataTable.Rows.Add(row);
            row = myDataTable.NewRow();
            row["ClientId"] = "A";
            row["ClientName"] = "是";
            myDataTable.Rows.Add(row);
            row = myDataTable.NewRow();
            row["ClientId"] = "B";
            row["ClientName"] = "否";
            myDataTable.Rows.Add(row);
            return myDataTable;
        }
        #endregion
        #region /*绑定数据*/
        /// <summary>
        /// 下拉菜单的基类绑定数据
        /// </summary>
        private void FunBingDropData()
        {
            // Fills the event-type combo with a heading row followed by four types. ID and display
            // text are equal because getChooseNameValue sends the combo's Text. These texts also
            // match the Type values that the double-click handler compares.
            try
            {
                DataTable myDataTable = new DataTable("info");
                // Create two columns, ID and Name.
                myDataTable.Columns.Add("EventID", System.Type.GetType("System.String"));
                myDataTable.Columns.Add("EventName", System.Type.GetType("System.String"));
                DataRow row;
                row = myDataTable.NewRow();
                row["EventID"] = "分类名称";
                row["EventName"] = "分类名称";
                // Inserting at 0 into the still-empty table makes the heading row index 0, which
                // is the index getChooseNameValue skips.
                myDataTable.Rows.InsertAt(row, 0);
                row = myDataTable.NewRow();
                // The same string is both shown to the user and sent as the type filter, so it
                // must match the stored type text exactly.
                string mTemp = "发布会或专访";//用于向数据库查询
                row["EventID"] = mTemp;
                row["EventName"] = mTemp;// "发布会或专访"
                myDataTable.Rows.Add(row);
                row = myDataTable.NewRow();
                mTemp = "专题撰稿";
                row["EventID"] = mTemp;
                row["EventName"] = mTemp;
                myDataTable.Rows.Add(row);
                row = myDataTable.NewRow();
                mTemp = "专题软文";
                row["EventID"] = mTemp;
                row["EventName"] = mTemp;
                myDataTable.Rows.Add(row);
                row = myDataTable.NewRow();
                mTemp = "维护";
                row["EventID"] = mTemp;
                row["EventName"] = mTemp;
                myDataTable.Rows.Add(row);

                // DataSource is assigned before DisplayMember and ValueMember so the member names
                // resolve against this table.
                comBoxMainType.DataSource = myDataTable;
                comBoxMainType.DisplayMember = "EventName";
                comBoxMainType.ValueMember = "EventID";
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }

        /// <summary>
        /// 首次加载初始化数据项
        /// </summary>
        private void FunBingDataGrid()
        {
            // First load. Rows must be bound before setDGStyle, because the grid's columns are
            // generated from the returned table. Any exception hides the grid after a message.
            try
            {
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                // Needs the columns created by the binding in showInfoByPage; on an empty grid the
                // first column lookup throws and styling stops in its catch.
                setDGStyle();
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }
        /// <summary>
        /// 设置表格样式
        /// </summary>
        private void setDGStyle()
        {
            // Styles the generated columns by name. Each name (EventID, EventName, Remark,
            // UserName, Type, InsertTime, BillID, Project_ID, LoadID, MemberID, PNum) must exist
            // in the query result. If one is missing, the exception skips every later line,
            // including the general grid settings.
            try
            {
                DGClientList.Columns["EventID"].Visible = false;
                DGClientList.Columns["EventName"].HeaderText = "   交往名称";
                DGClientList.Columns["EventName"].Width = 420;
                DGClientList.Columns["EventName"].ReadOnly = true;
                // Built-in sorting is turned off on each styled column; the header-click handler
                // sorts on the server.
                DGClientList.Columns["EventName"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Remark"].HeaderText = "备注";
                DGClientList.Columns["Remark"].Width = 250;
                DGClientList.Columns["Remark"].ReadOnly = true;
                DGClientList.Columns["Remark"].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Remark stays visible only for member categories "7", "11", "17" and "18", a
                // different set from the creator-filter categories.
                PelsaVia.Class.ClassMember Obj = new PelsaVia.Class.ClassMember();
                string category = Obj.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
                if (category == "7" || category == "11" || category == "17" || category == "18")
                {
                    //正常显示
                }
                else
                {
                    DGClientList.Columns["Remark"].Visible = false;
                }

                DGClientList.Columns["UserName"].HeaderText = "创建人";
                DGClientList.Columns["UserName"].Width = 90;
                DGClientList.Columns["UserName"].ReadOnly = true;
                DGClientList.Columns["UserName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGClientList.Columns["Type"].HeaderText = "类别";
                DGClientList.Columns["Type"].Width = 120;
                DGClientList.Columns["Type"].ReadOnly = true;
                DGClientList.Columns["Type"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["Type"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["InsertTime"].HeaderText = "创建时间";
                DGClientList.Columns["InsertTime"].Width = 140;
                DGClientList.Columns["InsertTime"].ReadOnly = true;
                DGClientList.Columns["InsertTime"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["InsertTime"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["BillID"].HeaderText = "单据号";
                DGClientList.Columns["BillID"].Width = 140;
                DGClientList.Columns["BillID"].ReadOnly = true;
                DGClientList.Columns["BillID"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["BillID"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGClientList.Columns["Project_ID"].HeaderText = "项目编号";
                DGClientList.Columns["Project_ID"].Width = 140;
                DGClientList.Columns["Project_ID"].ReadOnly = true;
                DGClientList.Columns["Project_ID"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["Project_ID"].SortMode = DataGridViewColumnSortMode.NotSortable;


                // Hidden columns still carry data; showInfoByPage reads MemberID to build the
                // UserName text.
                DGClientList.Columns["LoadID"].Visible = false;

                DGClientList.Columns["MemberID"].Visible = false;

                DGClientList.Columns["PNum"].Visible = false;
                //datagrid控件的常规设置
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.RowHeadersVisible = false;
                DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
                DGClientList.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }

        //设置分页的总数
        private void setPageAllNumber()
        {
            // Asks the server for the row count under the same filters the page query uses, so the
            // totals follow the current search.
            string strRowsName = getRowNumbers();
            // This local holds the computed total page count and shadows the field of the same
            // name; the field's current page is left untouched.
            string strPageCount = "";
            // With zero matching rows the totals, the page count and their labels are set to 0.
            if (int.Parse(strRowsName) > 0)
            {
                // Same rows-per-page formula as showInfoByPage, so page count and page size agree.
                // With a grid height of 489, headers of 25 and rows of 23: (489 - 25 - 20) / 23 =
                // 19 rows.
                int cellRows = (DGClientList.Height - DGClientList.ColumnHeadersHeight - 20) / DGClientList.RowTemplate.Height;
                string strFlag = cellRows.ToString();
                // txtRowNumber is hidden in the designer, so the height formula normally decides
                // the page size.
                if (txtRowNumber.Text.Length > 0)
                {
                    strFlag = txtRowNumber.Text.Trim();
                }

                // Ceiling division: 45 rows at 19 per page leaves 45 % 19 = 7, giving 45 / 19 + 1
                // = 3 pages; 38 rows leaves 0, giving 2 pages.
                if ((int.Parse(strRowsName) % int.Parse(strFlag)) > 0)
                {
                    strPageCount = (int.Parse(strRowsName) / int.Parse(strFlag) + 1).ToString();
                }
                else
                {
                    strPageCount = (int.Parse(strRowsName) / int.Parse(strFlag)).ToString();
                }
                // Stores the totals that the paging handlers compare against.
                strPageNumber = strPageCount;
                strRowsNumber = strRowsName;
                labPageNumber.Text = "共" + strPageCount + "页";
                labTotalNumber.Text = "共" + strRowsName + "条记录";
            }
            else
            {
                strPageNumber = "0";
                strRowsNumber = "0";
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }
        }

        /// <summary>
        /// 按页码加载不同信息
        /// </summary>
        /// <param name="pageCount"></param>
        private void showInfoByPage(string pageCount)
        {
            // Loads one page into the grid; an empty pageCount loads nothing. Exceptions are
            // caught here, so the grid keeps its previous rows.
            try
            {
                // Starts from the shared filter set so page loads, counts and sorting all query
                // the same records.
                NameValueCollection nv = getChooseNameValue();
                nv.Set("ReporterList.Page", pageCount);
                if (txtRowNumber.Text.Trim().Length > 0)
                {
                    nv.Set("ReporterList.Count", txtRowNumber.Text.Trim());
                }
                else
                {
                    // No typed page size, so the number of rows that fit in the grid height is
                    // used.
                    int cellRows = (DGClientList.Height - DGClientList.ColumnHeadersHeight - 20) / DGClientList.RowTemplate.Height;
                    nv.Set("ReporterList.Count", cellRows.ToString());
                }
                if (pageCount.Length > 0)
                {
                    // Reapplies the last header-click sort, so paging keeps the chosen order.
                    if (strSort.Length > 0)
                    {
                        nv.Set("ReporterList.Sort", strSort);
                    }
                    else
                    {
                        nv.Set("ReporterList.Sort", "");
                    }
                    //数据信息
                    DataTable dt = objDB.getNewReporterEventByEntity(nv);
                    // Each row with a MemberID gets one extra lookup. UserName becomes "Name(ID)"
                    // when the user is found and the bare ID when not; rows without a MemberID
                    // keep their UserName.
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (!string.IsNullOrEmpty(dr["MemberID"].ToString()))
                        {
                            string userID = dr["MemberID"].ToString();
                            DataTable dtUserName = objDB.getUserNameByUserID(userID);
                            if (dtUserName.Rows.Count > 0)
                            {
                                dr["UserName"] = dtUserName.Rows[0]["Name"].ToString() + "(" + userID + ")";
                            }
                            else
                            {
                                dr["UserName"] = dr["MemberID"].ToString();
                            }
                        }
                    }
                    // Goes through funBindGrid so existing columns, and the headers and arrows on
                    // them, survive the page change.
                    funBindGrid(dt);
                }
            }
            catch (Exception ee)
            {
                string strOut = ee.Message.ToString();
            }

        }

        /// <summary>
        /// 换页、排序时换入新数据而保留表格的列（Mono 的表格换数据源时会重建自动生成的列，丢掉列标题、排序箭头与隐藏设置）
        /// </summary>
        private void funBindGrid(DataTable dt)
        {
            // The first binding, or any binding after button1_Click clears the DataSource, sets
            // the table directly and the grid generates its columns from it.
            DataTable dtOld = DGClientList.DataSource as DataTable;
            if (dtOld == null)
            {
                DGClientList.DataSource = dt;
                return;
            }
            // Clear runs first because Merge on a table without a primary key appends rows, which
            // would leave the previous page on screen. Merge matches columns by name and adds any
            // new ones to the bound table.
            dtOld.Clear();
            dtOld.Merge(dt);
        }

        //测试数据获取
        private DataTable getTestValue()
        {
            // Builds five sample rows filled with "info". Its columns differ from those setDGStyle
            // expects, such as UserName, InsertTime and BillID.
            DataTable dt = new DataTable("ReporterEvent");
            // Create two columns, ID and Name.
            dt.Columns.Add("EventID", System.Type.GetType("System.String"));
            dt.Columns.Add("EventName", System.Type.GetType("System.String"));//交往名称
            dt.Columns.Add("Type", System.Type.GetType("System.String"));//交往类型
            dt.Columns.Add("BingNum", System.Type.GetType("System.String"));//绑定客户
            dt.Columns.Add("STime", System.Type.GetType("System.String"));//计划时间
            dt.Columns.Add("Address", System.Type.GetType("System.String"));//地点
            dt.Columns.Add("ETime", System.Type.GetType("System.String"));//实际时间
            dt.Columns.Add("Remark", System.Type.GetType("System.String"));//备注
            dt.Columns.Add("Attach", System.Type.GetType("System.String"));//附件
            dt.Columns.Add("Person", System.Type.GetType("System.String"));//人员
            for (int i = 0; i < 5; i++)
            {
                DataRow row = dt.NewRow();
                row["EventID"] = "info";
                row["EventName"] = "info";
                row["Type"] = "info";
                row["STime"] = "info";
                row["Address"] = "info";
                row["ETime"] = "info";
                row["Remark"] = "info";
                row["Attach"] = "info";
                row["Person"] = "info";
                row["BingNum"] = "info";
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        private NameValueCollection getChooseNameValue()
        {
            // Every key is always set, with an empty string meaning "no filter", so the data layer
            // gets the same key set whatever is filled in.
            NameValueCollection nv = new NameValueCollection();
            // Index 0 is the heading row; -1, when nothing is selected, also counts as no filter.
            // The combo's Text is sent, not its value.
            if (comBoxMainType.SelectedIndex > 0)
            {
                nv.Set("ReporterList.Type", comBoxMainType.Text.ToString());
            }
            else
            {
                nv.Set("ReporterList.Type", "");
            }
            if (txtMediaName.Text.Trim().Length > 0)
            {
                nv.Set("ReporterList.EventName", txtMediaName.Text.Trim());
            }
            else
            {
                nv.Set("ReporterList.EventName", "");
            }
            if (txtLinkMan.Text.Trim().Length > 0)
            {
                nv.Set("ReporterList.ResourceName", txtLinkMan.Text.Trim());
            }
            else
            {
                nv.Set("ReporterList.ResourceName", "");
            }
            if (txtAmount.Text.Trim().Length > 0)
            {
                nv.Set("ReporterList.Charge", txtAmount.Text.Trim());
            }
            else
            {
                nv.Set("ReporterList.Charge", "");
            }
            // The organization text goes out under two keys: "ReporterList.Orgnization" (empty
            // when blank) and, below, "ReporterList.OrganizationName" (set unconditionally).
            if (textOrgnization.Text.Trim().Length > 0)
            {
                nv.Set("ReporterList.Orgnization", textOrgnization.Text.Trim());
            }
            else
            {
                nv.Set("ReporterList.Orgnization", "");
            }
            nv.Set("ReporterList.ClientID", strClientID);
            nv.Set("ReporterList.OrganizationName", textOrgnization.Text.Trim());
            //创建人
            if (txtCName.Text.Trim().Length > 0)
            {
                // Resolves the typed creator name to a user ID through the database and uses the
                // first match.
                NameValueCollection nvUser = new NameValueCollection();
                nvUser.Set("username", txtCName.Text.Trim());
                DataTable dtUser = objDB.getUserIDByUserName2(nvUser);
                // A name that no user has gets an ID that no member has, so the filter finds
                // nothing rather than being dropped.
                string userID = "-1";
                if (dtUser.Rows.Count > 0)
                {
                    // When several users match, only the first row's ID is used.
                    userID = dtUser.Rows[0]["ID"].ToString();
                }
                nv.Set("ReporterList.CName", userID);
            }
            else
            {
                nv.Set("ReporterList.CName", "");
            }
            // Categories "7", "11" and "13" see every member's records; any other user is limited
            // to records whose MemberID is their own UserID.
            PelsaVia.Class.ClassMember Obj = new PelsaVia.Class.ClassMember();
            string category = Obj.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
            if (category == "7" || category == "11" || category == "13")
            {
                nv.Set("ReporterList.MemberID", "");
            }
            else
            {
                nv.Set("ReporterList.MemberID", Budget.Properties.Properties.Settings.Default.UserID);
            }
            return nv;
        }

        #endregion
        #region /*下一页，上一页，尾页，首页，跳转*/
        //第一页
        private void linkButtonP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Recounts before moving, so the totals reflect records added or removed since the
            // last load.
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
            checkReporterListInfo();
        }
        //前一页
        private void linkButtonPre_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // With no pages nothing is loaded, and on page 1 the page stays as it is.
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
        //后一页
        private void linkButtonLast_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Moves only while below the total: on page 3 of 3 the click just refreshes the
            // totals.
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
            checkReporterListInfo();
        }
        //最后一页
        private void linkButtonL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Jumps to the total page count just computed.
            setPageAllNumber();
            // With no rows, strPageNumber is "0", so "page 0" is requested and shown.
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
            checkReporterListInfo();
        }


        private void linkButtonJump_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Empty input skips loading but still runs checkReporterListInfo; invalid input
            // returns before it.
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                //判断跳转的是否为数字
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    char num = txtJunmPage.Text.Trim()[i];
                    if (num > '9' || num < '0')
                    {
                        return;
                    }
                }
                setPageAllNumber();
                int jumpPage;
                // TryParse also rejects digit strings too large for int, such as "99999999999",
                // and the page must lie in 1 to the fresh total.
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber)) return;
                showInfoByPage(txtJunmPage.Text.Trim());
                // The current page is recorded only after the load, using the typed text, so later
                // previous/next clicks continue from the jumped-to page.
                strPageCount = txtJunmPage.Text.Trim();
                labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
            }
            checkReporterListInfo();
        }
        #endregion
        #region /*网格条件*/
        private void DGClientList_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }

        private void DGClientList_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

        private void DGClientList_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// 删除某条信息
        /// </summary>
        private void funDelItemInfo()
        {
            // Deletes the row chosen by the last left click after an OK/Cancel prompt; only OK
            // continues.
            DialogResult b = MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (b == DialogResult.Cancel)
            {
                return;
            }
            // Reads a MediaID cell, so the bound table needs a MediaID column.
            string strMediaID = DGClientList.Rows[RowIndex].Cells["MediaID"].Value.ToString();
            NameValueCollection nv = new NameValueCollection();
            nv.Set("Info.Del", "1");
            nv.Set("Info.MediaID", strMediaID);
            // The server signals success with "1"; only then is the row removed from the bound
            // table, which takes it off the grid.
            string strFlag = objDB.updateMediaDel(nv);
            if (strFlag.Trim().Equals("1"))
            {
                ((DataRowView)DGClientList.Rows[RowIndex].DataBoundItem).Delete();
            }
            else
            {
                MessageBox.Show("删除失败");
            }
        }

        //网格单元格的单击操作     
        private void DGClientList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // A right click only records the row for the context menu. A left click also records
            // RowIndex and Type and then, depending on the column, runs detail handling. A click
            // on the header row has index -1, so Rows[-1] throws and the catch ends the handler.
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    ReporterID = DGClientList.Rows[e.RowIndex].Cells["EventID"].Value.ToString();
                    intRowIndex = e.RowIndex;
                }
                else
                {
                    RowIndex = e.RowIndex;
                    ReporterID = DGClientList.Rows[e.RowIndex].Cells["EventID"].Value.ToString();
                    strMType = DGClientList.Rows[e.RowIndex].Cells["Type"].Value.ToString();
                    intRowIndex = e.RowIndex;
                    // On the EventName column the wait cursor is set and put back at once; every
                    // other column calls funLoadDgDetailInfo.
                    if (e.ColumnIndex == DGClientList.Columns["EventName"].Index)
                    {
                        Cursor cur = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;
                        Cursor.Current = cur;
                    }
                    else
                    {
                        funLoadDgDetailInfo();
                    }
                }
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }

        /// <summary>
        /// Returns the server's row count as a string under the current filters; setPageAllNumber
        /// parses it with int.Parse.
        /// </summary>
        private string getRowNumbers()
        {
            NameValueCollection nv = getChooseNameValue();
            string strFlag = objDB.getNewReporterEventRowsByEntity(nv);
            return strFlag;
        }

        #endregion
        #region 网格详细信息中各个控件事件
        //--------------------各个查询条件-------------------------
        //搜索
        private void button1_Click(object sender, System.EventArgs e)
        {
            // A new search goes back to page 1. Clearing the columns and the DataSource makes
            // funBindGrid rebind from scratch, so the columns are regenerated from the new result
            // and styled again.
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            DGClientList.Columns.Clear();
            DGClientList.DataSource = null;
            // Rows load before the count here, the reverse of the paging links; both read the same
            // filters.
            showInfoByPage(strPageCount);
            setPageAllNumber();
            setDGStyle();
            // The regenerated headers have lost their arrow, so it is put back on the remembered
            // column. strSort "INSERT_TIME desc" ends in " desc" and gets " ↓"; "INSERT_TIME" gets
            // " ↑".
            if (strSort.Length > 0)
                DGClientList.Columns[intColumnSortFlag].HeaderText += strSort.EndsWith(" desc") ? " ↓" : " ↑";
            checkReporterListInfo();
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Clears only the event-name filter and reloads page 1 with the totals, keeping the
            // current columns and their styling.
            try
            {
                txtMediaName.Text = "";
                strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                checkReporterListInfo();
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }
        #region 加载交往类型编辑控件

        /// <summary>
        /// 显示行详细信息交往类型
        /// </summary>
        private void setDgDetalStyleEvent()
        {
            try
            {


            }
            catch (Exception ee)
            {
                ThreadExceptionDialog td = new ThreadExceptionDialog(ee);
                td.Show();
            }
        }
        #endregion

        #region 加载活动类型编辑控件
        /// <summary>
        /// 显示行详细信息活动类型
        /// </summary>
        private void setDgDetalStylePublish()
        {
            try
            {

            }
            catch (Exception ee)
            {
                ThreadExceptionDialog td = new ThreadExceptionDialog(ee);
                td.Show();
            }
        }
        #endregion

        #region 加载软文类型编辑控件
        /// <summary>
        /// 显示行详细信息软文类型
        /// </summary>
        private void setDgDetalStyleWriter()
        {
            try
            {
            }
            catch (Exception ee)
            {
                ThreadExceptionDialog td = new ThreadExceptionDialog(ee);
                td.Show();
            }
        }
        #endregion

        #region 加载，媒介维护编辑控件
        /// <summary>
        /// 显示行详细信息媒介维护类型
        /// </summary>
        private void setDgDetalStyleMMaint()
        {
            try
            {

            }
            catch (Exception ee)
            {
                ThreadExceptionDialog td = new ThreadExceptionDialog(ee);
                td.Show();
            }
        }
        #endregion
        /// <summary>
        /// 调用新的页面
        /// </summary>
        private void funLoadDgDetailInfo()
        {
        }

        //记者类别选择框

        private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Acts only on the texts "是" (yes) and "否" (no), which map to Rp_Vip "1" and "0" for
            // the row at RowIndex.
            try
            {
                string strName = ((ComboBox)sender).Text;
                if (strName != null && strName.Length > 0 && (strName.Equals("是") || strName.Equals("否")))
                {
                    // Reads a ReporterID cell, so the bound table must contain that column.
                    string strReporterID = DGClientList.Rows[RowIndex].Cells["ReporterID"].Value.ToString();
                    NameValueCollection nv = new NameValueCollection();
                    if (strName.Equals("是"))
                    {
                        nv.Set("Info.Rp_Vip", "1");
                    }
                    else
                    {
                        nv.Set("Info.Rp_Vip", "0");
                    }
                    nv.Set("Info.ReporterID", strReporterID);
                    // The server answers "1" on success; any other answer shows a failure message.
                    string strFlag = objDB.updateReporterVipInfoByEntity(nv);
                    if (strFlag.Trim().Equals("1"))
                    {
                    }
                    else
                    {
                        MessageBox.Show("恢复失败");
                    }
                }
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }

        //添加或者编辑操作 都可以利用此库(添加一个映射添加窗体 传入参数标记 是添加还是编辑)
        private void btnAddReporter_Click(object sender, System.EventArgs e)
        {
            // Opens the add/edit form in add mode as a modal dialog; the grid is not reloaded
            // afterwards.
            funAddReporterInfo();
        }

        private void btnAddQuanZi_Click(object sender, System.EventArgs e)
        {
        }

        //记者资料的刷新操作
        public override void Refresh()
        {
            // Repaints and reapplies the widths only, not the heights Load sets; the grid margin
            // here is 12 px instead of 10.
            base.Refresh();
            //这段是列调整部分 可由用户选择操作
            gb1.Width = this.Width - 5;
            gb2.Width = this.Width - 35;
            DGClientList.Width = gb2.Width - 12;
            
        }

        //强制增加双缓存模式 解决窗口变形问题
        protected override void OnHandleCreated(EventArgs e)
        {
            // The paint styles are set before the base call, so they are in place when
            // HandleCreated is raised, including every time the handle is recreated.
            InitializeStyles();
            base.OnHandleCreated(e);
        }

        private void InitializeStyles()
        {
            // All painting is done in WM_PAINT by the control itself; UpdateStyles applies the new
            // flags to the existing window.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }

        #endregion

        #region 右键菜单--记者信息编辑菜单
        //添加记者信息
        private void toolAdd_Click(object sender, System.EventArgs e)
        {
            funAddReporterInfo();
        }
        //调用添加媒介的新窗体
        private void funAddReporterInfo()
        {

            // strFlag "1" opens FMediaNewInfo in add mode, while funReporterEdit passes "0" with
            // an ID for edit mode.
            new FMediaNewInfo() { strFlag = "1" }.ShowDialog();
        }
        //删除媒介信息
        private void toolDel_Click(object sender, System.EventArgs e)
        {
            funDelItemInfo();
        }
        //添加媒介到圈子
        private void toolQuanZi_Click(object sender, System.EventArgs e)
        {
            funSelectQuanZi();
        }
        private void funSelectQuanZi()
        {
        }
        //选中客户
        private void funReSelectedMediaInfo()
        {
            // Needs at least one selected organization, otherwise it only shows a message. Each
            // selection becomes an OrganizationID/OrganizationName row before the host form's
            // showInfo is called.
            if (arrayListMedia.Count>0) 
            {
                //赋值
                DataTable dt = new DataTable("MediaCurrent");
                dt.Columns.Add("OrganizationID", System.Type.GetType("System.String"));
                dt.Columns.Add("OrganizationName", System.Type.GetType("System.String"));
                DataRow tempDr;
                for (int i = 0; i < arrayListMedia.Count; i++)
                {
                    // The shared list must contain C_Comm.MediaInfo items; any other item type
                    // makes this cast throw.
                    UI.Comm.C_Comm.MediaInfo gt = (UI.Comm.C_Comm.MediaInfo)arrayListMedia[i];
                    tempDr = dt.NewRow();
                    tempDr["OrganizationID"] = gt.MediaID;
                    tempDr["OrganizationName"] = gt.MediaName;
                    dt.Rows.Add(tempDr);
                }
                //调用主窗体的赋值操作
                ((this.ParentForm as FMainRoot)).showInfo();

            }
            else
            {
                MessageBox.Show("没有选中的信息");
            }
        }

        //------勾选已选中的机构（表格有机构列 MediaID 时）
        private void checkReporterListInfo()
        {
            // Ticks the "checkBox" cell of rows whose MediaID is selected. It runs only when the
            // grid has a MediaID column, and it also needs a "checkBox" column.
            if (arrayListMedia.Count > 0 && DGClientList.Columns.Contains("MediaID"))
            {
                // num counts the selections still unmatched so the row loop can stop early. With 2
                // selections, once two rows have been ticked num is 0 and the remaining rows are
                // skipped.
                int num = arrayListMedia.Count;
                foreach (DataGridViewRow dgr in DGClientList.Rows)
                {
                    if (num == 0) break;
                    for (int i = 0; i < arrayListMedia.Count; i++)
                    {
                        UI.Comm.C_Comm.MediaInfo uo = (UI.Comm.C_Comm.MediaInfo)arrayListMedia[i];
                        // A row is compared with each selection in turn and ticked on the first
                        // match.
                        if (dgr.Cells["MediaID"].Value.ToString().Equals(uo.MediaID))
                        {
                            dgr.Cells["checkBox"].Value = true;
                            num--;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region 记者信息编辑
        //调用修改媒介的新窗体
        private void funReporterEdit()
        {
            // Edit mode: strFlag "0" plus the EventID held in ReporterID.
            new FMediaNewInfo() { strMediaID = ReporterID, strFlag = "0" }.ShowDialog();
        }

        private void toolEdit_Click(object sender, System.EventArgs e)
        {
            // The context-menu item hands the selected organizations to the host form.
            funReSelectedMediaInfo();

        }

        #endregion

        private void DGClientList_RowContextMenuStripNeeded(object sender, System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventArgs e)
        {

        }

        #region 日志操作
        //删除日志--菜单右击
        private void funUpdateLogDel(string reporterID, string reporterName)
        {
            // Writes a "删除" (delete) entry to the update log with the Chinese and English table
            // names, the object, the current user and the local IP. The result is discarded and
            // any exception is swallowed.
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("Update.Type", "删除");
                nvc.Set("Update.TableCName", "资源");
                nvc.Set("Update.TableEName", "Media");
                nvc.Set("Update.ObjectID", reporterID);
                nvc.Set("Update.ObjectName", reporterName);
                nvc.Set("Update.Flag", "0");
                UI.Comm.C_Comm Obj = new UI.Comm.C_Comm();
                string strIP = Obj.funReaderLocalIpString();
                nvc.Set("Update.UpdateID", UI.Comm.C_Comm.UserID);
                nvc.Set("Update.IP", strIP);
                string resultVar = objDB.insertUpdateLogInfo(nvc);
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }
        //修改日志
        private void funUpdateLogUpdatel(string reporterID, string reporterName)
        {
            // Same log entry as funUpdateLogDel, but typed "更新" (update) and naming the reporter
            // table.
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("Update.Type", "更新");
                nvc.Set("Update.TableCName", "记者");
                nvc.Set("Update.TableEName", "Reporter");
                nvc.Set("Update.ObjectID", reporterID);
                nvc.Set("Update.ObjectName", reporterName);
                nvc.Set("Update.Flag", "0");
                UI.Comm.C_Comm Obj = new UI.Comm.C_Comm();
                string strIP = Obj.funReaderLocalIpString();
                nvc.Set("Update.UpdateID", UI.Comm.C_Comm.UserID);
                nvc.Set("Update.IP", strIP);
                string resultVar = objDB.insertUpdateLogInfo(nvc);
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 单击表头进行排序后重新显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Sorts on the server and rebinds the current page without changing the page number.
            // Each click cycles the clicked column: no arrow to descending (↓), ascending (↑) to
            // descending, descending to ascending.
            try
            {
                // UserName is filled on the client from MemberID, so its header ignores clicks.
                if (e.ColumnIndex == DGClientList.Columns["UserName"].Index)
                    return;

                // Columns with blank header text are not sortable.
                if (DGClientList.Columns[e.ColumnIndex].HeaderText !=null && DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Length > 0)
                {
                    // Moving to another column strips the last two characters, the " ↑" or " ↓",
                    // from the previously sorted header.
                    if (intColumnSortFlag != e.ColumnIndex)
                    {
                        string strColume = DGClientList.Columns[intColumnSortFlag].HeaderText;
                        DGClientList.Columns[intColumnSortFlag].HeaderText = strColume.Substring(0, strColume.Length - 2);
                    }
                    // Rebuilds the same query as showInfoByPage with the current page and page
                    // size, so only the order changes.
                    NameValueCollection nv = getChooseNameValue();
                    nv.Set("ReporterList.Page", strPageCount);
                    if (txtRowNumber.Text.Trim().Length > 0)
                    {
                        nv.Set("ReporterList.Count", txtRowNumber.Text.Trim());
                    }
                    else
                    {
                        int cellRows = (DGClientList.Height - DGClientList.ColumnHeadersHeight - 20) / DGClientList.RowTemplate.Height;
                        nv.Set("ReporterList.Count", cellRows.ToString());
                    }
                    if (strPageCount.Length > 0)
                    {
                        string strData;
                        // Example: the first click on "创建时间" sends "INSERT_TIME desc" and shows
                        // "创建时间 ↓"; the next click sends "INSERT_TIME" and shows "创建时间 ↑".
                        if ((DGClientList.Columns[e.ColumnIndex].HeaderText).Trim().Contains("↑"))
                        {
                            strData = DGClientList.Columns[e.ColumnIndex].Name;
                            // Maps grid column names to database column names; names not listed,
                            // such as BillID, are sent unchanged.
                            switch (strData)
                            {
                                case "Type":
                                    strData = "MType";
                                    break;
                                case "EventName":
                                    strData = "COMMUNICATION_NAME";
                                    break;
                                case "STime":
                                    strData = "PLANNING_TIME";
                                    break;
                                case "ETime":
                                    strData = "REAL_TIME";
                                    break;
                                case "InsertTime":
                                    strData = "INSERT_TIME";
                                    break;
                            }
                            // The expression is stored in strSort so paging and the next search
                            // keep this order.
                            strSort = strData + " desc";
                            nv.Set("ReporterList.Sort", strData + " desc");
                            strData = DGClientList.Columns[e.ColumnIndex].HeaderText;
                            DGClientList.Columns[e.ColumnIndex].HeaderText = strData.Substring(0, strData.Length - 2) + " ↓";
                        }
                        else if ((DGClientList.Columns[e.ColumnIndex].HeaderText).Trim().Contains("↓"))
                        {
                            strData = DGClientList.Columns[e.ColumnIndex].Name;
                            switch (strData)
                            {
                                case "Type":
                                    strData = "MType";
                                    break;
                                case "EventName":
                                    strData = "COMMUNICATION_NAME";
                                    break;
                                case "STime":
                                    strData = "PLANNING_TIME";
                                    break;
                                case "ETime":
                                    strData = "REAL_TIME";
                                    break;
                                case "InsertTime":
                                    strData = "INSERT_TIME";
                                    break;
                            }
                            // Ascending is the bare column name without a suffix.
                            strSort = strData;
                            nv.Set("ReporterList.Sort", strData);
                            strData = DGClientList.Columns[e.ColumnIndex].HeaderText;
                            DGClientList.Columns[e.ColumnIndex].HeaderText = strData.Substring(0, strData.Length - 2) + " ↑";
                        }
                        else
                        {
                            strData = DGClientList.Columns[e.ColumnIndex].Name;
                            switch (strData)
                            {
                                case "Type":
                                    strData = "MType";
                                    break;
                                case "EventName":
                                    strData = "COMMUNICATION_NAME";
                                    break;
                                case "STime":
                                    strData = "PLANNING_TIME";
                                    break;
                                case "ETime":
                                    strData = "REAL_TIME";
                                    break;
                                case "InsertTime":
                                    strData = "INSERT_TIME";
                                    break;
                            }
                            strSort = strData + " desc";
                            nv.Set("ReporterList.Sort", strData + " desc");
                            // The arrow is appended to the unmarked header, which is why the other
                            // branches strip two characters before adding a new one.
                            DGClientList.Columns[e.ColumnIndex].HeaderText += " ↓";
                        }

                        //数据信息
                        DataTable dtUser = objDB.getNewReporterEventByEntity(nv);
                        foreach (DataRow dr in dtUser.Rows)
                        {
                            if (!string.IsNullOrEmpty(dr["MemberID"].ToString()))
                            {
                                string userID = dr["MemberID"].ToString();
                                DataTable dtUserName = objDB.getUserNameByUserID(userID);
                                if (dtUserName.Rows.Count > 0)
                                {
                                    dr["UserName"] = dtUserName.Rows[0]["Name"].ToString() + "(" + userID + ")";
                                }
                                else
                                {
                                    dr["UserName"] = dr["MemberID"].ToString();
                                }
                            }
                        }
                        // The merge keeps the existing columns, so the arrow just written to the
                        // header stays visible; the column index is then remembered for the next
                        // click and for button1_Click.
                        funBindGrid(dtUser);
                        intColumnSortFlag = e.ColumnIndex;
                    }
                }
            }
            catch (Exception ee)
            {
                ee.Message.ToString();
            }
        }
        /// <summary>
        /// 查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBoxMainType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
       /// <summary>
        /// 查看，编辑，删除各种交往
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void DGClientList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens a detail dialog by the row's trimmed Type; a double-click on the header row
            // (index -1) does nothing.
            PelsaVia.Class.ClassMember Cmber = new PelsaVia.Class.ClassMember();
            if (e.RowIndex > -1)
            {
                // Each dialog receives the row's EventID as CommunicationID and opens modally.
                String id=DGClientList.Rows[e.RowIndex].Cells["EventID"].Value.ToString(); //交往id
                string eventType = DGClientList.Rows[e.RowIndex].Cells["Type"].Value.ToString().Trim();//活动类型
                //软文
                if (eventType == "专题软文")
                {
                    PelsaVia.Connection.USubModel.FrmShowDetailCommunication myFrm = new PelsaVia.Connection.USubModel.FrmShowDetailCommunication();
                    myFrm.CommunicationID = id;
                    myFrm.ShowDialog();
                }
                //活动
                if (eventType == "发布会或专访")
                {
                    PelsaVia.Connection.USubModel.FrmShowDetailEvent myFrm = new PelsaVia.Connection.USubModel.FrmShowDetailEvent();
                    myFrm.CommunicationID = id;
                    myFrm.ShowDialog();
                }
                //事件维护
                if (eventType == "事件维护" || eventType == "维护")
                {
                    PelsaVia.Connection.USubModel.FrmShowMMaint myFrm = new PelsaVia.Connection.USubModel.FrmShowMMaint();
                    myFrm.CommunicationID = id;
                    myFrm.ShowDialog();
                }
            }
         }

        #region 获取信息并显示
        /// <summary>
        /// Reloads the client combo for the chosen industry; the placeholder at index 0 sends an
        /// empty ID.
        /// </summary>
        private void cBoxIndustry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                string ids = "";
                if (cBoxIndustry.SelectedIndex > 0)
                {
                    //显示相应的数据
                    DataRowView item = (DataRowView)cBoxIndustry.Items[cBoxIndustry.SelectedIndex];
                    // Takes the first column of the selected row as the industry ID.
                    ids = item[0].ToString();
                }
                else
                {
                    ids = "";
                }

                DataRow dr;
                DataTable dtClient = objDB2.getClientListByID(ids);
                dr = dtClient.NewRow();
                dr["ClientID"] = "AAAAA";
                dr["ClientName"] = "选择客户";
                // Placeholder "AAAAA" goes first; cBoxClient_SelectionChangeCommitted maps it back
                // to "no client".
                dtClient.Rows.InsertAt(dr, 0);
                cBoxClient.DataSource = dtClient;
                cBoxClient.DisplayMember = "ClientName";
                cBoxClient.ValueMember = "ClientID";
                // The old client choice is cleared because it may not belong to the new industry's
                // list.
                strClientID = "";
            }
            catch (Exception ex)
            {
                // Failures show a generic message and are written to the error log.
                MessageBox.Show("出现异常！");
                PelsaVia.ErrorLog.ErrorRoutine(false, ex);
            }
        }

        private void cBoxClient_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The "AAAAA" placeholder value clears the client filter; any real client ID becomes
            // strClientID.
            if (cBoxClient.SelectedValue.ToString().Equals("AAAAA"))
            {
                strClientID = "";
            }
            else
            {
                strClientID = cBoxClient.SelectedValue.ToString();
            }
        }


        #endregion

        private void label9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// and then lets the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the layout: the search fields in gb1, and the paging bar and grid in a horizontal
        /// split inside gb2. txtRowNumber and linkLabel1 are hidden, so the page size normally
        /// comes from the grid height. The grid's context menu holds only toolEdit.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.laOrgnization = new System.Windows.Forms.Label();
            this.textOrgnization = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cBoxClient = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cBoxIndustry = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLinkMan = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.comBoxMainType = new System.Windows.Forms.ComboBox();
            this.txtCName = new System.Windows.Forms.TextBox();
            this.txtMediaName = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkButtonP = new System.Windows.Forms.LinkLabel();
            this.txtJunmPage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labPageNumber = new System.Windows.Forms.Label();
            this.labTotalNumber = new System.Windows.Forms.Label();
            this.labCurrentPage = new System.Windows.Forms.Label();
            this.labMessage = new System.Windows.Forms.Label();
            this.txtRowNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.linkButtonJump = new System.Windows.Forms.LinkLabel();
            this.linkButtonL = new System.Windows.Forms.LinkLabel();
            this.linkButtonPre = new System.Windows.Forms.LinkLabel();
            this.linkButtonLast = new System.Windows.Forms.LinkLabel();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.toolQuanZi = new System.Windows.Forms.ToolStripMenuItem();
            this.tooVipY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolVipN = new System.Windows.Forms.ToolStripMenuItem();
            this.DgContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.toolEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.BackColor = System.Drawing.SystemColors.Control;
            this.gb1.Controls.Add(this.laOrgnization);
            this.gb1.Controls.Add(this.textOrgnization);
            this.gb1.Controls.Add(this.txtAmount);
            this.gb1.Controls.Add(this.label8);
            this.gb1.Controls.Add(this.cBoxClient);
            this.gb1.Controls.Add(this.label4);
            this.gb1.Controls.Add(this.cBoxIndustry);
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.txtLinkMan);
            this.gb1.Controls.Add(this.label2);
            this.gb1.Controls.Add(this.button1);
            this.gb1.Controls.Add(this.label10);
            this.gb1.Controls.Add(this.comBoxMainType);
            this.gb1.Controls.Add(this.txtCName);
            this.gb1.Controls.Add(this.txtMediaName);
            this.gb1.Controls.Add(this.linkLabel1);
            this.gb1.Controls.Add(this.label7);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Location = new System.Drawing.Point(4, 3);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(1024, 61);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "条件搜索";
            // 
            // laOrgnization
            // 
            this.laOrgnization.AutoSize = true;
            this.laOrgnization.Location = new System.Drawing.Point(580, 13);
            this.laOrgnization.Name = "laOrgnization";
            this.laOrgnization.Size = new System.Drawing.Size(29, 12);
            this.laOrgnization.TabIndex = 196;
            this.laOrgnization.Text = "资源";
            this.laOrgnization.Click += new System.EventHandler(this.label9_Click);
            // 
            // textOrgnization
            // 
            this.textOrgnization.Location = new System.Drawing.Point(613, 11);
            this.textOrgnization.Name = "textOrgnization";
            this.textOrgnization.Size = new System.Drawing.Size(100, 21);
            this.textOrgnization.TabIndex = 195;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(613, 37);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(97, 21);
            this.txtAmount.TabIndex = 194;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(578, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 193;
            this.label8.Text = "金额";
            // 
            // cBoxClient
            // 
            this.cBoxClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxClient.FormattingEnabled = true;
            this.cBoxClient.Location = new System.Drawing.Point(448, 37);
            this.cBoxClient.Name = "cBoxClient";
            this.cBoxClient.Size = new System.Drawing.Size(121, 20);
            this.cBoxClient.TabIndex = 192;
            this.cBoxClient.SelectionChangeCommitted += new System.EventHandler(this.cBoxClient_SelectionChangeCommitted);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(401, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 191;
            this.label4.Text = "客户";
            // 
            // cBoxIndustry
            // 
            this.cBoxIndustry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxIndustry.FormattingEnabled = true;
            this.cBoxIndustry.Location = new System.Drawing.Point(273, 37);
            this.cBoxIndustry.Name = "cBoxIndustry";
            this.cBoxIndustry.Size = new System.Drawing.Size(121, 20);
            this.cBoxIndustry.TabIndex = 190;
            this.cBoxIndustry.SelectionChangeCommitted += new System.EventHandler(this.cBoxIndustry_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(214, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 189;
            this.label3.Text = "行业";
            // 
            // txtLinkMan
            // 
            this.txtLinkMan.Location = new System.Drawing.Point(82, 37);
            this.txtLinkMan.Name = "txtLinkMan";
            this.txtLinkMan.Size = new System.Drawing.Size(126, 21);
            this.txtLinkMan.TabIndex = 188;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 187;
            this.label2.Text = "联系人";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(731, 38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "筛选";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(213, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 186;
            this.label10.Text = "查询类别";
            this.label10.Visible = false;
            // 
            // comBoxMainType
            // 
            this.comBoxMainType.FormattingEnabled = true;
            this.comBoxMainType.Location = new System.Drawing.Point(273, 11);
            this.comBoxMainType.Name = "comBoxMainType";
            this.comBoxMainType.Size = new System.Drawing.Size(121, 20);
            this.comBoxMainType.TabIndex = 183;
            this.comBoxMainType.SelectedIndexChanged += new System.EventHandler(this.comBoxMainType_SelectedIndexChanged);
            // 
            // txtCName
            // 
            this.txtCName.Enabled = false;
            this.txtCName.Location = new System.Drawing.Point(448, 11);
            this.txtCName.Name = "txtCName";
            this.txtCName.Size = new System.Drawing.Size(124, 21);
            this.txtCName.TabIndex = 178;
            // 
            // txtMediaName
            // 
            this.txtMediaName.Location = new System.Drawing.Point(84, 11);
            this.txtMediaName.Name = "txtMediaName";
            this.txtMediaName.Size = new System.Drawing.Size(126, 21);
            this.txtMediaName.TabIndex = 178;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(902, 16);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "从新加载页面数据";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(401, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "创建人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "事件名称";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.splitContainer1);
            this.gb2.Location = new System.Drawing.Point(5, 66);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(1033, 555);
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
            this.splitContainer1.Size = new System.Drawing.Size(1027, 535);
            this.splitContainer1.SplitterDistance = 42;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.linkButtonP);
            this.panel1.Controls.Add(this.txtJunmPage);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.labPageNumber);
            this.panel1.Controls.Add(this.labTotalNumber);
            this.panel1.Controls.Add(this.labCurrentPage);
            this.panel1.Controls.Add(this.labMessage);
            this.panel1.Controls.Add(this.txtRowNumber);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.linkButtonJump);
            this.panel1.Controls.Add(this.linkButtonL);
            this.panel1.Controls.Add(this.linkButtonPre);
            this.panel1.Controls.Add(this.linkButtonLast);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1027, 42);
            this.panel1.TabIndex = 6;
            // 
            // linkButtonP
            // 
            this.linkButtonP.AutoSize = true;
            this.linkButtonP.Location = new System.Drawing.Point(473, 6);
            this.linkButtonP.Name = "linkButtonP";
            this.linkButtonP.Size = new System.Drawing.Size(41, 12);
            this.linkButtonP.TabIndex = 3;
            this.linkButtonP.TabStop = true;
            this.linkButtonP.Text = "最前页";
            this.linkButtonP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonP_LinkClicked);
            // 
            // txtJunmPage
            // 
            this.txtJunmPage.Location = new System.Drawing.Point(693, 2);
            this.txtJunmPage.Name = "txtJunmPage";
            this.txtJunmPage.Size = new System.Drawing.Size(27, 21);
            this.txtJunmPage.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(644, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "跳转到";
            // 
            // labPageNumber
            // 
            this.labPageNumber.AutoSize = true;
            this.labPageNumber.Location = new System.Drawing.Point(91, 7);
            this.labPageNumber.Name = "labPageNumber";
            this.labPageNumber.Size = new System.Drawing.Size(35, 12);
            this.labPageNumber.TabIndex = 0;
            this.labPageNumber.Text = "共0页";
            // 
            // labTotalNumber
            // 
            this.labTotalNumber.AutoSize = true;
            this.labTotalNumber.Location = new System.Drawing.Point(15, 7);
            this.labTotalNumber.Name = "labTotalNumber";
            this.labTotalNumber.Size = new System.Drawing.Size(59, 12);
            this.labTotalNumber.TabIndex = 0;
            this.labTotalNumber.Text = "共0条数据";
            // 
            // labCurrentPage
            // 
            this.labCurrentPage.AutoSize = true;
            this.labCurrentPage.Location = new System.Drawing.Point(293, 7);
            this.labCurrentPage.Name = "labCurrentPage";
            this.labCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.labCurrentPage.TabIndex = 0;
            this.labCurrentPage.Text = "当前第0页";
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(360, 7);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(65, 12);
            this.labMessage.TabIndex = 1;
            this.labMessage.Text = "labMessage";
            this.labMessage.Visible = false;
            // 
            // txtRowNumber
            // 
            this.txtRowNumber.Location = new System.Drawing.Point(431, 2);
            this.txtRowNumber.Name = "txtRowNumber";
            this.txtRowNumber.Size = new System.Drawing.Size(36, 21);
            this.txtRowNumber.TabIndex = 2;
            this.txtRowNumber.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(724, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "页";
            // 
            // linkButtonJump
            // 
            this.linkButtonJump.AutoSize = true;
            this.linkButtonJump.Location = new System.Drawing.Point(747, 6);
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
            this.linkButtonL.Location = new System.Drawing.Point(589, 6);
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
            this.linkButtonPre.Location = new System.Drawing.Point(519, 6);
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
            this.linkButtonLast.Location = new System.Drawing.Point(554, 6);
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
            this.DGClientList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGClientList.GridColor = System.Drawing.SystemColors.MenuHighlight;
            this.DGClientList.Location = new System.Drawing.Point(0, 0);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(1027, 489);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick);
            this.DGClientList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_ColumnHeaderMouseClick);
            this.DGClientList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGClientList_CellFormatting);
            this.DGClientList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseDoubleClick);
            this.DGClientList.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.DGClientList_RowContextMenuStripNeeded);
            this.DGClientList.ContextMenuStrip = this.DgContextMenu;
            // 
            // DgContextMenu
            // 
            this.DgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEdit});
            this.DgContextMenu.Name = "DgContextMenu";
            // 
            // toolEdit
            // 
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(118, 22);
            this.toolEdit.Text = "绑定";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolQuanZi
            // 
            this.toolQuanZi.Name = "toolQuanZi";
            this.toolQuanZi.Size = new System.Drawing.Size(130, 22);
            this.toolQuanZi.Text = "加入圈子";
            this.toolQuanZi.Click += new System.EventHandler(this.toolQuanZi_Click);
            // 
            // tooVipY
            // 
            this.tooVipY.Name = "tooVipY";
            this.tooVipY.Size = new System.Drawing.Size(82, 22);
            this.tooVipY.Text = "是";
            // 
            // toolVipN
            // 
            this.toolVipN.Name = "toolVipN";
            this.toolVipN.Size = new System.Drawing.Size(82, 22);
            this.toolVipN.Text = "否";
            // 
            // UReporterEventAllInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.Name = "UReporterEventAllInfo";
            this.Size = new System.Drawing.Size(1058, 624);
            this.Load += new System.EventHandler(this.FClientAllList_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
