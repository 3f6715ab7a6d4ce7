/*
 * Shows a paged, read-only grid of the rows returned by objDB.getReporterFreList, with links for
 * the first, previous, next and last page and a jump-to-page box. The current page and the total
 * page and row counts are kept as strings in fields and re-parsed wherever they are used. Load
 * sizes the layout and calls FunBingDataGrid, which fetches page 1, counts the pages and then
 * styles the columns. Each navigation handler first calls setPageAllNumber to recount from the
 * database, then calls showInfoByPage, which sends the page and page size in a NameValueCollection
 * and refills the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;


namespace UI.Model
{
	public class UKeeperOften : System.Windows.Forms.UserControl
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
		private System.Windows.Forms.DataGridView DGClientList;

		/// <summary>
		/// Total page count from the last setPageAllNumber call, as a string; it is 0 when there
		/// are no rows.
		/// </summary>
		private string strPageNumber="0";
		/// <summary>
		/// Current page number as a string; it is set to 1 on load, and the navigation handlers
		/// change it only after their checks pass.
		/// </summary>
		private string strPageCount="0";
		/// <summary>
		/// Total row count from the last setPageAllNumber call.
		/// </summary>
		private string strRowsNumber="0";

		/// <summary>
		/// Background color of the row under the mouse, saved by CellMouseEnter and put back by
		/// CellMouseLeave; one field serves all rows.
		/// </summary>
		private Color color=new Color();
		/// <summary>
		/// Supplies both the page of rows and the total row count.
		/// </summary>
		private DBWeb.DBAllInfoRead objDB=new DBWeb.DBAllInfoRead();
		private System.ComponentModel.IContainer components = null;
	

		#region 页面

		public UKeeperOften()
		{
			InitializeComponent();
		}

		private void FClientAllList_Load(object sender, System.EventArgs e)
		{
			// Sizes follow the control's size, e.g. at 1058×624 the group box becomes 1018×604,
			// the divider 1008 wide and the grid 1003×551.
			gb2.Width=this.Width-40;
			gb2.Height=this.Height-20;
			pan1.Width=gb2.Width-10;
			DGClientList.Height=gb2.Height-53;
			DGClientList.Width=gb2.Width-15;
	
			FunBingDataGrid();
		}

		
		/// <summary>
		/// 为DG添加主题
		/// </summary>
		private DataTable getDataTable()
		{
			#region 添加主题列
			//创建表
			DataTable objTable=new DataTable("client");
			//添加列
			DataColumn objColumn1=new DataColumn("ClientId");
			objColumn1.DataType=System.Type.GetType("System.String");
			objTable.Columns.Add(objColumn1);
            DataColumn objColumn2 = new DataColumn("ClientName");
            objColumn2.DataType = System.Type.GetType("System.String");
            objTable.Columns.Add(objColumn2);

			//新建一行
			DataRow row=objTable.NewRow();
			//赋值
			row["ClientId"]="A";
			row["ClientName"]="联系人姓名";
			//添加
			objTable.Rows.Add(row);
			
			//新建一行
			row=objTable.NewRow();
			//赋值
			row["ClientId"]="B";
			row["ClientName"]="媒体名称";
			//添加
			objTable.Rows.Add(row);

			//新建一行
			row=objTable.NewRow();
			//赋值
			row["ClientId"]="C";
			row["ClientName"]="笔名";
			//添加
			objTable.Rows.Add(row);

			//新建一行
			row=objTable.NewRow();
			//赋值
			row["ClientId"]="D";
			row["ClientName"]="职务";
			//添加
			objTable.Rows.Add(row);

			//新建一行
			row=objTable.NewRow();
			//赋值
			row["ClientId"]="E";
			row["ClientName"]="首字拼音";
			//添加
			objTable.Rows.Add(row);

			//新建一行
			row=objTable.NewRow();
			//赋值
			row["ClientId"]="F";
			row["ClientName"]="手机号码";
			//添加
			objTable.Rows.Add(row);
			#endregion

			return objTable;
		}


		private void FunBingDataGrid()
		{
			// showInfoByPage and setDGStyle catch their own errors, so this catch reacts to
			// failures from setPageAllNumber, e.g. a row count that is not a whole number, and
			// then hides the grid.
			try
			{
				// Page 1 is fetched before the totals are counted, and the grid is styled last,
				// once the bound table has produced its columns.
				strPageCount="1";
				showInfoByPage(strPageCount);

				setPageAllNumber();
				labCurrentPage.Text="第1页";
				
				setDGStyle();
			}
			catch(Exception exp)
			{
				string s=exp.Message.ToString();
				MessageBox.Show("数据表加载失败");
				DGClientList.Visible=false;
			}
		}
		
		private void setDGStyle()
		{
            try
            { 
                // Any column name the bound table lacks makes its lookup return null and the
                // property access throw, and the catch then ends the method, so the remaining
                // headers, widths and read-only settings are not applied.
                DGClientList.Columns["ReporterID"].Visible=false;
                DGClientList.Columns["MediaID"].Visible = false;

                DGClientList.Columns["ReporterName"].HeaderText = "联系人";
                DGClientList.Columns["ReporterName"].Width = 130;

                DGClientList.Columns["TAmount"].HeaderText = "累计次数";
                DGClientList.Columns["TAmount"].Width = 120;


                DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
                DGClientList.Columns["MediaCName"].Width = 110;
               DGClientList.Columns["PublishArea"].HeaderText = "媒体区域";
                 DGClientList.Columns["PublishArea"].Width = 80;
                DGClientList.Columns["AvgAmount"].HeaderText = "平均金额";
                DGClientList.Columns["AvgAmount"].Width = 210;
                DGClientList.Columns["M3"].HeaderText="三个月次数";
                DGClientList.Columns["M3"].Width = 110;
                DGClientList.Columns["M6"].Width = 110;
                DGClientList.Columns["M6"].HeaderText = "六个月次数";
                DGClientList.Columns["M12"].HeaderText = "十二个月次数";
                DGClientList.Columns["M12"].Width = 110;
                DGClientList.Columns["Total"].HeaderText = "总计金额";
                DGClientList.Columns["Total"].Width = 200;

				//不能直接删除行
				DGClientList.AllowUserToAddRows=false;
				DGClientList.AllowUserToDeleteRows=false;
				DGClientList.ReadOnly=true;

				// Rows alternate white and light yellow; the hover handlers tint single rows over
				// this.
				DGClientList.RowsDefaultCellStyle.BackColor=Color.White;
				DGClientList.AlternatingRowsDefaultCellStyle.BackColor=Color.LightYellow;
            }
            catch (Exception ex) 
            {
                string str=ex.Message.ToString();
            }
		}
		
		
		/// <summary>
		/// Page count is the ceiling of rows over page size, e.g. 45 rows at 20 per page gives 3
		/// pages and 40 rows gives 2. With zero rows the counts and labels are set to 0. A page
		/// size that is not a positive whole number counts as 20.
		/// </summary>
		private void setPageAllNumber()
		{
			string RowNumbers=getRowNumbers();
			string PageNumber="";

			// int.Parse throws on a row count that is not a whole number, and since this method
			// has no catch the exception reaches the caller.
			if(int.Parse(RowNumbers)>0)
			{
				// Counting uses 20 rows per page by default, as showInfoByPage requests.
				string RowsPerPage="20";
				int rowCount;
				if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
				{
					RowsPerPage=txtRowNumber.Text.Trim();
				}

			
				if((int.Parse(RowNumbers)%int.Parse(RowsPerPage))>0)
				{
					PageNumber=(int.Parse(RowNumbers)/int.Parse(RowsPerPage)+1).ToString();
				}
				else
				{
					PageNumber=(int.Parse(RowNumbers)/int.Parse(RowsPerPage)).ToString();
				}

				// Only the totals and their labels are updated here; the current page field is
				// left to the callers.
				strPageNumber=PageNumber;
				strRowsNumber=RowNumbers;
				labPageNumber.Text="共"+PageNumber+"页";
				labTotalNumber.Text="共"+RowNumbers+"条记录";
			}
			else
			{
				strPageNumber = "0";
				strRowsNumber = RowNumbers;
				labPageNumber.Text = "共0页";
				labTotalNumber.Text = "共0条记录";
			}
		}


		private void showInfoByPage(string pageCount)
		{
			try
			{
				// The collection from getChooseNameValue starts empty, so the page and the page
				// size are its only entries.
				NameValueCollection strNameValue=getChooseNameValue();
				strNameValue.Set("ClientList.Page",pageCount);
				
				int rowCount;
				// The page size sent here is the one setPageAllNumber counts with, so fetched
				// pages line up with the page totals.
				if (int.TryParse(txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
				{
					strNameValue.Set("ClientList.Count",txtRowNumber.Text.Trim());
				}
				else
				{
					strNameValue.Set("ClientList.Count","20");
				}

				// An empty page string skips the fetch and leaves the grid unchanged.
				if (pageCount.Length>0)
				{
					DataTable dt=objDB.getReporterFreList(strNameValue);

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
				}
			}
			catch(Exception e)
			{
				// Errors are swallowed, so on failure the grid keeps the rows it had.
				string aa=e.Message.ToString();
			}
		}

		/// <summary>
		/// 获取组合查询条件
		/// </summary>
		private NameValueCollection getChooseNameValue()
		{
			NameValueCollection collection=new NameValueCollection();
			return collection;
		}


		/// <summary>
		/// 翻页
		/// </summary>
		private void linkButtonP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Goes to page 1 whatever the total is, after refreshing the total labels.
			setPageAllNumber();
			strPageCount="1";
			showInfoByPage(strPageCount);
			labCurrentPage.Text="当前第"+strPageCount+"页";
		}

		private void linkButtonPre_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Totals are recounted first so the checks below see the current row count.
			setPageAllNumber();
			// With zero pages nothing happens, and page 1 is the lower stop, e.g. from page 3 this
			// requests page 2.
			if(int.Parse(strPageNumber)>0)
			{
				if(int.Parse(strPageCount)>1)
				{
					strPageCount=(int.Parse(strPageCount)-1).ToString();
					showInfoByPage(strPageCount);
					labCurrentPage.Text="当前第"+strPageCount+"页";
				}
			}
		}

		private void linkButtonLast_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setPageAllNumber();
			// Moves one page forward only while below the total, e.g. at page 3 of 3 nothing is
			// fetched; if a recount has shrunk the total below the current page, nothing happens
			// either.
			if (int.Parse(strPageCount) < int.Parse(strPageNumber))
			{
				strPageCount = (int.Parse(strPageCount) + 1).ToString();
				showInfoByPage(strPageCount);
				labCurrentPage.Text="当前第"+strPageCount+"页";
			}
		}

		private void linkButtonL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			setPageAllNumber();
			// With no rows strPageNumber is 0, so page 0 is requested.
			strPageCount = strPageNumber;
			showInfoByPage(strPageCount);
			labCurrentPage.Text="当前第"+strPageCount+"页";
		}

		private void linkButtonJump_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			/*判断是否全为数字*/
			if(txtJunmPage.Text.Trim().Length>0)
			{
				// Only digits pass, so signs, inner spaces and letters end the handler without a
				// message; leading and trailing spaces were trimmed away first.
				for(int index=0;index<txtJunmPage.Text.Trim().Length;index++)
				{
					// char.IsDigit also accepts decimal digits from other scripts, which
					// int.TryParse below then rejects.
					if(!char.IsDigit(txtJunmPage.Text.Trim()[index]))
					{
						return;
					}
				}
				setPageAllNumber();
				// Pages below 1, above the total or too large for an int are rejected.
				int jumpPage;
				if(!int.TryParse(txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(strPageNumber))
				{
					return;
				}
				// The trimmed text itself is sent and stored, not the parsed number, e.g. 007 is
				// requested as 007 and shown with its leading zeros.
				showInfoByPage(txtJunmPage.Text.Trim());

				strPageCount=txtJunmPage.Text.Trim();
				labCurrentPage.Text="当前第"+txtJunmPage.Text.Trim()+"页";
			}
		}
		
		private void DGClientList_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewCell dgvc;

			// Cells in the ReporterName and MediaCName columns that hold a value get red text and
			// a tooltip; null cells keep the default look.
			if (e.ColumnIndex==DGClientList.Columns["ReporterName"].Index && e.Value!=null)
			{
				dgvc=DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				dgvc.Style.ForeColor= Color.Red;
				dgvc.ToolTipText="联系人名字，单击打开联系人画面";
			}
			if (e.ColumnIndex==DGClientList.Columns["MediaCName"].Index && e.Value!=null)
			{
				dgvc=DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				dgvc.Style.ForeColor= Color.Red;
				dgvc.ToolTipText="媒体名字，单击打开媒体画面";
			}
		}

		private void DGClientList_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				// RowIndex is -1 on the header row, which has no row style to change.
				if (e.RowIndex >= 0)
				{
					// The row's own style color is saved, which is empty unless set, so restoring
					// it lets the grid's white and light-yellow row styles show again.
					color=DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
					DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor=Color.LemonChiffon;
				}
			}
			catch(Exception exp)
			{
				string s=exp.Message.ToString();
			}
		}

		private void DGClientList_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex >= 0)
				{
					DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor=color;
				}
			}
			catch(Exception exp)
			{
				string s=exp.Message.ToString();
			}
		}

		private void DGClientList_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// A click on the header row has RowIndex -1, so the row lookup throws and the catch
			// swallows it.
			try
			{
				// Columns are chosen by position, hidden ones included, so this depends on the
				// column order of the table from getReporterFreList; the IDs are read from the
				// hidden ReporterID and MediaID columns.
				if (e.ColumnIndex==1)
				{
					FShowReporter frmInfo=new FShowReporter();
					frmInfo.strReporterID=DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
					frmInfo.strDel="3";
					frmInfo.ShowDialog();
				}
				if (e.ColumnIndex==2)
				{
					FMediaQuery frmInfo=new FMediaQuery();
					frmInfo.strMediaID=DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString();
					frmInfo.strDel="0";
					frmInfo.ShowDialog();
				}
			}
			catch(Exception exp)
			{
				string s=exp.Message.ToString();
			}
		}

		/// <summary>
		/// 显示行数
		/// </summary>
		private string getRowNumbers()
		{
			// The count comes back as a string and is parsed by setPageAllNumber.
			string number=objDB.getReporterFreListRows();
			return number;
		}
		
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Unlike the navigation handlers, this fetches page 1 before recounting the totals and
			// leaves the current-page label as it is.
			strPageCount="1";
			showInfoByPage(strPageCount);
			setPageAllNumber();
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Same steps as button1_Click, with any exception from the recount swallowed.
				strPageCount="1";
				showInfoByPage(strPageCount);
				setPageAllNumber();
			}
			catch(Exception exp)
			{
				string aa=exp.Message.ToString();
			}
		}

		public override void Refresh()
		{
			base.Refresh ();

			// Only widths are recomputed here; heights keep the values set on load.
			gb2.Width=this.Width-40;
			pan1.Width=gb2.Width-10;
			DGClientList.Width=gb2.Width-15;
		}



		


		#region 组件设计器代码


        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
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
			this.gb2.Text = "按联系人使用频率结果";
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
			// UReporterFre
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gb2);
			this.Name = "UReporterFre";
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


	}
}
