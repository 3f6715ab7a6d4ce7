/*
 * Shows, for each person who updated resource records, how many of their records carry a check
 * flag of 1, optionally limited to an update-time window. The caller sets _DSTime and _DETime, and
 * the Load handler then calls findDT. findDT builds the select list and a grouped, joined FROM
 * fragment, and queries the "media08" source through objDB2. The resulting table is bound to the
 * grid before funSetStyle adjusts its columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using UI.DBWeb;
using PelsaVia.Tools.Class;
using PelsaVia.DBWeb;

namespace Budget.MediaSystem.Connection.USubModel
{
    public class FrmManagerResourceChecked : UserControl
    {
        private System.Windows.Forms.DataGridView DGEventList;
        /// <summary>
        /// Lower bound on update_time, compared strictly (&gt;); an empty value drops the
        /// condition. It is read only when Load runs, so set it before the control is shown.
        /// </summary>
        public string _DSTime = string.Empty;
        /// <summary>
        /// Upper bound on update_time, compared strictly (&lt;); an empty value drops the
        /// condition.
        /// </summary>
        public string _DETime = string.Empty;
        DBReadDataFace objDB2 = new DBReadDataFace();
        DBAllInfoRead objDB = new DBAllInfoRead();
        private IContainer components = null;
        public FrmManagerResourceChecked()
        {
            InitializeComponent();
        }

        private void FrmManagerResourceChecked_Load(object sender, EventArgs e)
        {
            DGEventList.DataSource = findDT();
            // This must follow the binding, because funSetStyle looks up columns by name and they
            // exist only once DataSource is set.
            funSetStyle();
        }
        private void funSetStyle()
        {
            DGEventList.Columns["Update_id"].Visible = false;
            DGEventList.Columns["Name"].ReadOnly = true;
            DGEventList.Columns["Numbers"].ReadOnly = true;
            DGEventList.Columns["DeptName"].ReadOnly = true;
            DGEventList.Columns["Name"].HeaderText = "录入人";
            DGEventList.Columns["Numbers"].HeaderText = "错误个数";
            DGEventList.Columns["DeptName"].HeaderText = "部门";
        }
        private DataTable findDT()
        {
            DataTable dt = new DataTable();
            string backstring = "Update_id,Name,DeptName,Numbers ";
            // The inner query counts flagged rows per update_id. For example, three rows with
            // ischeckflag=1 for one update_id give numbers=3.
            string fromstr = "( select update_id, count(resource_id) as numbers from ctabresource_person t1 where t1.ischeckflag=1 ";
          
            if (!string.IsNullOrEmpty(_DSTime))
            {
                // Each single quote is doubled so the value stays inside the SQL string literal.
                fromstr += " and update_time>'"+_DSTime.Replace("'", "''")+"' ";
            }
            if (!string.IsNullOrEmpty(_DETime))
            {
                fromstr+=" and update_time<'"+_DETime.Replace("'", "''")+"' ";
            }
            fromstr+=" group by t1.update_id ) t3  ";
            // The inner join drops any update_id that has no matching id in viewallmemberid.
            fromstr += " inner join viewallmemberid t2 on t3.update_id=t2.id ";
            NameValueCollection nameVal = new NameValueCollection();
            nameVal.Set("List.Select", backstring);
            nameVal.Set("List.Table", fromstr);
            dt = objDB2.queryCommDBOther("media08", nameVal, ClassUtil.ConvertStringToArray(backstring));
            return dt;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGEventList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGEventList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGEventList
            // 
            this.DGEventList.AllowUserToAddRows = false;
            this.DGEventList.AllowUserToDeleteRows = false;
            this.DGEventList.AllowUserToResizeRows = false;
            this.DGEventList.BackgroundColor = System.Drawing.Color.Gainsboro;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.DarkGray;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.Color.Red;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGEventList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGEventList.ColumnHeadersHeight = 20;
            this.DGEventList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.Color.Black;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGEventList.DefaultCellStyle = cellStyle;
            this.DGEventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGEventList.GridColor = System.Drawing.Color.LightGray;
            this.DGEventList.Location = new System.Drawing.Point(0, 0);
            this.DGEventList.Margin = new System.Windows.Forms.Padding(0);
            this.DGEventList.MultiSelect = false;
            this.DGEventList.Name = "DGEventList";
            this.DGEventList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.Gainsboro;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.Tan;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGEventList.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.DGEventList.RowHeadersVisible = false;
            rowsStyle.BackColor = System.Drawing.Color.Gainsboro;
            rowsStyle.ForeColor = System.Drawing.Color.DarkGreen;
            rowsStyle.SelectionBackColor = System.Drawing.Color.Tan;
            rowsStyle.SelectionForeColor = System.Drawing.Color.DarkRed;
            this.DGEventList.RowsDefaultCellStyle = rowsStyle;
            this.DGEventList.RowTemplate.Height = 23;
            this.DGEventList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGEventList.Size = new System.Drawing.Size(731, 510);
            this.DGEventList.StandardTab = true;
            this.DGEventList.TabIndex = 3;
            // 
            // FrmManagerResourceChecked
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(731, 510);
            this.Controls.Add(this.DGEventList);
            this.Name = "FrmManagerResourceChecked";
            this.Text = "已标记记者管理页面";
            this.Load += new System.EventHandler(this.FrmManagerResourceChecked_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGEventList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
