/*
 * A WinForms user control that shows, one page at a time, the event rows for the reporter held in
 * strReporterID, with an optional filter on a single field. Load sizes the layout, binds the
 * filter combo box to a fixed three-row table, then fetches page one. Every fetch and every count
 * builds its parameters in getChooseNameValue, and the two queries go to DBAllInfoRead. Paging
 * state is kept in strings: strPageCount is the current page and strPageNumber is the total number
 * of pages. Most navigation handlers call setPageAllNumber before they move, so their bounds
 * follow the latest count.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UI.DBWeb;

namespace UI.Model
{
    public partial class UReporterEvent : UserControl
    {
        #region//设置
        public UReporterEvent()
        {
            InitializeComponent();
        }
        #endregion
        #region //全局变量
        /// <summary>
        /// Total page count as a string, written only by setPageAllNumber; it is "0" when the count
        /// is zero and is the upper bound for the next, last and jump handlers.
        /// </summary>
        string strPageNumber = "0";
        /// <summary>
        /// Current 1-based page as a string, sent as ClientList.Page and shown in labCurrentPage.
        /// </summary>
        string strPageCount = "0";
        /// <summary>
        /// Total row count from the most recent count query, as returned.
        /// </summary>
        string strRowsNumber = "0";
        /// <summary>
        /// Sent as ClientList.ReporterID with every list and count query. It starts empty, so the
        /// value it holds when the control loads decides the first page shown.
        /// </summary>
        public string strReporterID = "";
        /// <summary>
        /// Lets the Paint handler's icon pass run once. It is set to 1 on the first paint and is
        /// not reset here.
        /// </summary>
        int intFlag = 0;
        /// <summary>
        /// Holds the background colour of the row under the mouse. There is one slot, so each enter
        /// overwrites it and the next leave restores from it.
        /// </summary>
        Color color;
        DBAllInfoRead objDB = new DBAllInfoRead();
        #endregion
        #region//FClientAllList_Load
        /// <summary>
        /// Sizes the group boxes, the divider and the grid to the control, then binds the combo box
        /// before loading the grid. With the designer size of 1058x624: gb1 and gb2 are 1018 wide,
        /// gb2 is 504 high, the grid is 1003x451 and pan1 is 1008 wide.
        /// </summary>
        private void FClientAllList_Load(object sender, EventArgs e)
        {
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            gb2.Height = this.Height - 120;
            pan1.Width = gb2.Width - 10;
            DGClientList.Height = gb2.Height - 53;
            DGClientList.Width = gb2.Width - 15;
            FunBingDropData();
            FunBingDataGrid();
        }
        /// <summary>
        /// Builds a one-row option table with id A, in the same ClientId/ClientName shape the combo
        /// box binds to.
        /// </summary>
        private DataTable getDataTable()
        {
            DataTable dt = new DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow hsj = dt.NewRow();
            hsj["ClientId"] = "A";
            hsj["ClientName"] = "手机号码";
            dt.Rows.Add(hsj);
            return dt;
        }
        /// <summary>
        /// Builds a three-row option table in the ClientId/ClientName shape, with the AAAAA entry
        /// first, then A and B.
        /// </summary>
        private DataTable getDataTableInfo()
        {
            DataTable dt = new DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow all = dt.NewRow();
            all["ClientId"] = "AAAAA";
            all["ClientName"] = "已刊拟刊";
            dt.Rows.Add(all);

            DataRow hsj = dt.NewRow();
            hsj["ClientId"] = "A";
            hsj["ClientName"] = "已刊";
            dt.Rows.Add(hsj);
            DataRow hsj1 = dt.NewRow();
            hsj1["ClientId"] = "B";
            hsj1["ClientName"] = "拟刊";
            dt.Rows.Add(hsj1);
            return dt;
        }
        /// <summary>
        /// Supplies the filter choices. Their ids A, B and C must match the cases in
        /// getChooseNameValue, or a search sends none of the filter keys.
        /// </summary>
        private DataTable getTypeTable()
        {
            DataTable dt = new DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow hsj = dt.NewRow();
            hsj["ClientId"] = "A";
            hsj["ClientName"] = "事件标题";
            dt.Rows.Add(hsj);
            DataRow hsj1 = dt.NewRow();
            hsj1["ClientId"] = "B";
            hsj1["ClientName"] = "媒体名称";
            dt.Rows.Add(hsj1);
            DataRow hsj2 = dt.NewRow();
            hsj2["ClientId"] = "C";
            hsj2["ClientName"] = "手机号";
            dt.Rows.Add(hsj2);
            return dt;
        }
        #endregion
        #region//FunBingDropData
        /// <summary>
        /// 加载绑定数据项
        /// </summary>
        void FunBingDropData()
        {
            try
            {
                // Any exception is swallowed, and the combo box is left without items.
                DataTable dt = getTypeTable();
                comBoxItem.DataSource = dt;
                comBoxItem.DisplayMember = "ClientName";
                comBoxItem.ValueMember = "ClientId";
            }
            catch (Exception ce)
            {
                string err = ce.Message.ToString();
            }
        }
        #endregion
        #region//FunBingDataGrid
        /// <summary>
        /// 加载绑定DataGridView
        /// </summary>
        void FunBingDataGrid()
        {
            try
            {
                // Fetches the page first, then the totals, then styles the grid. The styling must
                // come after the fetch, because setDGStyle finds columns by name and they exist
                // only once a DataTable is bound. showInfoByPage and setDGStyle catch their own
                // errors, so this catch mainly sees failures from the count in setPageAllNumber.
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
            }
            catch (Exception ec)
            {
                ec.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }
        #endregion
        #region//setDGStyle
        /// <summary>
        /// 设置样式
        /// </summary>
        void setDGStyle()
        {
            try
            {
                // Each line assumes the named column came from the query. The first missing name
                // throws, and the catch skips every later line, including ReadOnly and the row
                // colours.
                DGClientList.Columns["ID"].Visible = false;
                DGClientList.Columns["EventTitle"].HeaderText = "事件标题";
                DGClientList.Columns["EventTitle"].Width = 170;
                DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
                DGClientList.Columns["MediaCName"].Width = 170;
                DGClientList.Columns["MediaSortName"].HeaderText = "媒体分类";
                DGClientList.Columns["MediaSortName"].Width = 120;
                DGClientList.Columns["ReporterName"].HeaderText = "维护人";
                DGClientList.Columns["ReporterName"].Width = 120;
                DGClientList.Columns["Mobile"].HeaderText = "手机号";
                DGClientList.Columns["Mobile"].Width = 130;
                DGClientList.Columns["Duty"].Width = 100;
                DGClientList.Columns["Duty"].HeaderText = "职位";
                DGClientList.Columns["Department"].HeaderText = "部门";
                DGClientList.Columns["Department"].Width = 120;
                DGClientList.Columns["Tel_O"].HeaderText = "办公电话";
                DGClientList.Columns["Tel_O"].Width = 150;
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.ReadOnly = true;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ec)
            {
                ec.Message.ToString();
            }
        }
        #endregion
        #region//setPageAllNumber
        /// <summary>
        /// 设置总数
        /// </summary>
        void setPageAllNumber()
        {
            // Recomputes the page total from the live row count, the current filter and the
            // rows-per-page box. When the count is zero, strPageNumber and both
            // labels are set to 0.
            string strNumber = getRowNumbers();
            string pageNumber = "";
            // If the count is not an integer, int.Parse throws, no paging state changes, and the
            // exception goes to the caller.
            if (int.Parse(strNumber) > 0)
            {
                // Page size defaults to 20 unless the box holds a positive integer. This is the
                // same rule showInfoByPage uses, so the total matches the pages actually
                // requested.
                string pageNumberPage = "20";
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    pageNumberPage = txtRowNumber.Text.Trim();
                }
                // Rounds up. For example, 45 rows at 20 per page gives 45 % 20 = 5 > 0, so 45 / 20
                // + 1 = 3 pages; 40 rows gives exactly 2.
                if (int.Parse(strNumber) % int.Parse(pageNumberPage) > 0)
                {
                    pageNumber = (int.Parse(strNumber) / int.Parse(pageNumberPage) + 1).ToString();
                }
                else
                {
                    pageNumber = (int.Parse(strNumber) / int.Parse(pageNumberPage)).ToString();
                }
                strPageNumber = pageNumber;
                strRowsNumber = strNumber;
                labPageNumber.Text = "共" + pageNumber + "页";
                labTotalNumber.Text = "共" + strNumber + "条记录";
            }
            else
            {
                strPageNumber = "0";
                strRowsNumber = strNumber;
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }
        }
        #endregion
        #region//showInfoByPage
        /// <summary>
        /// 根据页数显示
        /// </summary>
        /// <param name="pageCount"></param>
        void showInfoByPage(string pageCount)
        {
            try
            {
                // Starts from the current filter, then adds the page number and page size that the
                // list query needs and the count query does not.
                System.Collections.Specialized.NameValueCollection c = getChooseNameValue();
                c.Set("ClientList.Page", pageCount);
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    c.Set("ClientList.Count", txtRowNumber.Text.Trim());
                }
                else
                {
                    c.Set("ClientList.Count", "20");
                }
                // Only an empty page string skips the query. The "0" set by the last-page handler
                // when there are no rows is still sent.
                if (pageCount.Length > 0)
                {
                    DataTable dt = objDB.getReporterEventInfoByEntity(c);
                    funBindGrid(dt);
                }
            }
            catch (Exception ec)
            {
                // Errors are swallowed, so the grid keeps whatever rows it showed before.
                string er = ec.Message.ToString();
            }
        }

        /// <summary>
        /// 换页时换入新数据而保留表格的列（Mono 的表格换数据源时会重建自动生成的列，丢掉列标题与隐藏设置）
        /// </summary>
        void funBindGrid(DataTable dt)
        {
            // The first call binds the table directly. Later calls reuse that same table object,
            // so the grid's columns survive page changes.
            DataTable dtOld = DGClientList.DataSource as DataTable;
            if (dtOld == null)
            {
                DGClientList.DataSource = dt;
                return;
            }
            // Clearing before Merge keeps rows from earlier pages from piling up.
            dtOld.Clear();
            dtOld.Merge(dt);
        }
        #endregion
        #region//getChooseNameValue
        System.Collections.Specialized.NameValueCollection getChooseNameValue()
        {
            // The reporter id is always set. When a filter applies, exactly one of the three
            // filter keys carries the search text.
            System.Collections.Specialized.NameValueCollection c = new System.Collections.Specialized.NameValueCollection();
            c.Set("ClientList.ReporterID", strReporterID);
            if (txtItem.Text.Trim().Length > 0)
            {
                // SelectedValue is read only when there is search text. A value other than A, B or
                // C matches no case, and the three filter keys are left out entirely.
                string strValue = comBoxItem.SelectedValue.ToString();
                switch (strValue)
                {
                    case "A":
                        c.Set("ClientList.EventTitle", txtItem.Text.Trim());
                        c.Set("ClientList.MediaCName", "");
                        c.Set("ClientList.Mobile", "");
                        break;
                    case "B":
                        c.Set("ClientList.EventTitle", "");
                        c.Set("ClientList.MediaCName", txtItem.Text.Trim());
                        c.Set("ClientList.Mobile", "");
                        break;
                    case "C":
                        c.Set("ClientList.EventTitle", "");
                        c.Set("ClientList.MediaCName", "");
                        c.Set("ClientList.Mobile", txtItem.Text.Trim());
                        break;
                }
            }
            else
            {
                // With no search text, all three filter keys are sent empty.
                c.Set("ClientList.EventTitle", "");
                c.Set("ClientList.MediaCName", "");
                c.Set("ClientList.Mobile", "");
            }
            return c;
        }
        #endregion
        #region//linkButtonP_LinkClicked
        /// <summary>
        /// 最前页
        /// </summary>
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Recomputes the totals, then loads page 1 even when the count is zero.
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }
        #endregion
        #region//linkButtonPre_LinkClicked
        /// <summary>
        /// 前页
        /// </summary>
        private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Moves back only when at least one page exists and the current page is above 1. On
            // page 1 a click does nothing.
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
        #endregion
        #region//linkButtonLast_LinkClicked
        /// <summary>
        /// 后页
        /// </summary>
        private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Moves forward only while the current page is below the total. With 3 pages and page
            // 3 showing, or with 0 pages, nothing happens.
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
        }
        #endregion
        #region//linkButtonL_LinkClicked
        /// <summary>
        /// 最后页
        /// </summary>
        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Takes the total just computed as the target page. If there are no rows, that is
            // "0".
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }
        #endregion
        #region//linkButtonJump_LinkClicked
        /// <summary>
        /// 跳转
        /// </summary>
        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only digits are accepted, so input such as "-1" or "2a" is ignored without any
            // message.
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    char chValue = txtJunmPage.Text.Trim()[i];
                    if (chValue > '9' || chValue < '0')
                    {
                        return;
                    }
                }
                // Refreshes the total first, so the range check uses the current count.
                setPageAllNumber();
                int jumpPage;
                // The target must be between 1 and the page total; TryParse also rejects digit
                // strings too long for an int. With 3 pages, an input of "4" returns with no
                // change.
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                // The trimmed text is used as typed. "03" passes both checks as page 3, and "03"
                // is what gets sent and shown.
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
            }
        }
        #endregion
        #region//DGClientList_CellFormatting
        /// <summary>
        /// 单元格格式化
        /// </summary>
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        #endregion
        #region//DGClientList_CellMouseEnter
        /// <summary>
        /// 鼠标移动到行
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 means the column header, which is left alone.
                if (e.RowIndex >= 0)
                {
                    // A row's own DefaultCellStyle.BackColor starts as Color.Empty. Saving and
                    // later restoring it lets the white and light-yellow alternating colours show
                    // again afterward.
                    color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
            }
            catch (Exception ce)
            {
                ce.Message.ToString();
            }
        }
        #endregion
        #region//DGClientList_CellMouseLeave
        /// <summary>
        /// 鼠标离开行
        /// </summary>
        private void DGClientList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Puts back the colour saved by the last enter event.
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
            catch (Exception ce)
            {
                ce.Message.ToString();
            }
        }
        #endregion
        #region//DGClientList_CellMouseClick
        /// <summary>
        /// 点击数据行
        /// </summary>
        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
            }
            catch (Exception rt)
            {
                rt.Message.ToString();
            }
        }
        #endregion
        #region//getRowNumbers
        /// <summary>
        /// 获取总的记录数
        /// </summary>
        string getRowNumbers()
        {
            // Uses the same filter as the list query but without page keys, so the count matches
            // the rows being paged.
            System.Collections.Specialized.NameValueCollection c = getChooseNameValue();
            string strNumber = objDB.getReporterEventRowsByEntity(c);
            return strNumber;
        }

        #endregion
        #region//button1_Click
        /// <summary>
        /// 筛选
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A new filter starts at page 1. The page is fetched before the totals are counted.
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            showInfoByPage(strPageCount);
            setPageAllNumber();
        }
        #endregion
        #region//linkLabel1_LinkClicked
        /// <summary>
        /// 从新加载页面数据
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clearing the text makes getChooseNameValue send all filter keys empty. The combo
                // box selection is kept.
                txtItem.Text = "";
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
            }
            catch (Exception ec)
            {
                ec.Message.ToString();
            }
        }
        #endregion
        #region//Refresh
        /// <summary>
        /// Re-applies only the widths from Load. Heights keep the values Load set.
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
        #region//DGClientList_Paint
        /// <summary>
        /// 画数据表
        /// </summary>
        private void DGClientList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Sets the flag before looping, so even if an error stops the loop partway
                // through, later paints do not try again.
                if (intFlag == 0)
                {
                    intFlag = 1;
                    for (int i = 0; i < DGClientList.Rows.Count; i++)
                    {
                        // Reads each row's Status cell and writes one of two image resources into
                        // the row's first cell. A missing Status column or a null value throws and
                        // ends the pass.
                        if (DGClientList.Rows[i].Cells["Status"].Value.ToString().Equals("已付"))
                        {
                            DGClientList.Rows[i].Cells[0].Value = Budget.Properties.Properties.Resources.projicon_02;
                        }
                        else
                        {
                            DGClientList.Rows[i].Cells[0].Value = Budget.Properties.Properties.Resources.projicon_04;
                        }
                    }
                }
            }
            catch (Exception ec)
            {
                ec.Message.ToString();
            }
        }
        #endregion
    }
}
