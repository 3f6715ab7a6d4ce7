/*
 * A dialog for picking organizations. arrayList holds the chosen IDs, arraylistCurrent the
 * matching names, and both are edited together at the same index. On load the grid shows only the
 * chosen pairs. A search runs a name LIKE query through LiProcess and RunOperation. callBackWork
 * then merges the result so chosen entries sit on top, rebinds the grid, adds a check-box column
 * and ticks the chosen rows. Ticking or unticking a row adds it to both lists or removes it from
 * them, and the caller reads the lists afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using Budget.Properties;
using System.Collections.Specialized;
using PelsaVia.Class;
using PelsaVia.DBWeb;
using PelsaVia.Tools.Class;
using LiProcessWindow;

namespace PelsaVia.Connection.USubModel
{
    /// <summary>
    /// RunOperation and the callBackWork hook come from LiProcessBase.
    /// </summary>
    public class FrmShowInsitution:LiProcessBase
    {
        /// <summary>
        /// Filled by the search delegate and consumed by doLoadQueryBack and funBingDT.
        /// </summary>
        private DataTable DTCommQuery;

        private DataGridView DGClientList;
        private Label label2;
        private TextBox txtInsitution;
        private Button btnInsitution;

        //选择客户传过来的客户编号，若为“”，则选择所有客户。
        public string strProID = "";
        /// <summary>
        /// Callers may preload both lists; arraylistCurrent must hold at least as many items as
        /// arrayList, because every loop indexes it by arrayList's index.
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        public ArrayList arraylistCurrent = new ArrayList();
        DBReadDataFace objDB = new DBReadDataFace();
        UI.DBWeb.DBAllInfoRead objDB2 = new UI.DBWeb.DBAllInfoRead();
        /// <summary>
        /// Tells callBackWork whether the operation that just ran was a search.
        /// </summary>
        LoadCallBack loadCallBack = LoadCallBack.LoadNo;
        private System.ComponentModel.IContainer components = null;

        public FrmShowInsitution()
        {
            InitializeComponent();
        }

        private void FrmReturnLoan_Load(object sender, EventArgs e)
        {
            this.ShowStyle();
        }
        private void ShowStyle()
        {
            // The first view has only the preselected pairs, with no query run.
            DataTable dt = new DataTable("Client");
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            for (int i = 0; i < arrayList.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["ID"] = arrayList[i].ToString();
                dr["Name"] = arraylistCurrent[i].ToString();

                dt.Rows.Add(dr);
            }
            this.DGClientList.DataSource = dt;

            // Styling must follow the binding because it looks up the bound ID and Name columns by
            // name. The ticks must follow the styling because the check-box column is created
            // there.
            this.funSetDGStyle();
            this.checkAlreadyChoose();
        }

        private void funSetDGStyle()//对数据显示格式进行设置。
        {
            try
            {
                // ID is hidden but kept, since checkAlreadyChoose and the click handler compare
                // against it.
                this.DGClientList.Columns["ID"].Visible = false;
                this.DGClientList.Columns["Name"].HeaderText = "机构名称";
                this.DGClientList.Columns["Name"].Width = 200;
                this.DGClientList.Columns["Name"].ReadOnly = true;

                DataGridViewCheckBoxColumn columnCheckBox = new DataGridViewCheckBoxColumn();
                // Read-only so the grid never toggles the box by itself;
                // DGClientList_CellContentClick sets the value explicitly.
                columnCheckBox.ReadOnly = true;
                columnCheckBox.Name = "checkBox";
                columnCheckBox.HeaderText = "选择";
                columnCheckBox.Width = 70;
                columnCheckBox.ToolTipText = "选择";
                columnCheckBox.Visible = true;
                // The column is unbound, so its values are lost on every rebind; this is why
                // checkAlreadyChoose runs after each binding.
                this.DGClientList.Columns.Insert(0, columnCheckBox);

                this.DGClientList.AllowUserToAddRows = false;
                this.DGClientList.AllowUserToDeleteRows = false;
                this.DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.DGClientList.RowHeadersVisible = false;
                this.DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                this.DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                string sss = ex.Message.ToString();
            }
        }
        protected override void callBackWork()
        {
            // Only a finished search triggers a rebind; the base callBackWork runs in every case.
            if (loadCallBack == LoadCallBack.LoadCommQueryBack)
            {
                doLoadQueryBack();
            }
            base.callBackWork();
        }
        private void doLoadQueryBack()
        {
            // Clearing the source and the columns drops the old check-box column, so funSetDGStyle
            // can insert a fresh one named checkBox.
            this.DGClientList.DataSource = null;
            this.DGClientList.Columns.Clear();
            this.funBingDT();//绑定隐藏的列


            this.DGClientList.DataSource = DTCommQuery;


            this.funSetDGStyle();
            this.checkAlreadyChoose();
        }
        /// <summary>
        /// Example: chosen IDs [A,B] with names [a,b] and result rows [B,C]. B is removed, giving
        /// [C]. A is inserted at 0, giving [A,C], then B at 0, giving [B,A,C]. Chosen entries end
        /// up in reverse order above the results, and only the first result row with each chosen ID
        /// is removed.
        /// </summary>
        private void funBingDT()
        {
            //负责把查询出的表里的项行和以前的匹配。
            for (int i = 0; i < arrayList.Count; i++)//查询的表里如果你有已选的就移除掉。
            {
                for (int j = 0; j < DTCommQuery.Rows.Count; j++)
                {
                    string strID = DTCommQuery.Rows[j]["ID"].ToString();
                    if (arrayList[i].ToString() == strID)
                    {
                        DTCommQuery.Rows.RemoveAt(j);
                        break;
                    }
                }
            }
            for (int i = 0; i < arrayList.Count; i++)//把选择的数据加入到前两列(ID,Name)
            {
                DataRow dr = DTCommQuery.NewRow();
                dr["ID"] = arrayList[i].ToString();
                dr["Name"] = arraylistCurrent[i].ToString();

                DTCommQuery.Rows.InsertAt(dr, 0);
            }
        }
        /// <summary>
        /// 若显示的客户列表中有已选择的客户，则将它选中
        /// </summary>
        private void checkAlreadyChoose()
        {
            // For each chosen ID, only the first grid row with that ID is ticked.
            if (arrayList.Count > 0)
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    foreach (DataGridViewRow row in this.DGClientList.Rows)
                    {
                        if (row.Cells["ID"].Value.ToString() == arrayList[i].ToString())
                        {
                            row.Cells["checkBox"].Value = true;
                            break;
                        }
                    }
                }
                this.DGClientList.RefreshEdit();
            }
        }
        private void DGClientList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header row carry index -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                else
                {
                    // Only the check-box column changes the selection; clicks in other columns
                    // skip to CancelEdit.
                    if (e.ColumnIndex == this.DGClientList.Columns["checkBox"].Index)
                    {
                        //choose表示选择了还是没选择，在增加数组元素还是减少元素用到。
                        string choose = "";
                        //strValue表示以前已经选择了（以前加进了AL_join），现在是不选择（把AL_join减少元素）
                        //strValue1表示选择了（以前没加进去AL_join），现在是选择它（把AL_join增加元素）
                        string strValue = this.DGClientList.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                        string strValue1 = this.DGClientList.Rows[e.RowIndex].Cells["Name"].Value.ToString();
                        // A null value means the box was never set and counts as unticked, so the
                        // click selects the row.
                        if (this.DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(this.DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            this.DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            choose = "0";//要减少组（因为已选择的现在要取消选择）
                        }
                        else
                        {
                            this.DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            choose = "1";//要增加组（因为没选择的现在要选择）
                        }
                        //以下实现AL_joi的增加和减少操作。
                        //如果choose==0，表明是减少元素，则我用AL_join里存的值来与减少的那行匹配，找到了就想办法减少掉。
                        if (choose == "0")
                        {
                            // Removes the first matching ID and the name at the same index, which
                            // keeps the two lists aligned.
                            for (int i = 0; i < arrayList.Count; i++)
                            {
                                if (arrayList[i].ToString() == strValue)//ID匹配就是找到了。
                                {
                                    arrayList.RemoveAt(i);//移除掉
                                    arraylistCurrent.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        // The new pair is appended at the end of both lists.
                        if (choose == "1")//如果choose==1,表明是增加元素，则直接一个一个ADD就可。
                        {
                            arrayList.Add(strValue);
                            arraylistCurrent.Add(strValue1);
                        }
                    }
                    // The click's pending check-box edit is dropped (RefreshEdit throws on a check box under Mono).
                    this.DGClientList.CancelEdit();
                }
            }
            catch (Exception ex)
            {
                ThreadExceptionDialog dialog = new ThreadExceptionDialog(ex);
                dialog.ShowDialog();
            }
        }

        private void btnInsitution_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text shows a message and starts no query.
                if (this.txtInsitution.Text.Length > 0)
                {
                    LiProcess process;
                    // The grid is emptied right away; doLoadQueryBack rebuilds it once the query
                    // returns.
                    this.DGClientList.Columns.Clear();  //使列重新绑定
                    // Set before RunOperation so callBackWork recognises the search.
                    loadCallBack = LoadCallBack.LoadCommQueryBack;
                    NameValueCollection nameValue = new NameValueCollection();
                    string strTemp = "ID,Name ";
                    nameValue.Set("List.Select", " organization_id as id,organizationcname as name");
                    // The trimmed text matches anywhere in organizationcname, with single quotes
                    // doubled; the column aliases match the ID,Name field list in strTemp.
                    nameValue.Set("List.Table", " ctaborganization where organizationcname like '%" + this.txtInsitution.Text.Trim().Replace("'", "''") + "%'");
                    // The delegate only fills DTCommQuery; the grid is touched later, in
                    // callBackWork.
                    process = new LiProcess(delegate()
                    {
                        DTCommQuery = objDB.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strTemp));
                    });
                    base.RunOperation(process);
                }
                else
                {
                    MessageBox.Show("没有填写姓名");
                }
            }
            catch (Exception ex)
            {
                ThreadExceptionDialog dialog = new ThreadExceptionDialog(ex);
                dialog.Show();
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

        private void InitializeComponent()
        {
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInsitution = new System.Windows.Forms.TextBox();
            this.btnInsitution = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.Location = new System.Drawing.Point(3, 33);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(387, 455);
            this.DGClientList.TabIndex = 7;
            this.DGClientList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellContentClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "资源名称";
            // 
            // txtInsitution
            // 
            this.txtInsitution.Location = new System.Drawing.Point(76, 3);
            this.txtInsitution.Name = "txtInsitution";
            this.txtInsitution.Size = new System.Drawing.Size(144, 21);
            this.txtInsitution.TabIndex = 9;
            // 
            // btnInsitution
            // 
            this.btnInsitution.Location = new System.Drawing.Point(253, 3);
            this.btnInsitution.Name = "btnInsitution";
            this.btnInsitution.Size = new System.Drawing.Size(51, 24);
            this.btnInsitution.TabIndex = 8;
            this.btnInsitution.Text = "检索";
            this.btnInsitution.UseVisualStyleBackColor = true;
            this.btnInsitution.Click += new System.EventHandler(this.btnInsitution_Click);
            // 
            // FrmShowInsitution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 490);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtInsitution);
            this.Controls.Add(this.btnInsitution);
            this.Controls.Add(this.DGClientList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmShowInsitution";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择资源";
            this.Load += new System.EventHandler(this.FrmReturnLoan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// LoadNo is the starting value, so callBackWork does nothing until a search sets
        /// LoadCommQueryBack.
        /// </summary>
        private enum LoadCallBack
        {
            LoadCommQueryBack,//检索开始
            LoadNo//载入空
        }
    }
}
