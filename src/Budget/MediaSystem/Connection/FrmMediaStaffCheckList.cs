/*
 * Shows the people whose IDs are listed in strQueryID in a grid, lets the user pick one linked
 * media outlet per person from a dropdown, and saves the grid to an .xls file. On Load,
 * FunLoadList queries the person rows and binds them. setDGStyle then adds the MediaName combo
 * column, and LoadComBoxList fills each row's combo from a query of its own. This order matters
 * because the combo cells only exist once that column has been added. CellFormatting turns the
 * stored outlet ID into its name, and OutExcel reads both the ID and that formatted name when it
 * builds the export table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Budget.Properties;
using PelsaVia.Tools.Class;
using PelsaVia.DBWeb;
using PelsaVia.Class;
using LiExportToExcel;

namespace Budget.MediaSystem.Connection
{
    public class FrmMediaStaffCheckList : Form
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private LiMyButton.LiButton liButton1;
        private System.Windows.Forms.DataGridView DGOutExcel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Comma-separated person IDs, bare or in single quotes; it has to be set before the form
        /// loads, since Load reads it once to build the IN list.
        /// </summary>
        public string strQueryID = string.Empty;
        DBReadDataFace objDB2 = new DBReadDataFace();
        public FrmMediaStaffCheckList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the person rows first, so setDGStyle finds the ResourceID, ResourceName, Mobile
        /// and Sex columns, and LoadComBoxList finds both the rows and the MediaName column that
        /// setDGStyle adds.
        /// </summary>
        private void FunLoadList()
        {
            NameValueCollection nameValue = new NameValueCollection();
            // mStr lists the result column names passed to queryCommDBOther; they match the
            // aliases given in List.Select.
            string mStr = " ResourceID,ResourceName,Mobile,Sex";
            nameValue.Set("List.Select", " Resource_ID as ResourceID,ResourceName,Mobile,Sex");
            nameValue.Set("List.Table", "  ctabresource_person where resource_id in (" + QuoteIdList(strQueryID) + ")");
            DataTable dt = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(mStr));
            DGOutExcel.DataSource = dt;
            setDGStyle();
            LoadComBoxList();
            LoadComBoxList();
        }
        /// <summary>
        /// Turns a loose ID list into a quoted SQL list. Example: "12, 'a''b' ,,x" splits into
        /// "12", "'a''b'", "" and "x", and becomes "'12','a''b','x'".
        /// </summary>
        private static string QuoteIdList(string ids)
        {
            List<string> parts = new List<string>();
            foreach (string item in (ids ?? string.Empty).Split(','))
            {
                string s = item.Trim();
                // Strips one pair of surrounding quotes and undoes doubled quotes, so an ID that
                // is already quoted is not quoted twice.
                if (s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'"))
                    s = s.Substring(1, s.Length - 2).Replace("''", "'");
                // Empty pieces, from null input or doubled commas, are dropped; if none remain,
                // the result is an empty string.
                if (s.Length == 0)
                    continue;
                parts.Add("'" + s.Replace("'", "''") + "'");
            }
            return string.Join(",", parts);
        }
        private void setDGStyle()
        {
            // A missing column throws on its first access, and the catch discards the error, so
            // every later setting in the block, including the MediaName column, is skipped.
            try
            {
                DGOutExcel.Columns["ResourceID"].Visible = false;

                DGOutExcel.Columns["ResourceName"].HeaderText = "联系人";
                DGOutExcel.Columns["ResourceName"].Width = 80;
                DGOutExcel.Columns["ResourceName"].ReadOnly = true;

                DGOutExcel.Columns["Sex"].HeaderText = "性别";
                DGOutExcel.Columns["Sex"].Width = 60;
                DGOutExcel.Columns["Sex"].ReadOnly = true;

                DGOutExcel.Columns["Mobile"].HeaderText = "手机号";
                DGOutExcel.Columns["Mobile"].Width = 100;
                DGOutExcel.Columns["Mobile"].ReadOnly = true;

                // Added unbound after the data columns, so it is the last column and its cells
                // start empty until LoadComBoxList fills them.
                DataGridViewComboBoxColumn dgv = new DataGridViewComboBoxColumn();
                dgv.Name = "MediaName";
                dgv.HeaderText = "媒体信息";
                dgv.FlatStyle = FlatStyle.Standard;
                DGOutExcel.Columns.Add(dgv);

                DGOutExcel.AllowUserToAddRows = false;
                DGOutExcel.AllowUserToDeleteRows = false;
                DGOutExcel.RowHeadersVisible = false;
                DGOutExcel.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                DGOutExcel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGOutExcel.RowsDefaultCellStyle.BackColor = Color.White;
                DGOutExcel.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ce)
            {
                ce.Message.ToString();
            }
        }
        private void LoadComBoxList()
        {
            // Any exception, such as a null ResourceID value, ends the loop and is swallowed, so
            // rows after it get no list.
            try
            {
                // Runs one outlet query per person row, so loading time grows with the number of
                // IDs.
                foreach (DataGridViewRow dgv in DGOutExcel.Rows)
                {
                    string id = dgv.Cells["ResourceID"].Value.ToString();
                    NameValueCollection nameValue = new NameValueCollection();
                    string mStr = " ID,Name ";
                    nameValue.Set("List.Select", " organization_id as id,organizationcname as name ");
                    // The ID is embedded with its single quotes doubled, the same escaping that
                    // QuoteIdList uses.
                    nameValue.Set("List.Table", "  ctaborganization " +
                        " inner join ctabresource_organization on ctabresource_organization.organizationid="
                        + "ctaborganization.organization_id where resourceid='"+id.Replace("'", "''")+"'");
                    DataTable dt = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(mStr));
                    DataGridViewComboBoxCell dgvm = (DataGridViewComboBoxCell)dgv.Cells["MediaName"];
                    dgvm.DataSource = dt;
                    dgvm.DisplayMember = "Name";
                    // The cell stores an outlet ID and uses Name only for display.
                    dgvm.ValueMember = "ID";
                    // A person with no linked outlet keeps an empty cell, and the later rows still get their lists.
                    if (dt.Rows.Count > 0)
                        dgvm.Value = dt.Rows[0]["ID"].ToString();
                }
              
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Shows the chosen outlet's name in the dropdown cell (Mono's cell shows the ID, not the DisplayMember); OutExcel
        /// exports this text as MediaName.
        /// </summary>
        private void DGOutExcel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxCell cell = DGOutExcel.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;
            if (cell == null || !(cell.DataSource is DataTable) || e.Value == null)
                return;
            // Scans every outlet row without stopping, so with duplicate IDs the last matching
            // name is shown; an ID with no match keeps its raw value.
            foreach (DataRow dr in ((DataTable)cell.DataSource).Rows)
                if (dr["ID"].ToString() == e.Value.ToString())
                {
                    e.Value = dr["Name"].ToString();
                    e.FormattingApplied = true;
                }
        }
        private void FrmMediaStaffCheckList_Load(object sender, EventArgs e)
        {
            FunLoadList();
        }
        private void liButton1_Click(object sender, EventArgs e)
        {
            OutExcel();
        }
        /// <summary>
        /// Copies every grid row into a fresh table; the grid's five columns map onto it by name,
        /// and Charge is never filled.
        /// </summary>
        private void OutExcel()
        {
            DataTable dtexcel = new DataTable("Excel");
            dtexcel.Columns.Add("ResourceID", typeof(string));
            dtexcel.Columns.Add("MediaID", typeof(string));
            dtexcel.Columns.Add("ResourceName", typeof(string));
            dtexcel.Columns.Add("MediaName", typeof(string));
            dtexcel.Columns.Add("Sex", typeof(string));
            dtexcel.Columns.Add("Mobile", typeof(string));
            dtexcel.Columns.Add("Charge", typeof(string));

            DataRow dr; 
            foreach (DataGridViewRow dgvrow in DGOutExcel.Rows)
            {
                dr = dtexcel.NewRow();
                foreach (DataGridViewColumn dgcol in DGOutExcel.Columns)
                {
                    // The plain columns use Value.ToString(), so a null cell throws; the combo
                    // column uses Convert.ToString, which turns a null selection into an empty
                    // string.
                    if (dgcol.Name != "MediaName")
                        dr[dgcol.Name] = dgvrow.Cells[dgcol.Name].Value.ToString();
                    else
                    {
                        dr["MediaID"] = Convert.ToString(dgvrow.Cells["MediaName"].Value);
                        // FormattedValue goes through CellFormatting, so this holds the outlet
                        // name, while MediaID keeps the raw ID.
                        dr["MediaName"] = Convert.ToString(dgvrow.Cells["MediaName"].FormattedValue);
                    }
                }
                dtexcel.Rows.Add(dr);
            }

            SaveFileDialog jb = new SaveFileDialog();
            jb.Filter = "Excel File (*.xls)|*.xls";
            jb.FilterIndex = 2;//后缀  
            jb.RestoreDirectory = true;
            // Nothing is written when the dialog is cancelled.
            if (jb.ShowDialog() == DialogResult.OK)
            {
                ExportExcel ee = new ExportExcel();
                string strPath = jb.FileName;
                ee.Export_Print(strPath, dtexcel);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the export button in a 40-pixel top panel and the grid filling the lower panel,
        /// and wires CellFormatting, the button click and Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.liButton1 = new LiMyButton.LiButton();
            this.DGOutExcel = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGOutExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.liButton1);
            this.splitContainer1.Panel2.Controls.Add(this.DGOutExcel);
            this.splitContainer1.Size = new System.Drawing.Size(750, 533);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 0;
            // 
            // liButton1
            // 
            this.liButton1.BackColor = System.Drawing.Color.Transparent;
            this.liButton1.BaseColor = System.Drawing.Color.Gray;
            this.liButton1.ButtonColor = System.Drawing.Color.Gray;
            this.liButton1.ButtonText = "导出";
            this.liButton1.GlowColor = System.Drawing.Color.PowderBlue;
            this.liButton1.Location = new System.Drawing.Point(29, 5);
            this.liButton1.Name = "liButton1";
            this.liButton1.Size = new System.Drawing.Size(103, 32);
            this.liButton1.TabIndex = 0;
            this.liButton1.Click += new System.EventHandler(this.liButton1_Click);
            // 
            // DGOutExcel
            // 
            this.DGOutExcel.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGOutExcel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGOutExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGOutExcel.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGOutExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGOutExcel.GridColor = System.Drawing.SystemColors.ControlText;
            this.DGOutExcel.Location = new System.Drawing.Point(0, 0);
            this.DGOutExcel.Name = "DGOutExcel";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGOutExcel.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGOutExcel.RowTemplate.Height = 23;
            this.DGOutExcel.Size = new System.Drawing.Size(750, 489);
            this.DGOutExcel.TabIndex = 6;
            this.DGOutExcel.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGOutExcel_CellFormatting);
            // 
            // FrmMediaStaffCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 533);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmMediaStaffCheckList";
            this.Text = "媒介人员确认表";
            this.Load += new System.EventHandler(this.FrmMediaStaffCheckList_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGOutExcel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
