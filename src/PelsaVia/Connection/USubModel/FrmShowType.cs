/*
 * Lists the names in CTabWriterType with a checkbox column and keeps arrayList, a list of plain
 * name strings, in step with the ticks. The caller can seed arrayList before showing the form to
 * pre-tick names, and reads it back afterwards. Load sets loadCallBack and runs the query through
 * RunOperation, then ShowStyle binds an empty Name table so the grid has styled columns. When
 * callBackWork runs in the LoadCommQueryBack state, doLoadQueryBack rebuilds the grid from
 * DTCommQuery, re-adds the checkbox column and ticks the seeded names. The checkbox column is
 * read-only, so the click handler sets every tick in code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using LiProcessWindow;

namespace PelsaVia.Connection.USubModel
{
    public class FrmShowType : LiProcessBase
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DGClientList;
        public string strProID = "";
        /// <summary>
        /// Holds name strings; entries are compared by ToString against each row's Name cell.
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        public ArrayList arraylistCurrent = new ArrayList();
        DBReadDataFace objDB = new DBReadDataFace();
        private LoadCallBack loadCallBack = LoadCallBack.LoadNo;
        /// <summary>
        /// Filled by the LiProcess work and bound by doLoadQueryBack.
        /// </summary>
        private DataTable DTCommQuery;

        public FrmShowType()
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

        /// <summary>
        /// The grid's cell clicks go to the handler that maintains arrayList.
        /// </summary>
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
            // FrmShowType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 490);
            this.Controls.Add(this.DGClientList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmShowType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择熟悉稿件类型";
            this.Load += new System.EventHandler(this.FrmReturnLoan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Marks whether callBackWork should rebuild the grid from the query result.
        /// </summary>
        private enum LoadCallBack
        {
            LoadCommQueryBack = 0,
            LoadNo = 1,
        }

        /// <summary>
        /// loadCallBack is set before RunOperation so that callBackWork knows the query result
        /// needs binding.
        /// </summary>
        private void FrmReturnLoan_Load(object sender, EventArgs e)
        {
            loadCallBack = LoadCallBack.LoadCommQueryBack;
            LiProcess process = new LiProcess(() =>
            {
                System.Collections.Specialized.NameValueCollection sqlStr = new System.Collections.Specialized.NameValueCollection();
                // Only the Name column is read; it is the column that funSetDGStyle,
                // checkAlreadyChoose and the click handler use.
                string arrayStr = "  Name";
                sqlStr.Set("List.Select", "   name ");
                sqlStr.Set("List.Table", "  CTabWriterType ");
                DTCommQuery = objDB.queryCommDBOther("media08", sqlStr, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(arrayStr));

            }
            );
            RunOperation(process);
            // Binds a placeholder one-column table so the grid shows its styled columns before the
            // query result is bound.
            ShowStyle();
        }

        /// <summary>
        /// DataGrid显示样式
        /// </summary>
        private void ShowStyle()
        {
            DataTable dtTemp = new DataTable("Client");
            dtTemp.Columns.Add("Name", typeof(string));
            DGClientList.DataSource = dtTemp;
            funSetDGStyle();
        }

        /// <summary>
        /// 设置DataGrid样式
        /// </summary>
        private void funSetDGStyle()
        {
            // If any step throws, the remaining styling steps are skipped and the message is shown
            // in a MessageBox.
            try
            {
                DGClientList.Columns["Name"].HeaderText = "熟悉类型";
                DGClientList.Columns["Name"].Width = 180;
                DGClientList.Columns["Name"].ReadOnly = true;

                DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
                // Read-only stops a click from starting an edit, so the value the click handler
                // writes is the one shown.
                checkColumn.ReadOnly = true;
                checkColumn.Name = "checkBox";
                checkColumn.HeaderText = "选择";
                checkColumn.Width = 55;
                checkColumn.ToolTipText = "选择";
                checkColumn.Visible = true;
                checkColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Inserted at index 0, so the checkbox sits left of Name.
                DGClientList.Columns.Insert(0, checkColumn);

                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGClientList.RowHeadersVisible = false;
                //色彩样式
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        protected override void callBackWork()
        {
            if (loadCallBack == LoadCallBack.LoadCommQueryBack)
            {
                doLoadQueryBack();
            }
            base.callBackWork();
        }

        /// <summary>
        /// Clearing the columns drops the checkbox column inserted by ShowStyle, so the insert in
        /// funSetDGStyle leaves exactly one checkBox column bound beside the new data.
        /// </summary>
        private void doLoadQueryBack()
        {
            DGClientList.DataSource = null;
            DGClientList.Columns.Clear();
            DGClientList.DataSource = DTCommQuery;
            funSetDGStyle();
            // Must run after funSetDGStyle, because the checkBox column it writes to is only added
            // there.
            checkAlreadyChoose();
        }

        /// <summary>
        /// 记录选择项目的内存
        /// </summary>
        private void checkAlreadyChoose()
        {
            //已经选择的人员
            if (arrayList.Count > 0)
            {
                // For each stored name, the first row with that Name is ticked and the scan stops.
                // Example: if arrayList holds "X", the first row whose Name is "X" is ticked;
                // names absent from the table tick nothing.
                for (int i = 0; i < arrayList.Count; i++)
                {
                    foreach (DataGridViewRow gr in DGClientList.Rows)
                    {
                        if (gr.Cells["Name"].Value.ToString() == arrayList[i].ToString())
                        {
                            gr.Cells["checkBox"].Value = true;
                            break;
                        }
                    }
                }
                // Refreshes the current cell so the ticks written in code are displayed.
                DGClientList.RefreshEdit();
            }
        }

        private void DGClientList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, so header clicks are ignored.
                if (e.RowIndex >= 0)
                {
                    // Only clicks in the checkbox column change the selection.
                    if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)
                    {
                        string selectStr = "";
                        string name = DGClientList.Rows[e.RowIndex].Cells["Name"].Value.ToString();
                        // A null value, meaning never ticked, counts as unticked, so the first
                        // click ticks the row.
                        if (DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            // bool.Parse reads the text of the stored bool to decide which way to
                            // flip.
                            if (bool.Parse(DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                            {
                                DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                                selectStr = "0";
                            }
                            else
                            {
                                DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                                selectStr = "1";
                            }
                        }
                        else
                        {
                            DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            selectStr = "1";
                        }

                        // Unticking removes only the first entry equal to this name.
                        if (selectStr == "0")
                        {
                            //表示消除
                            for (int i = 0; i < arrayList.Count; i++)
                            {
                                if (arrayList[i].ToString() == name)
                                {
                                    arrayList.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        // Ticking appends the name without checking whether it is already present.
                        if (selectStr == "1")
                        {
                            //表示新加
                            arrayList.Add(name);
                        }
                    }
                    // The check box column is read-only, so a click leaves no pending edit and the
                    // cell shows the value set above.
                    DGClientList.RefreshEdit();
                }
            }
            catch (Exception er)
            {
                // Errors are shown in a modal ThreadExceptionDialog.
                ThreadExceptionDialog EX = new ThreadExceptionDialog(er);
                EX.ShowDialog();
            }
        }
    }
}
