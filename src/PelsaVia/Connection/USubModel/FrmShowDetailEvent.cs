/*
 * Lists the event rows of one communication record: project ID (taken from the event remark),
 * contact person, organization and amount. The caller sets CommunicationID before showing the
 * form. Load sets flag to IsQuery and hands a LiProcess that fills dtQuery to RunOperation.
 * callBackWork binds and styles dtQuery only while flag is IsQuery, clearing the flag first so
 * each Load binds once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using UI;
using LiProcessWindow;

namespace PelsaVia.Connection.USubModel
{
    /// <summary>
    /// 显示通联相关的细节信息
    /// </summary>
    public class FrmShowDetailEvent : LiProcessBase
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView DGEventList;
        /// <summary>
        /// Matched against communication_id in the query; null is treated as empty, and single
        /// quotes are doubled before being placed inside the SQL literal.
        /// </summary>
        public string CommunicationID = "";
        /// <summary>
        /// Set to IsQuery by Load and reset by callBackWork, so the grid is bound only after a
        /// query was started.
        /// </summary>
        private Flag flag = Flag.IsNo;
        /// <summary>
        /// Starts empty and is replaced by the query result inside the LiProcess work.
        /// </summary>
        private DataTable dtQuery = new DataTable();
        DBReadDataFace objDB = new DBReadDataFace();
        public FrmShowDetailEvent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flag is reset before doPrint runs, so later calls skip binding until Load sets
        /// IsQuery again; the base callBackWork runs in either case.
        /// </summary>
        protected override void callBackWork()
        {
            if (flag == Flag.IsQuery)
            {
                flag = Flag.IsNo;
                doPrint();
            }
            base.callBackWork();
        }

        /// <summary>
        /// 把检索到的人员绑定到数据表格中
        /// </summary>
        private void doPrint()
        {
            // Binding auto-generates the columns from dtQuery, so the four names styled below must
            // match the query's column names; any failure goes to ErrorLog.ErrorRoutine.
            try
            {
                DGEventList.DataSource = dtQuery;

                DGEventList.Columns["ProjectID"].HeaderText = "项目编号";
                DGEventList.Columns["ProjectID"].Width = 130;
                DGEventList.Columns["ProjectID"].ReadOnly = true;
                DGEventList.Columns["ResourceName"].HeaderText = "联系人";
                DGEventList.Columns["ResourceName"].Width = 150;
                DGEventList.Columns["ResourceName"].ReadOnly = true;
                DGEventList.Columns["OrganizationCName"].HeaderText = "资源";
                DGEventList.Columns["OrganizationCName"].Width = 160;
                DGEventList.Columns["OrganizationCName"].ReadOnly = true;
                DGEventList.Columns["Amount"].HeaderText = "金额";
                DGEventList.Columns["Amount"].Width = 80;
                DGEventList.Columns["Amount"].ReadOnly = true;

                DGEventList.AllowUserToAddRows = false;
                DGEventList.AllowUserToDeleteRows = false;
                DGEventList.RowHeadersVisible = false;
                DGEventList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGEventList.RowsDefaultCellStyle.BackColor = Color.White;
                DGEventList.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }

        /// <summary>
        /// 窗体上的相关的控件的创建
        /// </summary>
        private void FrmShowDetailCommunication_Load(object sender, EventArgs e)
        {
            // Set before RunOperation so that callBackWork knows a result is waiting to be bound.
            flag = Flag.IsQuery;
            LiProcess process = new LiProcess(() =>
            {
                // These names match the columns that doPrint styles.
                string arrayStr = " ProjectID,ResourceName,OrganizationCName,Amount ";
                System.Collections.Specialized.NameValueCollection sqlStr = new System.Collections.Specialized.NameValueCollection();
                // The event's remark field is exposed as projectid.
                sqlStr.Set("List.Select", "  ctabcommunication_event.remark as projectid,resourcename,organizationcname,amount ");
                // Left joins keep events with no matching person or organization; those rows show
                // empty contact or resource cells.
                sqlStr.Set("List.Table", " ctabcommunication_event left join ctabresource_person on ctabresource_person.resource_id =ctabcommunication_event.resource_id " 
                                         +" left join ctaborganization on ctaborganization.organization_id=ctabcommunication_event.organization_id where communication_id ='" + (CommunicationID ?? "").Replace("'", "''") + "' ");
                dtQuery = objDB.queryCommDBOther("media08", sqlStr, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(arrayStr));
            });
            RunOperation(process);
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

        /// <summary>
        /// The grid keeps a fixed size and position, and no grid events are wired; the form only
        /// displays data.
        /// </summary>
        private void InitializeComponent()
        {
            this.DGEventList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGEventList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGEventList
            // 
            this.DGEventList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGEventList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGEventList.GridColor = System.Drawing.SystemColors.Highlight;
            this.DGEventList.Location = new System.Drawing.Point(3, 2);
            this.DGEventList.Name = "DGEventList";
            this.DGEventList.RowTemplate.Height = 23;
            this.DGEventList.Size = new System.Drawing.Size(592, 295);
            this.DGEventList.TabIndex = 8;
            // 
            // FrmShowDetailEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(598, 299);
            this.Controls.Add(this.DGEventList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmShowDetailEvent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件细节";
            this.Load += new System.EventHandler(this.FrmShowDetailCommunication_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGEventList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Marks whether callBackWork has a fresh query result to bind.
        /// </summary>
        private enum Flag
        {
            IsNo = 0,
            IsQuery = 1,
        }

    }
}
