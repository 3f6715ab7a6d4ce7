/*
 * Lists media records page by page: the filter controls become a name/value collection, the back
 * end returns one page of rows and a separate total count, and the grid shows that page with a
 * leading checkbox column. Load binds the filter drop-downs, loads page 1, then styles the
 * columns, which exist only after the first bind. Paging, filtering and header sorting all go
 * through showInfoByPage and setPageAllNumber and share strPageCount, strPageNumber and strSort.
 * Each then calls checkReporterListInfo to re-tick records already picked. Picked records live in
 * arrayListMedia, which the bind, merge and collect menu actions read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Model
{
    public partial class UResource : UserControl
    {

        #region 定义区域

        /// <summary>
        /// 记录页码的数量
        /// </summary>
        private String strPageNumber = "0";

        /// <summary>
        /// 记录当前页码的数量
        /// </summary>
        private String strPageCount = "0";

        /// <summary>
        /// 记录总数据量
        /// </summary>
        private String strRowsNumber = "0";

        /// <summary>
        /// Holds the MediaID of the row last right-clicked, opened by name, or given a context
        /// menu; funReporterEdit passes it to the detail dialog.
        /// </summary>
        private string ReporterID = "";

        /// <summary>
        /// 当前行
        /// </summary>
        private int RowIndex = 0;

        /// <summary>
        /// 当前行索引
        /// </summary>
        private int intRowIndex = 0;

        /// <summary>
        ///  媒体机构数据查询对象
        /// </summary>
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();

        /// <summary>
        /// 排序flag
        /// </summary>
        private String strSort = "";
        
        /// <summary>
        /// 系统查询类
        /// </summary>
        private PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        
        /// <summary>
        /// 记录选中的联系人数据信息
        /// </summary>
        private System.Collections.ArrayList arrayListMedia = new System.Collections.ArrayList();

        /// <summary>
        /// 当前排序列索引
        /// </summary>
        private int intColumnSortFlag;

        #endregion

        /// <summary>
        /// Only builds the designer controls; the data load waits for FClientAllList_Load, which
        /// first sizes the grid that the page size is computed from.
        /// </summary>
        public UResource()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FClientAllList_Load(object sender, EventArgs e)
        {
            // The group boxes follow the control's width. The grid height is set here before any
            // query because showInfoByPage and setPageAllNumber derive the rows per page from
            // DGClientList.Height.
            gb1.Width = this.Width - 5;
            gb2.Width = this.Width - 5;

            gb2.Height = this.Height - gb1.Height - 80;
            DGClientList.Height = gb2.Height - 60;
            DGClientList.Width = gb2.Width - 10;
            groupBox1.Location = new Point(4, 620);
            groupBox1.Width = gb2.Width;
            // Order matters: the drop-downs must be bound before FunBingDataGrid, since
            // getChooseNameValue reads their selected indexes to build the first query.
            FunBingDropData();
            FunBingDataGrid();
            FunLoadMenuList();
            // Members whose category code is 11, 5 or 13 see the deleted and unbound filter boxes.
            // For everyone else the boxes stay hidden and unchecked, so getChooseNameValue sends
            // Del as 0 and Bing as empty.
            PelsaVia.Class.ClassMember cm = new PelsaVia.Class.ClassMember();
            string cateGory = cm.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
            if (cateGory == "11" || cateGory == "5"||cateGory=="13")
            {
                cBoxIsDel.Visible = true;
                cBoxIsNoSelected.Visible = true;
            }
            else
            {
                cBoxIsDel.Visible = false;
                cBoxIsNoSelected.Visible = false;
            }
            // Hands the selection list to C_Comm.ArrayListOrganization;
            // DGClientList_CellContentClick assigns it again whenever the selection becomes
            // non-empty.
            UI.Comm.C_Comm.ArrayListOrganization = arrayListMedia;
        }

        /// <summary>
        ///  根据会员类别来决定是否显示合并媒体
        /// </summary>
        private void FunLoadMenuList()
        {
            // Uses the same category test as the load handler. The Contains checks make the call
            // repeatable: the merge item is added at most once, and it is removed only if present,
            // since the designer already puts it in the menu.
            PelsaVia.Class.ClassMember cm = new PelsaVia.Class.ClassMember();
            string cateGory = cm.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
            if (cateGory == "11" || cateGory == "5"||cateGory=="13")
            {
                if (!DgContextMenu.Items.Contains(toolCombine))
                {
                    DgContextMenu.Items.Add(toolCombine);
                }
            }
            else
            {
                if (DgContextMenu.Items.Contains(toolCombine))
                {
                    DgContextMenu.Items.Remove(toolCombine);
                }
            }
        }
        
         /// <summary>
        /// 模拟性别数据
        /// </summary>
        private DataTable getDataTableSex()
        {
            DataTable data = new DataTable("Sex");
            data.Columns.Add("ClientId", Type.GetType("System.String"));
            data.Columns.Add("ClientName", Type.GetType("System.String"));
            DataRow dr;

            dr = data.NewRow();
            dr["ClientId"] = "AAAAA";
            dr["ClientName"] = "全部";
            data.Rows.Add(dr);

            dr = data.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "男";
            data.Rows.Add(dr);

            dr = data.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "女";
            data.Rows.Add(dr);

            return data;
        }

        /// <summary>
        /// 模拟媒体机构选项数据信息
        /// </summary>
        /// <returns></returns>
        private DataTable getDataTableQuery()
        {
            DataTable data = new DataTable("Query");
            data.Columns.Add("ClientId", Type.GetType("System.String"));
            data.Columns.Add("ClientName", Type.GetType("System.String"));
            DataRow dr;

            dr = data.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "正常";
            data.Rows.Add(dr);

            dr = data.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "已停刊";
            data.Rows.Add(dr);

            dr = data.NewRow();
            dr["ClientId"] = "C";
            dr["ClientName"] = "已删除";
            data.Rows.Add(dr);

            return data;
        }

        /// <summary>
        /// 模拟VIP选项数据信息
        /// </summary>
        /// <returns></returns>
        private DataTable getDataTableVIP()
        {
            DataTable data = new DataTable("VIP");
            data.Columns.Add("ClientId", Type.GetType("System.String"));
            data.Columns.Add("ClientName", Type.GetType("System.String"));
            DataRow dr;

            dr = data.NewRow();
            dr["ClientId"] = "AAAAA";
            dr["ClientName"] = "全部";
            data.Rows.Add(dr);

            dr = data.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "是";
            data.Rows.Add(dr);

            dr = data.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "否";
            data.Rows.Add(dr);

            return data;
        }

        /// <summary>
        /// 绑定下拉列表数据
        /// </summary>
        private void FunBingDropData()
        {

            try
            {
                // Each list gets a 全部 row at index 0, so getChooseNameValue treats SelectedIndex 0
                // as no filter and only indexes above 0 as a real choice.
                DataTable dt = objDB.getMediaAllBigType();
                DataRow dr = dt.NewRow();
                dr["MediaSortName"] = "全部";
                dt.Rows.InsertAt(dr,0);
                comBoxMainType.DataSource = dt;
                comBoxMainType.DisplayMember = "MediaSortName";
                comBoxMainType.ValueMember = "MediaSortName";

                // The sub-type list starts with just the 全部 placeholder, whose value is AAAAA;
                // comBoxMainType_SelectedIndexChanged replaces this table when a real main type is
                // picked.
                DataTable tb = new DataTable();
                tb.Columns.Add("MediaSortSubType");
                tb.Columns.Add("MediaSortSubTypeId");
                dr = tb.NewRow();
                dr["MediaSortSubType"] = "全部";
                dr["MediaSortSubTypeId"] = "AAAAA";
                tb.Rows.Add(dr);

                comBoxSubType.DataSource = tb;
                comBoxSubType.DisplayMember = "MediaSortSubType";
                comBoxSubType.ValueMember = "MediaSortSubTypeId";

                // The inserted 全部 row has no DictCode. The city list is filled by
                // cBoxArea_SelectedIndexChanged whenever the area selection changes.
                DataTable tbArea = objDB.getAllDicCode();
                DataRow rowArea = tbArea.NewRow();
                rowArea["DictName"] = "全部";
                tbArea.Rows.InsertAt(rowArea,0);
                cBoxArea.DataSource = tbArea;
                cBoxArea.ValueMember = "DictCode";
                cBoxArea.DisplayMember = "DictName";
            }
            catch (Exception er)
            {
                // A failure here is ignored, so any list after the failing call stays unbound; its
                // SelectedIndex stays -1, which getChooseNameValue reads as no filter.
                er.Message.ToString();
            }
        }

        /// <summary>
        /// 加载数据表信息
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                // Resets to page 1, fetches it, then counts pages. setDGStyle runs last because it
                // addresses columns by name, and those columns are generated by the first data
                // bind.
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();


                setDGStyle();
            }
            catch (Exception bt)
            {
                // On failure the grid is hidden after the message, so no half-loaded or
                // half-styled table is shown.
                bt.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }

        /// <summary>
        /// 设置数据Grid样式
        /// </summary>
        private void setDGStyle()
        {
            try
            {

                // MediaID is hidden but must stay in the grid: the click, delete, context-menu and
                // selection code all read Cells["MediaID"] from each row.
                DGClientList.Columns["MediaID"].Visible = false;

                DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
                DGClientList.Columns["MediaCName"].Width = 120;
                DGClientList.Columns["MediaCName"].ReadOnly = true;
                // NotSortable stops the grid from sorting only the rows on screen. Header clicks
                // still raise DGClientList_ColumnHeaderMouseClick, which asks the back end for a
                // sorted page.
                DGClientList.Columns["MediaCName"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["MediaSortName"].HeaderText = "媒体类别";
                DGClientList.Columns["MediaSortName"].Width = 100;
                DGClientList.Columns["MediaSortName"].ReadOnly = true;
                DGClientList.Columns["MediaSortName"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["SubDivisionName"].HeaderText = "媒体子类别";
                DGClientList.Columns["SubDivisionName"].Width = 100;
                DGClientList.Columns["SubDivisionName"].ReadOnly = true;
                DGClientList.Columns["SubDivisionName"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["Circulation"].HeaderText = "发行量";
                DGClientList.Columns["Circulation"].Width = 50;
                DGClientList.Columns["Circulation"].ReadOnly = true;
                DGClientList.Columns["Circulation"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["PublishArea"].HeaderText = "出版区域";
                DGClientList.Columns["PublishArea"].Width = 80;
                DGClientList.Columns["PublishArea"].ReadOnly = true;
                DGClientList.Columns["PublishArea"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["TelephoneExchange"].HeaderText = "电话";
                DGClientList.Columns["TelephoneExchange"].Width = 100;
                DGClientList.Columns["TelephoneExchange"].ReadOnly = true;
                DGClientList.Columns["TelephoneExchange"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["Address"].HeaderText = "地址";
                DGClientList.Columns["Address"].Width = 100;
                DGClientList.Columns["Address"].ReadOnly = true;
                DGClientList.Columns["Address"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["LinkRes"].HeaderText = "绑定人数";
                DGClientList.Columns["LinkRes"].Width = 60;
                DGClientList.Columns["LinkRes"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["LinkRes"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                DGClientList.Columns["CommunicationTime"].HeaderText = "最近交往时间";
                DGClientList.Columns["CommunicationTime"].Width = 80;
                DGClientList.Columns["CommunicationTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DGClientList.Columns["CommunicationTime"].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable; 

                // The selection column is inserted at index 0 only when checkQuanZi is unchecked.
                // setDGStyle runs only on first load and after button1_Click clears the columns,
                // so the column is never duplicated. Paging keeps it because funBindGrid reuses
                // the bound table.
                if (!checkQuanZi.Checked)
                {
                    DataGridViewCheckBoxColumn chkc = new DataGridViewCheckBoxColumn();
                    chkc.ReadOnly = false;
                    chkc.Name = "checkBox";
                    chkc.HeaderText = "选择";
                    chkc.Width = 50;
                    chkc.ToolTipText = "选择";
                    chkc.Visible = true;
                    DGClientList.Columns.Insert(0, chkc);
                }


                // Rows come only from the back end, so the blank new-row line and keyboard row
                // deletion are turned off.
                DGClientList.RowHeadersVisible = false;
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;

            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        /// <summary>
        /// 设置总数内容
        /// </summary>
        private void setPageAllNumber()
        {
            // Asks the back end for the row count under the current filters and turns it into a
            // page count. Both values are stored in strPageNumber and strRowsNumber and shown in
            // the two labels.
            String RowNumber = getRowNumbers();
            String PageNumber = "";

            if (int.Parse(RowNumber) > 0)
            {
                // Rows per page is the space left in the grid divided by the row height. Example:
                // height 300, header 23 and row 23 give (300 - 23 - 20) / 23 = 11. This local
                // strPageCount shadows the field, so the current page is left unchanged.
                int iPageCount = (int)((DGClientList.Height - DGClientList.ColumnHeadersHeight - 20) / DGClientList.RowTemplate.Height);
                String strPageCount = iPageCount.ToString();
                // A value typed in txtRowNumber overrides the computed page size. showInfoByPage
                // applies the same override, and the two must agree or the page count and the page
                // contents drift apart.
                if (txtRowNumber.Text.Length > 0)
                {
                    strPageCount = txtRowNumber.Text.Trim();
                }
                // Rounds up: 25 rows at 11 per page leaves a remainder of 3, giving 25 / 11 + 1 =
                // 3 pages, while 22 rows gives exactly 2.
                if (int.Parse(RowNumber) % int.Parse(strPageCount) > 0)
                {
                    PageNumber = (int.Parse(RowNumber) / int.Parse(strPageCount) + 1).ToString();
                }
                else
                {
                    PageNumber = (int.Parse(RowNumber) / int.Parse(strPageCount)).ToString();
                }

                strPageNumber = PageNumber;
                strRowsNumber = RowNumber;
                labPageNumber.Text = "共" + PageNumber + "页";
                labTotalNumber.Text = "共" + RowNumber + "条记录";
            }
            else
            {
                // With no rows the page count is 0. The previous, next and jump handlers then
                // refuse to move.
                strPageNumber = "0";
                strRowsNumber = RowNumber;
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }
        }

        /// <summary>
        /// 根据页码显示数据
        /// </summary>
        /// <param name="pageCount"></param>
        private void showInfoByPage(String pageCount)
        {
            try
            {
                // Starts from the filter keys, then adds the page number, page size and sort order
                // the back end needs to return one page.
                System.Collections.Specialized.NameValueCollection nv = getChooseNameValue();
                nv.Set("ReporterList.Page", pageCount);//记者列表当前页.Page
                if (txtRowNumber.Text.Trim().Length > 0)
                {
                    nv.Set("ReporterList.Count", txtRowNumber.Text.Trim());//记者列表 当前条.Count
                }
                else
                {
                    // Same page-size formula as setPageAllNumber, so the rows fetched per page
                    // match the page count shown.
                    int iPageCount = (int)((DGClientList.Height - DGClientList.ColumnHeadersHeight - 20) / DGClientList.RowTemplate.Height);
                   
                    nv.Set("ReporterList.Count", iPageCount.ToString());//记者列表 当前条
                }
                // An empty page string sends no query and leaves the grid as it was.
                if (pageCount.Length > 0)
                {
                    // strSort is set by header clicks and reused here, so paging keeps the chosen
                    // column order; when it is empty, no sort column is sent.
                    if (strSort.Length > 0)
                    {
                        nv.Set("ReporterList.Sort", strSort);
                    }
                    else
                    {
                        nv.Set("ReporterList.Sort", "");
                    }
                    // The result goes through funBindGrid rather than straight to DataSource, so
                    // the styled columns survive a page change.
                    DataTable DT = objDB.getMediaNewAllInfoByEntity(nv);
                    funBindGrid(DT);
                }
            }
            catch (Exception er)
            {
                // Errors are dropped and the grid keeps its previous rows.
                String message = er.Message.ToString();
            }

        }

        /// <summary>
        /// 换页、排序时换入新数据而保留表格的列（Mono 的表格换数据源时会重建自动生成的列，丢掉列标题与隐藏设置）
        /// </summary>
        private void funBindGrid(DataTable DT)
        {
            // Binds the new table directly on the first call, and on the first call after
            // button1_Click sets DataSource to null, so columns are generated. Later calls empty
            // the bound table and merge the new rows into it, keeping the same table instance and
            // all grid columns in place.
            DataTable dtOld = DGClientList.DataSource as DataTable;
            if (dtOld == null)
            {
                DGClientList.DataSource = DT;
                return;
            }
            dtOld.Clear();
            dtOld.Merge(DT);
        }

        /// <summary>
        /// 得到用户选中信息
        /// </summary>
        /// <returns></returns>
        private System.Collections.Specialized.NameValueCollection getChooseNameValue()
        {
            System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
            // Each selection filter is sent only when SelectedIndex is above 0; index 0 is the 全部
            // row, and -1 (nothing bound) also sends an empty value. Every key is always set, so
            // the back end receives the same key set on each call.
            if (comBoxMainType.SelectedIndex > 0)
            {
                nv.Set("ReporterList.MediaSortName", comBoxMainType.Text.ToString());//记者列表 媒体分类
            }
            else
            {
                nv.Set("ReporterList.MediaSortName", "");//记者列表 媒体分类
            }

            if (cBoxArea.SelectedIndex > 0)
            {
                nv.Set("ReporterList.PublishArea", cBoxArea.Text);//记者列表  媒体区域
            }
            else
            {
                nv.Set("ReporterList.PublishArea", "");//记者列表  媒体区域
            }

            if (cBoxCity.SelectedIndex > 0)
            {
                nv.Set("ReporterList.PublishCity", cBoxCity.Text);//记者列表  出版城市
            }
            else
            {
                nv.Set("ReporterList.PublishCity", "");//记者列表  出版城市
            }
            if (comBoxSubType.SelectedIndex > 0)
            {
                // The sub-type is sent by its id from SelectedValue, not by its text, so the AAAAA
                // placeholder at index 0 is never sent.
                nv.Set("ReporterList.SubDivisionID", comBoxSubType.SelectedValue.ToString());//记者列表 媒体子分类
            }
            else
            {
                nv.Set("ReporterList.SubDivisionID", "");//记者列表 媒体子分类
            }

            if (txtMediaName.Text.Trim().Length > 0)
            {
                nv.Set("ReporterList.MediaName", txtMediaName.Text.Trim());//记者列表 媒体名称
            }
            else
            {
                nv.Set("ReporterList.MediaName", "");//记者列表 媒体名称
            }
            
            // Institution is always sent empty; this control has no input for it.
            nv.Set("ReporterList.Institution", "");

            // The flags use different encodings: Del is 1 or 0, Bing is 1 or empty, and Check is 1
            // or 0.
            if (cBoxIsDel.Checked)
            {
                nv.Set("ReporterList.Del", "1");//记者列表 已删除
            }
            else
            {
                nv.Set("ReporterList.Del", "0");//记者列表 已删除
            }

            if (cBoxIsNoSelected.Checked)
            {
                nv.Set("ReporterList.Bing", "1");//记者列表 未绑定
            }
            else
            {
                nv.Set("ReporterList.Bing", "");//记者列表 未绑定
            }
            if (checkQuanZi.Checked)
            {
                nv.Set("ReporterList.Check", "1");//记者列表 按圈子查询
            }
            else
            {
                nv.Set("ReporterList.Check", "0");//记者列表 按圈子查询
            }
            
            return nv;
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each paging handler first recounts pages, since the filters or data may have changed
            // since the last query. It then moves strPageCount and finally re-ticks picked records
            // on the new rows.
            setPageAllNumber();

            strPageCount = "1";
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第"+strPageCount+"页";
            checkReporterListInfo();
        }

        /// <summary>
        /// 前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Moves back one page only when pages exist and the current page is above 1; on page 1
            // the grid is not reloaded.
            setPageAllNumber();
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

        /// <summary>
        /// 后页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Advances only while the current page is below the page count, so on the last page
            // nothing is fetched.
            setPageAllNumber();
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
            checkReporterListInfo();
        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Jumps straight to the page count just computed by setPageAllNumber.
            strPageCount =strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
            checkReporterListInfo();
        }

        /// <summary>
        /// 跳转到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Accepts only an all-digit entry; a sign, inner space or any other character returns
            // without reloading or re-ticking. Empty input skips the jump but still re-ticks.
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    if (!char.IsDigit(txtJunmPage.Text.Trim()[i]))
                    {
                        return;
                    }
                }
                setPageAllNumber();
                int jumpPage;
                // TryParse also rejects digit strings too long for an int, such as 99999999999.
                // Example with 3 pages: 2 is loaded, while 0 and 4 are ignored.
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                // The page is fetched before strPageCount is updated, and strPageCount then holds
                // the trimmed text as typed.
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
            }
            checkReporterListInfo();
        }

        /// <summary>
        /// 设置媒体名称列样式  "MediaCName"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // Runs for every cell being formatted. Only non-null MediaCName cells get the colour
            // and tooltip, marking the column that DGClientList_CellMouseClick uses to open the
            // detail dialog.
            if (e.ColumnIndex == DGClientList.Columns["MediaCName"].Index && e.Value != null)
            {
                DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.CadetBlue;
                cell.ToolTipText = "媒体名称，双击打媒体名称画面";
            }
        }

        /// <summary>
        /// 删除媒体
        /// </summary>
        private void funDelItemInfo()
        {
            // Cancel does nothing. OK marks the record deleted on the back end by sending Info.Del
            // = 1 together with its MediaID.
            if (MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
            }
            else
            {
                // Reads the id from the row stored in intRowIndex by the last right click or
                // context-menu request.
                String strReporterID = DGClientList.Rows[intRowIndex].Cells["MediaID"].Value.ToString();

                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("Info.Del", "1");
                nv.Set("Info.MediaID", strReporterID);
                String re = objDB.updateMediaDel(nv);
                // Only a reply of 1 counts as success. The row's DataRowView is then deleted from
                // the bound table, so the grid drops it without a reload, and the totals are
                // recounted from the back end.
                if (re.Trim().Equals("1"))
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
        /// 获得选择行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A right click only records the row and its MediaID for the context-menu actions.
                if (e.Button == MouseButtons.Right)
                {
                    ReporterID = DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
                    intRowIndex = e.RowIndex;
                }
                else
                {
                    // A left click stores RowIndex; on the name column it also opens the record's
                    // detail dialog.
                    RowIndex = e.RowIndex;
                    if (e.ColumnIndex == DGClientList.Columns["MediaCName"].Index)
                    {
                        // The wait cursor stays until the modal dialog closes, because
                        // funReporterEdit returns only then; the saved cursor is restored
                        // afterwards.
                        Cursor myCursor = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;
                        ReporterID = DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
                        intRowIndex = e.RowIndex;
                        funReporterEdit();
                        Cursor.Current = myCursor;
                    }
                }
            }
            catch (Exception bt)
            {
                bt.Message.ToString();
            }
        }

        /// <summary>
        /// 获得记录的总数
        /// </summary>
        /// <returns></returns>
        private String getRowNumbers()
        {
            // Uses only the filter keys, without page, size or sort, so the count covers every
            // page of the current filter; setPageAllNumber parses the reply with int.Parse.
            System.Collections.Specialized.NameValueCollection nv = getChooseNameValue();
            String strRows = objDB.getMediaNewAllInfoRowsByEntity(nv);
            return strRows;
        }

        /// <summary>
        /// 筛选记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Starts a new search on page 1.
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            // Clearing the columns and the DataSource makes funBindGrid bind the new table
            // directly. Columns are regenerated, and setDGStyle restyles them and adds one fresh
            // checkbox column. The order stored in strSort is still applied.
            DGClientList.Columns.Clear();
            DGClientList.DataSource = null;
            showInfoByPage(strPageCount);
            setPageAllNumber();
            setDGStyle();
            checkReporterListInfo();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears the name filter and reloads page 1 with the remaining filters, then
                // recounts and re-ticks; columns and styles are kept.
                txtMediaName.Text = "";
                strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                checkReporterListInfo();
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        private void DGClientList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }

        /// <summary>
        /// 设置记者是否VIP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String re = ((ComboBox)sender).Text;
                if (re != null && re.Length > 0 && (re.Equals("是") || re.Equals("否")))
                {
                    String strReporterID = DGClientList.Rows[RowIndex].Cells["ReporterID"].Value.ToString();

                    System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                    if (re.Equals("是"))
                    {
                        nv.Set("Info.Rp_Vip", "1");
                    }
                    else
                    {
                        nv.Set("Info.Rp_Vip", "0");
                    }
                    nv.Set("Info.ReporterID", strReporterID);
                    String re1 = objDB.updateReporterVipInfoByEntity(nv);
                    if (re1.Trim().Equals("1"))
                    {
                    }
                    else
                    {
                        MessageBox.Show("恢复失败");
                    }
                }
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        private void btnAddReporter_Click(object sender, EventArgs e)
        {
            funAddReporterInfo();
        }

        private void btnAddQuanZi_Click(object sender, EventArgs e)
        {

        }

        public override void Refresh()
        {
            // After the base repaint, re-applies the widths so the boxes and grid follow the
            // current control width; heights stay as set at load.
            base.Refresh();
            gb1.Width = this.Width - 5;
            gb2.Width = this.Width - 5;
            DGClientList.Width = gb2.Width - 12; 
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Runs each time a window handle is created and applies the paint styles before the
            // base handler.
            InitializeStyles();
            base.OnHandleCreated(e);
        }

        private void InitializeStyles()
        {
            // With UserPaint and AllPaintingInWmPaint the control paints itself and skips the
            // separate background-erase step, which reduces flicker. UpdateStyles applies the
            // change to the existing handle.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            funAddReporterInfo();
        }

        private void funAddReporterInfo()
        {
            // Opens the media dialog in insert mode and waits. The grid is not reloaded
            // afterwards, so a new record appears on the next query.
            FMediaNewInfo fri = new FMediaNewInfo();
            fri.funFlag = FMediaNewInfo.FunFlag.isInsert;
            fri.ShowDialog();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            funDelItemInfo(); 
        }

        private void funReSelectedMediaInfo()
        {
   
            // With records picked, asks the parent FMainRoot form to showInfo; with none, shows a
            // message instead.
            if (arrayListMedia.Count > 0)
            {
                DataTable data = new DataTable("MediaCurrent");
                data.Columns.Add("OrganizationID", Type.GetType("System.String"));
                data.Columns.Add("OrganizationName", Type.GetType("System.String"));
                DataRow dr;
                for (int i = 0; i < arrayListMedia.Count; i++)
                {
                    UI.Comm.C_Comm.MediaInfo ri = (UI.Comm.C_Comm.MediaInfo)arrayListMedia[i];
                    dr = data.NewRow();
                    dr["OrganizationID"] = ri.MediaID;
                    dr["OrganizationName"] = ri.MediaName;
                    data.Rows.Add(dr);
                }
                FMainRoot fmr = this.ParentForm as FMainRoot;
                fmr.showInfo();
            }
            else
            {
                MessageBox.Show("没有选中的信息");
            }
        }

        /// <summary>
        /// 打勾选中的联系人信息
        /// </summary>
        private void checkReporterListInfo()
        {
            // Each reload brings rows with the checkbox column unset, so picked records are ticked
            // again by matching MediaID.
            if (this.arrayListMedia.Count > 0)
            {
                int iValue = arrayListMedia.Count;
                foreach (System.Windows.Forms.DataGridViewRow dr in this.DGClientList.Rows)
                {
                    // iValue counts the picked records not yet found, and once it reaches 0 the
                    // remaining rows are skipped. Example: with 2 picked records both on the first
                    // 5 rows, rows from the sixth on are not scanned.
                    if (iValue == 0)
                    {
                        break;
                    }
                    for (int i = 0; i < arrayListMedia.Count; i++)
                    {
                        UI.Comm.C_Comm.MediaInfo li = (UI.Comm.C_Comm.MediaInfo)arrayListMedia[i];
                        if (dr.Cells["MediaID"].Value.ToString().Equals(li.MediaID))
                        {
                            dr.Cells["checkBox"].Value = true;
                            iValue--;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 媒体信息修改
        /// </summary>
        private void funReporterEdit()
        {
            // Opens the dialog in query mode for the MediaID held in ReporterID.
            FMediaNewInfo fri = new FMediaNewInfo();
            fri.strMediaID = ReporterID;
            fri.funFlag = FMediaNewInfo.FunFlag.isQuery;
            fri.ShowDialog();
        }

        /// <summary>
        /// The 绑定 menu item runs funReSelectedMediaInfo, which works on all picked records rather
        /// than the clicked row.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            funReSelectedMediaInfo();
        }

        private void DGClientList_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Records the row and its MediaID before the menu shows, so delete acts on the row the
            // menu was opened for.
            ReporterID = DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
            intRowIndex = e.RowIndex;
            e.ContextMenuStrip = DgContextMenu;
        }

        /// <summary>
        /// 记录删除信息
        /// </summary>
        /// <param name="reporterID"></param>
        /// <param name="reporterName"></param>
        private void funUpdateLogDel(String reporterID, String reporterName)
        {
            try
            {
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("Update.Type", "删除");//更新.类型
                nv.Set("Update.TableCName", "机构");//更新.表中文名
                nv.Set("Update.TableEName", "Media");//更新.表英文名
                nv.Set("Update.ObjectID", reporterID);//更新.对象ID
                nv.Set("Update.ObjectName", reporterName);//更新.对象名称
                nv.Set("Update.Flag", "0");//更新.标志

                UI.Comm.C_Comm cc = new UI.Comm.C_Comm();
                String re1 = cc.funReaderLocalIpString();
                nv.Set("Update.UpdateID", UI.Comm.C_Comm.UserID);//更新.用户id
                nv.Set("Update.IP", re1);//更新.ip

                String re = objDB.insertUpdateLogInfo(nv);
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        /// <summary>
        /// 记录更新信息
        /// </summary>
        /// <param name="reporterID"></param>
        /// <param name="reporterName"></param>
        private void funUpdateLogUpdatel(String reporterID, String reporterName)
        {
            try
            {
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("Update.Type", "更新");//更新.类型
                nv.Set("Update.TableCName", "记者");//更新.表中文名
                nv.Set("Update.TableEName", "Reporter");//更新.表英文名
                nv.Set("Update.ObjectID", reporterID);//更新.对象ID
                nv.Set("Update.ObjectName", reporterName);//更新.对象名称
                nv.Set("Update.Flag", "0");//更新.标志

                UI.Comm.C_Comm cc = new UI.Comm.C_Comm();
                String re1 = cc.funReaderLocalIpString();
                nv.Set("Update.UpdateID", UI.Comm.C_Comm.UserID);//更新.用户id
                nv.Set("Update.IP", re1);//更新.ip

                String re = objDB.insertUpdateLogInfo(nv);
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        /// <summary>
        /// 加载排序表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The 绑定人数 and selection columns do not react to header clicks; any other column
                // with header text asks for a sorted page.
                if (e.ColumnIndex == DGClientList.Columns["LinkRes"].Index)
                    return;
                if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                    return;

                if (DGClientList.Columns[e.ColumnIndex].HeaderText != null && DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Length > 0)
                {
                    // When a different column is clicked, the arrow is stripped from the
                    // previously sorted column. Substring removes two characters, the space and
                    // arrow appended below, so 媒体名称 ↓ goes back to 媒体名称.
                    if (intColumnSortFlag != e.ColumnIndex)
                    {
                        String strValue = DGClientList.Columns[intColumnSortFlag].HeaderText;
                        if (strValue.EndsWith("↑") || strValue.EndsWith("↓"))
                        {
                            DGClientList.Columns[intColumnSortFlag].HeaderText = strValue.Substring(0, strValue.Length - 2);
                        }
                    }

                    // Re-queries the current page with the new order, using the same page-size
                    // rule as showInfoByPage.
                    System.Collections.Specialized.NameValueCollection nv = getChooseNameValue();
                    nv.Set("ReporterList.Page", strPageCount);//当前页
                    if (txtRowNumber.Text.Trim().Length > 0)
                    {
                        nv.Set("ReporterList.Count", txtRowNumber.Text.Trim());//当前条
                    }
                    else
                    {
                        nv.Set("ReporterList.Count", ((DGClientList.Height - DGClientList.ColumnHeadersHeight - 20) / DGClientList.RowTemplate.Height).ToString());//当前条
                    }
                    if (strPageCount.Length > 0)
                    {
                        // Each click flips the order. A header with no arrow, or with ↑, sorts by
                        // the column name descending and shows ↓; a header with ↓ sorts ascending
                        // and shows ↑. Example: 发行量 becomes 发行量 ↓ with Circulation desc, then 发行量
                        // ↑ with Circulation. strSort keeps the choice for later page turns.
                        if (DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Contains("↑"))
                        {
                            strSort = DGClientList.Columns[e.ColumnIndex].Name + " desc";
                            nv.Set("ReporterList.Sort", DGClientList.Columns[e.ColumnIndex].Name + " desc");
                            String str = DGClientList.Columns[e.ColumnIndex].HeaderText;
                            DGClientList.Columns[e.ColumnIndex].HeaderText = str.Substring(0, str.Length - 2) + " ↓";
                        }
                        else if (DGClientList.Columns[e.ColumnIndex].HeaderText.Trim().Contains("↓"))
                        {
                            strSort = DGClientList.Columns[e.ColumnIndex].Name;
                            nv.Set("ReporterList.Sort", DGClientList.Columns[e.ColumnIndex].Name);
                            String str = DGClientList.Columns[e.ColumnIndex].HeaderText;
                            DGClientList.Columns[e.ColumnIndex].HeaderText = str.Substring(0, str.Length - 2) + " ↑";
                        }
                        else
                        {
                            strSort = DGClientList.Columns[e.ColumnIndex].Name + " desc";
                            nv.Set("ReporterList.Sort", DGClientList.Columns[e.ColumnIndex].Name + " desc");
                            DGClientList.Columns[e.ColumnIndex].HeaderText += " ↓";
                        }
                        // intColumnSortFlag is updated only after the query succeeds, so the next
                        // click on another column knows which header to strip.
                        DataTable DT = objDB.getMediaNewAllInfoByEntity(nv);
                        funBindGrid(DT);
                        intColumnSortFlag = e.ColumnIndex;
                        checkReporterListInfo();
                    }
                }
            }
            catch (Exception bt)
            {
                bt.Message.ToString();
            }
        }

        private void tooVipY_Click(object sender, EventArgs e)
        {
        }

        private void toolVipN_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 针对对接联系人选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the selection column toggle the cell value here. The same click
                // updates arrayListMedia, so picks survive paging.
                if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                {
                    String mediaid = DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
                    String medianame = DGClientList.Rows[e.RowIndex].Cells["MediaCName"].Value.ToString();
                    String flag = "";
                    // A null value counts as unchecked, so the first click on a fresh row ticks
                    // it.
                    if (DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        flag = "0";
                    }
                    else
                    {
                        DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        flag = "1";
                    }
                    // Unticking removes the first entry with the same MediaID. Ticking appends a
                    // new MediaInfo with the row's id and name, so the list keeps ticking order,
                    // which toolCombine_Click relies on.
                    if (flag == "0")
                    {
                        if (arrayListMedia.Count > 0)
                        {
                            for (int i = 0; i < arrayListMedia.Count; i++)
                            {
                                if (((UI.Comm.C_Comm.MediaInfo)arrayListMedia[i]).MediaID == mediaid)
                                {
                                    arrayListMedia.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        UI.Comm.C_Comm.MediaInfo ccri = new UI.Comm.C_Comm.MediaInfo();
                        ccri.MediaID = mediaid;
                        ccri.MediaName = medianame;
                        arrayListMedia.Add(ccri);
                    }
                    // The count label is hidden when nothing is picked; otherwise it shows the
                    // count and the list is published again to C_Comm.
                    if (arrayListMedia.Count == 0)
                    {
                        labMessage.Visible = false;
                    }
                    else
                    {
                        UI.Comm.C_Comm.ArrayListOrganization = arrayListMedia;
                        labMessage.Visible = true;
                        labMessage.Text = "当前选择 " + arrayListMedia.Count.ToString() + "项";
                    }
                }
            }
            catch (Exception bt)
            {
                bt.Message.ToString();
            }

        }

        /// <summary>
        /// 绑定媒体子类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBoxMainType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A real main type reloads the sub-types whose main type name contains the selected
            // text, with single quotes doubled for the SQL literal. Index 0, or the 全部 row,
            // instead resets the sub-type to its own 全部 row.
            if(comBoxMainType.SelectedIndex>0&&comBoxMainType.Text!="全部")
            {
                System.Data.DataTable dt = (System.Data.DataTable)comBoxSubType.DataSource;
                dt.Clear();
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("List.Select", "subdivision_id as Subdivision_Id,subdivisionname as SubdivisionName ");
                nv.Set("List.Table", "MediaSubdivision where mediasortname  like '%"+comBoxMainType.Text.Replace("'", "''")+"%'");
                dt = objDB2.queryCommDBOther("media08", nv, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(" Subdivision_Id,SubdivisionName "));
                DataRow dr = dt.NewRow();
                dr["Subdivision_Id"] = "AAAAA";
                dr["SubdivisionName"] = "全部";
                // The placeholder row is re-added at index 0 with id AAAAA, keeping the rule that
                // index 0 means no sub-type filter. The new table uses different column names, so
                // DisplayMember and ValueMember are set again.
                dt.Rows.InsertAt(dr, 0);
                comBoxSubType.DataSource = dt;
                comBoxSubType.DisplayMember = "SubdivisionName";
                comBoxSubType.ValueMember = "Subdivision_Id";
            }
            else if (comBoxSubType.Items.Count > 0)
            {
                comBoxSubType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选择地区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cBoxArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills cBoxCity for the chosen area, always with a 全部 row first, so the city filter
            // also follows the index-0 rule. Both branches bind cities by DictName because
            // getChooseNameValue sends the city text.
            if (cBoxArea.SelectedIndex > -1)
            {
                //判断是不是直辖市，若是则只加载其自身，否则加载该省的城市
                System.Data.DataRowView dr = (System.Data.DataRowView)cBoxArea.SelectedItem;
                // An area whose name contains 市, or is 北京 or 重庆, gets a one-row city list of
                // itself; for example 上海市 gives 全部 and 上海市. Other areas fetch their cities by
                // DictCode.
                if (dr["DictName"].ToString().Contains("市")||dr["DictName"].ToString() == "北京" || dr["DictName"].ToString() == "重庆")
                {
                    DataTable dt = getDTProvice(dr["DictName"].ToString());
                    DataRow row = dt.NewRow();
                    row["DictCode"] = "全部";
                    row["DictName"] = "全部";
                    dt.Rows.InsertAt(row, 0);
                    cBoxCity.DataSource = dt;
                    cBoxCity.DisplayMember = "DictName";
                    cBoxCity.ValueMember = "DictName"; 
                }
                else
                {
                    DataTable dt = objDB.getAllCityByDictCode(cBoxArea.SelectedValue.ToString());
                    DataRow row = dt.NewRow();
                    row["DictCode"] = "全部";
                    row["DictName"] = "全部";
                    dt.Rows.InsertAt(row, 0);
                    cBoxCity.DataSource = dt;
                    cBoxCity.DisplayMember = "DictName";
                    cBoxCity.ValueMember = "DictName";
                }
            }
        }

        /// <summary>
        /// 获得省份数据
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private DataTable getDTProvice(string value)
        {
            // Builds a single-row table whose code and name are both the given value, with the two
            // columns the city list binds to.
            DataTable dt = new DataTable();
            dt.Columns.Add("DictCode", typeof(string));
            dt.Columns.Add("DictName", typeof(string));
            DataRow row = dt.NewRow();
            row["DictCode"] = value;
            row["DictName"] = value;
            dt.Rows.Add(row);
            return dt;
        }

        /// <summary>
        /// 触发合并媒体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolCombine_Click(object sender, EventArgs e)
        {
            // Merging needs exactly two picked records, and with any other count the click does
            // nothing. The first record picked becomes strResourceTop and the second becomes
            // strResourceBotton.
            if (arrayListMedia.Count == 2)
            {
                PelsaVia.Resource.SubResource.FrmCombiningResource frmCombiningResource = new PelsaVia.Resource.SubResource.FrmCombiningResource();
                var media = (UI.Comm.C_Comm.MediaInfo)(arrayListMedia[0]);
                frmCombiningResource.strResourceTop = media.MediaID;
                var media2 = (UI.Comm.C_Comm.MediaInfo)(arrayListMedia[1]);
                frmCombiningResource.strResourceBotton = media2.MediaID;
                frmCombiningResource.ShowDialog();
                // After the dialog closes, the picks are cleared and a new search rebuilds the
                // grid, since records may have been merged.
                this.arrayListMedia.Clear();
                labMessage.Visible = false;
                button1_Click(null, null);
            }
        }

        private void toolCollection_Click(object sender, EventArgs e)
        {
           // Collects each picked record for the current member, then reports all results in one
           // message.
           System.Collections.ArrayList arrayL = new System.Collections.ArrayList();
            for (int i = 0; i < arrayListMedia.Count; i++)
            {
                UI.Comm.C_Comm.MediaInfo info = (UI.Comm.C_Comm.MediaInfo)this.arrayListMedia[i];
                String repoterID = info.MediaID;
                String reporterName = info.MediaName;
                string SqlHelpId = "";
                String inm = Budget.Properties.Properties.Settings.Default.UserID;
                System.Collections.Specialized.NameValueCollection nvC = new System.Collections.Specialized.NameValueCollection();
                string sqlTimeValue = "InsertTime  ";
                nvC.Set("List.Select", " InsertTime ");
                // First looks up an existing collection row for this member and record, with
                // single quotes doubled in both values.
                nvC.Set("List.Table", "  CTabMemberCollectionOrganization where memberid='" + (inm ?? "").Replace("'", "''") + "' and organizationid='" + (repoterID ?? "").Replace("'", "''") + "' ");
                System.Data.DataTable dt = objDB2.queryCommDBOther("media08", nvC, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(sqlTimeValue));
                // An existing row is recorded with status 0 and its InsertTime, which the summary
                // lists as already collected.
                if (dt.Rows.Count > 0)
                {
                    SqlHelpId = dt.Rows[0][0].ToString();
                    arrayL.Add(new string[3] { "0", reporterName, SqlHelpId });
                }
                else
                {
                    nvC.Clear();
                    // Otherwise inserts the pair and records the back end's trimmed reply as the
                    // status, with no time.
                    nvC.Set("List.Insert", "insert into CTabMemberCollectionOrganization(MemberId,organizationid) values('" + (inm ?? "").Replace("'", "''") + "','" + (repoterID ?? "").Replace("'", "''") + "')");
                    string result = objDB.insertBase(nvC).Trim();
                    arrayL.Add(new string[3] { result, reporterName, "" });
                }
            }
            string msg = string.Empty;
            string Str1 = "------------------收藏成功--------------------\n";
            string Str2 = "------------------收藏失败--------------------\n";
            string Str3 = "------------------已经收藏--------------------\n";
            // Status 0 without a time means the insert failed, status 0 with a time means already
            // collected, and any other status is a success. Example: A already collected, B's
            // insert replies 1 and C's replies 0, so B goes under 收藏成功, C under 收藏失败, and A under
            // 已经收藏 with its time.
            for (int i = 0; i < arrayL.Count; i++)
            {
                string[] value = (string[])arrayL[i];
                if (value[0] == "0")
                {
                    if (value[2].Length == 0)
                        Str2 += "    " + value[1] + " \n";
                    else
                        Str3 += "    " + value[1] + "   收藏时间 " + value[2] + "  \n";
                }
                else
                {
                    Str1 += "       " + value[1] + "    \n";
                }
            }
            msg = Str1 + Str2 + Str3;
            MessageBox.Show(msg);
        }
    }
}
