/*
 * Shows the projects, contacts, resources and amounts tied to one communication record.
 * CommunicationID must be set before showing. Load sets flag to IsQuery and hands the query to
 * RunOperation from LiProcessBase. The callBackWork override checks that flag, resets it and runs
 * doPrint, which binds dtQuery and styles the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using LiProcessWindow;

namespace PelsaVia.Connection.USubModel
{
    /// <summary>
    /// 显示交往（专题软文）所涉的联系人、资源、项目与金额
    /// </summary>
    public class FrmShowDetailCommunication : LiProcessBase
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DGCommunicationList;
        public string CommunicationID = "";
        /// <summary>
        /// IsQuery while the detail query is pending and IsNo otherwise, so callBackWork rebinds
        /// only once for each query.
        /// </summary>
        private Flag flag = Flag.IsNo;
        private DataTable dtQuery = new DataTable();
        DBReadDataFace objDB = new DBReadDataFace();
        public FrmShowDetailCommunication()
        {
            InitializeComponent();
        }

        protected override void callBackWork()
        {
            if (flag == Flag.IsQuery)
            {
                // Reset before doPrint, so a later callback without a new query does not bind
                // again.
                flag = Flag.IsNo;
                doPrint();
            }
            base.callBackWork();
        }

        /// <summary>
        /// 把检索到的交往细节绑定到数据表格中
        /// </summary>
        private void doPrint()
        {
            try
            {
                DGCommunicationList.DataSource = dtQuery;
                // Stored as pairs of column name then header text, hence the step of 2. For
                // example, i=0 gives "ProjectID" the header 项目编号.
                string[] arrHeader = { "ProjectID", "项目编号", "ResourceName", "联系人", "Mobile", "手机", "OrganizationCName", "资源", "Amount", "金额" };
                for (int i = 0; i < arrHeader.Length; i += 2)
                {
                    DGCommunicationList.Columns[arrHeader[i]].HeaderText = arrHeader[i + 1];
                    DGCommunicationList.Columns[arrHeader[i]].ReadOnly = true;
                }
                DGCommunicationList.Columns["OrganizationCName"].Width = 160;
                DGCommunicationList.AllowUserToAddRows = false;
                DGCommunicationList.AllowUserToDeleteRows = false;
                DGCommunicationList.RowHeadersVisible = false;
                DGCommunicationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGCommunicationList.RowsDefaultCellStyle.BackColor = Color.White;
                DGCommunicationList.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            }
            catch (Exception ex)
            {
                // Any failure, such as a column name missing from dtQuery, is logged instead of
                // thrown, leaving the grid as far as it got.
                ErrorLog.ErrorRoutine(false, ex);
            }
        }

        /// <summary>
        /// 后台读取交往细节
        /// </summary>
        private void FrmShowDetailCommunication_Load(object sender, EventArgs e)
        {
            flag = Flag.IsQuery;
            // Only the query runs inside RunOperation. The lambda replaces dtQuery as a whole, and
            // binding is left to doPrint through callBackWork.
            RunOperation(() => dtQuery = objDB.getCommunicationEventByID(CommunicationID));
        }

        #region  释放资源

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
            this.DGCommunicationList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGCommunicationList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGCommunicationList
            // 
            this.DGCommunicationList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGCommunicationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGCommunicationList.GridColor = System.Drawing.SystemColors.Highlight;
            this.DGCommunicationList.Location = new System.Drawing.Point(3, 2);
            this.DGCommunicationList.Name = "DGCommunicationList";
            this.DGCommunicationList.RowTemplate.Height = 23;
            this.DGCommunicationList.Size = new System.Drawing.Size(592, 295);
            this.DGCommunicationList.TabIndex = 8;
            // 
            // FrmShowDetailCommunication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(598, 299);
            this.Controls.Add(this.DGCommunicationList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmShowDetailCommunication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软文细节";
            this.Load += new System.EventHandler(this.FrmShowDetailCommunication_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGCommunicationList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private enum Flag
        {
            IsNo = 0,
            IsQuery = 1,
        }

    }
}
