/*
 * Shows the uploaded-file records for one organization (strProID) from one of three tables chosen
 * by fileMode. It lets the user download a row's file or delete a record. Loading and deleting
 * each run their database call inside a LiProcess passed to RunOperation. Before each run,
 * loadCallBack or formFlag is set, and callBackWork reads these flags to decide whether to bind
 * the query result or report the delete outcome. Callers set fileMode and strProID before the form
 * loads. Right-clicking a row stores its ID in strID, and the delete menu item uses that ID.
 */
#region

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using Budget.Properties.Properties;
using LiProcessWindow;
using PelsaVia.Tools.Class;
using System.IO;


#endregion

namespace PelsaVia.Connection.USubModel
{
    public class FrmShowUpfile : LiProcessBase
    {
        /// <summary>
        /// Filled inside the load operation and bound to the grid later in doLoadQueryBack.
        /// </summary>
        private DataTable DTCommQuery;
        private DataGridView DGClientList;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolDelete;
        private IContainer components = null;

        /// <summary>
        /// One instance is shared by the load query, the delete and the download.
        /// </summary>
        private readonly DBReadDataFace objDB = new DBReadDataFace();
        /// <summary>
        /// Set to LoadCommQueryBack on load and reset in callBackWork, so the query result is bound
        /// only once.
        /// </summary>
        private LoadCallBack loadCallBack = LoadCallBack.LoadNo;
        /// <summary>
        /// ID of the last right-clicked row. Both the delete SQL and delItemFromDG use it; it stays
        /// empty until a right-click happens.
        /// </summary>
        private string strID= string.Empty;
        /// <summary>
        /// Trimmed reply of the delete call; doPrintMes treats "1" as success and anything else as
        /// failure.
        /// </summary>
        private string strRet = "";
        /// <summary>
        /// Picks the table for both query and delete; with the default IsNo, neither statement
        /// names a table.
        /// </summary>
        public FileMode fileMode = FileMode.IsNo;
        private FormFlag formFlag = FormFlag.IsNo;
       

        public string strProID = "";

        #region 构造函数

