/*
 * Shows a paged, read-only grid of per-contact frequency results from DBAllInfoRead, with links to
 * move between pages and dialogs that open on a clicked contact or media cell. Paging state lives
 * in three string fields: strPageCount is the current page, strPageNumber the page total and
 * strRowsNumber the row total. The navigation handlers first call setPageAllNumber to refresh the
 * totals, then change strPageCount and call showInfoByPage, which queries that page using the size
 * typed in txtRowNumber, or 20. Loading sizes the controls to the host, binds page 1 and then
 * styles the columns by name.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UI.DBWeb;

namespace UI.Model
{
	public class UReporterLaster : UserControl
	{
		private DBAllInfoRead objDB = new DBAllInfoRead();

		private IContainer components = null;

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
		/// Total page count as a string; "0" when the query reports no rows.
		/// </summary>
		private string strPageNumber = "0";

		/// <summary>
		/// Current page number as a string; each navigation handler reads and writes it.
		/// </summary>
		private string strPageCount = "0";

		private string strRowsNumber = "0";

		private DataGridView DGClientList;

		/// <summary>
		/// Holds a row's back colour while the mouse is over it, so CellMouseEnter and
		/// CellMouseLeave must run in pairs.
		/// </summary>
		private Color color = default(Color);

		public UReporterLaster()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Sizes everything from the control's size. For 1058 by 624 the group box becomes 1018 by
		/// 604, pan1 1008 wide, and the grid 1003 by 551.
		/// </summary>
		private void FClientAllList_Load(object sender, EventArgs e)
		{
			this.gb2.Width = base.Width - 40;
			this.gb2.Height = base.Height - 20;
			this.pan1.Width = this.gb2.Width - 10;
			this.DGClientList.Height = this.gb2.Height - 53;
			this.DGClientList.Width = this.gb2.Width - 15;
			this.FunBingDataGrid();
		}

		/// <summary>
		/// Builds a two-column table of six fixed rows, with ids A to F and a display label for
		/// each.
		/// </summary>
		private DataTable getDataTable()
		{
			DataTable dataTable = new DataTable("client");
			dataTable.Columns.Add("ClientId", Type.GetType("System.String"));
			dataTable.Columns.Add("ClientName", Type.GetType("System.String"));
			DataRow dataRow = dataTable.NewRow();
			dataRow["ClientId"] = "A";
			dataRow["ClientName"] = "联系人姓名";
			dataTable.Rows.Add(dataRow);
			dataRow = dataTable.NewRow();
			dataRow["ClientId"] = "B";
			dataRow["ClientName"] = "媒体名称";
			dataTable.Rows.Add(dataRow);
			dataRow = dataTable.NewRow();
			dataRow["ClientId"] = "C";
			dataRow["ClientName"] = "笔名";
			dataTable.Rows.Add(dataRow);
			dataRow = dataTable.NewRow();
			dataRow["ClientId"] = "D";
			dataRow["ClientName"] = "职务";
			dataTable.Rows.Add(dataRow);
			dataRow = dataTable.NewRow();
			dataRow["ClientId"] = "E";
			dataRow["ClientName"] = "首字拼音";
			dataTable.Rows.Add(dataRow);
			dataRow = dataTable.NewRow();
			dataRow["ClientId"] = "F";
			dataRow["ClientName"] = "手机号码";
			dataTable.Rows.Add(dataRow);
			return dataTable;
		}

		/// <summary>
		/// setDGStyle runs after binding because it looks up columns by the names the query
		/// returns. Any exception here shows a message and hides the grid.
		/// </summary>
		private void FunBingDataGrid()
		{
			try
			{
				this.strPageCount = "1";
				this.showInfoByPage(this.strPageCount);
				this.setPageAllNumber();
				this.labCurrentPage.Text = "第1页";
				this.setDGStyle();
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
				MessageBox.Show("数据表加载失败");
				this.DGClientList.Visible = false;
			}
		}

		/// <summary>
		/// The first missing column name throws, so the remaining lines are skipped and the
		/// exception is dropped.
		/// </summary>
		private void setDGStyle()
		{
			try
			{
				this.DGClientList.Columns["ReporterID"].Visible = false;
				this.DGClientList.Columns["MediaID"].Visible = false;
				this.DGClientList.Columns["ReporterName"].HeaderText = "联系人";
				this.DGClientList.Columns["ReporterName"].Width = 130;
				this.DGClientList.Columns["TAmount"].HeaderText = "累计次数";
				this.DGClientList.Columns["TAmount"].Width = 120;
				this.DGClientList.Columns["MediaCName"].HeaderText = "媒体名称";
				this.DGClientList.Columns["MediaCName"].Width = 110;
				this.DGClientList.Columns["PublishArea"].HeaderText = "媒体区域";
				this.DGClientList.Columns["PublishArea"].Width = 80;
				this.DGClientList.Columns["AvgAmount"].HeaderText = "平均金额";
				this.DGClientList.Columns["AvgAmount"].Width = 210;
				this.DGClientList.Columns["M3"].HeaderText = "三个月次数";
				this.DGClientList.Columns["M3"].Width = 110;
				this.DGClientList.Columns["M6"].Width = 110;
				this.DGClientList.Columns["M6"].HeaderText = "六个月次数";
				this.DGClientList.Columns["M12"].HeaderText = "十二个月次数";
				this.DGClientList.Columns["M12"].Width = 110;
				this.DGClientList.Columns["Total"].HeaderText = "总计金额";
				this.DGClientList.Columns["Total"].Width = 200;
				this.DGClientList.AllowUserToAddRows = false;
				this.DGClientList.AllowUserToDeleteRows = false;
				this.DGClientList.ReadOnly = true;
				this.DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
				this.DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
		}

		private void setPageAllNumber()
		{
			string strRowNumbers = this.getRowNumbers();
			string text = "";
			// getRowNumbers must return a whole-number string, since int.Parse is applied to it.
			if (int.Parse(strRowNumbers) > 0)
			{
				// The default of 20 is the one showInfoByPage sends when txtRowNumber holds no
				// positive whole number.
				string text2 = "20";
				int rowCount;
				if (int.TryParse(this.txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
				{
					text2 = this.txtRowNumber.Text.Trim();
				}
				// Rounds up: 45 rows at 20 per page gives 45 % 20 = 5, so 45 / 20 + 1 = 3 pages,
				// while 40 rows gives exactly 2.
				if (int.Parse(strRowNumbers) % int.Parse(text2) > 0)
				{
					text = (int.Parse(strRowNumbers) / int.Parse(text2) + 1).ToString();
				}
				else
				{
					text = (int.Parse(strRowNumbers) / int.Parse(text2)).ToString();
				}
				this.strPageNumber = text;
				this.strRowsNumber = strRowNumbers;
				this.labPageNumber.Text = "共" + text + "页";
				this.labTotalNumber.Text = "共" + strRowNumbers + "条记录";
			}
			else
			{
				this.strPageNumber = "0";
				this.strRowsNumber = strRowNumbers;
				this.labPageNumber.Text = "共0页";
				this.labTotalNumber.Text = "共0条记录";
			}
		}

		private void showInfoByPage(string pageCount)
		{
			try
			{
				NameValueCollection nameValueCollection = this.getChooseNameValue();
				nameValueCollection.Set("ClientList.Page", pageCount);
				int rowCount;
				if (int.TryParse(this.txtRowNumber.Text.Trim(), out rowCount) && rowCount > 0)
				{
					nameValueCollection.Set("ClientList.Count", this.txtRowNumber.Text.Trim());
				}
				else
				{
					nameValueCollection.Set("ClientList.Count", "20");
				}
				// An empty page string skips the query and leaves the grid as it was. Exceptions
				// from the query are caught and dropped.
				if (pageCount.Length > 0)
				{
					DataTable reporterFreList = this.objDB.getReporterFreList(nameValueCollection);
					// Once bound, the rows of the bound table are swapped, so the columns keep their styling.
					if (DGClientList.DataSource is DataTable)
					{
						((DataTable)DGClientList.DataSource).Clear();
						((DataTable)DGClientList.DataSource).Merge(reporterFreList);
					}
					else
					{
						DGClientList.DataSource = reporterFreList;
					}
				}
			}
			catch (Exception ex)
			{
				string text = ex.Message.ToString();
			}
		}

		/// <summary>
		/// Returns a new, empty collection each call, so the query carries only the Page and Count
		/// keys that showInfoByPage sets.
		/// </summary>
		private NameValueCollection getChooseNameValue()
		{
			return new NameValueCollection();
		}

		/// <summary>
		/// Moves to page 1 after refreshing the totals.
		/// </summary>
		private void linkButtonP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.setPageAllNumber();
			this.strPageCount = "1";
			this.showInfoByPage(this.strPageCount);
			this.labCurrentPage.Text = "当前第" + this.strPageCount + "页";
		}

		/// <summary>
		/// Steps back one page, only when there is at least one page and the current page is above
		/// 1.
		/// </summary>
		private void linkButtonPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.setPageAllNumber();
			if (int.Parse(this.strPageNumber) > 0)
			{
				if (int.Parse(this.strPageCount) > 1)
				{
					this.strPageCount = (int.Parse(this.strPageCount) - 1).ToString();
					this.showInfoByPage(this.strPageCount);
					this.labCurrentPage.Text = "当前第" + this.strPageCount + "页";
				}
			}
		}

		/// <summary>
		/// Steps forward one page while the current page is below the total. On the last page the
		/// click does nothing.
		/// </summary>
		private void linkButtonLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.setPageAllNumber();
			if (int.Parse(this.strPageCount) < int.Parse(this.strPageNumber))
			{
				this.strPageCount = (int.Parse(this.strPageCount) + 1).ToString();
				this.showInfoByPage(this.strPageCount);
				this.labCurrentPage.Text = "当前第" + this.strPageCount + "页";
			}
		}

		/// <summary>
		/// Moves to the page total. With no rows the total is "0", and that is the value sent as
		/// the page.
		/// </summary>
		private void linkButtonL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.setPageAllNumber();
			this.strPageCount = this.strPageNumber;
			this.showInfoByPage(this.strPageCount);
			this.labCurrentPage.Text = "当前第" + this.strPageCount + "页";
		}

		/// <summary>
		/// Accepts only digit-only input from 1 to the page count.
		/// </summary>
		private void linkButtonJump_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (this.txtJunmPage.Text.Trim().Length > 0)
			{
				// The digit check rejects signs, spaces and letters before any parsing, so "-2" or
				// "3a" return at once.
				for (int i = 0; i < this.txtJunmPage.Text.Trim().Length; i++)
				{
					if (!char.IsDigit(this.txtJunmPage.Text.Trim()[i]))
					{
						return;
					}
				}
				this.setPageAllNumber();
				int jumpPage;
				// TryParse also turns away digit strings too long for int, such as "99999999999".
				// A page of 7 when the total is 5 returns here.
				if (!int.TryParse(this.txtJunmPage.Text.Trim(), out jumpPage) || jumpPage < 1 || jumpPage > int.Parse(this.strPageNumber))
				{
					return;
				}
				// The page is queried before strPageCount changes, so the current page only moves
				// if the call gets this far.
				this.showInfoByPage(this.txtJunmPage.Text.Trim());
				this.strPageCount = this.txtJunmPage.Text.Trim();
				this.labCurrentPage.Text = "当前第" + this.txtJunmPage.Text.Trim() + "页";
			}
		}

		private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Column indexes are looked up each time, so ReporterName and MediaCName must exist in
			// the bound data when cells format.
			if (e.ColumnIndex == this.DGClientList.Columns["ReporterName"].Index && e.Value != null)
			{
				DataGridViewCell dataGridViewCell = this.DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				dataGridViewCell.Style.ForeColor = Color.Red;
				dataGridViewCell.ToolTipText = "联系人名字，双击打开联系人画面";
			}
			if (e.ColumnIndex == this.DGClientList.Columns["MediaCName"].Index && e.Value != null)
			{
				DataGridViewCell dataGridViewCell = this.DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				dataGridViewCell.Style.ForeColor = Color.Red;
				dataGridViewCell.ToolTipText = "媒体名字，双击打开媒体画面";
			}
		}

		private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Row index -1 is the header row, and it is left alone.
				if (e.RowIndex >= 0)
				{
					// Saves the row's own colour before painting it LemonChiffon; CellMouseLeave
					// puts the saved value back.
					this.color = this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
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
					this.DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = this.color;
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
				// Columns are matched by position, not name. Which dialog opens therefore depends
				// on the column order the query returns, hidden ID columns included.
				if (e.ColumnIndex == 1)
				{
					new FShowReporter
					{
						// A click on a header gives row -1, and the exception from indexing it is
						// caught and dropped.
						strReporterID = this.DGClientList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString(),
						strDel = "3"
					}.ShowDialog();
				}
				if (e.ColumnIndex == 2)
				{
					new FMediaQuery
					{
						strMediaID = this.DGClientList.Rows[e.RowIndex].Cells["MediaID"].Value.ToString(),
						strDel = "0"
					}.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
		}

		private string getRowNumbers()
		{
			return this.objDB.getReporterFreListRows();
		}

		/// <summary>
		/// Reloads page 1 and only then recomputes the totals, the reverse of the order used by the
		/// navigation links.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.strPageCount = "1";
			this.showInfoByPage(this.strPageCount);
			this.setPageAllNumber();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.strPageCount = "1";
				this.showInfoByPage(this.strPageCount);
				this.setPageAllNumber();
			}
			catch (Exception ex)
			{
				ex.Message.ToString();
			}
		}

		/// <summary>
		/// Re-fits widths only; heights keep the values set when the control loaded.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			this.gb2.Width = base.Width - 40;
			this.pan1.Width = this.gb2.Width - 10;
			this.DGClientList.Width = this.gb2.Width - 15;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the four navigation links, the jump link, the grid's mouse and formatting events,
		/// and Load to FClientAllList_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.gb2 = new GroupBox();
			this.panel1 = new Panel();
			this.linkButtonP = new LinkLabel();
			this.txtJunmPage = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.linkButtonJump = new LinkLabel();
			this.linkButtonL = new LinkLabel();
			this.linkButtonPre = new LinkLabel();
			this.linkButtonLast = new LinkLabel();
			this.DGClientList = new DataGridView();
			this.pan1 = new Panel();
			this.txtRowNumber = new TextBox();
			this.label4 = new Label();
			this.labCurrentPage = new Label();
			this.labPageNumber = new Label();
			this.labTotalNumber = new Label();
			this.gb2.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.DGClientList).BeginInit();
			base.SuspendLayout();
			this.gb2.Controls.Add(this.panel1);
			this.gb2.Controls.Add(this.DGClientList);
			this.gb2.Controls.Add(this.pan1);
			this.gb2.Controls.Add(this.txtRowNumber);
			this.gb2.Controls.Add(this.label4);
			this.gb2.Controls.Add(this.labCurrentPage);
			this.gb2.Controls.Add(this.labPageNumber);
			this.gb2.Controls.Add(this.labTotalNumber);
			this.gb2.Location = new Point(3, 3);
			this.gb2.Name = "gb2";
			this.gb2.Size = new Size(1033, 573);
			this.gb2.TabIndex = 1;
			this.gb2.TabStop = false;
			this.gb2.Text = "按联系的联系人的查询结果";
			this.panel1.Controls.Add(this.linkButtonP);
			this.panel1.Controls.Add(this.txtJunmPage);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.linkButtonJump);
			this.panel1.Controls.Add(this.linkButtonL);
			this.panel1.Controls.Add(this.linkButtonPre);
			this.panel1.Controls.Add(this.linkButtonLast);
			this.panel1.Location = new Point(693, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(324, 24);
			this.panel1.TabIndex = 6;
			this.linkButtonP.AutoSize = true;
			this.linkButtonP.Location = new Point(11, 5);
			this.linkButtonP.Name = "linkButtonP";
			this.linkButtonP.Size = new Size(41, 12);
			this.linkButtonP.TabIndex = 3;
			this.linkButtonP.TabStop = true;
			this.linkButtonP.Text = "最前页";
			this.linkButtonP.LinkClicked += this.linkButtonP_LinkClicked;
			this.txtJunmPage.Location = new Point(231, 1);
			this.txtJunmPage.Name = "txtJunmPage";
			this.txtJunmPage.Size = new Size(27, 21);
			this.txtJunmPage.TabIndex = 2;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(182, 4);
			this.label5.Name = "label5";
			this.label5.Size = new Size(41, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "跳转到";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(262, 4);
			this.label6.Name = "label6";
			this.label6.Size = new Size(17, 12);
			this.label6.TabIndex = 1;
			this.label6.Text = "页";
			this.linkButtonJump.AutoSize = true;
			this.linkButtonJump.Location = new Point(290, 5);
			this.linkButtonJump.Name = "linkButtonJump";
			this.linkButtonJump.Size = new Size(29, 12);
			this.linkButtonJump.TabIndex = 3;
			this.linkButtonJump.TabStop = true;
			this.linkButtonJump.Text = "跳转";
			this.linkButtonJump.LinkClicked += this.linkButtonJump_LinkClicked;
			this.linkButtonL.AutoSize = true;
			this.linkButtonL.Location = new Point(127, 5);
			this.linkButtonL.Name = "linkButtonL";
			this.linkButtonL.Size = new Size(41, 12);
			this.linkButtonL.TabIndex = 3;
			this.linkButtonL.TabStop = true;
			this.linkButtonL.Text = "最后页";
			this.linkButtonL.LinkClicked += this.linkButtonL_LinkClicked;
			this.linkButtonPre.AutoSize = true;
			this.linkButtonPre.Location = new Point(57, 5);
			this.linkButtonPre.Name = "linkButtonPre";
			this.linkButtonPre.Size = new Size(29, 12);
			this.linkButtonPre.TabIndex = 3;
			this.linkButtonPre.TabStop = true;
			this.linkButtonPre.Text = "前页";
			this.linkButtonPre.LinkClicked += this.linkButtonPre_LinkClicked;
			this.linkButtonLast.AutoSize = true;
			this.linkButtonLast.Location = new Point(92, 5);
			this.linkButtonLast.Name = "linkButtonLast";
			this.linkButtonLast.Size = new Size(29, 12);
			this.linkButtonLast.TabIndex = 3;
			this.linkButtonLast.TabStop = true;
			this.linkButtonLast.Text = "后页";
			this.linkButtonLast.LinkClicked += this.linkButtonLast_LinkClicked;
			this.DGClientList.BackgroundColor = SystemColors.Control;
			this.DGClientList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGClientList.GridColor = SystemColors.Control;
			this.DGClientList.Location = new Point(10, 50);
			this.DGClientList.Name = "DGClientList";
			this.DGClientList.RowTemplate.Height = 23;
			this.DGClientList.Size = new Size(562, 235);
			this.DGClientList.TabIndex = 5;
			this.DGClientList.CellMouseClick += this.DGClientList_CellMouseClick;
			this.DGClientList.CellMouseLeave += this.DGClientList_CellMouseLeave;
			this.DGClientList.CellFormatting += this.DGClientList_CellFormatting;
			this.DGClientList.CellMouseEnter += this.DGClientList_CellMouseEnter;
			this.pan1.BackColor = SystemColors.AppWorkspace;
			this.pan1.Location = new Point(7, 46);
			this.pan1.Name = "pan1";
			this.pan1.Size = new Size(500, 2);
			this.pan1.TabIndex = 4;
			this.txtRowNumber.Location = new Point(306, 17);
			this.txtRowNumber.Name = "txtRowNumber";
			this.txtRowNumber.Size = new Size(36, 21);
			this.txtRowNumber.TabIndex = 2;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(234, 21);
			this.label4.Name = "label4";
			this.label4.Size = new Size(65, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "自定义行数";
			this.labCurrentPage.AutoSize = true;
			this.labCurrentPage.Location = new Point(148, 21);
			this.labCurrentPage.Name = "labCurrentPage";
			this.labCurrentPage.Size = new Size(59, 12);
			this.labCurrentPage.TabIndex = 0;
			this.labCurrentPage.Text = "当前第0页";
			this.labPageNumber.AutoSize = true;
			this.labPageNumber.Location = new Point(93, 21);
			this.labPageNumber.Name = "labPageNumber";
			this.labPageNumber.Size = new Size(35, 12);
			this.labPageNumber.TabIndex = 0;
			this.labPageNumber.Text = "共0页";
			this.labTotalNumber.AutoSize = true;
			this.labTotalNumber.Location = new Point(17, 21);
			this.labTotalNumber.Name = "labTotalNumber";
			this.labTotalNumber.Size = new Size(59, 12);
			this.labTotalNumber.TabIndex = 0;
			this.labTotalNumber.Text = "共0条数据";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.gb2);
			base.Name = "UReporterLaster";
			base.Size = new Size(1058, 624);
			base.Load += this.FClientAllList_Load;
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.DGClientList).EndInit();
			base.ResumeLayout(false);
		}
	}
}
