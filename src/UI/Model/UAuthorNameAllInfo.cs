/*
 * Shows, in a read-only grid, the records that match an author name set in strReporterName. On
 * Load, when a name is present, the data is fetched and bound, and then the grid columns are
 * relabelled and styled; a failed fetch hides the grid after a message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Data;

namespace UI.Model
{
    public class UAuthorNameAllInfo : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView DGClientList;
        #region 清除资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DGClientList);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 494);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "撰稿人查看信息";
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.GridColor = System.Drawing.SystemColors.Control;
            this.DGClientList.Location = new System.Drawing.Point(6, 13);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(782, 475);
            this.DGClientList.TabIndex = 6;
            // 
            // UAuthorNameAllInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UAuthorNameAllInfo";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.UReporterNameAllInfo_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 传进来的撰稿人名字
        /// </summary>
        public string strReporterName = "";

        /// <summary>
        /// Supplies getAuthorInfoByAuthorName, which takes the name under the key
        /// ReporterList.AuthorName.
        /// </summary>
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();

        public UAuthorNameAllInfo()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Runs on Load, so strReporterName must be set before the control is first shown; with an
        /// empty name the grid stays unbound.
        /// </summary>
        private void UReporterNameAllInfo_Load(object sender, EventArgs e)
        {
            if (strReporterName.Length > 0)
            {
                FunBingDataGrid();
            }
            else
            { 
                
            }            
        }
        /// <summary>
        /// 加载DataGridView
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                // Binding must come before styling because the columns that setDGStyle looks up by
                // name exist only once the table is bound.
                this.showInfoByPage();
                this.setDGStyle();
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }
        /// <summary>
        /// 初始化客户列表信息
        /// </summary>
        private void showInfoByPage()
        {
            try
            {
                NameValueCollection strSQL = new NameValueCollection();
                strSQL.Set("ReporterList.AuthorName", strReporterName);
                DataTable objDataSet = objDB.getAuthorInfoByAuthorName(strSQL);
 
                this.DGClientList.DataSource = objDataSet;
            }
            catch (Exception ex)
            {
                string strTemp = ex.Message.ToString();
                // Rethrows so that FunBingDataGrid shows its message and hides the grid.
                throw;
            }

        }

        private void setDGStyle()
        {
            try
            {
                // Expects the columns AuthorID, AuthorName, Mobile, Sex and Company. A missing one
                // throws, and the catch below skips the remaining styling steps without a message.
                DGClientList.Columns["AuthorID"].Visible = false;
                DGClientList.Columns["AuthorName"].HeaderText = "联系人姓名";
                DGClientList.Columns["AuthorName"].Width = 120;
                DGClientList.Columns["Mobile"].HeaderText = "电话";
                DGClientList.Columns["Mobile"].Width = 120;
                DGClientList.Columns["Sex"].HeaderText = "性别";
                DGClientList.Columns["Sex"].Width = 80;
                DGClientList.Columns["Company"].HeaderText = "家庭住址";
                DGClientList.Columns["Company"].Width = 180;

                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                // The grid is made view-only, with alternating rows shaded white and light yellow.
                DGClientList.ReadOnly = true;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
    }
}
