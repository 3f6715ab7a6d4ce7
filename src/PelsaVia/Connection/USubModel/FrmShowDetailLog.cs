/*
 * Shows the update-log entries whose objectid equals strProID, with a user name added to each
 * entry. Load sets loadCallBack to LoadCommQueryBack and runs a LiProcess. The process reads type,
 * table, object name, update_id and time from updatelog into DTCommQuery, then looks up each row's
 * user name. When callBackWork sees LoadCommQueryBack, doLoadQueryBack rebinds the grid from
 * scratch and styles it, hiding the raw user ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using LiProcessWindow;
using UI.DBWeb;

namespace PelsaVia.Connection.USubModel
{
    public class FrmShowDetailLog : LiProcessBase
    {
        private DataTable DTCommQuery;
        private DataGridView DGClientList;
        /// <summary>
        /// The caller sets this before showing the form; null counts as empty and single quotes are
        /// doubled before it goes into the WHERE literal.
        /// </summary>
        public string strProID = "";
        DBReadDataFace objDB = new DBReadDataFace();
        /// <summary>
        /// Resolves a user ID to a table whose first row's Name column holds the display name.
        /// </summary>
        DBAllInfoRead objDB2 = new DBAllInfoRead();
        /// <summary>
        /// Starts as LoadNo so callBackWork binds nothing until Load has started the query.
        /// </summary>
        private LoadCallBack loadCallBack = LoadCallBack.LoadNo;
        private System.ComponentModel.IContainer components = null;

        public FrmShowDetailLog()
        {
            InitializeComponent();
        }

        private enum LoadCallBack
        {
            LoadCommQueryBack = 0,
            LoadNo = 1,
        }

        private void FrmReturnLoan_Load(object sender, EventArgs e)
        {
            loadCallBack = LoadCallBack.LoadCommQueryBack;
            LiProcess process = new LiProcess(() =>
                {
                    System.Collections.Specialized.NameValueCollection sqlStr = new System.Collections.Specialized.NameValueCollection();
                    string arrayStr = " Type,TableCName,Objectname,UserID,UserName,Update_Time  ";
                    // update_id is exposed as userid, and '' as username adds an empty UserName
                    // column that the loop below fills in.
                    sqlStr.Set("List.Select", " Type,TableCName,Objectname,update_id as userid, '' as username,Update_Time  ");
                    sqlStr.Set("List.Table", " updatelog WHERE objectid='" + (strProID ?? "").Replace("'", "''") + "' ");
                    DTCommQuery = objDB.queryCommDBOther("media08", sqlStr, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(arrayStr));

                    // One lookup per log row; for example, five log rows cause five
                    // getUserNameByUserID calls. When a lookup returns no rows, UserName keeps the
                    // empty value from the query.
                    foreach (DataRow dr in DTCommQuery.Rows)
                    {
                        DataTable dt=objDB2.getUserNameByUserID(dr["UserID"].ToString());
                        if(dt.Rows.Count>0)
                            dr["UserName"]=dt.Rows[0]["Name"].ToString();
                    }
                }
            );
            // The grid is filled later in callBackWork, not here.
            RunOperation(process);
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
            // Every column name below must exist in the bound table; a missing one throws, skips
            // the rest of the styling, and shows the message in a MessageBox.
            try
            {
                DGClientList.Columns["Type"].HeaderText = "行为";
                DGClientList.Columns["Type"].Width = 100;
                DGClientList.Columns["Type"].ReadOnly = true;

                DGClientList.Columns["TableCName"].HeaderText = "操作表";
                DGClientList.Columns["TableCName"].Width = 120;
                DGClientList.Columns["TableCName"].ReadOnly = true;

                DGClientList.Columns["Objectname"].HeaderText = "信息";
                DGClientList.Columns["Objectname"].Width = 230;
                DGClientList.Columns["Objectname"].ReadOnly = true;

                // UserID stays in the table for the name lookup but is hidden, because UserName
                // shows the readable form.
                DGClientList.Columns["UserID"].Visible = false;

                DGClientList.Columns["UserName"].HeaderText = "姓名";
                DGClientList.Columns["UserName"].Width = 100;
                DGClientList.Columns["UserName"].ReadOnly = true;

                DGClientList.Columns["Update_Time"].HeaderText = "更改时间";
                DGClientList.Columns["Update_Time"].Width = 120;
                DGClientList.Columns["Update_Time"].ReadOnly = true;

                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGClientList.RowHeadersVisible = false;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Only the LoadCommQueryBack state triggers a rebind; the base callBackWork runs either
        /// way.
        /// </summary>
        protected override void callBackWork()
        {
            if (loadCallBack == LoadCallBack.LoadCommQueryBack)
            {
                doLoadQueryBack();
            }

            base.callBackWork();
        }

        /// <summary>
        /// Clearing DataSource and Columns first lets the grid regenerate its columns from
        /// DTCommQuery alone, matching the names funSetDGStyle styles.
        /// </summary>
        private void doLoadQueryBack()
        {
            DGClientList.DataSource = null;
            DGClientList.Columns.Clear();
            DGClientList.DataSource = DTCommQuery;
            funSetDGStyle();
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
        /// Sizable tool window centred on its parent; the grid keeps a fixed size.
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
            this.DGClientList.Size = new System.Drawing.Size(728, 484);
            this.DGClientList.TabIndex = 7;
            // 
            // FrmShowDetailLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 490);
            this.Controls.Add(this.DGClientList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmShowDetailLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日志信息";
            this.Load += new System.EventHandler(this.FrmReturnLoan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
