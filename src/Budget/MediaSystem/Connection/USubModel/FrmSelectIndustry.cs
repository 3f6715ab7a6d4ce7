/*
 * Lets the user tick industries in a grid and hands the choice back through arrayList. Before
 * showing the form, the caller fills arrayList with string[] {ID, name} pairs. Load binds every
 * industry, adds a checkbox column on the left and ticks the rows whose ID matches a pair. Each
 * click toggles a row and rewrites its entry in arrayList. OK only closes the form, so arrayList
 * itself is the result.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Budget.MediaSystem.Connection.USubModel
{
    /// <summary>
    /// 选择行业对话框：arrayList 传入已选行业，关闭后为所选行业，每项 string[] {行业编号, 行业名称}
    /// </summary>
    public class FrmSelectIndustry : Form
    {
        /// <summary>
        /// Shared with the caller. It is read once in Load and changed on every toggle.
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        PelsaVia.DBWeb.DBReadDataFace objDB = new PelsaVia.DBWeb.DBReadDataFace();
        private DataGridView DGIndustryList;
        private LiMyButton.LiButton btnOk;
        private System.ComponentModel.IContainer components = null;

        public FrmSelectIndustry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载全部行业，勾上已选的
        /// </summary>
        private void FrmSelectIndustry_Load(object sender, EventArgs e)
        {
            DGIndustryList.DataSource = objDB.getClientAllType();
            DGIndustryList.Columns["IndustryID"].Visible = false;
            DGIndustryList.Columns["IndustryName"].HeaderText = "行业名称";
            DGIndustryList.Columns["IndustryName"].Width = 180;
            DGIndustryList.Columns["IndustryName"].ReadOnly = true;
            DataGridViewCheckBoxColumn Checkbox = new DataGridViewCheckBoxColumn();
            Checkbox.Name = "checkBox";
            Checkbox.HeaderText = "选择";
            Checkbox.Width = 75;
            // Inserted at index 0 after binding so it sits left of the bound columns. The click
            // handler finds it by the name "checkBox".
            DGIndustryList.Columns.Insert(0, Checkbox);
            // Each row is compared with each pair, and the ID is matched as a string.
            foreach (DataGridViewRow dr in DGIndustryList.Rows)
                foreach (string[] arr in arrayList)
                    if (arr[0] == dr.Cells["IndustryID"].Value.ToString())
                        dr.Cells["checkBox"].Value = true;
        }

        /// <summary>
        /// 勾选或取消一个行业
        /// </summary>
        private void DGIndustryList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != DGIndustryList.Columns["checkBox"].Index) return;
            DataGridViewRow dr = DGIndustryList.Rows[e.RowIndex];
            string key = dr.Cells["IndustryID"].Value.ToString();
            // A cell that was never ticked holds null, which counts as unchecked.
            bool blnChecked = dr.Cells["checkBox"].Value != null && (bool)dr.Cells["checkBox"].Value;
            dr.Cells["checkBox"].Value = !blnChecked;
            // Scans backwards so RemoveAt does not shift items not yet visited. Removing every
            // match also clears duplicate IDs.
            for (int i = arrayList.Count - 1; i >= 0; i--)
                if (((string[])arrayList[i])[0] == key) arrayList.RemoveAt(i);
            // A pair is added again only when the row becomes checked, so unchecking leaves no
            // entry for that ID.
            if (!blnChecked) arrayList.Add(new string[] { key, dr.Cells["IndustryName"].Value.ToString() });
            DGIndustryList.CancelEdit();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.DGIndustryList = new System.Windows.Forms.DataGridView();
            this.btnOk = new LiMyButton.LiButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGIndustryList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGIndustryList
            // 
            this.DGIndustryList.AllowUserToAddRows = false;
            this.DGIndustryList.AllowUserToDeleteRows = false;
            this.DGIndustryList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGIndustryList.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGIndustryList.Name = "DGIndustryList";
            this.DGIndustryList.RowHeadersVisible = false;
            this.DGIndustryList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGIndustryList.Size = new System.Drawing.Size(317, 451);
            this.DGIndustryList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGIndustryList_CellContentClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "确定";
            this.btnOk.Location = new System.Drawing.Point(22, 457);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 32);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSelectIndustry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 490);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.DGIndustryList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmSelectIndustry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择行业";
            this.Load += new System.EventHandler(this.FrmSelectIndustry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGIndustryList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
