/*
 * Builds a grid of counts that is narrowed by filters. Cascading company, department, staff and
 * collection lists narrow a family of database queries. The grid's columns are attention
 * categories and its rows are either staff levels or regions. On load, the mode box is set, the
 * company list is filled from a fixed table, and initDataGridHead lays out the columns and row
 * labels; changing the mode rebuilds that layout. Each committed selection clears the lists below
 * it and, for a real choice, reloads the next list with a placeholder at index 0, so index 0 means
 * no filter. The query button runs insertDGBlackSummaryValue, which issues one query per count
 * column through objDB2.queryCommDBOther and fills each row by matching its label as a substring
 * of the returned names.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;

using System.Collections.Specialized;
using System.Drawing;

using System.ComponentModel;

using LiExportToExcel;


using PelsaVia.Tools.Class;


namespace Budget.MediaSystem.MediaSummary
{
    public class UserConllection : UserClient
    {
        private LiMyButton.LiButton btnOk;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cBoxDept;
        private System.Windows.Forms.ComboBox cBoxCompany;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBoxStaff;
        private System.Windows.Forms.Label labCollectionName;
        private System.Windows.Forms.ComboBox cBoxCollection;
        private System.Windows.Forms.ComboBox cBoxUsage;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Read at load and on each query run: IsCommunicationStyle hides the collection box,
        /// IsCollectionStyle shows it, and each style selects its own family of queries in
        /// insertDGBlackSummaryValue.
        /// </summary>
        public LoadStyle localStyle;

        private System.ComponentModel.IContainer components = null;

        public UserConllection():base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new LiMyButton.LiButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cBoxUsage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cBoxCollection = new System.Windows.Forms.ComboBox();
            this.labCollectionName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cBoxStaff = new System.Windows.Forms.ComboBox();
            this.cBoxDept = new System.Windows.Forms.ComboBox();
            this.cBoxCompany = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "查询";
            this.btnOk.Location = new System.Drawing.Point(735, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 32);
            this.btnOk.TabIndex = 16;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.cBoxCollection);
            this.splitContainer1.Panel1.Controls.Add(this.labCollectionName);
            this.splitContainer1.Panel1.Controls.Add(this.btnOk);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.cBoxStaff);
            this.splitContainer1.Panel1.Controls.Add(this.cBoxDept);
            this.splitContainer1.Panel1.Controls.Add(this.cBoxCompany);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(826, 530);
            this.splitContainer1.SplitterDistance = 38;
            this.splitContainer1.TabIndex = 1;
            // 
            // cBoxUsage
            // 
            this.cBoxUsage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxUsage.FormattingEnabled = true;
            this.cBoxUsage.Items.AddRange(new object[] {
            "按职位类别",
            "按区域"});
            this.cBoxUsage.Location = new System.Drawing.Point(441, 10);
            this.cBoxUsage.Name = "cBoxUsage";
            this.cBoxUsage.Size = new System.Drawing.Size(81, 20);
            this.cBoxUsage.TabIndex = 20;
            this.cBoxUsage.SelectionChangeCommitted += new System.EventHandler(this.cBoxUsage_SelectionChangeCommitted);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(406, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "模式";
            // 
            // cBoxCollection
            // 
            this.cBoxCollection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCollection.FormattingEnabled = true;
            this.cBoxCollection.Location = new System.Drawing.Point(587, 10);
            this.cBoxCollection.Name = "cBoxCollection";
            this.cBoxCollection.Size = new System.Drawing.Size(104, 20);
            this.cBoxCollection.TabIndex = 18;
            // 
            // labCollectionName
            // 
            this.labCollectionName.AutoSize = true;
            this.labCollectionName.Location = new System.Drawing.Point(540, 14);
            this.labCollectionName.Name = "labCollectionName";
            this.labCollectionName.Size = new System.Drawing.Size(41, 12);
            this.labCollectionName.TabIndex = 17;
            this.labCollectionName.Text = "收藏夹";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(269, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "员工";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(134, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "部门";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "公司";
            // 
            // cBoxStaff
            // 
            this.cBoxStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxStaff.FormattingEnabled = true;
            this.cBoxStaff.Location = new System.Drawing.Point(304, 10);
            this.cBoxStaff.Name = "cBoxStaff";
            this.cBoxStaff.Size = new System.Drawing.Size(92, 20);
            this.cBoxStaff.TabIndex = 12;
            this.cBoxStaff.SelectionChangeCommitted += new System.EventHandler(this.cBoxStaff_SelectionChangeCommitted);
            // 
            // cBoxDept
            // 
            this.cBoxDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDept.FormattingEnabled = true;
            this.cBoxDept.Location = new System.Drawing.Point(169, 10);
            this.cBoxDept.Name = "cBoxDept";
            this.cBoxDept.Size = new System.Drawing.Size(92, 20);
            this.cBoxDept.TabIndex = 12;
            this.cBoxDept.SelectionChangeCommitted += new System.EventHandler(this.cBoxDept_SelectionChangeCommitted);
            // 
            // cBoxCompany
            // 
            this.cBoxCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCompany.FormattingEnabled = true;
            this.cBoxCompany.Location = new System.Drawing.Point(43, 10);
            this.cBoxCompany.Name = "cBoxCompany";
            this.cBoxCompany.Size = new System.Drawing.Size(89, 20);
            this.cBoxCompany.TabIndex = 13;
            this.cBoxCompany.SelectionChangeCommitted += new System.EventHandler(this.cBoxCompany_SelectionChangeCommitted);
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
            this.dataGridView1.Size = new System.Drawing.Size(826, 488);
            this.dataGridView1.TabIndex = 0;
            // 
            // UserConllection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserConllection";
            this.Size = new System.Drawing.Size(826, 530);
            this.Load += new System.EventHandler(this.UserConllection_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string sqlSafe(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for a DataView RowFilter LIKE pattern. The wildcards * and % and both
        /// brackets are wrapped in brackets so they match literally, and single quotes are doubled
        /// for the quoted filter string. For example 5%[a] becomes 5[%][[]a[]].
        /// </summary>
        private static string rowFilterLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        //查询数据
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The query pumps messages between columns, so the query button and the mode box,
            // which rebuilds the grid, take no input until it ends.
            btnOk.Enabled = cBoxUsage.Enabled = false;
            try
            {
                insertDGBlackSummaryValue();
            }
            finally
            {
                btnOk.Enabled = cBoxUsage.Enabled = true;
            }
        }

        private void UserConllection_Load(object sender, EventArgs e)
        {
            // Setting the index in code does not raise SelectionChangeCommitted, so the grid is
            // built once, by initDropList, and initDataGridHead already finds the
            // position-category mode selected.
            cBoxUsage.SelectedIndex = 0;
            initDropList();
            initFormHide();
        }

        private void initFormHide()
        {
            // Only these two styles change the collection box; any other style keeps its designer
            // visibility. That visibility is read later to decide whether choosing a staff member
            // loads collections and whether the queries filter by collection.
            if (localStyle.Equals(LoadStyle.IsCommunicationStyle)) {
                labCollectionName.Visible = false;
                cBoxCollection.Visible = false;
            }

            if (localStyle.Equals(LoadStyle.IsCollectionStyle))
            {
                labCollectionName.Visible = true;
                cBoxCollection.Visible = true;
            }
        }


        /// <summary>
        /// Rebuilds the grid from nothing, dropping any earlier counts. It adds a label column
        /// Head, a distinct-count column, then one column per CTabAttention row. Row labels are
        /// chosen by the mode box and end with a 总计 row, which insertDGBlackSummaryValue recognises
        /// by its text.
        /// </summary>
        private void initDataGridHead()
        {
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();

            NameValueCollection queryurl1 = new NameValueCollection();
            string returnName1 = " ID,Attention";
            queryurl1.Set("List.Select", " ID,attention ");
            queryurl1.Set("List.Table", "   CTabAttention ");
            DataTable dt = objDB2.queryCommDBOther("media08", queryurl1, ClassUtil.ConvertStringToArray(returnName1));


            setDGColumnHeadName(dataGridView1, "", "Head", "", 60, Color.Red, Color.Silver);
            setDGColumnHeadName(dataGridView1, "人数统计", "SummaryDistinct", "", 60, Color.Red, Color.Silver);

            foreach (DataRow dr in dt.Rows)
            {
                // Column width grows with the label: a four-character name gives 4*17+1 = 69. The
                // attention ID is passed twice, and insertDGBlackSummaryValue reads each attention
                // column's Tag as the attentionid to filter on.
                setDGColumnHeadName(dataGridView1, dr["Attention"].ToString(), dr["ID"].ToString(), dr["ID"].ToString(), dr["Attention"].ToString().Length*17+1, Color.Red, Color.Silver);
            }

            try
            {
                if (cBoxUsage.SelectedIndex == 0)
                {
                    // In this mode the labels are matched by substring against positionsort values
                    // when the counts are filled.
                    setDGCellValue(dataGridView1, 1, "Head", "基层", 70, "0", Color.Silver, Color.Red);
                    setDGCellValue(dataGridView1, 2, "Head", "中层", 70, "0", Color.Silver, Color.Red);
                    setDGCellValue(dataGridView1, 3, "Head", "高层", 70, "0", Color.Silver, Color.Red);
                    // Index 3 repeats the previous call, the same pattern the region branch below
                    // uses for its total row.
                    setDGCellValue(dataGridView1, 3, "Head", "总计", 70, "0", Color.Silver, Color.Blue);
                }
                if (cBoxUsage.SelectedIndex == 1)
                {
                    queryurl1.Clear();
                    returnName1 = " Name";
                    queryurl1.Set("List.Select", " distinct publishareacity as Name ");
                    // Region names are the distinct publishareacity values, leaving out 未知 and
                    // names ending in 省 or 市, in sorted order.
                    queryurl1.Set("List.Table", "   CTabOrganization where publishareacity not like ('%省') and  publishareacity not like ('未知') and publishareacity not like ('%市')  order by publishareacity ");
                    DataTable dtRegion = objDB2.queryCommDBOther("media08", queryurl1, ClassUtil.ConvertStringToArray(returnName1));

                    // Row indexes start at 1, as in the level branch.
                    int ii=1;
                    foreach (DataRow ddrr in dtRegion.Rows)
                    {
                        setDGCellValue(dataGridView1, ii, "Head", ddrr["Name"].ToString(), 70, "0", Color.Silver, Color.Red);
                        ii++;
                    }
                    // The total label is given index ii-1, as is the last region row. setDGCellValue
                    // adds a new row for any index not below the row count, and each region row was
                    // added one place lower, so the total still gets a row of its own.
                    setDGCellValue(dataGridView1, ii-1, "Head", "总计", 70, "0", Color.Silver, Color.Blue);
                }
            }
            catch (Exception er) {
                throw er;
            }

          
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void initDropList()
        {
            // Its row 0 placeholder makes SelectedIndex > 0 the test for a real company in the
            // handlers below.
            this.cBoxCompany.DataSource = getCompanyDT();
            this.cBoxCompany.DisplayMember = "Name";
            this.cBoxCompany.ValueMember = "ID";

            initDataGridHead();
        }

        private DataTable getCompanyDT()
        {
            DataTable dt = new DataTable("Company");
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Name", typeof(string));

            DataRow tempRow = dt.NewRow();
            // Placeholder row; the handlers skip it by checking SelectedIndex > 0.
            tempRow["ID"] = "00000";
            tempRow["Name"] = "选择公司";
            dt.Rows.Add(tempRow);

            tempRow = dt.NewRow();
            tempRow["ID"] = "budget10";
            tempRow["Name"] = "北京示例公司";
            dt.Rows.Add(tempRow);


            tempRow = dt.NewRow();
            tempRow["ID"] = "BFCGZ10";
            tempRow["Name"] = "广州示例公司";
            dt.Rows.Add(tempRow);


            tempRow = dt.NewRow();
            tempRow["ID"] = "BFCSH10";
            tempRow["Name"] = "上海示例公司";
            dt.Rows.Add(tempRow);


            tempRow = dt.NewRow();
            tempRow["ID"] = "Pelrodex10";
            tempRow["Name"] = "北京样例公司";
            dt.Rows.Add(tempRow);

            return dt;
        }

        private void cBoxCompany_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The lower lists are emptied first; nothing is loaded for the placeholder.
            this.cBoxDept.DataSource = null;
            this.cBoxStaff.DataSource = null;
            this.cBoxCollection.DataSource = null;
            if (cBoxCompany.SelectedIndex > 0)
            {
                // The company ID is passed where other queries pass media08, so it chooses the
                // source the department list is read from.
                string tableName = cBoxCompany.SelectedValue.ToString();
                // Only TabOrgan rows with class=2 are listed as departments.
                string sqlQuery = " TabOrgan where class=2 ";
                System.Windows.Forms.Application.DoEvents();
                System.Collections.Specialized.NameValueCollection queryurl = new System.Collections.Specialized.NameValueCollection();
                string returnName = " ID,Name";
                queryurl.Set("List.Select", "  id,name ");
                queryurl.Set("List.Table", sqlQuery);
                DataTable dt = objDB2.queryCommDBOther(tableName, queryurl, ClassUtil.ConvertStringToArray(returnName));

                // A placeholder is put at index 0 of the fetched table so that index 0 again means
                // no department; code that reads the department checks SelectedIndex > 0 first.
                DataRow tempRow = dt.NewRow();
                tempRow["ID"] = "AAAAA";
                tempRow["Name"] = "选择部门";
                dt.Rows.InsertAt(tempRow, 0);
                this.cBoxDept.DataSource = dt;
                this.cBoxDept.ValueMember = "ID";
                this.cBoxDept.DisplayMember = "Name";
            }
        }

        /// <summary>
        /// Clears the staff and collection lists. For a real department, it then loads the
        /// tabmember rows whose deptid matches, read from the source named by the selected company,
        /// with a 选择员工 placeholder at index 0.
        /// </summary>
        private void cBoxDept_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                this.cBoxStaff.DataSource = null;
                this.cBoxCollection.DataSource = null;
                if (cBoxDept.SelectedIndex > 0)
                {
                    string tableName = cBoxCompany.SelectedValue.ToString();
                    // The department ID is quoted into the filter text, so sqlSafe doubles any
                    // single quote first.
                    string sqlQuery = " tabmember where deptid='" + sqlSafe(cBoxDept.SelectedValue.ToString()) + "'";
                    System.Windows.Forms.Application.DoEvents();
                    System.Collections.Specialized.NameValueCollection queryurl = new System.Collections.Specialized.NameValueCollection();
                    string returnName = " ID,Name";
                    queryurl.Set("List.Select", "  id,name ");
                    queryurl.Set("List.Table", sqlQuery);
                    DataTable dt = objDB2.queryCommDBOther(tableName, queryurl, ClassUtil.ConvertStringToArray(returnName));

                    DataRow tempRow = dt.NewRow();
                    tempRow["ID"] = "AAAAA";
                    tempRow["Name"] = "选择员工";
                    dt.Rows.InsertAt(tempRow, 0);
                    this.cBoxStaff.DataSource = dt;
                    this.cBoxStaff.ValueMember = "ID";
                    this.cBoxStaff.DisplayMember = "Name";
                }
            }
            catch (Exception erro) {
                throw erro ;
            }
        }

        /// <summary>
        /// Fills the count cells. For each count column, one query returns distinct resource ID and
        /// name pairs. Each label row then gets the number of pairs whose name contains its label,
        /// and the 总计 row gets the sum of those row counts. A resource with two regions yields two
        /// pairs and is counted in both rows, so the total can exceed the number of distinct
        /// resources.
        /// </summary>
        private void insertDGBlackSummaryValue()
        {
            try
            {
                if (localStyle.Equals(LoadStyle.IsCommunicationStyle))
                {
                    string com = "";
                    string pepo = "";
                    string Area = "";
                    string Area2 = "";
                    string collectionssql = "";

                    if (cBoxDept.SelectedIndex > 0)
                    {
                        // The department filter compares the first four characters of project_id
                        // with the department ID.
                        com = " and substring(t1.project_id,1,4)='" + sqlSafe(cBoxDept.SelectedValue.ToString()) + "'";
                    }

                    if (cBoxStaff.SelectedIndex > 0)
                    {
                        // In this style the staff filter applies to the communication's memberid.
                        pepo = " and t4.memberid='" + sqlSafe(cBoxStaff.SelectedValue.ToString())+"'";
                    }

                    // Area is the select list: the distinct resource ID plus the name the row
                    // labels are matched against, which is positionsort in mode 0 and
                    // publishareacity in mode 1. Area2 adds the joins that mode 1 needs and stays
                    // empty otherwise.
                    if (cBoxUsage.SelectedIndex == 0)
                    {
                        Area = "  distinct t1.resource_id as id,positionsort as name ";
                    }

                    if (cBoxUsage.SelectedIndex == 1)
                    {
                        Area = " distinct t1.resource_id as id,t30.publishareacity as name";

                        Area2 = " inner join CTabResource_Organization t29 on t29.resourceid=t2.resource_id " +
                            " inner join CTabOrganization t30 on t29.organizationid=t30.organization_id";

                    }

                    // The collection filter applies only when the box is shown and a real
                    // collection is chosen.
                    if (cBoxCollection.Visible && cBoxCollection.SelectedIndex > 0)
                    {
                        collectionssql = " and t1.resource_id in (select resourceid from CTabMemberCollectionResource where mygroup='" + sqlSafe(cBoxCollection.SelectedValue.ToString()) + "') ";

                    }


                    foreach (Object oo in dataGridView1.Columns)
                    {
                        DataGridViewColumn cc = (DataGridViewColumn)oo;

                        string sql = "";
                        // The label column holds no count.
                        if (cc.Name.Equals("Head"))
                        {
                            continue;
                        }
                        else if (cc.Name.Equals("SummaryDistinct"))
                        {
                            // The distinct-count column has no attention join, so it counts
                            // resources in any attention category under the same filters.
                            sql = " NViewCommunicationPro t1 inner join ctabresource_person t2  on t2.resource_id=t1.resource_id " +
                                " inner join ctabcommunication t4 on t1.communication_id=t4.communication_id  ";
                            sql += Area2;
                            // where 1=1 lets com, pepo and collectionssql, each either empty or
                            // starting with and, be appended as they are.
                            sql = sql + " where 1=1 " + com + pepo + collectionssql;
                        }
                        else
                        {
                            sql = " NViewCommunicationPro t1 inner join ctabresource_person t2  on t2.resource_id=t1.resource_id" +
                                " inner join ctabresource_attention t3 on t1.resource_id=t3.resourceid " +
                                " inner join ctabcommunication t4 on t1.communication_id=t4.communication_id ";
                            sql += Area2;
                            // The column's Tag supplies the attention ID for this column.
                            sql = sql + " where t3.attentionid='" + sqlSafe(cc.Tag.ToString()) + "'  " + com +pepo+ collectionssql;
                        }

                        System.Windows.Forms.Application.DoEvents();
                        System.Collections.Specialized.NameValueCollection mediaInfoQuery = new System.Collections.Specialized.NameValueCollection();
                        string mediaInfoQueryString = " ID,Name";
                        mediaInfoQuery.Set("List.Select", Area);
                        mediaInfoQuery.Set("List.Table", sql);
                        // Both styles query media08 and expect ID and Name columns back.
                        DataTable dtMedias = objDB2.queryCommDBOther("media08", mediaInfoQuery, ClassUtil.ConvertStringToArray(mediaInfoQueryString));
                        DataView dvMedias = new DataView(dtMedias);

                        int sumRowIndex = 0;
                        int sumN = 0;
                        foreach (Object o in dataGridView1.Rows)
                        {
                            DataGridViewRow dRow = (DataGridViewRow)o;
                            System.Windows.Forms.Application.DoEvents();

                            // Cells[0] is the Head label column, which initDataGridHead adds
                            // first.
                            if (!dRow.Cells[0].Value.ToString().Trim().Equals("总计"))
                            {
                                // For example, the label 高层 gives Name like '%高层%'; escaping makes
                                // characters such as % or ' in a region name match literally.
                                dvMedias.RowFilter = "Name like '%" + rowFilterLikeValue(dRow.Cells[0].Value.ToString().Trim()) + "%'";
                                setDGCellValue(dataGridView1, dRow.Index, cc.Name, dvMedias.Count.ToString(), "L", Color.Black);
                                sumN += dvMedias.Count;
                            }
                            else
                            {
                                sumRowIndex = dRow.Index;
                            }

                        }
                        // If no 总计 row was found, sumRowIndex stays 0 and the sum is written into
                        // the first row.
                        setDGCellValue(dataGridView1, sumRowIndex, cc.Name, sumN.ToString(), "L", Color.DarkBlue);
                    }

                }

                // Collection style counts resources held in flag=0 groups through
                // CTabMemberCollectionResource and CTabMyGroup; it has no department filter.
                if (localStyle.Equals(LoadStyle.IsCollectionStyle))
                {
                    string pepo = "";
                    string Area = "";
                    string Area2 = "";
                    string collectionssql = "";

                  

                    if (cBoxCollection.Visible && cBoxCollection.SelectedIndex > 0)
                    {
                        collectionssql = " and t1.resource_id in (select resourceid from CTabMemberCollectionResource where mygroup='" + sqlSafe(cBoxCollection.SelectedValue.ToString()) + "') ";
                    }

                    if (cBoxStaff.SelectedIndex > 0)
                    {
                        // Here the staff filter matches the group owner, memberid on CTabMyGroup.
                        pepo =" and t3.memberid='" + sqlSafe(cBoxStaff.SelectedValue.ToString()) +"'";
                    }

                    if (cBoxUsage.SelectedIndex == 0)
                    {
                        Area = "  distinct t1.resource_id as id,positionsort as name ";
                    }

                    if (cBoxUsage.SelectedIndex == 1)
                    {
                        Area = " distinct t1.resource_id as id,t30.publishareacity as name";

                        // The same joins as in the other style, but keyed on t1, which is
                        // ctabresource_person in this query.
                        Area2 = " inner join CTabResource_Organization t29 on t29.resourceid=t1.resource_id " +
                            " inner join CTabOrganization t30 on t29.organizationid=t30.organization_id";

                    }


                    foreach (Object oo in dataGridView1.Columns)
                    {
                        DataGridViewColumn cc = (DataGridViewColumn)oo;

                        string sql = "";
                        if (cc.Name.Equals("Head") || cc.Name.Equals("RSummary"))
                        {
                            continue;
                        }
                        else if (cc.Name.Equals("SummaryDistinct"))
                        {
                            sql = " ctabresource_person t1 inner join CTabMemberCollectionResource t2 on t1.resource_id=t2.resourceid " +
                                " inner join CTabMyGroup t3 on t2.mygroup=t3.iid and t3.flag=0  ";
                            sql += Area2;
                            sql = sql + " where 1=1 " + pepo + collectionssql;
                        }
                        else
                        {
                            sql = " ctabresource_person t1 inner join CTabMemberCollectionResource t2 on t1.resource_id=t2.resourceid " +
                                " inner join ctabresource_attention t5 on t1.resource_id=t5.resourceid " +
                                " inner join CTabMyGroup t3 on t2.mygroup=t3.iid and t3.flag=0  ";
                            sql += Area2;
                            sql = sql + " where t5.attentionid='" + sqlSafe(cc.Tag.ToString()) + "'  " + pepo + collectionssql;
                        }

                        System.Windows.Forms.Application.DoEvents();
                        System.Collections.Specialized.NameValueCollection mediaInfoQuery = new System.Collections.Specialized.NameValueCollection();
                        string mediaInfoQueryString = " ID,Name";
                        mediaInfoQuery.Set("List.Select", Area);
                        mediaInfoQuery.Set("List.Table", sql);
                        DataTable dtMedias = objDB2.queryCommDBOther("media08", mediaInfoQuery, ClassUtil.ConvertStringToArray(mediaInfoQueryString));
                        DataView dvMedias = new DataView(dtMedias);

                        int sumRowIndex = 0;
                        int sumN = 0;
                        // The same row tallying as in the communication branch, without pumping
                        // messages on each row.
                        foreach (Object o in dataGridView1.Rows)
                        {
                            DataGridViewRow dRow = (DataGridViewRow)o;

                            if (!dRow.Cells[0].Value.ToString().Trim().Equals("总计"))
                            {
                                dvMedias.RowFilter = "Name like '%" + rowFilterLikeValue(dRow.Cells[0].Value.ToString().Trim()) + "%'";
                                setDGCellValue(dataGridView1, dRow.Index, cc.Name, dvMedias.Count.ToString(), "L", Color.Black);
                                sumN += dvMedias.Count;
                            }
                            else
                            {
                                sumRowIndex = dRow.Index;
                            }
                        }
                        setDGCellValue(dataGridView1, sumRowIndex, cc.Name, sumN.ToString(), "L", Color.DarkBlue);
                    }
                }
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        private void cBoxStaff_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Collections load only when the box is shown and a real staff member is chosen;
            // otherwise the list is emptied so no earlier collection stays selectable.
            if (cBoxCollection.Visible && cBoxStaff.SelectedIndex > 0)
            {
                string staffid = cBoxStaff.SelectedValue.ToString();

                NameValueCollection queryurl = new NameValueCollection();
                string queryString = "IID as ID, GroupName as Name";
                // Lists the groups owned by the chosen staff member, with IID as the value and
                // GroupName as the text.
                string sqlQuery = " ctabmygroup where memberid='" + sqlSafe(staffid) + "'";
                string returnName = " ID,Name";
                queryurl.Set("List.Select", queryString);
                queryurl.Set("List.Table", sqlQuery);
                DataTable dt = objDB2.queryCommDBOther("media08", queryurl, ClassUtil.ConvertStringToArray(returnName));

                DataRow tempRow = dt.NewRow();
                // Placeholder at index 0; the queries use a collection only when SelectedIndex >
                // 0.
                tempRow["ID"] = "2222";
                tempRow["Name"] = "选择收藏夹";
                dt.Rows.InsertAt(tempRow, 0);
                this.cBoxCollection.DataSource = dt;
                this.cBoxCollection.DisplayMember = "Name";
                this.cBoxCollection.ValueMember = "ID";

            }
            else
            {
                this.cBoxCollection.DataSource = null;
            }
        }

        private void cBoxUsage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Row labels depend on the mode, so the whole grid is rebuilt and the shown counts are
            // cleared until the next query.
            initDataGridHead();
        }

    }
}
