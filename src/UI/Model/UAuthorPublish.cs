/*
 * Lists one author's manuscript records in a paged, read-only grid, with filter boxes above it and
 * paging links beside it. On load, three combo boxes are filled from fixed in-memory tables. Then
 * the first page is fetched and the grid columns are styled. Both the row query and the count
 * query get their filters from getChooseNameValue, which reads strAuthorID and the filter
 * controls; the row query also adds a page number and a page size. The paging handlers share
 * strPageCount (current page) and strPageNumber (total pages) as strings and recompute the totals
 * before most moves. After a bind, the grid's next paint sets a payment icon on each row.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Model
{
    /// <summary>
    /// Callers set the public strAuthorID before Load runs, because the first query on load already
    /// filters on it.
    /// </summary>
    public class UAuthorPublish : UserControl
    {
        private GroupBox gb1;
        private TextBox txtItem;
        private Button button1;
        private LinkLabel linkLabel1;
        private GroupBox gb2;
        private Label labTotalNumber;
        private Label labPageNumber;
        private Label labCurrentPage;
        private TextBox txtRowNumber;
        private Label label4;
        private LinkLabel linkButtonP;
        private LinkLabel linkButtonL;
        private LinkLabel linkButtonLast;
        private LinkLabel linkButtonPre;
        private Label label6;
        private Label label5;
        private TextBox txtJunmPage;
        private Panel pan1;
        private Panel panel1;
        private LinkLabel linkButtonJump;
        /// <summary>
        /// Total page count as a string, written only by setPageAllNumber; it is "0" when the
        /// filters match no rows.
        /// </summary>
        private string strPageNumber = "0";
        /// <summary>
        /// Current 1-based page as a string; the paging handlers parse it with int.Parse, so it
        /// must always hold digits.
        /// </summary>
        private string strPageCount = "0";
        /// <summary>
        /// Total row count from the last setPageAllNumber call, kept as the string the count query
        /// returned.
        /// </summary>
        private string strRowsNumber = "0";
        /// <summary>
        /// Sent as the AuthorID filter on every query, even when it is empty.
        /// </summary>
        public string strAuthorID = "";
        /// <summary>
        /// Set to 1 on the first grid paint so the paid icons are filled in once; showInfoByPage
        /// resets it after each bind, so pages loaded later get their icons too.
        /// </summary>
        private int intFlag = 0;
        /// <summary>
        /// Back color of the row under the mouse, saved on enter and put back on leave; only one
        /// row's color is held at a time.
        /// </summary>
        private Color color = new System.Drawing.Color();//鼠标
        /// <summary>
        /// Source of both the paged rows and the matching row count.
        /// </summary>
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        private DataGridView DGClientList;
        private ComboBox comBoxItem;
        private ComboBox comBoxAttention;
        private ComboBox comBoxType;


        public UAuthorPublish()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes are set from the control's own size. For the designer size of 1058×624, gb1 and
        /// gb2 become 1018 wide, pan1 1008 and the grid 1003 wide, gb2 504 high and the grid 451
        /// high. The dropdowns are bound before the grid, so the first query sees their index-0
        /// selections, which send empty Type and Publish filters.
        /// </summary>
        private void FClientAllList_Load(object sender, EventArgs e)
        {
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            gb2.Height = this.Height - 120;
            pan1.Width = gb2.Width - 10;
            DGClientList.Height = (gb2.Height - 53);
            DGClientList.Width = (gb2.Width - 15);
            FunBingDropData();
            FunBingDataGrid();
        }

        /// <summary>
        /// The ids A and B are the values getChooseNameValue compares against to choose which title
        /// field the search text filters.
        /// </summary>
        DataTable getDataTable()
        {
            DataTable table = new DataTable("client");
            table.Columns.Add("ClientId", System.Type.GetType("System.String"));
            table.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow row;
            row = table.NewRow();
            row["ClientId"] = "A";
            row["ClientName"] = "原稿标题";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "B";
            row["ClientName"] = "已发稿标题";
            table.Rows.Add(row);
            return table;
        }
        /// <summary>
        /// Row order matters here, because getChooseNameValue treats index 0 as no filter. The
        /// placeholder must stay first, and only the ids of the later rows are sent.
        /// </summary>
        DataTable getDataTableInfo()
        {
            //AAAAA表示初始未选择项；
            //A表示：已刊；B表示：拟刊。
            DataTable table = new DataTable("client");
            table.Columns.Add("ClientId", System.Type.GetType("System.String"));
            table.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow row;
            row = table.NewRow();
            row["ClientId"] = "AAAAA";
            row["ClientName"] = "已刊拟刊";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "A";
            row["ClientName"] = "已刊";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "B";
            row["ClientName"] = "拟刊";
            table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// Only the display names of the entries after the placeholder reach the query, so editing
        /// a ClientName here changes the value that is filtered on.
        /// </summary>
        DataTable getTypeTable()
        {
            //AAAAA表示初始未选择项；
            DataTable table = new DataTable("client");
            table.Columns.Add("ClientId", System.Type.GetType("System.String"));
            table.Columns.Add("ClientName", System.Type.GetType("System.String"));
            DataRow row;
            row = table.NewRow();
            row["ClientId"] = "AAAAA";
            row["ClientName"] = "所擅长的写作类型";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "A";
            row["ClientName"] = "新闻稿";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "B";
            row["ClientName"] = "产品综述";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "C";
            row["ClientName"] = "产品应用";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "D";
            row["ClientName"] = "产品测评";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "E";
            row["ClientName"] = "品牌综述";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "F";
            row["ClientName"] = "品牌评论";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "G";
            row["ClientName"] = "市场综述";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "H";
            row["ClientName"] = "市场观察";
            table.Rows.Add(row);
            row = table.NewRow();
            row["ClientId"] = "J";
            row["ClientName"] = "市场评论";
            table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// Each combo is bound through DisplayMember and ValueMember to its own table. An exception
        /// is caught and only its message is read, so if one bind fails, the combos after it stay
        /// unbound.
        /// </summary>
        private void FunBingDropData()
        {
            try
            {
                DataTable dt = getDataTable();
                comBoxItem.DataSource = dt;
                comBoxItem.DisplayMember = "ClientName";
                comBoxItem.ValueMember = "ClientId";

                DataTable dt1 = getDataTableInfo();
                comBoxAttention.DataSource = dt1;
                comBoxAttention.DisplayMember = "ClientName";
                comBoxAttention.ValueMember = "ClientId";

                DataTable dt2 = getTypeTable();
                comBoxType.DataSource = dt2;
                comBoxType.DisplayMember = "ClientName";
                comBoxType.ValueMember = "ClientId";

            }
            catch (System.Exception ex)
            {
                string ss = ex.Message.ToString();
            }
        }


        /// <summary>
        /// The order matters: rows are bound first so the columns exist, then the totals are set,
        /// then setDGStyle, which looks up columns by name. showInfoByPage and setDGStyle catch
        /// their own exceptions, so this catch mainly sees parse failures from setPageAllNumber.
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                //根据页码显示信息
                showInfoByPage(strPageCount);
                //设置总记录数，页数等
                setPageAllNumber();
                //设置列名和列宽
                setDGStyle();
            }
            catch (System.Exception ex)
            {
                ex.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }

        //设置显示结果表的表头和宽度
        private void setDGStyle()
        {
            try
            {
                // Each column name must match a column returned by getAuthorPublishByEntity. A
                // missing name throws here, and the catch then skips every later line, including
                // adding the image column.
                DGClientList.Columns["ProjWTDetail_ID"].Visible = false;
                DGClientList.Columns["OriginTitle"].HeaderText = "原稿标题";
                DGClientList.Columns["OriginTitle"].Width = 150;
                DGClientList.Columns["AuthorName"].HeaderText = "撰稿人";
                DGClientList.Columns["AuthorName"].Width = 70;
                DGClientList.Columns["MainInfo"].HeaderText = "主要信息";
                DGClientList.Columns["MainInfo"].Width = 230;
                DGClientList.Columns["Communicate"].HeaderText = "写作情况";
                DGClientList.Columns["Communicate"].Width = 120;
                DGClientList.Columns["UnitPrice"].HeaderText = "写作费用";
                DGClientList.Columns["UnitPrice"].Width = 180;
                DGClientList.Columns["PlanFinshdate"].HeaderText = "计划完成日";
                DGClientList.Columns["PlanFinshdate"].Width = 100;
                DGClientList.Columns["PlanPay"].Width = 130;
                DGClientList.Columns["PlanPay"].HeaderText = "计划付费";
                DGClientList.Columns["PublishTitle"].HeaderText = "出版标题";
                DGClientList.Columns["PublishTitle"].Width = 100;
                DGClientList.Columns["FinishDate"].HeaderText = "完成日期";
                DGClientList.Columns["FinishDate"].Width = 100;
                DGClientList.Columns["PublishCount"].HeaderText = "发表次数";
                DGClientList.Columns["PublishCount"].Width = 100;
                DGClientList.Columns["AlreadyPay"].HeaderText = "已付费";
                DGClientList.Columns["AlreadyPay"].Width = 100;
                DGClientList.Columns["PayDate"].HeaderText = "付款日期";
                DGClientList.Columns["PayDate"].Width = 100;
                DGClientList.Columns["WriteSpeed"].HeaderText = "写稿速度";
                DGClientList.Columns["WriteSpeed"].Width = 100;
                DGClientList.Columns["WriteScore"].HeaderText = "写稿评价";
                DGClientList.Columns["WriteScore"].Width = 100;
                DGClientList.Columns["WT_ID"].Visible = false;
                DGClientList.Columns["BillID"].Visible = false;
                DGClientList.Columns["Currency"].HeaderText = "付款方式";
                DGClientList.Columns["Currency"].Width = 100;
                DGClientList.Columns["Status"].Visible = false;
                DGClientList.Columns["FinishTitle"].Visible = false;

                DGClientList.Columns["Ztype"].HeaderText = "稿件类型";
                DGClientList.Columns["Ztype"].Width = 100;

                // The image column is added after binding, so it comes after every data column;
                // the icon code writes to it by name.
                DataGridViewImageColumn Dic_ProjState1 = new DataGridViewImageColumn();
                Dic_ProjState1.Name = "imageC";
                Dic_ProjState1.HeaderText = "付款信息";
                // The column image is what a cell shows until DGClientList_Paint gives each row
                // its own icon.
                Dic_ProjState1.Image = Budget.Properties.Properties.Resources.fix1;
                Dic_ProjState1.Width = 80;//设置显示宽度
                Dic_ProjState1.ToolTipText = "状态信息";//当鼠标移动到该列上方时，显示
                DGClientList.Columns.Add(Dic_ProjState1);
                // setDGStyle runs only from FunBingDataGrid. Later page loads keep these settings
                // because showInfoByPage merges new rows into the same bound table.
                DGClientList.AllowUserToAddRows = false;//不允许添加
                DGClientList.AllowUserToDeleteRows = false;//不允许删除
                DGClientList.ReadOnly = true;//数据只读
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (System.Exception ex)
            {
                ex.Message.ToString();
            }
        }
        //设置显示总页数和总记录数
        private void setPageAllNumber()
        {
            // Total pages are found by rounding up, for example 45 rows at 20 per page give 45 /
            // 20 = 2 with a remainder, so 3 pages. With 0 rows, the labels and strPageNumber are
            // set to 0.
            string strCountNumber = getRowNumbers();
            string strPageNum = "";
            if (int.Parse(strCountNumber) > 0)
            {
                // Rows per page default to 20 when the custom row box holds no positive whole
                // number; the same default is used in showInfoByPage.
                string strRows = "20";
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    strRows = txtRowNumber.Text.Trim();
                }
                if (int.Parse(strCountNumber) % int.Parse(strRows) > 0)
                {
                    strPageNum = ((int.Parse(strCountNumber) / int.Parse(strRows)) + 1).ToString();
                }
                else
                {
                    strPageNum = (int.Parse(strCountNumber) / int.Parse(strRows)).ToString();
                }
                // After this, strPageNumber matches the labels. The next-page check and the jump
                // check both compare against it.
                strPageNumber = strPageNum;
                strRowsNumber = strCountNumber;
                labPageNumber.Text = "共" + strPageNum + "页";
                labTotalNumber.Text = "共" + strCountNumber + "条记录";
            }
            else
            {
                strPageNumber = "0";
                strRowsNumber = strCountNumber;
                labPageNumber.Text = "共0页";
                labTotalNumber.Text = "共0条记录";
            }
        }
        //根据某个页码显示信息
        private void showInfoByPage(string pageCount)
        {
            try
            {
                // The filters are rebuilt from the controls on every call, so turning a page also
                // applies any filter edits made since the last search.
                NameValueCollection nameValue = getChooseNameValue();
                // The page string is passed through unchanged; the callers validate it, and the
                // jump handler can send a value like "02".
                nameValue.Set("ClientList.Page", pageCount);
                int rowCount;
                if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    nameValue.Set("ClientList.Count", txtRowNumber.Text.Trim());
                }
                else
                {
                    nameValue.Set("ClientList.Count", "20");
                }
                // An empty page string skips the query and leaves both the grid and intFlag
                // unchanged.
                if (pageCount.Length > 0)
                {
                    DataTable dt = objDB.getAuthorPublishByEntity(nameValue);
                    // Once bound, the rows of the bound table are swapped, so the columns keep
                    // their styling.
                    if (DGClientList.DataSource is DataTable)
                    {
                        ((DataTable)DGClientList.DataSource).Clear();
                        ((DataTable)DGClientList.DataSource).Merge(dt);
                    }
                    else
                    {
                        DGClientList.DataSource = dt;
                    }
                    intFlag = 0;
                }
            }
            catch (System.Exception ex)
            {
                string ss = ex.Message.ToString();
            }
        }
        //获取查询条件
        private NameValueCollection getChooseNameValue()
        {
            // A new collection is built on each call; Set puts exactly one value under each key.
            NameValueCollection strValue = new NameValueCollection();
            strValue.Set("ClientList.AuthorID", strAuthorID);
            // With text entered, either Title or PublishTitle is set, depending on comBoxItem. For
            // example, text "abc" with B selected sends PublishTitle=abc and no Title key at all.
            // With no text, Title is sent as empty.
            if (txtItem.Text.Trim().Length > 0)
            {
                //原稿标题
                if (comBoxItem.SelectedValue.ToString() == "A")
                {
                    strValue.Set("ClientList.Title", txtItem.Text.Trim());
                }
                else if (comBoxItem.SelectedValue.ToString() == "B")//已发稿标题
                {
                    strValue.Set("ClientList.PublishTitle", txtItem.Text.Trim());
                }
            }
            else
            {
                strValue.Set("ClientList.Title", "");
            }
            // Index 0 is the unselected entry, so only a real choice filters. Type sends the
            // type name while Publish sends the value code.
            if (comBoxType.SelectedIndex > 0)
            {
                strValue.Set("ClientList.Type", comBoxType.Text);
            }
            else
            {
                strValue.Set("ClientList.Type", "");
            }
            if (comBoxAttention.SelectedIndex > 0)
            {
                strValue.Set("ClientList.Publish", comBoxAttention.SelectedValue.ToString());
            }
            else
            {
                strValue.Set("ClientList.Publish", "");
            }
            return strValue;
        }

        //首页
        private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount = "1";
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }
        //前一页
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
        //后一页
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
        //最后一页
        private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount = strPageNumber;
            showInfoByPage(strPageCount);
            labCurrentPage.Text = "当前第" + strPageCount + "页";
        }
        //跳转
        private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtJunmPage.Text.Trim().Length > 0)
            {
                // Accepts only the digits 0–9, so negatives and signs are rejected.
                for (int i = 0; i < txtJunmPage.Text.Trim().Length; i++)
                {
                    char b = txtJunmPage.Text.Trim()[i];
                    if (b > '9' || b < '0')//输入是否是数字
                    {
                        return;
                    }
                }
                // Totals are recomputed before the range check, so the upper bound reflects the
                // filters as they are now.
                setPageAllNumber();
                int jumpPage;
                if (!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                else
                {
                    showInfoByPage(txtJunmPage.Text.Trim());
                    strPageCount = txtJunmPage.Text.Trim();
                    labCurrentPage.Text = "当前第" + txtJunmPage.Text.Trim() + "页";
                }
            }
        }
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
        /// <summary>
        /// This saves the row's own DefaultCellStyle color, not the alternating color. That value
        /// starts as Color.Empty, and restoring Empty on leave lets the grid-level row and
        /// alternating colors show again.
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report RowIndex -1 and are skipped.
                if (e.RowIndex >= 0)
                {
                    color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }
                if (e.ColumnIndex == 11)
                {
                }
            }
            catch (System.Exception ex)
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
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
            catch (System.Exception ex)
            {
                ex.Message.ToString();
            }
        }
        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
            }
            catch (System.Exception ex)
            {
                ex.Message.ToString();
            }
        }
        //获取总记录数
        private string getRowNumbers()
        {
            NameValueCollection strValue = getChooseNameValue();
            string strCountNumber = objDB.getAuthorPublishRowsByEntity(strValue);
            return strCountNumber;
        }




        /// <summary>
        /// Applies the current filters from page 1. The rows are loaded before the totals are
        /// recomputed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            strPageCount = "1";
            labCurrentPage.Text = "当前第1页";
            //根据页码显示信息
            showInfoByPage(strPageCount);
            //设置总记录数，页数等
            setPageAllNumber();
        }


        /// <summary>
        /// Only the search text is cleared; the three combo selections still filter the reloaded
        /// page 1.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                txtItem.Text = "";
                strPageCount = "1";
                labCurrentPage.Text = "当前第1页";
                //根据页码显示信息
                showInfoByPage(strPageCount);
                //设置总记录数，页数等
                setPageAllNumber();
            }
            catch (System.Exception ex)
            {
                ex.Message.ToString();
            }
        }
        //(改变窗体大小，自动调整里面控件的大小)
        public override void Refresh()
        {
            base.Refresh();
            gb1.Width = this.Width - 40;
            gb2.Width = this.Width - 40;
            pan1.Width = gb2.Width - 10;
            DGClientList.Width = gb2.Width - 15;
        }

        private void DGClientList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Runs on the first paint after a bind only: rows marked "已付" in Status get one icon, all
                // others get the other. A null Status throws and stops the loop.
                if (intFlag == 0)//页面加载时候便利显示结果表，加载一次
                {
                    // The flag is set before the loop, so if the loop throws partway, later paints
                    // don't retry it. The rows after the failing one keep the column's default
                    // image until the next bind resets intFlag.
                    intFlag = 1;
                    for (int j = 0; j < DGClientList.Rows.Count; j++)
                    {
                        if (DGClientList.Rows[j].Cells["Status"].Value.ToString().Equals("已付"))
                        {
                            // This writes to the "imageC" column that setDGStyle adds by name.
                            DGClientList.Rows[j].Cells["imageC"].Value = Budget.Properties.Properties.Resources.projicon_02;
                        }
                        else
                        {
                            DGClientList.Rows[j].Cells["imageC"].Value = Budget.Properties.Properties.Resources.projicon_04;
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates, places and nests the child controls and wires every event handler above. The
        /// Load and grid Paint hookups here start the data-loading and icon paths.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.comBoxAttention = new System.Windows.Forms.ComboBox();
            this.comBoxType = new System.Windows.Forms.ComboBox();
            this.comBoxItem = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkButtonP = new System.Windows.Forms.LinkLabel();
            this.txtJunmPage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkButtonJump = new System.Windows.Forms.LinkLabel();
            this.linkButtonL = new System.Windows.Forms.LinkLabel();
            this.linkButtonPre = new System.Windows.Forms.LinkLabel();
            this.linkButtonLast = new System.Windows.Forms.LinkLabel();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.pan1 = new System.Windows.Forms.Panel();
            this.txtRowNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labCurrentPage = new System.Windows.Forms.Label();
            this.labPageNumber = new System.Windows.Forms.Label();
            this.labTotalNumber = new System.Windows.Forms.Label();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.comBoxAttention);
            this.gb1.Controls.Add(this.comBoxType);
            this.gb1.Controls.Add(this.comBoxItem);
            this.gb1.Controls.Add(this.linkLabel1);
            this.gb1.Controls.Add(this.txtItem);
            this.gb1.Controls.Add(this.button1);
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(1034, 64);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "条件搜索";
            // 
            // comBoxAttention
            // 
            this.comBoxAttention.FormattingEnabled = true;
            this.comBoxAttention.Location = new System.Drawing.Point(47, 27);
            this.comBoxAttention.Name = "comBoxAttention";
            this.comBoxAttention.Size = new System.Drawing.Size(128, 20);
            this.comBoxAttention.TabIndex = 6;
            // 
            // comBoxType
            // 
            this.comBoxType.FormattingEnabled = true;
            this.comBoxType.Location = new System.Drawing.Point(197, 27);
            this.comBoxType.Name = "comBoxType";
            this.comBoxType.Size = new System.Drawing.Size(128, 20);
            this.comBoxType.TabIndex = 6;
            // 
            // comBoxItem
            // 
            this.comBoxItem.FormattingEnabled = true;
            this.comBoxItem.Location = new System.Drawing.Point(343, 28);
            this.comBoxItem.Name = "comBoxItem";
            this.comBoxItem.Size = new System.Drawing.Size(128, 20);
            this.comBoxItem.TabIndex = 6;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(923, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "从新加载页面数据";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(477, 27);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(100, 21);
            this.txtItem.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(595, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "筛选";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.panel1);
            this.gb2.Controls.Add(this.DGClientList);
            this.gb2.Controls.Add(this.pan1);
            this.gb2.Controls.Add(this.txtRowNumber);
            this.gb2.Controls.Add(this.label4);
            this.gb2.Controls.Add(this.labCurrentPage);
            this.gb2.Controls.Add(this.labPageNumber);
            this.gb2.Controls.Add(this.labTotalNumber);
            this.gb2.Location = new System.Drawing.Point(13, 83);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(1023, 493);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "数据项";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkButtonP);
            this.panel1.Controls.Add(this.txtJunmPage);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.linkButtonJump);
            this.panel1.Controls.Add(this.linkButtonL);
            this.panel1.Controls.Add(this.linkButtonPre);
            this.panel1.Controls.Add(this.linkButtonLast);
            this.panel1.Location = new System.Drawing.Point(693, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 24);
            this.panel1.TabIndex = 6;
            // 
            // linkButtonP
            // 
            this.linkButtonP.AutoSize = true;
            this.linkButtonP.Location = new System.Drawing.Point(11, 5);
            this.linkButtonP.Name = "linkButtonP";
            this.linkButtonP.Size = new System.Drawing.Size(41, 12);
            this.linkButtonP.TabIndex = 3;
            this.linkButtonP.TabStop = true;
            this.linkButtonP.Text = "最前页";
            this.linkButtonP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkButtonP_LinkClicked);
            // 
            // txtJunmPage
            // 
            this.txtJunmPage.Location = new System.Drawing.Point(231, 1);
            this.txtJunmPage.Name = "txtJunmPage";
            this.txtJunmPage.Size = new System.Drawing.Size(27, 21);
            this.txtJunmPage.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(182, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "跳转到";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "页";
            // 
            // linkButtonJump
            // 
            this.linkButtonJump.AutoSize = true;
            this.linkButtonJump.Location = new System.Drawing.Point(290, 5);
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
            this.linkButtonL.Location = new System.Drawing.Point(127, 5);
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
            this.linkButtonPre.Location = new System.Drawing.Point(57, 5);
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
            this.linkButtonLast.Location = new System.Drawing.Point(92, 5);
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
            this.DGClientList.GridColor = System.Drawing.SystemColors.Control;
            this.DGClientList.Location = new System.Drawing.Point(10, 50);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(562, 235);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick);
            this.DGClientList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellMouseLeave);
            this.DGClientList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGClientList_CellFormatting);
            this.DGClientList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellMouseEnter);
            this.DGClientList.Paint += new System.Windows.Forms.PaintEventHandler(this.DGClientList_Paint);
            // 
            // pan1
            // 
            this.pan1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pan1.Location = new System.Drawing.Point(7, 46);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(500, 2);
            this.pan1.TabIndex = 4;
            // 
            // txtRowNumber
            // 
            this.txtRowNumber.Location = new System.Drawing.Point(306, 17);
            this.txtRowNumber.Name = "txtRowNumber";
            this.txtRowNumber.Size = new System.Drawing.Size(36, 21);
            this.txtRowNumber.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "自定义行数";
            // 
            // labCurrentPage
            // 
            this.labCurrentPage.AutoSize = true;
            this.labCurrentPage.Location = new System.Drawing.Point(148, 21);
            this.labCurrentPage.Name = "labCurrentPage";
            this.labCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.labCurrentPage.TabIndex = 0;
            this.labCurrentPage.Text = "当前第0页";
            // 
            // labPageNumber
            // 
            this.labPageNumber.AutoSize = true;
            this.labPageNumber.Location = new System.Drawing.Point(93, 21);
            this.labPageNumber.Name = "labPageNumber";
            this.labPageNumber.Size = new System.Drawing.Size(35, 12);
            this.labPageNumber.TabIndex = 0;
            this.labPageNumber.Text = "共0页";
            // 
            // labTotalNumber
            // 
            this.labTotalNumber.AutoSize = true;
            this.labTotalNumber.Location = new System.Drawing.Point(17, 21);
            this.labTotalNumber.Name = "labTotalNumber";
            this.labTotalNumber.Size = new System.Drawing.Size(59, 12);
            this.labTotalNumber.TabIndex = 0;
            this.labTotalNumber.Text = "共0条数据";
            // 
            // UAuthorPublish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.Name = "UAuthorPublish";
            this.Size = new System.Drawing.Size(1058, 624);
            this.Load += new System.EventHandler(this.FClientAllList_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
