/*
 * Lists contacts flagged as mis-entered and not deleted, newest entries first, in a read-only
 * grid. On load, findDT queries "media08" through objDB2 with a select clause and a table clause,
 * and the load handler renames the six columns by position.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using PelsaVia.Tools.Class;

namespace Budget.MediaSystem.Connection.USubModel
{
    /// <summary>
    /// 录入错误的联系人（录入错误管理）
    /// </summary>
    public class FrmManagerResourceLog : Form
    {
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        private System.ComponentModel.IContainer components = null;
        private DataGridView DGResourceList;

        public FrmManagerResourceLog()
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
            this.DGResourceList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGResourceList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGResourceList
            // 
            this.DGResourceList.AllowUserToAddRows = false;
            this.DGResourceList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGResourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGResourceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGResourceList.GridColor = System.Drawing.SystemColors.Highlight;
            this.DGResourceList.Name = "DGResourceList";
            this.DGResourceList.ReadOnly = true;
            this.DGResourceList.RowTemplate.Height = 23;
            this.DGResourceList.TabIndex = 0;
            // 
            // FrmManagerResourceLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 534);
            this.Controls.Add(this.DGResourceList);
            this.Name = "FrmManagerResourceLog";
            this.Text = "录入错误的联系人";
            this.Load += new System.EventHandler(this.FrmManagerResourceLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGResourceList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FrmManagerResourceLog_Load(object sender, EventArgs e)
        {
            DGResourceList.DataSource = findDT();
            string[] arrHead = { "联系人", "手机号", "录入人", "录入时间", "最后更新人", "更新时间" };
            // Headers are set by index, so their order must follow fieldName in findDT.
            for (int i = 0; i < arrHead.Length; i++)
                DGResourceList.Columns[i].HeaderText = arrHead[i];
        }

        /// <summary>
        /// 标记了录入错误（ischeckflag 1）且未删除的联系人，新录入的在前
        /// </summary>
        private System.Data.DataTable findDT()
        {
            string fieldName = "ResourceName,Mobile,InsertName,InsertTime,UpdateName,UpdateTime";
            NameValueCollection nameValue = new NameValueCollection();
            // The left joins keep contacts whose member row is missing, and isnull then shows the
            // raw insert or update ID instead of a name.
            nameValue.Set("List.Select", " p.resourcename,p.mobile,isnull(m1.name,p.insert_id),p.insert_time,isnull(m2.name,p.update_id),p.update_time ");
            nameValue.Set("List.Table", " CTabResource_Person p left join TabMember m1 on m1.id=p.insert_id left join TabMember m2 on m2.id=p.update_id where p.ischeckflag=1 and p.del=0 order by p.insert_time desc ");
            return objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(fieldName));
        }
    }
}
