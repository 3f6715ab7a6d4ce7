/*
 * Shows one contact read-only. On Load it fetches the record for strReporterID, and for each entry
 * in arrFields it adds a caption label and a read-only text box named "txt" plus the column name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UI.DBWeb;

namespace UI
{
	/// <summary>
	/// 查看一个联系人的资料（只读）：调用方设置 strReporterID、strDel 后打开；每次打开记一次查询
	/// </summary>
	public class FShowReporter : System.Windows.Forms.Form
	{
		/// <summary>
		/// 联系人编号
		/// </summary>
		public string strReporterID = "";

		/// <summary>
		/// 删除标志（调用方传 "3"）
		/// </summary>
		public string strDel = "";

		/// <summary>
		/// 显示的资料：{ 列名, 标题 }
		/// </summary>
		private static readonly string[,] arrFields =
		{
			{ "ReporterName", "姓名" }, { "Sex", "性别" }, { "PenName", "笔名" }, { "MediaCName", "所属媒体" },
			{ "Duty", "职务" }, { "Department", "部门" }, { "Mobile", "手机" }, { "Tel_O", "办公电话" },
			{ "Email", "电子邮件" }, { "Address_O", "办公地址" }, { "Remark", "备注" }
		};

		private System.Windows.Forms.TableLayoutPanel tabInfo;

		public FShowReporter()
		{
			InitializeComponent();
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.tabInfo = new System.Windows.Forms.TableLayoutPanel();
			this.SuspendLayout();
			// 
			// tabInfo
			// 
			this.tabInfo.AutoSize = true;
			this.tabInfo.ColumnCount = 4;
			this.tabInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabInfo.Name = "tabInfo";
			this.tabInfo.Padding = new System.Windows.Forms.Padding(10);
			// 
			// FShowReporter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 165);
			this.Controls.Add(this.tabInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FShowReporter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "查看联系人";
			this.Load += new System.EventHandler(this.FShowReporter_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 载入联系人资料：每项一个标题和只读文本框（txt+列名）
		/// </summary>
		private void FShowReporter_Load(object sender, EventArgs e)
		{
			DataTable dt = new DBAllInfoRead().getReporterShowInfoByID(this.strReporterID);
			// There are eleven field pairs in a four-column table. Each row holds two label and
			// box pairs, so they fill six rows, with the last one half full.
			for (int i = 0; i < arrFields.GetLength(0); i++)
			{
				this.tabInfo.Controls.Add(new Label { Text = arrFields[i, 1], AutoSize = true, Anchor = AnchorStyles.Left });
				// With no matching row, every box is empty. A database null shows as an empty
				// string through DBNull.ToString.
				this.tabInfo.Controls.Add(new TextBox { Name = "txt" + arrFields[i, 0], ReadOnly = true, Width = 220,
					Text = dt.Rows.Count > 0 ? dt.Rows[0][arrFields[i, 0]].ToString() : "" });
			}
		}
	}
}
