/*
 * Shows a checklist of client rows and keeps the ones the user ticks in the public arrayList. On
 * Load, the grid first gets an empty ID/Name/ID2 table so its columns exist at once, while a query
 * filtered by strProID is handed to the base class through RunOperation. When callBackWork runs
 * with the LoadCommQueryBack flag set, the query result replaces the empty table, styling is
 * reapplied and rows already in arrayList are ticked. Each click on the check column then adds or
 * removes a {key, name} pair, so arrayList must be filled before Load for earlier choices to show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using LiProcessWindow;
using PelsaVia.Tools.Class;
using PelsaVia.DBWeb;

namespace Budget.MediaSystem.Connection.USubModel
{
    /// <summary>
    /// 选择消耗客户对话框
    /// </summary>
    public partial class FrmSelectClientID : LiProcessWindow.LiProcessBase
    {
        /// <summary>
        /// Inserted as-is between the parentheses of an IN filter on Industryid09, so it must
        /// already be a comma-separated list of values.
        /// </summary>
        public string strProID = "";
        /// <summary>
        /// Each entry is a string[] of two items, the key "ID-ID2" and the client name; matching
        /// uses only the first item.
        /// </summary>
        public ArrayList arrayList = new ArrayList();
        PelsaVia.DBWeb.DBReadDataFace objDB = new PelsaVia.DBWeb.DBReadDataFace();
        public FrmSelectClientID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tells callBackWork which finished operation to handle; Load sets it and callBackWork
        /// resets it so the result is bound once.
        /// </summary>
        LoadCallBack loadCallBack = LoadCallBack.LoadNo;
        /// <summary>
        ///  LoadNo,
        ///  LoadCommQueryBack,变换消耗客户
        /// </summary>
        enum LoadCallBack
        {
            LoadCommQueryBack,
            LoadNo
        }
        /// <summary>
        /// Filled by the query inside the operation and read only in doLoadQueryBack.
        /// </summary>
        private System.Data.DataTable DTCommQuery = null;
        private void FrmReturnLoan_Load(object sender, EventArgs e)
        {
            // Set before RunOperation so callBackWork recognises the result of this load.
            loadCallBack = LoadCallBack.LoadCommQueryBack;
            LiProcessWindow.LiProcessBase.LiProcess liProcess = new LiProcess(() =>
            {
                #region 加载部分
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                // These names become the grid columns ID, Name and ID2 that later code looks up by
                // name.
                string strKey = " ID,Name,ID2 ";
                // The industry column is aliased to id2 so it lines up with the third key name.
                nv.Set("List.Select", " Id,Name,industryid09 as id2  ");
                nv.Set("List.Table", "  TabClient where Industryid09 in (" + strProID + ") ");
                DTCommQuery = this.objDB.queryComm(nv, ClassUtil.ConvertStringToArray(strKey));
                #endregion
            });
            base.RunOperation(liProcess);
            // Binds a placeholder table with the same columns so the grid has its check column
            // without waiting for DTCommQuery.
            ShowStyle();
        }
        /// <summary>
        /// 绑定样式
        /// </summary>
        private void ShowStyle()
        {
            //添加列
            System.Data.DataTable DBM = new System.Data.DataTable("Client");
            DBM.Columns.Add("ID", typeof(string));
            DBM.Columns.Add("Name", typeof(string));
            DBM.Columns.Add("ID2", typeof(string));
            DGClientList.DataSource = DBM;
            funSetDGStyle();
        }

        /// <summary>
        /// 设置表格样式
        /// </summary>
        private void funSetDGStyle()
        {
            // A failure here, such as a column name missing from the bound table, is shown in a
            // message box instead of being thrown.
            try
            {
                #region
                // ID and ID2 stay in the grid but hidden, because the selection key is built from
                // their cell values.
                DGClientList.Columns["ID"].Visible = false;
                DGClientList.Columns["Name"].HeaderText = "客户名称";
                DGClientList.Columns["Name"].Width = 180;
                DGClientList.Columns["Name"].ReadOnly = true;
                DGClientList.Columns["ID2"].Visible = false;

                
                //创建选择列
                DataGridViewCheckBoxColumn Checkbox = new DataGridViewCheckBoxColumn();
                // The check column is unbound, so its ticks live only in the grid and are lost
                // when columns are cleared on reload.
                Checkbox.ReadOnly = false;
                Checkbox.Name = "checkBox";
                Checkbox.HeaderText = "选择";
                Checkbox.Width = 75;
                Checkbox.ToolTipText = "选择";
                Checkbox.Visible = true;
                Checkbox.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //选择列插入到第一列
                DGClientList.Columns.Insert(0, Checkbox);
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect; //整行选择
                DGClientList.RowHeadersVisible = false;//去左侧空白列   
                DGClientList.RowsDefaultCellStyle.BackColor = System.Drawing.Color.White; //设置行的样式交替设置的   默认样式：1白色 2浅黄色   
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;//1白色 2浅黄色      
                #endregion
            }
            catch (Exception ex)//控制错误
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        protected override void callBackWork()
        {
            // Only the load result is handled here; any other callback goes straight to the base.
            if (loadCallBack == LoadCallBack.LoadCommQueryBack)
            {
                // Reset first so a later callBackWork does not rebind the table.
                loadCallBack = LoadCallBack.LoadNo;

                doLoadQueryBack();
            }
            base.callBackWork();
        }
        private void doLoadQueryBack()
        {
            // Clearing the source and every column removes the placeholder columns and the old
            // check column, so funSetDGStyle inserts exactly one new one.
            DGClientList.DataSource = null;
            DGClientList.Columns.Clear();
            DGClientList.DataSource = DTCommQuery;
            funSetDGStyle();
            checkAlreadyChoose();
        }
        void checkAlreadyChoose()
        {
            if (arrayList.Count > 0)
            {
                // For each saved pair, the first row whose key matches its first item is ticked; a
                // row with ID 12 and ID2 3 has key "12-3". Saved pairs matching no row stay in
                // arrayList.
                for (int i = 0; i < arrayList.Count; i++)
                {
                    foreach (System.Windows.Forms.DataGridViewRow dr in DGClientList.Rows)
                    {
                        if (dr.Cells["ID"].Value.ToString() + "-" + dr.Cells["ID2"].Value.ToString() == ((string[])arrayList[i])[0])
                        {
                            dr.Cells["checkBox"].Value = true;
                            break;
                        }
                    }
                }
                // Drops any pending grid edit so the ticks set above are what the cells show.
                DGClientList.CancelEdit();
            }
        }

        private void DGClientList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == DGClientList.Columns["checkBox"].Index)  //选择那一列           
                    {
                        string strRes = "";

                        //主键
                        string key = DGClientList.Rows[e.RowIndex].Cells["ID"].Value.ToString() + "-" + DGClientList.Rows[e.RowIndex].Cells["ID2"].Value.ToString();

                        //显示列
                        string val = DGClientList.Rows[e.RowIndex].Cells["Name"].Value.ToString();

                        //若单击前是被选中的则把值设为不选中  
                        if (DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) == true)
                        {
                            // A null cell, as on a row never ticked, fails the test above and
                            // counts as unticked, so the first click ticks it.
                            DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            strRes = "0";
                        }
                        else
                        {
                            DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            strRes = "1";
                        }
                        if (strRes == "0")
                        {
                            // Removes only the first pair with the same key.
                            for (int i = 0; i < arrayList.Count; i++)
                            {
                                if (((string[])arrayList[i])[0] == key)
                                {
                                    arrayList.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        if (strRes == "1")
                        {
                            // Added without checking whether a pair with this key is already
                            // present.
                            arrayList.Add(new string[] { key, val });
                        }
                    }
                    // Runs for a click in any column of a data row; it drops the grid's own
                    // pending edit so the value set above stands.
                    DGClientList.CancelEdit();
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in a ThreadExceptionDialog; list changes made before it
                // stay.
                System.Windows.Forms.ThreadExceptionDialog d = new System.Windows.Forms.ThreadExceptionDialog(ex);
                d.ShowDialog();
            }        
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Closing does not clear arrayList, so the ticked pairs remain readable from it.
            this.Close();
        }

    }
}
