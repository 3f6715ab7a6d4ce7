/*
 * Shows a paged, filterable grid of media records and lets the user open one from the grid. On
 * Load the control sizes its group boxes and grid to its own size, binds the five filter
 * drop-downs, then loads page 1. Every query starts in getChooseNameValue, which turns the filter
 * boxes and search text into a NameValueCollection; showInfoByPage adds the page number and page
 * size and fetches that page's rows, while setPageAllNumber asks for the row total under the same
 * filters and works out the page count. The current page (strPageCount), total pages
 * (strPageNumber) and total rows (strRowsNumber) are kept as strings and parsed by the navigation
 * handlers. Each navigation handler recomputes the totals before it moves the page, so its bounds
 * match the current filters.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Model
{
    public partial class UMediaSelectListInfo : UserControl
    {
        #region
        /// <summary>
        /// Only builds the child controls; no data is loaded here but in the Load handler, so the
        /// drop-downs and grid stay empty until the control loads.
        /// </summary>
        public UMediaSelectListInfo()
        {
            InitializeComponent();            
        }
        /// <summary>
        /// 加载窗体
        /// </summary>
        private void FClientAllList_Load(object sender, EventArgs e)
        {
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            gb2.Height = this.Height - 120;
            pan1.Width = gb2.Width - 10;
            DGClientList.Height = gb2.Height  - 53;
            DGClientList.Width = gb2.Width - 15;
            // The drop-downs must be bound first, because FunBingDataGrid reads their
            // SelectedIndex and SelectedValue through getChooseNameValue.
            FunBingDropData();
            FunBingDataGrid();           
        }

        /// <summary>
        /// 搜索项数据集
        /// </summary>
        private System.Data.DataTable getSelectDataTable()
        {
            // Fixed list of searchable fields for comBoxItem; there is no placeholder row, so
            // index 0 (A) is a real choice, and each letter A to G maps in getChooseNameValue's
            // switch to one query key, e.g. F sends the search text as ClientList.MCount.
            DataTable dt = new DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow dr = dt.NewRow();
            dr["ClientId"] = "A";
            dr["ClientName"] = "中文名称";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "B";
            dr["ClientName"] = "英文名称";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "C";
            dr["ClientName"] = "中文简称";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "D";
            dr["ClientName"] = "英文简称";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "E";
            dr["ClientName"] = "主管单位";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "F";
            dr["ClientName"] = "发行量";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["ClientId"] = "G";
            dr["ClientName"] = "出版周期";
            dt.Rows.Add(dr);
            return dt;
        }
        /// <summary>
        /// 媒体级别集
        /// </summary>
        private System.Data.DataTable getMediaLevelType()
        {
            // Row 0, with id AAAAA and text 级别, stands for no level filter: getChooseNameValue
            // sends an empty MediaLevel when index 0 is selected, so only A, B or C ever reach the
            // query.
            DataTable dt = new DataTable("level");
            dt.Columns.Add("LevelId", System.Type.GetType("System.String"));
            dt.Columns.Add("LevelName", System.Type.GetType("System.String"));
            DataRow dr = dt.NewRow();
            dr["LevelId"] = "AAAAA";
            dr["LevelName"] = "级别";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["LevelId"] = "A";
            dr["LevelName"] = "A级";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["LevelId"] = "B";
            dr["LevelName"] = "B级";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["LevelId"] = "C";
            dr["LevelName"] = "C级";
            dt.Rows.Add(dr);
            return dt;
        }
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        private void FunBingDropData()
        {
            try
            {                
                // The placeholder 主分类 is inserted at index 0 with only MediaSortName set;
                // getChooseNameValue and comBoxMainType_SelectedIndexChanged both treat index 0 as
                // no main-category filter.
                DataTable dt = objDB.getMediaAllBigType();
                DataRow dr = dt.NewRow();
                dr["MediaSortName"] = "主分类";
                dt.Rows.InsertAt(dr, 0);
                comBoxMainType.DataSource = dt;
                comBoxMainType.DisplayMember = "MediaSortName";
                comBoxMainType.ValueMember = "MediaSortName";
                // Until a main category is picked, the sub-category list holds only this
                // placeholder; comBoxMainType_SelectedIndexChanged later replaces the table with
                // one whose columns are Subdivision_Id and SubdivisionName.
                DataTable dtSubType = new DataTable();
                dtSubType.Columns.Add("MediaSortSubType");
                dtSubType.Columns.Add("MediaSortSubTypeId");
                dr = dtSubType.NewRow();
                dr["MediaSortSubType"] = "子分类";
                dr["MediaSortSubTypeId"] = "AAAAA";
                dtSubType.Rows.Add(dr);
                comBoxSubType.DataSource = dtSubType;
                comBoxSubType.DisplayMember = "MediaSortSubType";
                comBoxSubType.ValueMember = "MediaSortSubTypeId";
                // 全国 at index 0 means no area filter; any other choice is sent by its display
                // name.
                DataTable dtPubArea = objDB.getAllDicCode();
                dr = dtPubArea.NewRow();
                dr["DictCode"] = "AAAAA";
                dr["DictName"] = "全国";
                dtPubArea.Rows.InsertAt(dr, 0);
                comBoxPublishArea.DataSource = dtPubArea;
                comBoxPublishArea.DisplayMember = "DictName";
                comBoxPublishArea.ValueMember = "DictCode";
                DataTable dtitem = getSelectDataTable();
                comBoxItem.DataSource = dtitem;
                comBoxItem.DisplayMember = "ClientName";
                comBoxItem.ValueMember = "ClientId";
                DataTable dtlevel = getMediaLevelType();
                comBoxLevel.DataSource = dtlevel;
                comBoxLevel.DisplayMember = "LevelName";
                comBoxLevel.ValueMember = "LevelId";
            }
            catch (Exception ex)
            {
                // A failure ends the binding at the step that threw; boxes bound before it keep
                // their data and later ones stay unbound.
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// 绑定表
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                //*设置开始页数,并且初始化信息*//   
                strPageCount = "1";
                // Page 1 is fetched before the totals are computed, then setDGStyle restyles the
                // columns by name.
                labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                setDGStyle();
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                // showInfoByPage and setDGStyle catch their own errors, so this handler is reached
                // from setPageAllNumber, e.g. when the row total cannot be parsed; the grid is
                // then hidden.
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;

            }
        }

        /// <summary>
        /// 表格样式
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                // MediaID is hidden but stays bound, because the click handler reads it from the
                // row to open the media. Columns are looked up by name; if the bound table lacks
                // one, the lookup yields null, the access throws, and the catch leaves every later
                // column and the row colours unset.
                DGClientList.Columns["MediaID"].Visible = false;
                DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
                DGClientList.Columns["MediaCName"].Width = 130;
                DGClientList.Columns["MediaCName"].ReadOnly = true;
                DGClientList.Columns["MediaSortName"].HeaderText = "媒体类别";
                DGClientList.Columns["MediaSortName"].Width = 120;
                DGClientList.Columns["MediaSortName"].ReadOnly = true;
                DGClientList.Columns["SubDivisionName"].HeaderText = "媒体子类别";
                DGClientList.Columns["SubDivisionName"].Width = 120;
                DGClientList.Columns["SubDivisionName"].ReadOnly = true;
                DGClientList.Columns["Circulation"].HeaderText = "发行量";
                DGClientList.Columns["Circulation"].Width = 80;
                DGClientList.Columns["Circulation"].ReadOnly = true;
                DGClientList.Columns["PublishArea"].HeaderText = "出版区域";
                DGClientList.Columns["PublishArea"].Width = 80;
                DGClientList.Columns["PublishArea"].ReadOnly = true;
                DGClientList.Columns["PublishAreaCity"].HeaderText = "出版城市";
                DGClientList.Columns["PublishAreaCity"].Width = 70;
                DGClientList.Columns["PublishAreaCity"].ReadOnly = true;
                DGClientList.Columns["LaunchArea"].Width = 120;
                DGClientList.Columns["LaunchArea"].HeaderText = "发行区域";
                DGClientList.Columns["LaunchArea"].ReadOnly = true;
                DGClientList.Columns["Intro"].Width = 120;
                DGClientList.Columns["Intro"].HeaderText = "简介";
                DGClientList.Columns["Intro"].ReadOnly = true;
                DGClientList.Columns["TelephoneExchange"].HeaderText = "主机";
                DGClientList.Columns["TelephoneExchange"].Width = 100;
                DGClientList.Columns["TelephoneExchange"].ReadOnly = true;
                // UserID stays in the table but is hidden from the user.
                DGClientList.Columns["UserID"].Visible = false;
                DGClientList.Columns["UserID"].ReadOnly = true;
                DGClientList.Columns["Address"].HeaderText = "地址";
                DGClientList.Columns["Address"].Width = 120;
                DGClientList.Columns["Address"].ReadOnly = true;
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                // Rows alternate white and light yellow; CellMouseLeave sets a row's own BackColor
                // back to an unset colour so these inherited colours show again.
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
            

        }
        /// <summary>
        /// 设置当前页码
        /// </summary>
        private void setPageAllNumber()
        {
            // The total is requested with the same filters as the page query, so the page count
            // always follows the current boxes and search text.
            string strNumber = getRowNumbers();
            string strpages = "";
            // Page count is the ceiling of total rows over rows per page: 45 rows at 20 per page
            // gives 2 full pages plus 5 left over, so 3 pages. When the total is 0, strPageNumber
            // and the labels are set to 0.
            if (int.Parse(strNumber) > 0)
            {
                // Page size follows the same rule as showInfoByPage: a positive integer in
                // txtRowNumber, otherwise 20, so "0", "-5" or "abc" all fall back to 20.
                string strRow = "20";
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    strRow = txtRowNumber.Text.Trim();
                }
                if (int.Parse(strNumber) % int.Parse(strRow) > 0)
                {
                    strpages = (int.Parse(strNumber) / int.Parse(strRow) + 1).ToString();
                }
                else
                {
                    strpages = (int.Parse(strNumber) / int.Parse(strRow)).ToString();
                }
                // The navigation handlers parse these strings to check their page bounds.
                strPageNumber = strpages;
                strRowsNumber = strNumber;
                labPageNumber.Text = "共" + strpages + "页";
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
        /// <summary>
        /// 根据当前页面文档，设置表格数据
        /// </summary>
        private void showInfoByPage(string pageCount)
        {
            try
            {
                // Page number and page size go into the same collection as the filters.
                NameValueCollection tmpnv = getChooseNameValue();
                tmpnv.Set("ClientList.Page", pageCount);
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    // A positive whole number in the row count box overrides the default page size
                    // of 20, as in setPageAllNumber.
                    tmpnv.Set("ClientList.Count", txtRowNumber.Text.Trim());
                }
                else
                {
                    tmpnv.Set("ClientList.Count", "20");
                }
                // An empty page string skips the fetch and leaves the grid as it was.
                if (pageCount.Length > 0)
                {                    
                    DataTable dt = new DataTable("MediaList");
                    ArrayList users = new ArrayList();
                    // The query fills dt by reference; the grid is then rebound to it.
                    objDB.getMediaListFByEntiy(tmpnv,ref dt, ref users);
                    DGClientList.DataSource = dt;
                    setDGStyle();//Mono 的表格换数据源时重建列，重设样式
                }
            }
            catch(Exception ex)
            {
                // A failed fetch keeps the previous data source, and callers still update their
                // page label.
                string str = ex.Message.ToString();
            }
        }
      /// <summary>
      /// 参数
      /// </summary>
        private NameValueCollection getChooseNameValue()
        {
            // With the item list limited to A to G, each call sets all eleven keys, empty where a
            // filter is off, so the query always receives the full set.
            NameValueCollection nv = new NameValueCollection();

            if (comBoxMainType.SelectedIndex != 0)
            {
                // The main category is sent by its display text, which is also its value member.
                nv.Set("ClientList.MediaSortName", comBoxMainType.Text.ToString());
            }
            else {
                nv.Set("ClientList.MediaSortName", "");
            }            
            if (comBoxSubType.SelectedIndex != 0)
            {
                // The sub-category is sent by id; the placeholder id AAAAA never goes out because
                // index 0 maps to an empty value.
                nv.Set("ClientList.SubDivisionID", comBoxSubType.SelectedValue.ToString());
            }
            else
            {
                nv.Set("ClientList.SubDivisionID", "");
            }
            if (comBoxLevel.SelectedIndex != 0)
            {
                nv.Set("ClientList.MediaLevel", comBoxLevel.SelectedValue.ToString());
            }
            else {
                nv.Set("ClientList.MediaLevel", "");
            }
            if (comBoxPublishArea.SelectedIndex != 0)
            {
                // The area is sent by name with every 省 character removed.
                nv.Set("ClientList.PublishArea", comBoxPublishArea.Text.Replace("省",""));
            }
            else
            {
                nv.Set("ClientList.PublishArea", "");
            }
            // The text searches one field chosen in comBoxItem: that key gets the trimmed text and
            // the other six get empty strings, e.g. item E with "  x " sends GoverningBody "x".
            // Text that is only spaces counts as no search.
            if (txtItem.Text.Trim().Length > 0)
            {
                switch (comBoxItem.SelectedValue.ToString())
                {
                    case "A": nv.Set("ClientList.MediaCName", txtItem.Text.Trim());
                        nv.Set("ClientList.MediaEName", "");
                        nv.Set("ClientList.CShortName", "");
                        nv.Set("ClientList.EShortName", "");
                        nv.Set("ClientList.GoverningBody", "");
                        nv.Set("ClientList.MCount", "");
                        nv.Set("ClientList.PublishCycle", "");
                        break;
                    case "B": nv.Set("ClientList.MediaCName", "");
                        nv.Set("ClientList.MediaEName",txtItem.Text.Trim());
                        nv.Set("ClientList.CShortName", "");
                        nv.Set("ClientList.EShortName", "");
                        nv.Set("ClientList.GoverningBody", "");
                        nv.Set("ClientList.MCount", "");
                        nv.Set("ClientList.PublishCycle", "");
                        break;
                    case "C": nv.Set("ClientList.MediaCName", "");
                        nv.Set("ClientList.MediaEName", "");
                        nv.Set("ClientList.CShortName", txtItem.Text.Trim());
                        nv.Set("ClientList.EShortName", "");
                        nv.Set("ClientList.GoverningBody", "");
                        nv.Set("ClientList.MCount", "");
                        nv.Set("ClientList.PublishCycle", "");
                        break;
                    case "D": nv.Set("ClientList.MediaCName", "");
                        nv.Set("ClientList.MediaEName", "");
                        nv.Set("ClientList.CShortName", "");
                        nv.Set("ClientList.EShortName", txtItem.Text.Trim());
                        nv.Set("ClientList.GoverningBody", "");
                        nv.Set("ClientList.MCount", "");
                        nv.Set("ClientList.PublishCycle", "");
                        break;
                    case "E": nv.Set("ClientList.MediaCName", "");
                        nv.Set("ClientList.MediaEName", "");
                        nv.Set("ClientList.CShortName", "");
                        nv.Set("ClientList.EShortName", "");
                        nv.Set("ClientList.GoverningBody", txtItem.Text.Trim());
                        nv.Set("ClientList.MCount", "");
                        nv.Set("ClientList.PublishCycle", "");
                        break;
                    case "F": nv.Set("ClientList.MediaCName", "");
                        nv.Set("ClientList.MediaEName", "");
                        nv.Set("ClientList.CShortName", "");
                        nv.Set("ClientList.EShortName", "");
                        nv.Set("ClientList.GoverningBody", "");
                        nv.Set("ClientList.MCount", txtItem.Text.Trim());
                        nv.Set("ClientList.PublishCycle", "");
                        break;
                    case "G": nv.Set("ClientList.MediaCName","");
                        nv.Set("ClientList.MediaEName", "");
                        nv.Set("ClientList.CShortName", "");
                        nv.Set("ClientList.EShortName", "");
                        nv.Set("ClientList.GoverningBody", "");
                        nv.Set("ClientList.MCount", "");
                        nv.Set("ClientList.PublishCycle", txtItem.Text.Trim());
                    break;
                }
            }
            else
            {
                nv.Set("ClientList.MediaCName", "");
                nv.Set("ClientList.MediaEName", "");
                nv.Set("ClientList.CShortName", "");
                nv.Set("ClientList.EShortName", "");
                nv.Set("ClientList.GoverningBody", "");
                nv.Set("ClientList.MCount", "");
                nv.Set("ClientList.PublishCycle", "");
            }
            return nv;
        }
        /// <summary>
        /// 第一页
        /// </summary>
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Totals are refreshed first so the page count label matches the current filters; page
            // 1 is requested even when there are no rows.
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第"+strPageCount+"页";
        }
        /// <summary>
        /// 前一页
        /// </summary>
        private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // When the row count is zero, setPageAllNumber sets strPageNumber to "0".
            if (int.Parse(strPageNumber) > 0)
            {
                // On page 1 the click changes nothing.
                if (int.Parse(strPageCount) > 1)
                {
                    strPageCount = (int.Parse(strPageCount) - 1).ToString();
                    showInfoByPage(strPageCount);
                    labCurrentPage.Text = "当前第" + strPageCount + "页";
                }
            }
        }
        /// <summary>
        /// 后一页
        /// </summary>
        private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // The page only moves forward while below the last page: with 3 pages, page 3 stays
            // put, and with 0 pages it never moves.
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
        }
        /// <summary>
        /// 最后页
        /// </summary>
        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // When there are no rows, setPageAllNumber sets strPageNumber to "0".
            // Last page then requests that page.
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }
        /// <summary>
        /// 跳转页
        /// </summary>
        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the digits 0 to 9 pass this loop; a sign, a letter or an inner space ends the
            // handler without a message.
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)//判断是不是数字
                {
                    char ch = txtJunmPage.Text.Trim()[i];
                    if (ch > '9' || ch < '0')
                    {
                        return;
                    }
                }
                // Totals are refreshed before the range check so the limit follows the current
                // filters; e.g. with 3 pages, 0 or 4 is ignored.
                setPageAllNumber();
                int jumpPage;
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                // The typed text, including any leading zeros, is used both for the request and
                // for the label; the page is fetched before strPageCount is updated.
                showInfoByPage(txtJunmPage.Text.Trim());
                strPageCount = txtJunmPage.Text.Trim();
                labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
            }
        }
        /// <summary>
        /// 表格数据显示颜色
        /// </summary>
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for each cell being formatted; cells in the media-name column that hold a value
            // get red text and a tooltip.
            if (e.ColumnIndex == DGClientList.Columns["MediaCName"].Index && e.Value != null)
            {
                DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Red;
                cell.ToolTipText = "媒体名字，双击打开媒体画面";
            }
        }
        /// <summary>
        /// 鼠标停留事件
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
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
        /// 鼠标离开事件
        /// </summary>
        private void DGClientList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report row index -1 and are skipped.
                if (e.RowIndex >= 0)
                {
                    // color is a default Color, which is unset, so the row falls back to the white
                    // or light-yellow default set in setDGStyle.
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
           
        }
        /// <summary>
        /// 鼠标单击事件
        /// </summary>
        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The check is by column position 1, not by name, so which field opens the dialog
                // depends on the column order of the table bound to the grid.
                if (e.ColumnIndex == 1)
                {
                    // Opens FMediaQuery modally for the clicked row, passing its hidden MediaID
                    // and strDel "0"; the grid is not reloaded after the dialog closes.
                    FMediaQuery f = new FMediaQuery();
                    f.strMediaID = DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
                    f.strDel = "0";
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
          
        }
        /// <summary>
        /// 获取总条数
        /// </summary>
        private string getRowNumbers()
        {
            // Returns the total as a string; setPageAllNumber parses it with int.Parse, so it must
            // be a plain integer.
            string stustr;
            NameValueCollection tmpnv = getChooseNameValue();
            stustr = objDB.getMediaListFRowsByEntity(tmpnv);
            return stustr;
        }
        /// <summary>
        /// 搜索事件
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A new search always restarts at page 1, fetching the rows before the totals.
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            showInfoByPage(strPageCount);
            setPageAllNumber();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Index 0 restores each placeholder; if the main type was not already 0, setting
                // it raises its change handler, which selects the sub-category placeholder again.
                comBoxPublishArea.SelectedIndex = 0;
                comBoxSubType.SelectedIndex = 0;
                comBoxMainType.SelectedIndex = 0;
                comBoxItem.SelectedIndex = 0;
                comBoxLevel.SelectedIndex = 0;
                txtItem.Text = "";
                // After the reset the grid reloads page 1 with no filters.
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
        #region 重载方法
        /// <summary>
        /// 重载方法
        /// </summary>
        public override void Refresh()
        {
            // Widths are recomputed as in the Load handler, but heights stay as they were.
            base.Refresh();
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            pan1.Width = gb2.Width - 10;
            DGClientList.Width = gb2.Width - 15;
        }
        /// <summary>
        /// 主类关联子类
        /// </summary>
        private void comBoxMainType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the placeholder "主分类" at index 0 puts the sub-category back to its first
            // entry (at load the sub-category box is not bound yet).
            if (comBoxMainType.SelectedIndex > 0 && comBoxMainType.Text != "主分类")
            {
                // The current sub-category table is cleared, then replaced by the table for the
                // chosen main category with a 子分类 placeholder at index 0; its columns differ from
                // the initial placeholder table, so the display and value members are set again.
                DataTable dtb = (DataTable)comBoxSubType.DataSource;
                dtb.Clear();
                dtb = objDB.getMediaSubTypeInfoByMediaName(comBoxMainType.Text.Trim());
                DataRow dr = dtb.NewRow();
                dr["Subdivision_Id"] = "AAAAA";
                dr["SubdivisionName"] = "子分类";
                dtb.Rows.InsertAt(dr, 0);
                comBoxSubType.DataSource = dtb;
                comBoxSubType.DisplayMember = "SubdivisionName";
                comBoxSubType.ValueMember = "Subdivision_Id";
            }
            else if (comBoxSubType.Items.Count > 0)
            {
                comBoxSubType.SelectedIndex = 0;
            }
        }
        #endregion
        /// <summary>
        /// 表格面板
        /// </summary>
        private void DGClientList_Paint(object sender, PaintEventArgs e)
        {          
        }
        /// <summary>
        /// 表格双击事件
        /// </summary>
        private void DGClientList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }


        }
        #endregion
    }
}
