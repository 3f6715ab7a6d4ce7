/*
 * Lists one reporter's maintenance records in a paged grid, with a keyword filter and a yes/no
 * invoice filter. On load it sizes the group boxes, fills both combo boxes from in-memory tables
 * and binds page 1. Every query builds its criteria in getChooseNameValue from strReporterID,
 * txtItem and comBoxType, then asks objDB either for one page of rows (showInfoByPage) or for the
 * total count (setPageAllNumber via getRowNumbers). Paging state lives in three string fields, and
 * each navigation handler recomputes the totals before it moves. After each bind, the Paint
 * handler fills the status icon column once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using UI.DBWeb;

namespace UI.Model
{
    public partial class UReporterMaintain : UserControl
    {
        /// <summary>
        /// Despite its comment, this holds the total page count computed by setPageAllNumber; the
        /// next, last and jump handlers compare against it.
        /// </summary>
        private string strPageNumber = "0"; //页数
        /// <summary>
        /// Despite its comment, this holds the current page number as text; each handler sets it
        /// and passes it to showInfoByPage.
        /// </summary>
        private string strPageCount = "0";  //当前页
        /// <summary>
        /// Total matching rows as returned by the last getRowNumbers call inside setPageAllNumber.
        /// </summary>
        private string strRowsNumber = "0"; //行数
        /// <summary>
        /// Sent as ClientList.ReporterID in every query, so it has to be assigned before the
        /// control loads for the first page to be filtered by it.
        /// </summary>
        public string strReporterID = "";   //记者ID
        /// <summary>
        /// 0 after each bind until the first paint fills the status icons, then 1.
        /// </summary>
        private int intFlag = 0;            //处理状态单次操作
        /// <summary>
        /// Background of the hovered row, saved by CellMouseEnter and put back by CellMouseLeave.
        /// </summary>
        private Color color;

        /// <summary>
        /// Data access object used for both the page query and the row-count query.
        /// </summary>
        DBAllInfoRead objDB = new DBAllInfoRead();
        //构造函数
        public UReporterMaintain()
        {
            // Creates the controls and wires their events, including Load, which performs the
            // first bind.
            InitializeComponent();
        }
        /// <summary>
        ///  界面加载事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FClientAllList_Load(object sender, EventArgs e)
        {
            // Sizes follow the control size; at the designer size of 1058 by 624, both group boxes
            // become 1018 wide, gb2 504 high, the divider 1008 wide and the grid 1003 by 451.
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            gb2.Height = this.Height - 120;
            pan1.Width = gb2.Width - 10;
            DGClientList.Height = gb2.Height - 53;
            DGClientList.Width = gb2.Width - 15;
            // The combo boxes are filled before the first query, which reads their selections
            // through getChooseNameValue.
            FunBingDropData();  //加载筛选数据
            FunBingDataGrid();  //初始化dataGridView     
        }
        /// <summary>
        /// 获取信息类型数据源
        /// </summary>
        private DataTable getDataTable()
        {
            // Single-row source for comBoxItem; its ClientId "A" is the only value
            // getChooseNameValue maps to a keyword criterion (MType).
            DataTable dt = new System.Data.DataTable("client");
            dt.Columns.Add("ClientId",System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName",System.Type.GetType("System.String"));
            DataRow dr = dt.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "维护类型";
            dt.Rows.Add(dr);
            return dt;
        }
        /// <summary>
        /// 获取信息源
        /// </summary>
        private DataTable getDataTableInfo()
        {
            DataTable dt = new System.Data.DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow dr = dt.NewRow();
            dr["ClientId"] = "AAAAA";
            dr["ClientName"] = "已刊拟刊";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "已刊";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "拟刊";
            dt.Rows.Add(dr);
            return dt;
        }


        private DataTable getTypeTable()
        {
            // Source for comBoxType. Row 0 is a heading, so getChooseNameValue treats
            // SelectedIndex 0 as no filter and otherwise sends the displayed text, not the
            // ClientId.
            DataTable dt = new System.Data.DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow dr = dt.NewRow();
            dr["ClientId"] = "AAAAA";
            dr["ClientName"] = "是否有票";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "有";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "无";
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// 绑定筛选数据源 
        /// </summary>
        private void FunBingDropData()
        {
            try
            {
                DataTable dt = getDataTable();
                comBoxItem.DataSource = dt;
                comBoxItem.DisplayMember = "ClientName";
                comBoxItem.ValueMember = "ClientId";
                DataTable dtData = getTypeTable();
                comBoxType.DataSource = dtData;
                comBoxType.DisplayMember = "ClientName";
                comBoxType.ValueMember = "ClientId";
            }
            catch (Exception ex)
            {
                // Any binding error is discarded, leaving the combo boxes as they were.
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// 绑定datagrid
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                // Page 1 is fetched first, then the totals are computed, then setDGStyle runs,
                // because setDGStyle needs the columns that the first bind creates.
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                // Reached mainly when setPageAllNumber throws, for example on a count that is not
                // an integer, since showInfoByPage and setDGStyle catch their own errors.
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }
        /// <summary>
        /// 设置Datrgrid控件的行属性
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                // These names must match the columns of the table returned by
                // getReporterMaintainInfoByEntity. A missing name throws and skips every later
                // setting, including the image column.
                DGClientList.Columns["MReason"].HeaderText = "维护事由";
                DGClientList.Columns["MReason"].Width = 100;
                DGClientList.Columns["MType"].HeaderText = "维护类型";              
                DGClientList.Columns["MType"].Width = 170;
                DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
                DGClientList.Columns["MediaCName"].Width = 170;
                DGClientList.Columns["MediaSortName"].HeaderText = "媒体分类";
                DGClientList.Columns["MediaSortName"].Width = 120;
                DGClientList.Columns["MDate"].HeaderText = "维护时间";
                DGClientList.Columns["MDate"].Width = 120;
                DGClientList.Columns["Mark"].HeaderText = "维护说明";
                DGClientList.Columns["Mark"].Width = 200;
                DGClientList.Columns["Charge"].Width = 130;
                DGClientList.Columns["Charge"].HeaderText = "花费";
                DGClientList.Columns["UserName"].HeaderText = "维护人";
                DGClientList.Columns["UserName"].Width = 120;
                DGClientList.Columns["Invoice"].HeaderText = "有无票";
                DGClientList.Columns["Invoice"].Width = 100;
                // Hidden but kept in the grid, because the Paint handler reads it to choose each
                // row's icon.
                DGClientList.Columns["Status"].Visible = false;
                DGClientList.Columns["Currency"].HeaderText = "付款方式";
                DGClientList.Columns["Currency"].Width = 100;
                // Added once, from Load only. Later page changes merge rows into the same bound
                // table instead of rebinding, so this extra column survives paging.
                DataGridViewImageColumn imgC = new DataGridViewImageColumn();
                imgC.Name = "imageC";
                imgC.HeaderText = "付款信息";
                imgC.Image = Budget.Properties.Properties.Resources.fix1;
                imgC.Width = 80;
                imgC.ToolTipText = "状态信息";
                DGClientList.Columns.Add(imgC);
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.ReadOnly = true;
                // These are grid-level styles; hover highlighting only changes per-row styles, so
                // the alternating white and yellow comes back when a row's own color is restored.
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// 设置分页
        /// </summary>
        private void setPageAllNumber()
        {
            // The count uses the same criteria as the page query. int.Parse throws on a
            // non-numeric result, and the navigation handlers let that propagate because they have
            // no try block.
            string strAllNumber = getRowNumbers();
            string strPageAllNumber = "";
            // When the count is zero, strPageNumber and both labels are set to 0.
            if (int.Parse(strAllNumber) > 0)
            {
                string strCount = "20";
                int rowCount;
                // The page-size rule matches showInfoByPage: a positive integer in txtRowNumber,
                // otherwise 20. Both must agree or the page count won't match the pages fetched.
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    strCount = txtRowNumber.Text.Trim();
                }
                // Ceiling division of total rows by page size. For example, 45 rows at 20 per page
                // gives 45 % 20 = 5 > 0, so 45 / 20 + 1 = 3 pages. 40 rows gives exactly 2 pages.
                if (int.Parse(strAllNumber) % int.Parse(strCount) > 0)
                {
                    strPageAllNumber = ((int.Parse(strAllNumber) / int.Parse(strCount)) + 1).ToString();
                }
                else
                {
                    strPageAllNumber = (int.Parse(strAllNumber) / int.Parse(strCount)).ToString();
                }
                strPageNumber = strPageAllNumber;
                strRowsNumber = strAllNumber;
                labPageNumber.Text = "共" + strPageAllNumber + "页";
                labTotalNumber.Text = "共" + strAllNumber + "条记录";
            }
            else
            {
                strPageNumber = "0";
                strRowsNumber = strAllNumber;
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }
            
        }
        /// <summary>
        /// 分页显示
        /// </summary>
        /// <param name="pageCount">页号</param>
        private void showInfoByPage(string pageCount)
        {            
            try
            {
                // Builds the filter criteria, then adds the page number and the page size; objDB
                // receives all of them as one collection.
                System.Collections.Specialized.NameValueCollection list = getChooseNameValue();
                list.Set("ClientList.Page", pageCount);   //添加查询条件
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    list.Set("ClientList.Count", txtRowNumber.Text.Trim());    //设置行长度
                }
                else
                {
                    list.Set("ClientList.Count", "20");    //设置行长度
                }
                // An empty page string skips the query and leaves the grid unchanged.
                if (pageCount.Length > 0)
                {                                    
                    DataTable dt = objDB.getReporterMaintainInfoByEntity(list);
                    // Once bound, the rows of the bound table are swapped, so the columns keep their styling.
                    if (DGClientList.DataSource is DataTable)
                    {
                        ((DataTable)DGClientList.DataSource).Clear();
                        ((DataTable)DGClientList.DataSource).Merge(dt);
                    }
                    else
                    {
                        DGClientList.DataSource = dt;
                    }
                    // Resets the paint flag so the next Paint fills the icons for the newly loaded
                    // rows.
                    intFlag = 0;
                }
            }
            catch (Exception ex)
            {
                // The error is discarded, so the grid keeps its previous rows.
                string strDG = ex.Message.ToString();

            }
        }
        /// <summary>
        /// 获取选择行为
        /// </summary>
        /// <returns></returns>
        private System.Collections.Specialized.NameValueCollection getChooseNameValue()
        {
            System.Collections.Specialized.NameValueCollection list = new System.Collections.Specialized.NameValueCollection();

            // The reporter ID is always included, even when it is empty.
            list.Set("ClientList.ReporterID", strReporterID);
            if (txtItem.Text.Trim().Length > 0)
            {
                // Only value "A" adds a criterion; any other selected value with text entered adds
                // no MType key at all.
                switch (comBoxItem.SelectedValue.ToString())
                {
                    case "A":
                        list.Set("ClientList.MType", txtItem.Text.Trim());
                        break;
                }
            }
            else
            {
                list.Set("ClientList.MType", "");
            }
            if (comBoxType.SelectedIndex > 0)
            {
                // Sends the displayed text ("有" or "无"), not the ClientId, so the server side has
                // to match on that text.
                list.Set("ClientList.Type", comBoxType.Text);
            }
            else
            {
                list.Set("ClientList.Type", "");
            }
            return list;
        }

        /// <summary>
        /// Recomputes the totals first so they reflect the current filter. The page is set to 1
        /// even when there are zero pages.
        /// </summary>
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        /// <summary>
        /// Moves back only when at least one page exists and the current page is above 1; otherwise
        /// nothing is queried and the label stays as it is.
        /// </summary>
        private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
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
        }

        /// <summary>
        /// Compares against the freshly recomputed total. If the total has shrunk below the current
        /// page, the click does nothing.
        /// </summary>
        private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
        }

        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // With zero matching rows, strPageNumber is "0", so the query asks
            // for page "0".
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        /// <summary>
        /// For example, with 3 pages, "2" loads page 2, "5" is ignored by the range check, and "-1"
        /// is rejected by the digit check before any query. The page is fetched before strPageCount
        /// and the label are updated.
        /// </summary>
        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                // Every character must be an ASCII digit. This rejects signs, spaces inside the
                // text, and letters before int.Parse runs.
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    char chk = txtJunmPage.Text.Trim()[i];
                    if (chk > '9' || chk < '0')
                    {
                        return;
                    }
                }
                setPageAllNumber();
                // Pages below 1 or above the total are ignored.
                int jumpPage;
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
            }
        }

        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        /// <summary>
        /// Only the row's own DefaultCellStyle is changed, so restoring the saved value in
        /// CellMouseLeave brings back the grid-level alternating color.
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Header cells have RowIndex -1 and are skipped by the check above.
                    color = this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        private void DGClientList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Puts back whatever value the last CellMouseEnter saved.
                    this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// 获取总行数
        /// </summary>
        /// <returns></returns>
        private string getRowNumbers()
        {
            // Uses the same criteria builder as showInfoByPage, so the count describes the rows
            // that paging returns.
            System.Collections.Specialized.NameValueCollection list = getChooseNameValue();
            string 总行数 = objDB.getReporterMaintainInfoRowsByEntity(list);
            return 总行数;
        }

        /// <summary>
        /// Applies the current filter: resets to page 1, fetches it, then recomputes the totals for
        /// the new criteria.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            showInfoByPage(strPageCount);
            setPageAllNumber();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears only the keyword text; the comBoxType selection stays, so the invoice
                // filter is still applied on reload.
                txtItem.Text = "";
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        #region 重画控件，主要是处理布局的问题
        /// <summary>
        /// Reapplies the width layout after a refresh; unlike Load, heights are not recomputed
        /// here.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            pan1.Width = gb2.Width - 10;
            DGClientList.Width = gb2.Width - 15;
        }
        #endregion
        /// <summary>
        /// 图片状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGClientList_Paint(object sender, PaintEventArgs e)
        {
            // Paints the payment icon into the image column of every row, choosing by the hidden Status
            // column: "已付" gets one image, any other value the other. intFlag is set to 1 before
            // the loop and reset by showInfoByPage after each bind, so this runs on the first paint
            // after a bind only. A null Status value throws inside the loop and stops the remaining rows.
            try
            {
                if (intFlag == 0)
                {
                    intFlag = 1;
                    for (int i = 0; i < DGClientList.Rows.Count; i++)
                    {
                        // An exact string comparison, so a Status value with extra spaces or
                        // different text gets the second icon.
                        if (DGClientList.Rows[i].Cells["Status"].Value.ToString().Equals("已付"))
                        {
                            // The icon goes to the image column added in setDGStyle.
                            DGClientList.Rows[i].Cells["imageC"].Value = Budget.Properties.Properties.Resources.projicon_02;
                        }
                        else
                        {
                            DGClientList.Rows[i].Cells["imageC"].Value = Budget.Properties.Properties.Resources.projicon_04;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
    }
}
