/*
 * Lists writer records in a paged grid with a search bar. The text box and three drop-downs become
 * a name/value filter in getChooseNameValue, and objDB receives that filter both for the page
 * fetch in showInfoByPage and for the row count behind setPageAllNumber. Paging state lives in
 * three string fields that every handler parses with int.Parse and writes back as text. Each
 * paging handler recounts before it moves, so its bounds follow the current filter and page size.
 * At load the drop-downs must be bound before the first fetch, and setDGStyle runs after it
 * because it styles columns that exist only once the grid is bound. Grid mouse events hang the
 * edit, delete and record-history actions on fixed column positions, open dialogs, and show the
 * current page again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Model
{
    public partial class UAuthorList : UserControl
    {
        String strPageNumber = "0";		//记录共有多少页
        String strPageCount = "0";		//记录当前是第几页
        String strRowsNumber = "0";		//记录记录的条数
        /// <summary>
        /// Row back colour saved by CellMouseEnter and put back by CellMouseLeave. One slot is
        /// shared by all rows, so it holds the colour of whichever row was entered last.
        /// </summary>
        Color color = new Color();
        /// <summary>
        /// Service reader used for the attention list, the page fetch, the row count, the
        /// per-writer record counts and the delete call.
        /// </summary>
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();        

        public UAuthorList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stretches the search and data boxes to the control's size, with a 40 pixel margin and
        /// 120 pixels left above the data box. The drop-downs are bound before the grid because the
        /// first fetch reads their selections and the attention table.
        /// </summary>
        private void FClientAllList_Load(object sender, EventArgs e)
        {
            this.gb1.Width = this.Width - 40;
            this.gb2.Width = this.Width - 40;
            this.gb2.Height = this.Height - 120;
            this.pan1.Width = this.gb2.Width - 10;
            this.DGClientList.Height = this.gb2.Height - 53;
            this.DGClientList.Width = this.gb2.Width - 15;

            FunBingDropData();
            FunBingDataGrid();
        }

        /// <summary>
        /// Search-field choices for comBoxItem. getChooseNameValue switches on the IDs A, B and C,
        /// so a new row here needs a matching case there, or its text never reaches the filter.
        /// </summary>
        private DataTable getDataTable()
        {
            DataTable dt = new DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));

	        DataRow dr=dt.NewRow();
	        dr["ClientId"]="A";
	        dr["ClientName"]="撰搞人姓名";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="B";
	        dr["ClientName"]="笔名";
	        dt.Rows.Add(dr);

	        dr=dt.NewRow();
	        dr["ClientId"]="C";
	        dr["ClientName"]="工作单位";
	        dt.Rows.Add(dr);
	        return dt;
        }

        /// <summary>
        /// Writing-type choices; the first row, ID AAAAA, is a heading. getChooseNameValue ignores
        /// index 0 and sends the selected display text, not the ID, so the names here are what the
        /// service receives.
        /// </summary>
        private DataTable getTypeTable()
        {
            DataTable dt = new DataTable("client");
            dt.Columns.Add("ClientId", System.Type.GetType("System.String"));
            dt.Columns.Add("ClientName", System.Type.GetType("System.String"));

            DataRow dr = dt.NewRow();
            dr["ClientId"] = "AAAAA";
            dr["ClientName"] = "所擅长的写作类型";
            dt.Rows.Add(dr);

	        dr=dt.NewRow();
	        dr["ClientId"]="A";
	        dr["ClientName"]="新闻稿";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="B";
	        dr["ClientName"]="产品综述";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="C";
	        dr["ClientName"]="产品应用";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="D";
	        dr["ClientName"]="产品测评";
	        dt.Rows.Add(dr);

	        dr=dt.NewRow();
	        dr["ClientId"]="E";
	        dr["ClientName"]="品牌综述";
	        dt.Rows.Add(dr);

	        dr=dt.NewRow();
	        dr["ClientId"]="F";
	        dr["ClientName"]="品牌评论";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="G";
	        dr["ClientName"]="市场综述";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="H";
	        dr["ClientName"]="市场观察";
	        dt.Rows.Add(dr);
	
	        dr=dt.NewRow();
	        dr["ClientId"]="J";
	        dr["ClientName"]="市场评论";
	        dt.Rows.Add(dr);

            return dt;
        }

        private void FunBingDropData()
        {
            try
            {

                DataTable dt1 = getDataTable();
                this.comBoxItem.DataSource = dt1;
                this.comBoxItem.DisplayMember = "ClientName";
                this.comBoxItem.ValueMember = "ClientId";

                // The service table gets a heading row at index 0 with ID AAAAA, which
                // getChooseNameValue skips by testing SelectedIndex > 0.
                DataTable dt2 = objDB.getClientSortAllInfo();
                DataRow dr2 = dt2.NewRow();
                dr2["ClientSortName"] = "撰稿人行业范围";
                dr2["ClientSortId"] = "AAAAA";
                dt2.Rows.InsertAt(dr2,0);
                this.comBoxAttention.DataSource = dt2;
                this.comBoxAttention.DisplayMember = "ClientSortName";
                this.comBoxAttention.ValueMember = "ClientSortId";

                DataTable dt3 = getTypeTable();
                this.comBoxType.DataSource = dt3;
                this.comBoxType.DisplayMember = "ClientName";
                this.comBoxType.ValueMember = "ClientId";
            }
            catch (Exception er)
            {   
                er.Message.ToString();
            }
        }

        private void FunBingDataGrid()
        {
            try
            {
                // Resets to page 1 and fetches before counting. showInfoByPage and setDGStyle
                // catch their own errors, so the catch below, which hides the grid, mainly sees a
                // failing count, such as a non-numeric reply reaching int.Parse.
                strPageCount = "1";
                this.labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                // setDGStyle puts the two image columns in front on every call, so it is called
                // only from here, once, at load.
                setDGStyle();

            }
            catch (Exception er)
            {
                er.Message.ToString();
                MessageBox.Show("数据表加载失败");
                this.DGClientList.Visible = false;
            }
        }

        /// <summary>
        /// Each name must match a column of the table from getAuthorListByEntity. A missing one
        /// throws, and the catch then skips every later step, including the image columns, the
        /// read-only setting and the row colours.
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                this.DGClientList.Columns["AuthorID"].Visible = false;
                DGClientList.Columns["AuthorName"].HeaderText = "撰稿人姓名";
                DGClientList.Columns["AuthorName"].Width = 130;
                DGClientList.Columns["Sex"].HeaderText = "性别";
                DGClientList.Columns["Sex"].Width = 70;
                this.DGClientList.Columns["SeeWellAreaID"].Visible = false;
                DGClientList.Columns["SeeWellArea"].HeaderText = "所熟悉的行业和领域";
                DGClientList.Columns["SeeWellArea"].Width = 180;
                DGClientList.Columns["DoWellType"].HeaderText = "所擅长的稿件类型";
                DGClientList.Columns["DoWellType"].Width = 180;
                DGClientList.Columns["Tel_O"].HeaderText = "电话";
                DGClientList.Columns["Tel_O"].Width = 100;
                DGClientList.Columns["Mobile"].HeaderText = "手机号码";
                DGClientList.Columns["Mobile"].Width = 100;
                DGClientList.Columns["EMail"].Width = 130;
                DGClientList.Columns["EMail"].HeaderText = "电子邮件";

                DGClientList.Columns["MyQuery"].HeaderText = "撰稿人发稿记录";
                DGClientList.Columns["MyQuery"].Width = 100;

                //修改
                DataGridViewImageColumn dgIC = new DataGridViewImageColumn();
                dgIC.Name = "imageC";
                dgIC.HeaderText = "修改";
                dgIC.Image = Budget.Properties.Properties.Resources.fix1;
                dgIC.Width = 80;
                dgIC.ToolTipText = "点击修改";
                // Inserting at 0 and then at 1 puts edit first and delete second, which shifts
                // every data column two places right. The hard-coded indexes in the mouse handlers
                // depend on this.
                this.DGClientList.Columns.Insert(0, dgIC);
                //删除
                DataGridViewImageColumn dgID = new DataGridViewImageColumn();
                dgID.Name = "imageD";
                dgID.HeaderText = "删除";
                dgID.Image = Budget.Properties.Properties.Resources.delete1;
                dgID.Width = 80;
                dgID.ToolTipText = "点击删除";
                this.DGClientList.Columns.Insert(1, dgID);


                this.DGClientList.AllowUserToAddRows = false;
                this.DGClientList.AllowUserToDeleteRows = false;
                this.DGClientList.ReadOnly = true;
                this.DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                this.DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }
        /// <summary>
        /// Recounts with the current filter and stores the total pages and rows in the fields.
        /// Pages are rounded up: 45 rows at 20 per page gives 45 % 20 = 5 &gt; 0, so 45 / 20 + 1 =
        /// 3 pages, while 40 rows gives exactly 2. int.Parse throws if the service's count is not a
        /// number.
        /// </summary>
        private void setPageAllNumber()
        {
            String strNumber = getRowNumbers();
            String pageAllNumber = "";
            // When the filter matches no rows, strPageNumber and both labels are set to 0.
            if (int.Parse(strNumber) > 0)
            {
                String _pageNum = "20";
                // A positive whole number in the row box overrides the default of 20. The same rule
                // is repeated in showInfoByPage, so the count shown and the page fetched agree.
                int rowCount;
                if (int.TryParse(this.txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    _pageNum = this.txtRowNumber.Text.Trim();
                }
                if (int.Parse(strNumber) % int.Parse(_pageNum) > 0)
                {
                    pageAllNumber = (int.Parse(strNumber) / int.Parse(_pageNum) + 1).ToString();
                }
                else
                {
                    pageAllNumber = (int.Parse(strNumber) / int.Parse(_pageNum)).ToString();
                }

                this.strPageNumber = pageAllNumber;
                this.strRowsNumber = strNumber;
                labPageNumber.Text = "共" + pageAllNumber + "页";
                this.labTotalNumber.Text = "共" + strNumber + "条记录";
            }
            else
            {
                this.strPageNumber = "0";
                this.strRowsNumber = strNumber;
                this.labPageNumber.Text = "共0页";
                this.labTotalNumber.Text = "共0条记录";
            }

        }

        /// <summary>
        /// Builds the request from the filter plus page number and page size, then fills the grid.
        /// Errors are caught here, so a fetch that throws before the grid is touched leaves the
        /// previous rows showing.
        /// </summary>
        private void showInfoByPage(String pageCount)
        {
            try
            {
                NameValueCollection nv = getChooseNameValue();
                nv.Set("ClientList.Page", pageCount);                
                int rowCount;
                // A blank or non-positive entry, such as 0 or -5, falls back to 20 rows per page.
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    nv.Set("ClientList.Count", this.txtRowNumber.Text.Trim());
                }
                else
                {
                    nv.Set("ClientList.Count", "20");
                }

                // An empty page string skips the fetch, and the grid keeps what it showed.
                if (pageCount.Length > 0)
                {
                    // The attention drop-down's table, heading row included, goes to the service
                    // along with the filter.
                    DataTable dtType = (DataTable)this.comBoxAttention.DataSource;
                    DataTable dt = objDB.getAuthorListByEntity(nv, dtType);
                    // Once bound, the rows of the bound table are swapped, so the columns keep
                    // their styling and positions.
                    if (this.DGClientList.DataSource is DataTable)
                    {
                        ((DataTable)this.DGClientList.DataSource).Clear();
                        ((DataTable)this.DGClientList.DataSource).Merge(dt);
                    }
                    else
                    {
                        this.DGClientList.DataSource = dt;
                    }
                }
            }
            catch (Exception er)
            {
                String pp = er.Message.ToString();
            }
        }

        /// <summary>
        /// Builds the filter sent with both the fetch and the count. Text in txtItem goes to
        /// exactly one of the three name keys, chosen by comBoxItem, and the other two are sent
        /// empty. Blank text sends all three empty.
        /// </summary>
        private NameValueCollection getChooseNameValue()
        {
            NameValueCollection nv = new NameValueCollection();
            if (this.txtItem.Text.Trim().Length > 0)
            {
                String strType = this.comBoxItem.SelectedValue.ToString();
                switch (strType)
                {
                    case "A":
                        nv.Set("ClientList.AuthorName", this.txtItem.Text.Trim());
                        nv.Set("ClientList.PenName", "");
                        nv.Set("ClientList.Company", "");
                        break;
                    case "B":
                        nv.Set("ClientList.AuthorName", "");
                        nv.Set("ClientList.PenName", this.txtItem.Text.Trim());
                        nv.Set("ClientList.Company", "");
                        break;
                    case "C":
                        nv.Set("ClientList.AuthorName", "");
                        nv.Set("ClientList.PenName", "");
                        nv.Set("ClientList.Company", this.txtItem.Text.Trim());
                        break;
                    // An ID other than A, B or C leaves all three name keys unset rather than
                    // empty.
                    default:
                        break;
                }
            }
            else
            {
                nv.Set("ClientList.AuthorName", "");
                nv.Set("ClientList.PenName", "");
                nv.Set("ClientList.Company", "");
            }

            // Index 0 is the heading row, so only a real choice sets a type, and it is sent as the
            // display text.
            if (this.comBoxType.SelectedIndex > 0)
            {
                nv.Set("ClientList.Type", this.comBoxType.Text);
            }
            else {
                nv.Set("ClientList.Type", "");
            }

            // Unlike the type, the attention filter sends the selected ID.
            if (this.comBoxAttention.SelectedIndex > 0)
            {
                nv.Set("ClientList.Attention", this.comBoxAttention.SelectedValue.ToString());
            }
            else {
                nv.Set("ClientList.Attention", "");
            }

            return nv;
        }

        //最前一页
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Recounting first keeps the page total in step with the current filter and page-size
            // box before the move.
            setPageAllNumber();
            this.strPageCount = "1";
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        //前一页
        private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Moves back only when there are pages and the current one is above 1. From page 3
            // this fetches page 2; on page 1 nothing happens.
            if (int.Parse(strPageNumber) > 0)
            {
                if (int.Parse(strPageCount) > 1)
                {
                    strPageCount = (int.Parse(strPageCount) - 1).ToString();
                    showInfoByPage(strPageCount);
                    this.labCurrentPage.Text = "当前第" + strPageCount + "页";
                }
            }
        }

        //后一页
        private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // Moves forward only while below the last page: with 3 pages, page 2 becomes 3 and
            // page 3 stays. With 0 pages the test fails for any current page of 0 or more.
            if (int.Parse(strPageCount) < int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount) + 1).ToString();
                showInfoByPage(strPageCount);
                this.labCurrentPage.Text = "当前第" + strPageCount + "页";
            }
        }

        //最后一页
        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            // When the last count matched no rows, strPageNumber is "0",
            // and that value is requested as the page.
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text = "当前第" + strPageCount + "页";
        }

        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Accepts only text made of digits. Each character is parsed alone, so the sign in
            // "-1" or the point in "2.5" ends the handler.
            if (this.txtJunmPage.Text.Trim().Length > 0)
            {
                for (int i = 0; i < this.txtJunmPage.Text.Trim().Length; i++)
                {
                    int temp;
                    if (!int.TryParse(this.txtJunmPage.Text.Trim().Substring(i, 1), out temp))
                    {
                        return;
                    }
                    if (temp > 9 || temp < 0)
                    {
                        return;
                    }
                }
                setPageAllNumber();
                int jumpPage;
                // The page must lie between 1 and the freshly counted total: with 5 pages, "7" is
                // ignored and "3" loads page 3. The trimmed text itself becomes the current page,
                // so "03" is stored as "03".
                if (!int.TryParse(this.txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(this.strPageNumber))
                {
                    return;
                }
                showInfoByPage(this.txtJunmPage.Text.Trim());
                strPageCount = this.txtJunmPage.Text.Trim();
                this.labCurrentPage.Text = "当前第" + this.txtJunmPage.Text.Trim() + "页";

            }
        }

        /// <summary>
        /// Looks columns up by name, so this styling survives column moves. AuthorName cells turn
        /// red and get a tooltip; MyQuery cells turn olive.
        /// </summary>
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == DGClientList.Columns["AuthorName"].Index 
                && e.Value != null)
            {
                DataGridViewCell cell =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Red;
                cell.ToolTipText = "撰稿人姓名，双击显示全部信息";
                
            }

            if (e.ColumnIndex == DGClientList.Columns["MyQuery"].Index
               && e.Value != null)
            {
                DataGridViewCell cell =
                   DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Olive;
            }
        }

        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Saved before the highlight is applied, so CellMouseLeave can put back the
                    // row's previous colour.
                    color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                // Hover and click handlers pick cells by column position (0, 1, 3, 11), not by
                // name: the edit and delete images, then AuthorID, AuthorName ... MyQuery.
                // Reordering or adding columns changes which cell triggers which action.
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCell image =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    image.Value = Budget.Properties.Properties.Resources.fix2;

                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell image =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    image.Value = Budget.Properties.Properties.Resources.delete;
                }
                // The record column asks the service twice with the row's AuthorID: once with the
                // logged-in user's ID and once with an empty one. Tag becomes "0" when the second
                // reply is non-empty and not "0", and "1" otherwise. The click handler opens the
                // record form only on "0".
                if (e.ColumnIndex == 11)
                {
                    DataGridViewCell cell =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    String WTID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    //获取记录数
                    NameValueCollection nv = new NameValueCollection();
                    nv.Set("info.WTID", WTID);
                    nv.Set("info.ClientID", UI.Comm.C_Comm.UserLoginID);
                    String retPublish = objDB.getAuthorWriter(nv);
                    nv.Remove("info.ClientID");
                    nv.Set("info.ClientID", "");
                    String retallPublish = objDB.getAuthorWriter(nv);

                    if (retallPublish!=null&&retallPublish.Length>0&&!retallPublish.Equals("0"))
                    {
                        cell.Tag = "0"; 
                    }
                    else {
                        cell.Tag = "1"; 
                    }
                    cell.ToolTipText = "当前撰稿人为您共编写" + retPublish + ",共撰稿" + retallPublish;

                }
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        /// <summary>
        /// Restores the colour saved on enter and the normal edit and delete images. It relies on
        /// color having been set by the matching enter on the same row.
        /// </summary>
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
                    DataGridViewCell image =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    image.Value = Budget.Properties.Properties.Resources.fix1;
                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell image =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    image.Value = Budget.Properties.Properties.Resources.delete1;
                }
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        //修改、删除及查看发稿记录
        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0)
                {
                    // ShowDialog blocks until the edit form closes; the current page is then shown
                    // again so that the edits appear.
                    FAuthorReChange fc = new FAuthorReChange();
                    fc.strAuthorID = this.DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    fc.strFlag = "1";
                    fc.ShowDialog();
                    showInfoByPage(strPageCount);
                }
                // Delete asks for confirmation, then sends the row's AuthorID with Info.Del set to
                // "1" to updateAuthor.
                if (e.ColumnIndex == 1)
                {
                    if (MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                    String authorID = this.DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    NameValueCollection nv = new NameValueCollection();
                    nv.Set("Info.Del", "1");
                    nv.Set("Info.AuthorID", authorID);
                    String ret = objDB.updateAuthor(nv);
                    // The grid row is removed only when the service returns exactly "1" after
                    // trimming, and the total and page labels are then recounted. The removal waits
                    // until the grid has finished handling this click, which still reads the row.
                    if (ret.Trim().Equals("1"))
                    {
                        this.BeginInvoke(new MethodInvoker(() => { ((DataRowView)this.DGClientList.Rows[e.RowIndex].DataBoundItem).Delete(); setPageAllNumber(); }));
                    }
                    else {
                        MessageBox.Show("删除失败");
                    }
                }
                // Column 3 opens the same edit form as column 0.
                if (e.ColumnIndex == 3)
                {
                    FAuthorReChange fc = new FAuthorReChange();
                    fc.strAuthorID = this.DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    fc.strFlag = "1";
                    fc.ShowDialog();
                    showInfoByPage(strPageCount);
                }
                // The record form opens only when the Tag set during hover is "0", meaning the
                // service reported a non-zero total for this writer.
                if (e.ColumnIndex == 11)
                {
                    DataGridViewCell cell =
                    DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    if (cell.Tag != null && cell.Tag.ToString().Equals("0"))
                    {
                        FAuthorPublish fc = new FAuthorPublish();
                        fc.strAuthorID = this.DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                        fc.strFlag = "0";
                        fc.ShowDialog();
                    }
                    else {
                        MessageBox.Show("该联系人没有发稿，无法访问");
                    }
                }
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        //获取个数
        private String getRowNumbers()
        {
            NameValueCollection nv = getChooseNameValue();
            String rowNumber = objDB.getAuthorListRowsByEntity(nv);
            return rowNumber;
        }

        /// <summary>
        /// Applies the filter from page 1, fetching before recounting so the labels reflect the new
        /// filter.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            strPageCount = "1";
            this.labCurrentPage.Text = "当前第1页";
            showInfoByPage(strPageCount);
            setPageAllNumber();
        }

        /// <summary>
        /// Clears only the search text. The three drop-downs keep their selections, so those
        /// filters still apply to the reload.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.txtItem.Text = "";
                strPageCount = "1";
                this.labCurrentPage.Text = "当前第1页";
                showInfoByPage(strPageCount);
                setPageAllNumber();
            }
            catch (Exception er)
            {
                er.Message.ToString();
            }
        }

        /// <summary>
        /// Re-applies the widths set at load after a refresh. Heights stay as load set them.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.gb1.Width = this.Width - 40;
            this.gb2.Width = this.Width - 40;
            this.pan1.Width = this.gb2.Width - 10;
            this.DGClientList.Width = this.gb2.Width - 15;
        }
    }
}
