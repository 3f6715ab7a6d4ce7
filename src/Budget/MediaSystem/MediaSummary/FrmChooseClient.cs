/*
 * Shows every row of tabclient (ID, name, full name) in a grid with a leading checkbox column, and
 * keeps the public arrayList in step with the ticks. The caller may seed arrayList with string[]
 * {ID, Name} pairs before showing the form and reads it back afterwards. On Load the query result
 * is bound, styled, and the seeded IDs are ticked. Styling must come before ticking, because the
 * "checkBox" column only exists once setDGStyle has inserted it. Each click on a checkbox cell
 * flips its value and adds or removes the matching pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Budget.MediaSystem.MediaSummary
{
    /// <summary>
    /// 选择客户分类信息
    /// tabclient表客户基本类别
    /// </summary>
    public class FrmChooseClient : Form
    {
        /// <summary>
        /// Bound to the query result on Load; columns are then looked up by the names ID, Name,
        /// FullName and checkBox.
        /// </summary>
        private DataGridView DGClient;
        /// <summary>
        /// Each element must be a string[] whose element 0 is the client ID text and element 1 the
        /// short name, because selectChecked and the click handler cast every element to string[].
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        private PelsaVia.DBWeb.DBReadDataFace objDB = new PelsaVia.DBWeb.DBReadDataFace();

        private System.ComponentModel.IContainer components = null;
        public FrmChooseClient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: bind first so the data columns exist, then setDGStyle inserts the
        /// checkbox column, then selectChecked writes into it.
        /// </summary>
        private void FrmChooseClient_Load(object sender, EventArgs e)
        {
            System.Collections.Specialized.NameValueCollection sqlStr = new System.Collections.Specialized.NameValueCollection();
            // These names match the column names that setDGStyle and the click handler use.
            string arrayStr = " ID,Name,FullName";
            sqlStr.Set("List.Select", " ID,name,fullname ");
            sqlStr.Set("List.Table", "  tabclient ");
            DataTable dt = objDB.queryComm(sqlStr, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(arrayStr));
            DGClient.DataSource = dt;
            setDGStyle();
            selectChecked();
        }

        /// <summary>
        /// 设置数据表格样式
        /// </summary>
        private void setDGStyle()
        {
            // If any step throws, for example because a named column is absent, the remaining
            // styling steps are skipped and the error is shown in a ThreadExceptionDialog.
            try
            {
                DGClient.Columns["ID"].HeaderText = "客户编号";
                DGClient.Columns["ID"].Width = 120;
                DGClient.Columns["ID"].ReadOnly = true;
                DGClient.Columns["Name"].HeaderText = "客户简称";
                DGClient.Columns["Name"].Width = 210;
                DGClient.Columns["Name"].ReadOnly = true;
                DGClient.Columns["FullName"].HeaderText = "客户全称";
                DGClient.Columns["FullName"].Width = 310;
                DGClient.Columns["FullName"].ReadOnly = true;
                // The checkbox column is unbound, so its cells start with a null value; the click
                // handler treats null as unticked.
                DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
                checkColumn.ReadOnly = false;
                checkColumn.Name = "checkBox";
                checkColumn.HeaderText = "选择";
                checkColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                checkColumn.Width = 70;
                checkColumn.ToolTipText = "选择";
                checkColumn.Visible = true;
                // Index 0 makes the checkbox the leftmost column, ahead of the bound ID, Name and
                // FullName columns.
                DGClient.Columns.Insert(0, checkColumn);

                // With no new-row placeholder, every row in DGClient.Rows is a data row, so
                // selectChecked can read each ID cell.
                DGClient.AllowUserToAddRows = false;
                DGClient.AllowUserToDeleteRows = false;
                DGClient.RowHeadersVisible = false;
                DGClient.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                //色彩样式
                DGClient.RowsDefaultCellStyle.BackColor = Color.White;
                DGClient.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                // Show is non-modal, so the form stays usable while the error dialog is open.
                ThreadExceptionDialog EX = new ThreadExceptionDialog(ex);
                EX.Show();
            }
        }

        /// <summary>
        /// 初始化已经选择的项目
        /// </summary>
        private void selectChecked()
        {
            //已经选择的人员
            if (arrayList.Count > 0)
            {
                // For each stored pair, the first row whose ID text equals element 0 is ticked and
                // the scan stops there. Example: arrayList holding {"C01","Alpha"} ticks the row
                // with ID C01; an ID absent from the grid ticks nothing.
                for (int i = 0; i < arrayList.Count; i++)
                {
                    foreach (DataGridViewRow gr in DGClient.Rows)
                    {
                        if (gr.Cells["ID"].Value.ToString() == ((string[])arrayList[i])[0])
                        {
                            gr.Cells["checkBox"].Value = true;
                            break;
                        }
                    }
                }
                // Refreshes the current cell so a ticked value written in code is shown at once.
                DGClient.RefreshEdit();
            }
        }

        /// <summary>
        /// 勾选单选按钮的处理的事件的处理
        /// </summary>
        private void DGClient_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, so header clicks are ignored.
                if (e.RowIndex >= 0)
                {
                    // Only clicks in the checkbox column change the selection; clicks elsewhere
                    // fall through to CancelEdit.
                    if (e.ColumnIndex == DGClient.Columns["checkBox"].Index)
                    {
                        string selectStr = "";
                        string ID = DGClient.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                        string name = DGClient.Rows[e.RowIndex].Cells["Name"].Value.ToString();
                        // A null value (never ticked) counts as unticked, so the first click ticks
                        // the row and adds it.
                        if (DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            // bool.Parse reads the text of the stored bool ("True" or "False") to
                            // decide which way to flip.
                            if (bool.Parse(DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            { 
                                DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                selectStr = "0";
                            }
                            else
                            {
                                DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                selectStr = "1";
                            }
                        }
                        else
                        {
                            DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            selectStr = "1";
                        }

                        // "0" means the row was just unticked, so the first pair with this ID is
                        // removed; entries for other IDs are left alone.
                        if (selectStr == "0")
                        {
                            //表示消除
                            for (int i = 0; i < arrayList.Count; i++)
                            {
                                if (((string[])arrayList[i])[0] == ID)
                                {
                                    arrayList.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        // "1" means the row was just ticked, so a new {ID, Name} pair is appended
                        // without checking for an existing entry.
                        if (selectStr == "1")
                        {
                            //表示新加
                            string[] list = new string[] { ID, name };
                            arrayList.Add(list);
                        }

                    }
                    // CancelEdit discards the checkbox's pending edit, so the cell shows the
                    // value set above.
                    DGClient.CancelEdit();
                }
            }
            catch (Exception ex)
            {
                // Unlike the non-modal dialog in setDGStyle, this error dialog is modal.
                ThreadExceptionDialog EX = new ThreadExceptionDialog(ex);
                EX.ShowDialog();
            }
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

        /// <summary>
        /// The grid fills the whole window and its cell clicks go to the handler that maintains
        /// arrayList.
        /// </summary>
        private void InitializeComponent()
        {
            this.DGClient = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGClient)).BeginInit();
            this.SuspendLayout();
            // 
            // DGClient
            // 
            this.DGClient.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGClient.Location = new System.Drawing.Point(0, 0);
            this.DGClient.Name = "DGClient";
            this.DGClient.RowTemplate.Height = 23;
            this.DGClient.Size = new System.Drawing.Size(328, 469);
            this.DGClient.TabIndex = 1;
            this.DGClient.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClient_CellContentClick);
            // 
            // FrmChooseClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 469);
            this.Controls.Add(this.DGClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmChooseClient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择客户分类信息";
            this.Load += new System.EventHandler(this.FrmChooseClient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClient)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
