/*
 * Lets the user pick tracked industries from a checkbox grid. The choice is kept in two parallel
 * public lists: arrayList holds IDs as strings and arraylistCurrent holds names at the same
 * indexes. Load sets loadCallBack and queries CTabAttention through RunOperation. callBackWork
 * resets the marker and calls doLoadQueryBack, which binds the result, adds a checkbox column and
 * ticks rows whose ID is in arrayList. Each click on a checkbox cell then adds or removes the ID
 * and the name together. The caller fills both lists before showing and reads them after closing.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using PelsaVia.Tools.Class;
using LiProcessWindow;

namespace PelsaVia.Connection.USubModel
{
    /// <summary>
    /// 选择跟踪行业：arrayList 为已选行业编号，arraylistCurrent 为对应的行业名称（两者下标一一对应），勾选即增减
    /// </summary>
    public class FrmShowItem : LiProcessBase
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DGClientList;
        /// <summary>
        /// IDs are matched with Contains and IndexOf against cell text, so entries must be strings.
        /// An int 5 would never match "5".
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        /// <summary>
        /// Must keep the same length and order as arrayList, because removal uses an index found in
        /// arrayList.
        /// </summary>
        public ArrayList arraylistCurrent = new ArrayList();
        DBReadDataFace objDB = new DBReadDataFace();
        /// <summary>
        /// LoadCommQueryBack while the industry query is pending and LoadNo otherwise.
        /// </summary>
        private LoadCallBack loadCallBack = LoadCallBack.LoadNo;
        private DataTable DTCommQuery;

        public FrmShowItem()
        {
            InitializeComponent();
        }

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region  窗口设计器生成的代码
        private void InitializeComponent()
        {
            this.DGClientList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.Location = new System.Drawing.Point(3, 4);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(313, 484);
            this.DGClientList.TabIndex = 7;
            this.DGClientList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellContentClick);
            // 
            // FrmShowItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 490);
            this.Controls.Add(this.DGClientList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmShowItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择跟踪行业";
            this.Load += new System.EventHandler(this.FrmShowItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private enum LoadCallBack
        {
            LoadCommQueryBack = 0,//载入行业
            LoadNo = 1//载入空
        }

        private void FrmShowItem_Load(object sender, EventArgs e)
        {
            loadCallBack = LoadCallBack.LoadCommQueryBack;
            RunOperation(() =>
            {
                NameValueCollection sqlStr = new NameValueCollection();
                // Aliasing attention to name makes the columns match the field list "ID,Name".
                // Ordering by id fixes the row order.
                sqlStr.Set("List.Select", " id,attention as name ");
                sqlStr.Set("List.Table", " CTabAttention order by id ");
                DTCommQuery = objDB.queryCommDBOther("media08", sqlStr, ClassUtil.ConvertStringToArray("ID,Name"));
            });
        }

        protected override void callBackWork()
        {
            if (loadCallBack == LoadCallBack.LoadCommQueryBack)
            {
                // Reset first, so a later callback does not bind again and insert a second
                // checkbox column.
                loadCallBack = LoadCallBack.LoadNo;
                doLoadQueryBack();
            }
            base.callBackWork();
        }

        /// <summary>
        /// 绑定行业列表，设置样式，勾选已选行业
        /// </summary>
        private void doLoadQueryBack()
        {
            DGClientList.DataSource = DTCommQuery;
            DGClientList.Columns["ID"].Visible = false;
            DGClientList.Columns["Name"].HeaderText = "行业名称";
            DGClientList.Columns["Name"].Width = 200;
            DGClientList.Columns["Name"].ReadOnly = true;
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.ReadOnly = true;//勾选由 DGClientList_CellContentClick 设值
            checkColumn.Name = "checkBox";
            checkColumn.HeaderText = "选择";
            checkColumn.Width = 55;
            // Inserted at index 0 after binding, so it appears left of the bound columns.
            DGClientList.Columns.Insert(0, checkColumn);
            DGClientList.AllowUserToAddRows = false;
            DGClientList.AllowUserToDeleteRows = false;
            DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGClientList.RowHeadersVisible = false;
            DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
            DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            foreach (DataGridViewRow gr in DGClientList.Rows)
            {
                // A row is ticked exactly when its ID text is in arrayList. All other rows are set
                // to false.
                gr.Cells["checkBox"].Value = arrayList.Contains(gr.Cells["ID"].Value.ToString());
            }
        }

        /// <summary>
        /// 勾选或取消：同时增减编号与名称
        /// </summary>
        private void DGClientList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != DGClientList.Columns["checkBox"].Index)
                return;
            DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string strID = DGClientList.Rows[e.RowIndex].Cells["ID"].Value.ToString();
            // IndexOf returns the first match. Example: with arrayList {"3","7"}, clicking the row
            // with ID 7 gives index 1, so both lists drop item 1.
            int index = arrayList.IndexOf(strID);
            if (index >= 0)
            {
                arrayList.RemoveAt(index);
                // Using the same index keeps the names aligned. It requires arraylistCurrent to
                // hold at least index+1 items.
                arraylistCurrent.RemoveAt(index);
            }
            else
            {
                arrayList.Add(strID);
                arraylistCurrent.Add(DGClientList.Rows[e.RowIndex].Cells["Name"].Value.ToString());
            }
            // The cell is ticked exactly when the ID was absent and has just been added.
            cell.Value = index < 0;
        }
    }
}