        public FrmShowUpfile()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体初始化
        /// <summary>
        /// Builds the query parameters inside the operation, so the database read runs through
        /// RunOperation rather than directly in the Load event.
        /// </summary>
        private void FrmReturnLoan_Load(object sender, EventArgs e)
        {
            loadCallBack = LoadCallBack.LoadCommQueryBack;
            var runOperation = new LiProcess(
                () =>
                {
                    var nameValue = new NameValueCollection();
                    // Column names passed as an array alongside the select list; DownLoad in the
                    // select is a constant '下载' text aliased as a column, so every row gets a
                    // download cell.
                    string strLogItems = " ID,OrganizationID,Name,FileName, InsertDate,UserID,DownLoad  ";//查询记录条件
                    nameValue.Set("List.Select", " ID,OrganizationID,Name,FileName, InsertDate,UserID,'下载' as DownLoad ");
                    // At most one of these three checks matches; if fileMode is IsNo, List.Table
                    // is never set.
                    if(fileMode==FileMode.IsArrayDate)
                    {
                        // EscapeSql doubles quotes in the ID, so a'b is sent as 'a''b'.
                        nameValue.Set("List.Table", " CTabOrganizationArrayDate where OrganizationID='" + EscapeSql(strProID) + "'");
                    }
                    if(fileMode==FileMode.IsFrameWork)
                    {
                        nameValue.Set("List.Table", " CTabOrganizationFrameWork where OrganizationID='" + EscapeSql(strProID) + "'");
                    }
                    if(fileMode==FileMode.IsPublish)
                    {
                        nameValue.Set("List.Table", " CTabOrganizationPublishExample where OrganizationID='" + EscapeSql(strProID) + "'");
                    }
                    DTCommQuery = objDB.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strLogItems));
                });
            RunOperation(runOperation);
        }

        private void ShowStyle()
        {
            var dtCient = new DataTable("Client");
            dtCient.Columns.Add("Name", typeof (string));
            DGClientList.DataSource = dtCient;

            funSetDGStyle();
        }
        #endregion
        #region 设置DataGridView格式   
        /// <summary>
        /// DataGridView的样式.
        /// </summary>
        private void funSetDGStyle()
        {
            // The Columns indexer returns null for a missing name, so any absent column throws
            // here; the message box shows the error and the remaining styling is skipped.
            try
            {
                
                
                  DGClientList.Columns["ID"].Visible = false;
                  DGClientList.Columns["OrganizationID"].HeaderText = "编号";
                  DGClientList.Columns["OrganizationID"].Width = 70;
                  DGClientList.Columns["OrganizationID"].ReadOnly = true;
                  // Hidden, but the download click still reads this cell as the server file path.
                  DGClientList.Columns["Name"].Visible = false;
                  DGClientList.Columns["FileName"].HeaderText = "上传文件信息";
                  DGClientList.Columns["FileName"].Width = 260;
                  DGClientList.Columns["FileName"].ReadOnly = true;
                  DGClientList.Columns["InsertDate"].HeaderText = "上传时间";
                  DGClientList.Columns["InsertDate"].Width = 160;
                  DGClientList.Columns["InsertDate"].ReadOnly = true;
                  DGClientList.Columns["UserID"].HeaderText = "上传人";
                  DGClientList.Columns["UserID"].Width = 100;
                  DGClientList.Columns["UserID"].ReadOnly = true;
                  // Empty header plus fixed colours make this column act as the clickable download
                  // button.
                  DGClientList.Columns["DownLoad"].HeaderText = "";
                  DGClientList.Columns["DownLoad"].Width = 70;
                  DGClientList.Columns["DownLoad"].ReadOnly = true;
                  DGClientList.Columns["DownLoad"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                  DGClientList.Columns["DownLoad"].DefaultCellStyle.BackColor = Color.LemonChiffon;
                  DGClientList.Columns["DownLoad"].DefaultCellStyle.ForeColor = Color.DarkSalmon;
                  DGClientList.Columns["DownLoad"].DefaultCellStyle.Font = new Font("", 9, FontStyle.Bold);
                  DGClientList.AllowUserToAddRows = false;
                  DGClientList.AllowUserToDeleteRows = false;
                  DGClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;   //整行改变颜色
                  DGClientList.RowHeadersVisible = false;//去掉行头
                  //--------颜色
                  DGClientList.RowsDefaultCellStyle.BackColor = Color.White;  //设置行的颜色
                  DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal; null is returned
        /// unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// The two checks are independent, and each flag is reset before its handler runs, so a
        /// later callback does not repeat the work.
        /// </summary>
        protected override void callBackWork()
        {
            //如果是加载查询回调
            if (loadCallBack == LoadCallBack.LoadCommQueryBack)
            {
                loadCallBack = LoadCallBack.LoadNo;
                doLoadQueryBack();
            }

            if (formFlag == FormFlag.IsDel)
            {
                formFlag = FormFlag.IsNo;
                doPrintMes();
            }

            base.callBackWork();
        }

        private void doPrintMes()
        {
            if (strRet == "1")
            {
                MessageBox.Show("删除成功");
                delItemFromDG(strID);
            }
            else
                MessageBox.Show("删除失败");
        }


        /// <summary>
        /// Removes the first row whose ID text equals value; the break stops the foreach
        /// immediately after the collection has been changed.
        /// </summary>
        private void delItemFromDG(string value)
        {
            foreach (DataGridViewRow rItem in DGClientList.Rows)
            {
                if (rItem.Cells["ID"].Value.ToString() == value)
                {
                    DGClientList.Rows.Remove(rItem);
                    break;
                }
            }
        }

        private void doLoadQueryBack()
        {
            // Clearing the source and columns first drops the previously generated columns, so
            // rebinding regenerates them from DTCommQuery before funSetDGStyle looks them up by
            // name.
            DGClientList.DataSource = null;
            DGClientList.Columns.Clear();
            DGClientList.DataSource = DTCommQuery;
            funSetDGStyle();
        }

        private void DGClientList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1.
            if (e.RowIndex < 0) return;
            if(e.ColumnIndex==DGClientList.Columns["DownLoad"].Index)
            {
                //弹出对话框选择地址FolderBrowserDialog
                if(MessageBox.Show("你确定要下载该文件吗？", "下载吗", MessageBoxButtons.YesNo)==DialogResult.No) return;
                    FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                    browserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
                    if (browserDialog.ShowDialog() != DialogResult.OK) return;
                    string filepath = browserDialog.SelectedPath;
                    // The hidden Name cell holds the server-side path. For example, folder C:\out
                    // and name a.doc give the local path C:\out\下载a.doc.
                    string filepath1 = DGClientList.Rows[e.RowIndex].Cells["Name"].Value.ToString();//服务器的地址
                    objDB.getServerPath(filepath1, filepath+"\\下载"+filepath1);//下载
                    MessageBox.Show("保存在\n" + filepath + "中\n文件名为 下载" + filepath1);

            }
        }

        /// <summary>
        /// formFlag is set before the operation so callBackWork reports the result; the table
        /// follows fileMode, and with IsNo the statement is only "delete from ".
        /// </summary>
        private void toolDelete_Click(object sender, EventArgs e)
        {
            formFlag = FormFlag.IsDel;
            var nameValue = new NameValueCollection();
            string strSql = "delete from ";
            if(fileMode==FileMode.IsArrayDate)
            {
                strSql = strSql +
                         " CTabOrganizationArrayDate where id='" + EscapeSql(strID) + "'";
            }
            if (fileMode == FileMode.IsFrameWork)
            {
                strSql = strSql +
                         " CTabOrganizationFrameWork where id='" + EscapeSql(strID) + "'";
            }
            if (fileMode == FileMode.IsPublish)
            {
                strSql = strSql +
                         " CTabOrganizationPublishExample where id='" + EscapeSql(strID) + "'";
            }

          
            nameValue.Set("List.Delete", strSql);
            // The current user's ID from settings is sent with the delete request.
            nameValue.Set("List.MemberID", Settings.Default.UserID);
            var runOperation = new LiProcess(
                () =>
                {
                    // Trim strips surrounding whitespace so the later comparison with "1" matches.
                    strRet = objDB.delCommBaseDBName("media08", nameValue).Trim();
                });

            RunOperation(runOperation);
        }
        /// <summary>
        /// Public with explicit values because callers set fileMode from outside the form.
        /// </summary>
        public enum FileMode
        {
            IsNo=0,
            IsArrayDate=1,//已经排片计划下载
            IsPublish=2,//宣传片
            IsFrameWork=3,//框架协议
        }
        enum LoadCallBack
        {
            LoadCommQueryBack,
            LoadNo
        }
        enum FormFlag
        {
            IsNo,
            IsDel
        }

        /// <summary>
        /// Attaches the delete menu to the whole grid and records the row's ID; a null ID cell
        /// would throw on ToString.
        /// </summary>
        private void DGClientList_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            DGClientList.ContextMenuStrip = contextMenuStrip1;
            strID = DGClientList.Rows[e.RowIndex].Cells["ID"].Value.ToString();
        }

        /// <summary>
        /// 右键点行：记下该行编号并挂上删除菜单（Mono 的表格不触发 RowContextMenuStripNeeded）
        /// </summary>
        private void DGClientList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right-clicks on data rows are forwarded; header cells have RowIndex -1.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                DGClientList_RowContextMenuStripNeeded(sender, new DataGridViewRowContextMenuStripNeededEventArgs(e.RowIndex));
        }

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1, before the base form's
        /// own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the grid's click, mouse-down and context-menu events, the
        /// delete item's click and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DGClientList = new DataGridView();
            contextMenuStrip1 = new ContextMenuStrip(components);
            toolDelete = new ToolStripMenuItem();
            ((ISupportInitialize)DGClientList).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // DGClientList
            // 
            DGClientList.BackgroundColor = SystemColors.Control;
            DGClientList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGClientList.Dock = DockStyle.Fill;
            DGClientList.GridColor = Color.DarkRed;
            DGClientList.Location = new Point(0, 0);
            DGClientList.Name = "DGClientList";
            DGClientList.RowTemplate.Height = 23;
            DGClientList.Size = new Size(733, 490);
            DGClientList.TabIndex = 7;
            DGClientList.CellClick += DGClientList_CellClick;
            DGClientList.RowContextMenuStripNeeded += DGClientList_RowContextMenuStripNeeded;
            DGClientList.CellMouseDown += DGClientList_CellMouseDown;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolDelete });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(95, 26);
            // 
            // toolDelete
            // 
            toolDelete.Name = "toolDelete";
            toolDelete.Size = new Size(152, 22);
            toolDelete.Text = "删除";
            toolDelete.Click += toolDelete_Click;
            // 
            // FrmShowUpfile
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(733, 490);
            Controls.Add(DGClientList);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "FrmShowUpfile";
            StartPosition = FormStartPosition.CenterParent;
            Text = "日志信息";
            Load += FrmReturnLoan_Load;
            ((ISupportInitialize)DGClientList).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
