/*
 * A fixed tool dialog lists the current user's groups and lets the user tick any number of them.
 * Load queries ctabmygroup for the user ID in the settings, binds the result, and then restyles
 * the grid and adds a checkbox column. Each tick adds an {IID, GroupName} pair to the public
 * arrayList, and each untick removes that pair. The OK button only closes the form, so the caller
 * reads arrayList afterwards.
 */
namespace PelsaVia.MediaSystem.Connection.USubModel
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Specialized;
    using PelsaVia.Tools.Class;
    using PelsaVia.DBWeb;
    using Budget.Properties;

    public class FrmSelectMyGroup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView DGMyGroup;
        private LiMyButton.LiButton btnOk;
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.DGMyGroup = new System.Windows.Forms.DataGridView();
            this.btnOk = new LiMyButton.LiButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGMyGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // DGMyGroup
            // 
            this.DGMyGroup.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGMyGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGMyGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGMyGroup.Location = new System.Drawing.Point(0, 0);
            this.DGMyGroup.Name = "DGMyGroup";
            this.DGMyGroup.RowTemplate.Height = 23;
            this.DGMyGroup.Size = new System.Drawing.Size(514, 401);
            this.DGMyGroup.TabIndex = 8;
            this.DGMyGroup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGMyGroup_CellContentClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "确定";
            this.btnOk.Location = new System.Drawing.Point(161, 407);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 32);
            this.btnOk.TabIndex = 9;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSelectMyGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 439);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.DGMyGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSelectMyGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择自己圈子";
            this.Load += new System.EventHandler(this.FrmSelectMyGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGMyGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each entry is a string[2] of {group ID, group name}. Nothing clears the list, so closing
        /// the window by any means keeps the selections. Entries a caller adds before showing the
        /// dialog are not reflected as ticks in the grid.
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        private DBReadDataFace objDB = new DBReadDataFace();
        public FrmSelectMyGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This must run after DataSource is bound, because it looks up the bound columns by name.
        /// Inserting the checkbox at position 0 shifts every column index, which is why the click
        /// handler finds the checkbox column by name.
        /// </summary>
        private void funSetDGStyle()
        {
            try
            {
                this.DGMyGroup.Columns["IID"].Visible = false;
                this.DGMyGroup.Columns["GroupName"].HeaderText = "圈子名称";
                this.DGMyGroup.Columns["GroupName"].Width = 160;
                this.DGMyGroup.Columns["GroupName"].ReadOnly = true;
                this.DGMyGroup.Columns["InsertTime"].HeaderText = "生成圈子时间";
                this.DGMyGroup.Columns["InsertTime"].Width = 110;
                this.DGMyGroup.Columns["InsertTime"].ReadOnly = true;
                this.DGMyGroup.Columns["MyDescribe"].HeaderText = "描述";
                this.DGMyGroup.Columns["MyDescribe"].Width = 210;
                this.DGMyGroup.Columns["MyDescribe"].ReadOnly = true;
                DataGridViewCheckBoxColumn dgColCheckBox;
                dgColCheckBox = new DataGridViewCheckBoxColumn();
                dgColCheckBox.ReadOnly = false;
                dgColCheckBox.Name = "checkBox";
                dgColCheckBox.HeaderText = "选择";
                dgColCheckBox.Width = 65;
                dgColCheckBox.ToolTipText = "选择";
                dgColCheckBox.Visible = true;
                dgColCheckBox.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.DGMyGroup.Columns.Insert(0, dgColCheckBox);
                this.DGMyGroup.AllowUserToAddRows = false;
                this.DGMyGroup.AllowUserToDeleteRows = false;
                this.DGMyGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                this.DGMyGroup.RowHeadersVisible = false;
                this.DGMyGroup.RowsDefaultCellStyle.BackColor = Color.White;
                this.DGMyGroup.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
                this.DGMyGroup.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            }
            catch (Exception ex)
            {
                // A missing column name lands here, and the message is shown instead of being
                // thrown.
                MessageBox.Show(ex.Message);
            }
        }

        private void FrmSelectMyGroup_Load(object sender, EventArgs e)
        {
            NameValueCollection param = new NameValueCollection();
            string tableHead = " IID,GroupName,InsertTime,MyDescribe ";
            param.Set("List.Select", "   IID,GroupName,InsertTime,MyDescribe ");
            // Single quotes in the user ID are doubled so it stays one SQL literal.
            param.Set("List.Table", "  ctabmygroup  where memberid='" + Convert.ToString(Budget.Properties.Properties.Settings.Default.UserID).Replace("'", "''") + "' ");
            this.DGMyGroup.DataSource = objDB.queryCommDBOther("media08", param, ClassUtil.ConvertStringToArray(tableHead));
            funSetDGStyle();
        }

		private void DGMyGroup_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A RowIndex of -1 is a header click, which is ignored.
				if (e.RowIndex >= 0)
				{
					#region 选择多个圈子
					if (e.ColumnIndex == DGMyGroup.Columns["checkBox"].Index)
					{
						string objStr = "";
						string myGroupID = DGMyGroup.Rows[e.RowIndex].Cells["IID"].Value.ToString();
						string myGroupName = DGMyGroup.Rows[e.RowIndex].Cells["GroupName"].Value.ToString();
						// A checkbox that has never been set holds null, so the first click counts
						// as unchecked and sets it to true.
						if (DGMyGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGMyGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
						{
							// The cell value is toggled here by hand rather than by the grid's
							// edit, and CancelEdit below drops the pending edit so the display shows it.
							DGMyGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
							objStr = "0";
						}
						else
						{
							DGMyGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
							objStr = "1";
						}
						if (objStr == "0")
						{
							// Only the first entry with a matching ID is removed. Breaking right
							// after RemoveAt avoids stepping over shifted indexes.
							for (int i = 0; i < arrayList.Count; i++)
							{
								if (((string[])arrayList[i])[0] == myGroupID)
								{
									arrayList.RemoveAt(i);
									break;
								}
							}
						}
						if (objStr == "1")
						{
							string[] row = new string[2] { myGroupID, myGroupName };
							arrayList.Add(row);
						}
					}
					DGMyGroup.CancelEdit();
					#endregion
				}
			}
			catch (Exception ex)
			{
				// Errors here are shown in a dialog and not rethrown.
				ThreadExceptionDialog threadExceptionDialog = new ThreadExceptionDialog(ex);
				threadExceptionDialog.ShowDialog();
			}
		}

        /// <summary>
        /// Closing the form does not set DialogResult, and arrayList is left as it is.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
