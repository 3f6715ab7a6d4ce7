/*
 * Shows a window listing saved groups whose flag is 1, with group name, member ID and creation
 * time. On load, findDT asks objDB2 for those rows, and the table is bound to a grid that fills
 * the form. funSetStyle then makes the three columns read-only and gives them display headers.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.Tools.Class;
using PelsaVia.DBWeb;
using UI.DBWeb;

namespace Budget.MediaSystem.Connection.USubModel
{
    public class FrmShowCollectionForDel : Form
    {
        /// <summary>
        /// Query helper that findDT uses to fetch the grid rows.
        /// </summary>
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmShowCollectionForDel"/> class.
        /// </summary>
        public FrmShowCollectionForDel()
        {
            
            InitializeComponent();
        }

       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);

        }
        private System.ComponentModel.IContainer components = null;
        #region Windows 窗体设计器生成的代码

        private DataGridView DGEventList;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.DGEventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGEventList.GridColor = System.Drawing.SystemColors.Highlight;
            this.DGEventList.Location = new System.Drawing.Point(0, 0);
            this.DGEventList.Name = "DGEventList";
            this.DGEventList.RowTemplate.Height = 23;
            this.DGEventList.Size = new System.Drawing.Size(726, 534);
            this.DGEventList.TabIndex = 9;
            // 
            // FrmShowCollectionForDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 534);
            this.Controls.Add(this.DGEventList);
            this.Name = "FrmShowCollectionForDel";
            this.Text = "录入错误的收藏夹";
            this.Load += new System.EventHandler(this.FrmShowCollectionForDel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGEventList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void FrmShowCollectionForDel_Load(object sender, EventArgs e)
        {
            // Binding must come before funSetStyle, because the columns it looks up by name are
            // generated from this table.
            DGEventList.DataSource = findDT();
            funSetStyle();
        }
        private void funSetStyle()
        {
            try
            {
                // Indexing a column that is absent from the result throws, so these three names
                // must match the select list in findDT.
                DGEventList.Columns["GroupName"].ReadOnly = true;
                DGEventList.Columns["MemberID"].ReadOnly = true;
                DGEventList.Columns["InsertTime"].ReadOnly = true;

                //栏位别名显示
                DGEventList.Columns["GroupName"].HeaderText = "收藏夹名称";
                DGEventList.Columns["MemberID"].HeaderText = "员工号";
                DGEventList.Columns["InsertTime"].HeaderText = "创建时间";


            }
            catch (Exception err)
            {
                throw err;
            }
        }
        private System.Data.DataTable findDT()
        {
            System.Data.DataTable db = new System.Data.DataTable();
            // This one comma-separated list is both the select clause and, once split by
            // ClassUtil.ConvertStringToArray, the column names passed to the query.
            string fieldName = " GroupName,MemberID,InsertTime ";
            // The filter is carried inside the table string, so only rows with flag=1 come back.
            string tableName = " CTabMyGroup where flag=1 ";
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Set("List.Select", fieldName);
            nameValue.Set("List.Table", tableName);
            db = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(fieldName));
            return db;
        }
    }

}
