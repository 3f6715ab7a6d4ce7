/*
 * Lists processed collection-view requests, newest first, in a read-only grid. On load, findDT
 * builds a select clause and a table clause, runs them against "media08" through objDB2, and binds
 * the result. The load handler then renames the first six columns by position.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using PelsaVia.Tools.Class;

namespace Budget.MediaSystem.Connection.USubModel
{
    /// <summary>
    /// 已处理的收藏夹申请（收藏夹权限管理）
    /// </summary>
    public class FrmManagerDidCollection : Form
    {
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        private System.ComponentModel.IContainer components = null;
        private DataGridView DGCollectionList;

        public FrmManagerDidCollection()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.DGCollectionList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGCollectionList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGCollectionList
            // 
            this.DGCollectionList.AllowUserToAddRows = false;
            this.DGCollectionList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGCollectionList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGCollectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGCollectionList.GridColor = System.Drawing.SystemColors.Highlight;
            this.DGCollectionList.Name = "DGCollectionList";
            this.DGCollectionList.ReadOnly = true;
            this.DGCollectionList.RowTemplate.Height = 23;
            this.DGCollectionList.TabIndex = 0;
            // 
            // FrmManagerDidCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 534);
            this.Controls.Add(this.DGCollectionList);
            this.Name = "FrmManagerDidCollection";
            this.Text = "已处理的收藏夹申请";
            this.Load += new System.EventHandler(this.FrmManagerDidCollection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGCollectionList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FrmManagerDidCollection_Load(object sender, EventArgs e)
        {
            DGCollectionList.DataSource = findDT();
            string[] arrHead = { "收藏夹名称", "持有人", "申请人", "结果", "理由", "处理时间" };
            // Headers are set by column index, so this order must match the field list in findDT.
            for (int i = 0; i < arrHead.Length; i++)
                DGCollectionList.Columns[i].HeaderText = arrHead[i];
        }

        /// <summary>
        /// 已批准（3）或被拒绝（-1 持有人拒绝、-2 媒介负责人拒绝）的申请，新的在前
        /// </summary>
        private System.Data.DataTable findDT()
        {
            // These names label the result columns, in the same order as the select list below.
            string fieldName = "GroupName,MemberID,AppMemberName,AuditFlag,Reasult,InsertTime";
            NameValueCollection nameValue = new NameValueCollection();
            // The case maps 3 and -1 explicitly, and -2 falls into the else branch, so a status
            // outside the filter would also read as a media-head refusal.
            nameValue.Set("List.Select", " t1.groupname,t1.memberid,t2.appmembername,case t2.auditflag when 3 then '已批准' when -1 then '持有人拒绝' else '媒介负责人拒绝' end,t2.reasult,t2.inserttime ");
            nameValue.Set("List.Table", " CTabMyGroup t1 inner join CTabAuditSheet t2 on t1.iid=t2.groupid where t2.auditflag in (3,-1,-2) order by t2.inserttime desc ");
            return objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(fieldName));
        }
    }
}
