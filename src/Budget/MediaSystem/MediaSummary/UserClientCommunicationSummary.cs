/*
 * A summary grid counts people per attention category, with one row per position level or per
 * region and one column per attention category. Load fixes the mode box to its first entry, loads
 * the industry list and builds the empty grid through initDataGridHead. Committing an industry
 * refills the client list. Changing the mode rebuilds the grid. The query button runs
 * insertDGBlackSummaryValue, which uses localLoadStyle to choose its source tables, runs one query
 * per column and writes one count per row plus a total. objDB, objDB2, setDGColumnHeadName and
 * setDGCellValue are inherited from UserClient.
 */
namespace Budget.MediaSystem.MediaSummary
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using LiExportToExcel;
    using PelsaVia;
    using PelsaVia.Tools.Class;

    /// <summary>
    /// 查询客户资源统计
    /// </summary>
    public class UserClientCommunicationSummary : UserClient
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cBoxClient;
        private System.Windows.Forms.ComboBox cBoxType;
        private LiMyButton.LiButton btnOk;
        /// <summary>
        /// Index 0 means rows by position category and index 1 means rows by region. Both
        /// initDataGridHead and the query branch on this index.
        /// </summary>
        private System.Windows.Forms.ComboBox cBoxUsage;
        private System.Windows.Forms.Label labCollectionName;
        /// <summary>
        /// The caller must set this before a query runs. It selects the communication tables or the
        /// collection tables. A value that matches neither style leaves the grid untouched.
        /// </summary>
        public LoadStyle localLoadStyle;
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components here, so it stays null and only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnOk = new LiMyButton.LiButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cBoxClient = new System.Windows.Forms.ComboBox();
            this.cBoxType = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cBoxUsage = new System.Windows.Forms.ComboBox();
            this.labCollectionName = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.cBoxUsage);
            this.splitContainer1.Panel1.Controls.Add(this.labCollectionName);
            this.splitContainer1.Panel1.Controls.Add(this.btnOk);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.cBoxClient);
            this.splitContainer1.Panel1.Controls.Add(this.cBoxType);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(745, 535);
            this.splitContainer1.SplitterDistance = 39;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "查询";
            this.btnOk.Location = new System.Drawing.Point(527, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 32);
            this.btnOk.TabIndex = 16;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(174, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "客户列表";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "行业分类";
            // 
            // cBoxClient
            // 
            this.cBoxClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxClient.FormattingEnabled = true;
            this.cBoxClient.Location = new System.Drawing.Point(233, 12);
            this.cBoxClient.Name = "cBoxClient";
            this.cBoxClient.Size = new System.Drawing.Size(92, 20);
            this.cBoxClient.TabIndex = 12;
            // 
            // cBoxType
            // 
            this.cBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxType.FormattingEnabled = true;
            this.cBoxType.Location = new System.Drawing.Point(76, 12);
            this.cBoxType.Name = "cBoxType";
            this.cBoxType.Size = new System.Drawing.Size(89, 20);
            this.cBoxType.TabIndex = 13;
            this.cBoxType.SelectionChangeCommitted += new System.EventHandler(this.cBoxType_SelectionChangeCommitted);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.Snow;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(745, 492);
            this.dataGridView1.TabIndex = 0;
            // 
            // cBoxUsage
            // 
            this.cBoxUsage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxUsage.FormattingEnabled = true;
            this.cBoxUsage.Items.AddRange(new object[] {
            "按职位类别",
            "按区域"});
            this.cBoxUsage.Location = new System.Drawing.Point(371, 12);
            this.cBoxUsage.Name = "cBoxUsage";
            this.cBoxUsage.Size = new System.Drawing.Size(81, 20);
            this.cBoxUsage.TabIndex = 22;
            this.cBoxUsage.SelectionChangeCommitted += new System.EventHandler(this.cBoxUsage_SelectionChangeCommitted);
            // 
            // labCollectionName
            // 
            this.labCollectionName.AutoSize = true;
            this.labCollectionName.Location = new System.Drawing.Point(336, 16);
            this.labCollectionName.Name = "labCollectionName";
            this.labCollectionName.Size = new System.Drawing.Size(29, 12);
            this.labCollectionName.TabIndex = 21;
            this.labCollectionName.Text = "模式";
            // 
            // UserClientCommunicationSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserClientCommunicationSummary";
            this.Size = new System.Drawing.Size(745, 535);
            this.Load += new System.EventHandler(this.UserClientCommunicationSummary_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the controls are built here. Data loading waits for the Load event.
        /// </summary>
        public UserClientCommunicationSummary()
        {
            InitializeComponent();
        }

        private void initFormControlHide()
        {

        }

        /// <summary>
        /// The placeholder row is inserted at index 0, so SelectedIndex 0 means "all industries".
        /// The query filters test SelectedIndex &gt; 0 and never compare against the placeholder
        /// value.
        /// </summary>
        private void initDropList()
        {
            DataRow row;
            DataTable dtIndustry =objDB.getClientAllType();
            row = dtIndustry.NewRow();
            row["IndustryID"] = "AAAAA";
            row["IndustryName"] = "全部行业";
            dtIndustry.Rows.InsertAt(row, 0);
            // The client box is not filled here. Until an industry is committed its SelectedIndex
            // stays -1, which is not > 0, so no client filter applies.
            this.cBoxType.DataSource = dtIndustry;
            this.cBoxType.ValueMember = "IndustryID";
            this.cBoxType.DisplayMember = "IndustryName";
            // initDataGridHead reads cBoxUsage.SelectedIndex, which Load has already set to 0.
            initDataGridHead();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The query pumps messages between columns, so the query button and the mode box,
            // which rebuilds the grid, take no input until it ends.
            btnOk.Enabled = cBoxUsage.Enabled = false;
            // The finally block re-enables both controls even when the query throws. The exception
            // is then rethrown out of the click handler.
            try
            {
                insertDGBlackSummaryValue();
            }
            finally
            {
                btnOk.Enabled = cBoxUsage.Enabled = true;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when DataSource is set in
        /// code. Failures show a generic message and are logged rather than thrown.
        /// </summary>
        private void cBoxType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                DataRow row;
                string str = "";
                #region 选中类型
                if (cBoxType.SelectedIndex > 0)
                {
                    // This reads the first column of the bound row, not SelectedValue. The index-0
                    // placeholder is skipped and passes an empty string instead.
                    DataRowView objRow = (DataRowView)cBoxType.Items[cBoxType.SelectedIndex];
                    str = objRow[0].ToString();
                   
                }
                else
                {
                    str = "";
                }
                #endregion
                #region 绑定客户
                DataTable dtClient =objDB.getClientListByID(str);
                row = dtClient.NewRow();
                row["ClientID"] = "AAAAA";
                row["ClientName"] = "选择客户";
                // This mirrors the industry box: a placeholder at index 0 means no client filter
                // is applied.
                dtClient.Rows.InsertAt(row, 0);
                cBoxClient.DataSource = dtClient;
                cBoxClient.DisplayMember = "ClientName";
                cBoxClient.ValueMember = "ClientID";
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("出现异常！");
                ErrorLog.ErrorRoutine(false, ex);
            }
        }

        /// <summary>
        /// The grid is rebuilt from scratch, so any counts already shown are lost. The column order
        /// matters: Head comes first so that Cells[0] holds each row's label, which the query
        /// matches against.
        /// </summary>
        private void initDataGridHead()
        {
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();
            NameValueCollection param = new NameValueCollection();
            string tableHead = " ID,Attention";
            param.Set("List.Select", " ID,attention ");
            param.Set("List.Table", "   CTabAttention ");
            // Each record from CTabAttention becomes one count column.
            DataTable baseSpring = objDB2.queryCommDBOther("media08", param, ClassUtil.ConvertStringToArray(tableHead));
            setDGColumnHeadName(dataGridView1, "", "Head", "", 60, Color.Red, Color.Silver);
            setDGColumnHeadName(dataGridView1, "人数合计", "SummaryDistinct", "", 60, Color.Red, Color.Silver);            
            DataRow rowDetail;
            foreach (object objRow in baseSpring.Rows)
            {
                rowDetail = (DataRow)objRow;
                // The attention ID is passed both as the column name and as the third argument;
                // the query later reads column.Tag as the attention id. The width grows with the
                // caption length: a 4-character caption gives 4 * 17 + 1 = 69 pixels.
                setDGColumnHeadName(dataGridView1, rowDetail["Attention"].ToString(), rowDetail["ID"].ToString(), rowDetail["ID"].ToString(), rowDetail["Attention"].ToString().Length * 17 + 1, Color.Red, Color.Silver);
            }
            try
            {
                if (cBoxUsage.SelectedIndex == 0)
                {
                    setDGCellValue(dataGridView1, 1, "Head", "基层", 70, "0", Color.Silver, Color.Red);
                    setDGCellValue(dataGridView1, 2, "Head", "中层", 70, "0", Color.Silver, Color.Red);
                    setDGCellValue(dataGridView1, 3, "Head", "高层", 70, "0", Color.Silver, Color.Red);
                    // Three rows exist by now, so index 3 appends a fourth row for the total
                    // label; 总计 then marks row 3 as the summary row.
                    setDGCellValue(dataGridView1, 3, "Head", "总计", 70, "0", Color.Silver, Color.Blue);
                }
                // Region rows come from the distinct publishareacity values. The query leaves out
                // names ending in 省 or 市 and the value 未知, and sorts the rest by name.
                if (cBoxUsage.SelectedIndex == 1)
                {
                    param.Clear();
                   tableHead = " Name";
                   param.Set("List.Select", " distinct publishareacity as Name ");
                   param.Set("List.Table", "   CTabOrganization where publishareacity not like ('%省') and  publishareacity not like ('未知') and publishareacity not like ('%市')  order by publishareacity ");
                   DataTable dtData = objDB2.queryCommDBOther("media08", param, ClassUtil.ConvertStringToArray(tableHead));
                   // The rows start at index 1 here, the same as the three fixed rows in mode 0.
                   int count = 1;
                   foreach (object objRow in dtData.Rows)
                   {
                       rowDetail = (DataRow)objRow;
                       setDGCellValue(dataGridView1, count, "Head", rowDetail["Name"].ToString(), 70, "0", Color.Silver, Color.Red);
                       count++;
                   }
                    // Index count-1 is not below the row count (each region row was added one place
                    // lower), so setDGCellValue adds a row of its own for the 总计 label.
                    setDGCellValue(dataGridView1, count-1, "Head", "总计", 70, "0", Color.Silver, Color.Blue);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 添加统计数方法
        /// </summary>
        private void insertDGBlackSummaryValue()
        {
            // For every column except Head, one query is built from the current filters. Its rows
            // are then counted per grid row by matching names, and the per-row counts are summed
            // into the 总计 row.
            try
            {
                #region 沟通行为
                // Communication mode counts resources from the communication views.
                if (localLoadStyle.Equals(LoadStyle.IsCommunicationStyle))
                {

                    string objStr = "";
                    string columnName = "";
                    string colunmCondition = "";
                    // The selected value is matched against character 6 of project_id. Single
                    // quotes are doubled so the value stays one SQL literal.
                    if (cBoxType.SelectedIndex > 0)
                    {
                        objStr = " and substring(t1.project_id,6,1)='" + cBoxType.SelectedValue.ToString().Replace("'", "''") + "'";
                    }
                    // This assignment replaces the industry filter rather than adding to it, so a
                    // chosen client overrides the industry. A client ID shorter than four
                    // characters makes Substring throw, and the exception is rethrown to the
                    // caller.
                    if (cBoxClient.SelectedIndex > 0)
                    {
                        objStr = " and  substring(t1.project_id,6,4)='" + cBoxClient.SelectedValue.ToString().Substring(0,4).Replace("'", "''") + "'";
                    }
                    #region 使用部门
                    // The selected name column is what each row label is matched against:
                    // positionsort in mode 0 and publishareacity in mode 1. DISTINCT on (id, name)
                    // counts a resource once per name.
                    if (cBoxUsage.SelectedIndex == 0)
                    {//职位
                        columnName = "  distinct t1.resource_id as id,positionsort as name ";
                    }
                    // In region mode, extra joins bring in the organisation's city.
                    if (cBoxUsage.SelectedIndex == 1)
                    { //区域
                        columnName = " distinct t1.resource_id as id,t30.publishareacity as name";
                        colunmCondition = " inner join CTabResource_Organization t29 on t29.resourceid=t2.resource_id  inner join CTabOrganization t30 on t29.organizationid=t30.organization_id";
                    }
                    #endregion
                    foreach (object objColumn in dataGridView1.Columns)
                    {
                        DataGridViewColumn column = (DataGridViewColumn)objColumn;
                        string objTableView = "";
                        if (column.Name.Equals("Head"))
                        {
                        }
                        else
                        {
                            #region  是否去重显示人次
                            // SummaryDistinct has no attention join, so it counts matching
                            // resources whatever their attention. Every other column restricts the
                            // rows to the attention id held in its Tag.
                            if (column.Name.Equals("SummaryDistinct"))
                            {
                                objTableView = " NViewCommunicationPro t1 inner join ctabresource_person t2  on t2.resource_id=t1.resource_id  ";
                                objTableView += colunmCondition;
                                objTableView += " where 1=1 " + objStr + "";
                            }
                            else
                            {
                                objTableView = " nviewcommunicationall t1 inner join ctabresource_person t2  on t2.resource_id=t1.resource_id inner join ctabresource_attention t3 on t1.resource_id=t3.resourceid  ";
                                objTableView += colunmCondition;
                                objTableView += " where t3.attentionid=" + column.Tag.ToString() + "  " + objStr;
                            }
                            #endregion
                            // Because DoEvents pumps messages, clicks can be processed while the
                            // query is still running.
                            Application.DoEvents();
                            NameValueCollection param1 = new NameValueCollection();
                            string tableHead = " ID,Name";
                            param1.Set("List.Select", columnName);
                            param1.Set("List.Table", objTableView);
                            // One database round trip is made per count column.
                            DataTable baseSpring = objDB2.queryCommDBOther("media08", param1, ClassUtil.ConvertStringToArray(tableHead));
                            DataView objView = new DataView(baseSpring);
                            int totalcount = 0;
                            int rowIndex = 0;
                            // The rows are walked in grid order. The row labelled 总计 is skipped
                            // for counting and only has its index recorded. If no row has that
                            // label, rowIndex stays 0 and the total is written into the first row.
                            foreach (object objRow in dataGridView1.Rows)
                            {
                                DataGridViewRow dr = (DataGridViewRow)objRow;
                                Application.DoEvents();
                                if (!dr.Cells[0].Value.ToString().Trim().Equals("总计"))
                                {
                                    #region 显示统计数
                                    // The filter is a substring match. For example, the label 中层
                                    // counts every result whose name contains 中层.
                                    objView.RowFilter = "Name like '%" + dr.Cells[0].Value.ToString().Trim() + "%'";
                                    setDGCellValue(dataGridView1, dr.Index, column.Name, objView.Count.ToString(), "L", Color.Black);
                                    // The total is the sum of the row counts, not a distinct
                                    // count. For example, rows with counts 3, 5 and 2 give 10, and
                                    // a name that matches two labels is counted in both.
                                    totalcount +=objView.Count;
                                    #endregion
                                }
                                else
                                {
                                    rowIndex = dr.Index;
                                }
                            }
                            setDGCellValue(dataGridView1, rowIndex, column.Name, totalcount.ToString(), "L", Color.DarkBlue);
                        }
                    }
                }
                #endregion

                #region 集合
                // Collection mode counts resources held in the user's groups where flag = 0,
                // joined to each group's properties.
                if (localLoadStyle.Equals(LoadStyle.IsCollectionStyle))
                {
                    string objStr = "";
                    string columnName = "";
                    string colunmCondition = "";
                    if (cBoxType.SelectedIndex > 0)
                    {
                        // Unlike the communication branch, the industry is matched anywhere inside
                        // industryid through LIKE.
                        objStr = " and  t4.industryid like '%" + cBoxType.SelectedValue.ToString().Replace("'", "''") + "%'";
                    }
                    if (cBoxClient.SelectedIndex > 0)
                    {
                        // Here characters 2 to 4 of the client ID (the client's own code, as the
                        // folder properties store it) are used, unlike the communication branch
                        // which takes characters 1 to 4; again the client filter replaces the
                        // industry one.
                        objStr = " and   t4.clientid like '%" + cBoxClient.SelectedValue.ToString().Substring(1, 3).Replace("'", "''") + "%'";
                    }
                    #region 使用部门
                    if (cBoxUsage.SelectedIndex == 0)
                    {//职位
                        columnName = "  distinct t1.resource_id as id,positionsort as name ";
                    }
                    if (cBoxUsage.SelectedIndex == 1)
                    { //区域
                        columnName = " distinct t1.resource_id as id,t30.publishareacity as name";
                        // This join hangs off t1, the person table, whereas the communication
                        // branch joins through t2.
                        colunmCondition = " inner join CTabResource_Organization t29 on t29.resourceid=t1.resource_id  inner join CTabOrganization t30 on t29.organizationid=t30.organization_id";
                    }
                    #endregion
                    foreach (object objColumn in dataGridView1.Columns)
                    {
                        DataGridViewColumn column = (DataGridViewColumn)objColumn;
                        string objTableView = "";
                        // An RSummary column, if the grid has one, is also left uncounted, in
                        // addition to Head.
                        if (column.Name.Equals("Head")||column.Name.Equals("RSummary"))
                        {
                        }
                        else
                        {
                            #region  是否去重显示人次
                            if (column.Name.Equals("SummaryDistinct"))
                            {
                                objTableView = " ctabresource_person t1 inner join CTabMemberCollectionResource t2 on t1.resource_id=t2.resourceid inner join CTabMyGroup t3 on t2.mygroup=t3.iid and t3.flag=0 inner join CTabMyGroupProperties t4 on t3.iid=t4.gid ";
                                objTableView += colunmCondition;
                                objTableView += " where 1=1 " + objStr + "";
                            }
                            else
                            {
                                // Apart from the attention join on t5, this is the same set of
                                // joins as the distinct column.
                                objTableView = " ctabresource_person t1 inner join CTabMemberCollectionResource t2 on t1.resource_id=t2.resourceid inner join ctabresource_attention t5 on t1.resource_id=t5.resourceid inner join CTabMyGroup t3 on t2.mygroup=t3.iid and t3.flag=0 inner join CTabMyGroupProperties t4 on t3.iid=t4.gid ";
                                objTableView += colunmCondition;
                                objTableView += " where t5.attentionid=" + column.Tag.ToString() + "  " + objStr;
                            }
                            #endregion
                            // Messages are pumped once per column here; the row loop below does
                            // not pump.
                            Application.DoEvents();
                            NameValueCollection param1 = new NameValueCollection();
                            string tableHead = " ID,Name";
                            param1.Set("List.Select", columnName);
                            param1.Set("List.Table", objTableView);
                            DataTable baseSpring = objDB2.queryCommDBOther("media08", param1, ClassUtil.ConvertStringToArray(tableHead));
                            DataView objView = new DataView(baseSpring);
                            int totalcount = 0;
                            int rowIndex = 0;
                            foreach (object objRow in dataGridView1.Rows)
                            {
                                DataGridViewRow dr = (DataGridViewRow)objRow;
                                if (!dr.Cells[0].Value.ToString().Trim().Equals("总计"))
                                {
                                    #region 显示统计数
                                    objView.RowFilter = "Name like '%" + dr.Cells[0].Value.ToString().Trim() + "%'";
                                    setDGCellValue(dataGridView1, dr.Index, column.Name, objView.Count.ToString(), "L", Color.Black);
                                    totalcount += objView.Count;
                                    #endregion
                                }
                                else
                                {
                                    rowIndex = dr.Index;
                                }
                            }
                            // The sum of the row counts goes into the 总计 row, or into row 0 if no
                            // row has that label.
                            setDGCellValue(dataGridView1, rowIndex, column.Name, totalcount.ToString(), "L", Color.DarkBlue);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The order of these two steps matters. initDropList builds the grid from
        /// cBoxUsage.SelectedIndex, so the index is set first. Setting it in code does not raise
        /// SelectionChangeCommitted, so the grid is built only once.
        /// </summary>
        private void UserClientCommunicationSummary_Load(object sender, EventArgs e)
        {
            cBoxUsage.SelectedIndex = 0;
            initDropList();
        }

        /// <summary>
        /// Switching modes rebuilds the grid's rows and clears the old counts, so the user has to
        /// query again.
        /// </summary>
        private void cBoxUsage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            initDataGridHead();
        }
    }
}
