/*
 * Shows recently queried contacts in a read-only, paged grid. On Load it sizes the group box and
 * grid from the control's own size, fetches page 1, then recomputes the row and page totals and
 * styles the columns. Paging state lives in three string fields shared by every handler: the
 * current page, the total page count and the total row count. Each navigation link recomputes the
 * totals before moving, so its bounds always use the latest row count. The page size comes from
 * txtRowNumber and falls back to 20. Clicking a contact or media cell opens that record in a modal
 * dialog.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UI.DBWeb;

namespace UI.Model
{
    public class UReporterQuery : System.Windows.Forms.UserControl
    {
     
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label labTotalNumber;
        private System.Windows.Forms.Label labPageNumber;
        private System.Windows.Forms.Label labCurrentPage;
        private System.Windows.Forms.TextBox txtRowNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkButtonP;
        private System.Windows.Forms.LinkLabel linkButtonL;
        private System.Windows.Forms.LinkLabel linkButtonLast;
        private System.Windows.Forms.LinkLabel linkButtonPre;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtJunmPage;
        private System.Windows.Forms.Panel pan1;
       
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkButtonJump;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Total number of pages as text, written only by setPageAllNumber and used by the
        /// navigation links as the upper bound.
        /// </summary>
        private string strPageNumber="0";
        /// <summary>
        /// Current page number as text, starting at 1. It is the value sent as ClientList.Page.
        /// </summary>
        private string strPageCount="0";
        /// <summary>
        /// Total row count from the last setPageAllNumber call.
        /// </summary>
        private string strRowsNumber="0";
        /// <summary>
        /// Holds the back color of the row under the mouse, saved on enter and put back on leave.
        /// </summary>
        private Color color = new Color();
        /// <summary>
        /// One data-access instance serves both the page query and the row-count query.
        /// </summary>
        private DBAllInfoRead objDB = new DBAllInfoRead();
        private System.Windows.Forms.DataGridView DGClientList;

        public UReporterQuery()
        {
            // 该调用是 Windows.Forms 设计器所必需的。
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
     
        #region 事件处理程序

        /// <summary>
        /// Layout follows the control's size. For example, at 1058x624 the group box becomes
        /// 1018x604 and the grid becomes 1003x551.
        /// </summary>
        private void FClientAllList_Load(object sender, System.EventArgs e)
        {
            gb2.Width = this.Width - 40 ;
            gb2.Height = this.Height - 20 ;
			pan1.Width = gb2.Width -10;
            DGClientList.Height = gb2.Height - 53 ;
            DGClientList.Width =  gb2.Width - 15 ;
             FunBingDataGrid();
		}
        
		#endregion

        #region DataTable

        /// <summary>
        /// Builds a table that pairs the codes A to F with field captions: contact name, media
        /// name, pen name, position, pinyin initials and mobile number.
        /// </summary>
        private DataTable getDataTable()
        {
            DataTable dtable = new DataTable("client");
            dtable.Columns.Add("ClientId",System.Type.GetType("System.String"));
            dtable.Columns.Add("ClientName", System.Type.GetType("System.String"));

            DataRow dRow = dtable.NewRow();
            dRow["ClientId"] = "A";
            dRow["ClientName"] = "联系人姓名";
            dtable.Rows.Add(dRow);

            dRow = dtable.NewRow();
            dRow["ClientId"] = "B";
            dRow["ClientName"] = "媒体名称";
            dtable.Rows.Add(dRow);

            dRow = dtable.NewRow();
            dRow["ClientId"] = "C";
            dRow["ClientName"] = "笔名";
            dtable.Rows.Add(dRow);

            dRow = dtable.NewRow();
            dRow["ClientId"] = "D";
            dRow["ClientName"] = "职务";
            dtable.Rows.Add(dRow);

            dRow = dtable.NewRow();
            dRow["ClientId"] = "E";
            dRow["ClientName"] = "首字拼音";
            dtable.Rows.Add(dRow);

  			dRow = dtable.NewRow();
            dRow["ClientId"] = "F";
            dRow["ClientName"] = "手机号码";
            dtable.Rows.Add(dRow);

            return dtable;
        }
        #endregion

        #region Page
        /// <summary>
        /// Page 1 is bound before setDGStyle runs because the grid has no columns to rename or hide
        /// until its data source is set. Any failure here hides the grid.
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
                labCurrentPage.Text = "第1页";
                setDGStyle();
            }
            catch(Exception er)
            {
                string aa = er.Message.ToString();
                MessageBox.Show("数据表加载失败");
              
                DGClientList.Visible = false;
            }

           
        }

		/// <summary>
		/// The column names must match those in the table from getReporterQueryList. A missing name
		/// throws, and the catch then skips every setting after that point.
		/// </summary>
		private void setDGStyle()
		{
			try
			{
				// The id columns stay in the grid, only hidden, because the click handler reads
				// ReporterID and MediaID from them.
				DGClientList.Columns["ReporterID"].Visible =false;	
				DGClientList.Columns["MediaID"].Visible =false;


				DGClientList.Columns["ReporterName"].HeaderText = "联系人";
				DGClientList.Columns["ReporterName"].Width = 230;
				DGClientList.Columns["RCount"].HeaderText = "点击次数";
				DGClientList.Columns["RCount"].Width = 260;
				DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
				DGClientList.Columns["MediaCName"].Width = 210;
				DGClientList.Columns["PublishArea"].HeaderText = "媒体区域";
				DGClientList.Columns["PublishArea"].Width = 180;

				DGClientList.AllowUserToAddRows=false;
				DGClientList.AllowUserToDeleteRows =false;
				DGClientList.ReadOnly =true;
				DGClientList.RowsDefaultCellStyle.BackColor= Color.White;
				DGClientList.AlternatingRowsDefaultCellStyle.BackColor=Color.LightYellow;
				

    		}
			catch(Exception e)
			{
				e.Message.ToString();
			}

		}

   
        /// <summary>
        /// Uses ceiling division. For example, 45 rows at 20 per page gives 45%20=5, which is above
        /// 0, so 45/20+1=3 pages. 40 rows gives exactly 2 pages.
        /// </summary>
        private void setPageAllNumber()
        {
            string rowsNumber = getRowNumbers();
            string pageNumber = "";

            // With zero rows the labels and stored totals are set to 0.
            if(int.Parse(rowsNumber)>0)
            {
                // The default of 20 per page matches the one showInfoByPage sends.
                string strRowCount = "20";
                int rowCount;
                // A zero, negative or non-numeric entry keeps 20, which also stops the modulo
                // below from dividing by zero.
                if (int.TryParse(this.txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    strRowCount = this.txtRowNumber.Text.Trim();
                }
                if(int.Parse(rowsNumber)%int.Parse(strRowCount)>0)
                {
                    pageNumber = (int.Parse(rowsNumber)/int.Parse(strRowCount)+1).ToString();
                }
                else
                {
                    pageNumber = (int.Parse(rowsNumber)/int.Parse(strRowCount)).ToString();
                }
                
                this.strPageNumber = pageNumber;
                this.strRowsNumber = rowsNumber;

                this.labPageNumber.Text = "共"+pageNumber+"页";
                this.labTotalNumber.Text = "共"+rowsNumber+"条记录";
            }
            else
            {
                this.strPageNumber = "0";
                this.strRowsNumber = rowsNumber;
                this.labPageNumber.Text = "共0页";
                this.labTotalNumber.Text = "共0条记录";
            }
        }
        
        #endregion

        #region  

        /// <summary>
        /// Sends the requested page number and the page size to getReporterQueryList. Exceptions
        /// are swallowed, so on failure the grid keeps the rows it already showed.
        /// </summary>
        private void showInfoByPage(string pageCount)
        {
            try
            {
                NameValueCollection nvc = getChooseNameValue();

                nvc.Set("ClientList.Page",pageCount);
                int rowCount;
                if (int.TryParse(this.txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
                {
                    nvc.Set("ClientList.Count",this.txtRowNumber.Text.Trim());
                }
                else
                {
                    nvc.Set("ClientList.Count","20");
                }
              
                // An empty page string sends no query. linkButtonL can pass "0" when there are no
                // rows, and that value is still sent.
                if(pageCount.Length>0)
                {
                   DataTable dtable =  objDB.getReporterQueryList(nvc);
                    // Once bound, the rows of the bound table are swapped, so the columns keep their styling.
                    if (DGClientList.DataSource is DataTable)
                    {
                        ((DataTable)DGClientList.DataSource).Clear();
                        ((DataTable)DGClientList.DataSource).Merge(dtable);
                    }
                    else
                    {
                        DGClientList.DataSource = dtable;
                    }
                }
            }
            catch(Exception er)
            {
                string aa = er.Message.ToString();
            }
        }

        /// <summary>
        /// Returns a new, empty collection on each call, so no keys carry over between requests.
        /// Only the page and count keys are then set.
        /// </summary>
        private NameValueCollection getChooseNameValue()
        {
            NameValueCollection nvc = new NameValueCollection();
            
            return nvc;
        }
        #endregion

        #region 事件处理程序

        #region label click
        /// <summary>
        /// Moves to page 1 even when the total is 0 pages, so the label can read page 1 with no
        /// rows.
        /// </summary>
        private void linkButtonP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount="1";
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text  ="当前第"+strPageCount+"页";
        }

        /// <summary>
        /// Goes back only when at least one page exists and the current page is above 1. For
        /// example, "3" becomes "2", and "1" does nothing.
        /// </summary>
        private void linkButtonPre_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            if(int.Parse(strPageNumber)>0)
            {
                if(int.Parse(strPageCount)>1)
                {
                    strPageCount = (int.Parse(strPageCount)-1).ToString();
                    showInfoByPage(strPageCount);
                    this.labCurrentPage.Text  ="当前第"+strPageCount+"页";
                }
            }
        }

        /// <summary>
        /// Goes forward only while the current page is below the freshly recomputed total. For
        /// example, with 3 pages, page "2" becomes "3", and page "3" stays.
        /// </summary>
        private void linkButtonLast_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            if(int.Parse(strPageCount)<int.Parse(strPageNumber))
            {
                strPageCount = (int.Parse(strPageCount)+1).ToString();
                showInfoByPage(strPageCount);
                this.labCurrentPage.Text  ="当前第"+strPageCount+"页";
            }
        }

        /// <summary>
        /// Sets the current page to the total. With zero rows that total is "0".
        /// </summary>
        private void linkButtonL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            setPageAllNumber();
            strPageCount=strPageNumber;
            showInfoByPage(strPageCount);
            this.labCurrentPage.Text  ="当前第"+strPageCount+"页";
        }

        /// <summary>
        /// Accepts the text only if every character is an ASCII digit and the number lies between 1
        /// and the current total. For example, with 4 pages, "5" and "0" are ignored.
        /// </summary>
        private void linkButtonJump_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if(this.txtJunmPage.Text.Trim().Length>0)
            {
                // Accepts ASCII digits only, which rules out signs and blanks.
                for(int i=0;i<this.txtJunmPage.Text.Trim().Length;i++)
                {
                    char a = this.txtJunmPage.Text.Trim()[i];
                    if(a>'9' || a<'0')
                    {
                        return;
                    }
                    
                }

                setPageAllNumber();

                // Pages below 1, above the total or too large for an int are not requested.
                int jumpPage;
                if(!int.TryParse(this.txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
                {
                    return;
                }
                // The trimmed text, not jumpPage, is sent and stored, so an entry such as "03"
                // keeps its leading zero in strPageCount and in the label.
                showInfoByPage(this.txtJunmPage.Text.Trim());
                strPageCount = this.txtJunmPage.Text.Trim();
                this.labCurrentPage.Text  ="当前第"+this.txtJunmPage.Text.Trim()+"页";
            }
        }        
        #endregion       
        
        /// <summary>
        /// Marks the contact and media cells red and adds a tooltip. The dialogs themselves open
        /// from CellMouseClick.
        /// </summary>
        private void DGClientList_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
			if(e.ColumnIndex ==DGClientList.Columns["ReporterName"].Index && e.Value !=null)
			{
				DataGridViewCell cell =	DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				cell.Style.ForeColor = Color.Red;
				cell.ToolTipText = "联系人名字，双击打开联系人画面";
			}
			if(e.ColumnIndex ==DGClientList.Columns["MediaCName"].Index && e.Value !=null)
			{
				DataGridViewCell cell =	DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				cell.Style.ForeColor = Color.Red;
				cell.ToolTipText = "媒体名字，双击打开媒体画面";
			}

        }

        /// <summary>
        /// The row's own DefaultCellStyle back color is usually Color.Empty. Restoring that value
        /// on leave lets the grid's white and light-yellow alternation show through again.
        /// </summary>
        private void DGClientList_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report RowIndex -1 and are skipped.
                if(e.RowIndex>=0)
                {
                    this.color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor=Color.LemonChiffon;
                }
            }
            catch(Exception er)
            {
                er.Message.ToString();
            }
        }

        private void DGClientList_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if(e.RowIndex>=0)
                {
                    this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor=color;
                }
            }
            catch(Exception er)
            {
                er.Message.ToString();
            }
        }

        /// <summary>
        /// Columns are matched by index, not by name, so 1 and 2 depend on the column order of the
        /// bound table. A header click has RowIndex -1, so Rows[-1] throws and the catch absorbs
        /// it.
        /// </summary>
        private void DGClientList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if(e.ColumnIndex==1)//联系人
                {
                    FShowReporter frmAllInfo = new FShowReporter();
                    frmAllInfo.strReporterID = this.DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    frmAllInfo.strDel = "3";
                    frmAllInfo.ShowDialog();
                }
                if(e.ColumnIndex==2)
                {
                    FMediaQuery frmAllInfo = new FMediaQuery();
                    frmAllInfo.strMediaID = this.DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
                    frmAllInfo.strDel = "0";
                    frmAllInfo.ShowDialog();
                }
            }
            catch(Exception er)
            {
                er.Message.ToString();
            }
        }

        #endregion

		/// <summary>
		/// Returns the total as a string. setPageAllNumber parses it with int.Parse, so a
		/// non-numeric value throws there.
		/// </summary>
		private string getRowNumbers()
		{
			string rows = objDB.getReporterQueryListRows();
			return rows;
		} 

		#region 组建 UI 设计的代码
		private void InitializeComponent()
		{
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
            this.gb2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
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
            this.gb2.Location = new System.Drawing.Point(3, 3);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(1033, 573);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "最近查询的联系人";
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
            // UReporterQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb2);
            this.Name = "UReporterQuery";
            this.Size = new System.Drawing.Size(1058, 624);
            this.Load += new System.EventHandler(this.FClientAllList_Load);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Reloads page 1 and then recomputes the totals, leaving labCurrentPage unchanged.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			strPageCount = "1";
			showInfoByPage(strPageCount);
			setPageAllNumber();
		}

		/// <summary>
		/// Does the same as button1_Click, but inside a try block that swallows any exception.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            try
            {
                this.strPageCount = "1";
                showInfoByPage(strPageCount);
                setPageAllNumber();
            }
            catch(Exception er)
            {
                er.Message.ToString();
            }
		}

		/// <summary>
		/// Reapplies only the widths, using the same offsets as Load; the heights stay as Load set
		/// them.
		/// </summary>
		public override void Refresh()
		{
            base.Refresh();
            gb2.Width = this.Width - 40 ;
			pan1.Width = gb2.Width -10;
            DGClientList.Width =  gb2.Width - 15 ;
        }
    }
}
