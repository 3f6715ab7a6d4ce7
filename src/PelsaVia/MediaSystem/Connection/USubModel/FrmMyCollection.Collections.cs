/*
 * Manages a "my collection" form that shows saved contact resources and saved organizations in
 * grids. It removes entries, exports a grid to an encrypted Excel file sent by email, copies rows
 * dragged from the common-group grid into the selected group, and loads tree levels when tree
 * nodes are clicked. Work queued through RunOperation sets the shared fields flag and strRet.
 * callBackWork then reads flag to pick a grid loader or the success/failure message, and
 * reLoadBaseInfo re-reads data for the active tab. Tree node tags are merged into one code string
 * by walking from the clicked node up to the root. Every SQL value passes through funEscapeSql.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.Text;
using PelsaVia.Class;
using LiExportToExcel;
using LiProcessWindow;
using PelsaVia.DBWeb;
using PelsaVia.Tools.Class;
using System.Drawing;
using UI.DBWeb;



namespace PelsaVia.MediaSystem.Connection.USubModel
{
    public partial class FrmMyCollection : LiProcessBase
    {
        /// <summary>
        /// Checks flag against each request kind in turn, so one call can serve at most one request
        /// kind. The query flags bind and format a grid, and both delete flags lead to the same
        /// result message and reload.
        /// </summary>
        protected override void callBackWork()
        {
            if (flag == Flag.IsResourceCollectionQuery)
            {
                // flag is reset before the loader runs, so the later checks in this method cannot
                // match the same request again.
                flag = Flag.IsNo;
                funLoadResourceCollectionDT();
            }
            if (flag == Flag.IsOrganizationCollectionQuery)
            {
                flag = Flag.IsNo;
                funLoadOrganizaqtionCollectionDT();
            }
            // Organization and resource deletes share this branch because both leave only strRet
            // to report.
            if (flag == Flag.IsResourceDel || flag == Flag.IsOrganizationDel)
            {
                flag = Flag.IsNo;
                doPrint();
            }
            base.callBackWork();
        }

        #region 加载相应集合资源
        /// <summary>
        /// 加载销售资源明细集合信息
        /// </summary>
        private void funLoadResourceCollectionDT()
        {
            // Any exception here, such as a required column missing from dtResourceCollection,
            // ends the setup part-way with no message.
            try
            {
                // Clearing the columns removes the unbound checkBox column from the previous load,
                // so only one checkbox column exists after the insert below.
                if (DGResourceCollection.Columns.Count > 0)
                    DGResourceCollection.Columns.Clear();
                DGResourceCollection.DataSource = dtResourceCollection;
                // The old selection list is emptied because the rows it came from have just been
                // replaced.
                funClearMyCollectionArrayList();
                // Keeps the title text before the first "共" and appends the new count, e.g. "资源 (共
                // 3 条)-" with 5 rows becomes "资源 (共 5 条)-". If the title has no "共", Substring
                // throws and the catch ends the setup here.
                groupBox2.Text = groupBox2.Text.Substring(0, groupBox2.Text.Trim().IndexOf("共")) + "共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";

                // MemberID and MyGroupName are optional in the source table, but every column
                // after them is indexed directly and must exist.
                if (DGResourceCollection.Columns.Contains("MemberID"))
                {
                    DGResourceCollection.Columns["MemberID"].Visible = false;
                }

                if (DGResourceCollection.Columns.Contains("MyGroupName"))
                {
                    DGResourceCollection.Columns["MyGroupName"].HeaderText = "所属标签";
                    DGResourceCollection.Columns["MyGroupName"].Width = 80;
                    DGResourceCollection.Columns["MyGroupName"].ReadOnly = true;
                }
                DGResourceCollection.Columns["ResourceID"].Visible = false;

                DGResourceCollection.Columns["ResourceName"].HeaderText = "联系人";
                DGResourceCollection.Columns["ResourceName"].Width = 80;
                DGResourceCollection.Columns["ResourceName"].ReadOnly = true;

                DGResourceCollection.Columns["Duty"].HeaderText = "职位";
                DGResourceCollection.Columns["Duty"].Width = 90;
                DGResourceCollection.Columns["Duty"].ReadOnly = true;

                DGResourceCollection.Columns["DepartMent"].HeaderText = "部门";
                DGResourceCollection.Columns["DepartMent"].Width = 90;
                DGResourceCollection.Columns["DepartMent"].ReadOnly = true;

                DGResourceCollection.Columns["Sex"].HeaderText = "性别";
                DGResourceCollection.Columns["Sex"].Width = 60;
                DGResourceCollection.Columns["Sex"].ReadOnly = true;

                DGResourceCollection.Columns["Mobile"].HeaderText = "手机号";
                DGResourceCollection.Columns["Mobile"].Width = 100;
                DGResourceCollection.Columns["Mobile"].ReadOnly = true;

                DGResourceCollection.Columns["Tel_O"].HeaderText = "办公电话";
                DGResourceCollection.Columns["Tel_O"].Width = 80;
                DGResourceCollection.Columns["Tel_O"].ReadOnly = true;

                // The Number column is centred and cannot be sorted by header clicks.
                DGResourceCollection.Columns["Number"].HeaderText = "绑定资源";
                DGResourceCollection.Columns["Number"].Width = 60;
                DGResourceCollection.Columns["Number"].ReadOnly = true;
                DGResourceCollection.Columns["Number"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DGResourceCollection.Columns["Number"].SortMode = DataGridViewColumnSortMode.NotSortable;

                DGResourceCollection.Columns["Alignment"].HeaderText = "分类";
                DGResourceCollection.Columns["Alignment"].Width = 80;
                DGResourceCollection.Columns["Alignment"].ReadOnly = true;

                DGResourceCollection.Columns["CommunicationTime"].HeaderText = "最后交往时间";
                DGResourceCollection.Columns["CommunicationTime"].Width = 150;
                DGResourceCollection.Columns["CommunicationTime"].ReadOnly = true;

                DGResourceCollection.Columns["PositionSort"].HeaderText = "职位类别";
                DGResourceCollection.Columns["PositionSort"].Width = 80;
                DGResourceCollection.Columns["PositionSort"].ReadOnly = true;

                DGResourceCollection.Columns["Cooperation"].HeaderText = "合作方属性";
                DGResourceCollection.Columns["Cooperation"].Width = 80;
                DGResourceCollection.Columns["Cooperation"].ReadOnly = true;

                DGResourceCollection.Columns["Email"].HeaderText = "邮件";
                DGResourceCollection.Columns["Email"].Width = 80;
                DGResourceCollection.Columns["Email"].ReadOnly = true;

                // The checkbox column is unbound, so its ticks are not stored in
                // dtResourceCollection and are lost on the next load.
                DataGridViewCheckBoxColumn col_check = new DataGridViewCheckBoxColumn();
                col_check.ReadOnly = false;
                col_check.Name = "checkBox";
                col_check.HeaderText = "选择";
                col_check.Width = 50;
                col_check.ToolTipText = "选择";
                col_check.Visible = true;

                // Inserting at index 0 makes the checkbox the first column, in front of every data
                // column.
                DGResourceCollection.Columns.Insert(0, col_check);
                DGResourceCollection.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                setDGSytle(DGResourceCollection);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 我的组织机构集合DB加载
        /// </summary>
        private void funLoadOrganizaqtionCollectionDT()
        {
            // Unlike the resource loader, this has no try block and does not clear columns, so a
            // missing column throws out to callBackWork.
            DGOrganizationCollection.DataSource = dtOrganizationCollection;
            DGOrganizationCollection.Columns["OrganizationID"].Visible = false;


            DGOrganizationCollection.Columns["OrganizationCName"].HeaderText = "资源";
            DGOrganizationCollection.Columns["OrganizationCName"].Width = 150;
            DGOrganizationCollection.Columns["OrganizationCName"].ReadOnly = true;

            DGOrganizationCollection.Columns["PublishAreaCity"].HeaderText = "区域";
            DGOrganizationCollection.Columns["PublishAreaCity"].Width = 120;
            DGOrganizationCollection.Columns["PublishAreaCity"].ReadOnly = true;

            DGOrganizationCollection.Columns["PublishCity"].HeaderText = "城市";
            DGOrganizationCollection.Columns["PublishCity"].Width = 130;
            DGOrganizationCollection.Columns["PublishCity"].ReadOnly = true;

            DGOrganizationCollection.Columns["InsertTime"].HeaderText = "收藏时间";
            DGOrganizationCollection.Columns["InsertTime"].Width = 150;
            DGOrganizationCollection.Columns["InsertTime"].ReadOnly = true;

            setDGSytle(DGOrganizationCollection);
        }


        /// <summary>
        /// Formats DGCommGroup after data is bound to it elsewhere and clears arrayListReporter.
        /// Columns are not cleared here, so the checkbox column is added only when it is not
        /// already present.
        /// </summary>
        private void funLaodDGCommGroupCollectionDT()
        {
            arrayListReporter.Clear();
            // The count is taken from the grid rows rather than from a DataTable.
            groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";

            if (DGCommGroup.Columns.Contains("MemberID"))
            {
                DGCommGroup.Columns["MemberID"].Visible = false;
            }
            if (DGCommGroup.Columns.Contains("MLabel"))
            {
                DGCommGroup.Columns["MLabel"].HeaderText = "所属标签";
                DGCommGroup.Columns["MLabel"].Width = 80;
                DGCommGroup.Columns["MLabel"].ReadOnly = true;
            }
            DGCommGroup.Columns["ResourceID"].Visible = false;

            DGCommGroup.Columns["ResourceName"].HeaderText = "联系人";
            DGCommGroup.Columns["ResourceName"].Width = 80;
            DGCommGroup.Columns["ResourceName"].ReadOnly = true;

            DGCommGroup.Columns["Duty"].HeaderText = "职位";
            DGCommGroup.Columns["Duty"].Width = 90;
            DGCommGroup.Columns["Duty"].ReadOnly = true;

            DGCommGroup.Columns["DepartMent"].HeaderText = "部门";
            DGCommGroup.Columns["DepartMent"].Width = 90;
            DGCommGroup.Columns["DepartMent"].ReadOnly = true;

            DGCommGroup.Columns["Sex"].HeaderText = "性别";
            DGCommGroup.Columns["Sex"].Width = 60;
            DGCommGroup.Columns["Sex"].ReadOnly = true;

            DGCommGroup.Columns["Mobile"].HeaderText = "手机号";
            DGCommGroup.Columns["Mobile"].Width = 100;
            DGCommGroup.Columns["Mobile"].ReadOnly = true;

            DGCommGroup.Columns["Tel_O"].HeaderText = "办公电话";
            DGCommGroup.Columns["Tel_O"].Width = 80;
            DGCommGroup.Columns["Tel_O"].ReadOnly = true;

            DGCommGroup.Columns["Number"].HeaderText = "绑定资源";
            DGCommGroup.Columns["Number"].Width = 60;
            DGCommGroup.Columns["Number"].ReadOnly = true;
            DGCommGroup.Columns["Number"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGCommGroup.Columns["Number"].SortMode = DataGridViewColumnSortMode.NotSortable;

            DGCommGroup.Columns["Alignment"].HeaderText = "分类";
            DGCommGroup.Columns["Alignment"].Width = 80;
            DGCommGroup.Columns["Alignment"].ReadOnly = true;

            DGCommGroup.Columns["CommunicationTime"].HeaderText = "最后交往时间";
            DGCommGroup.Columns["CommunicationTime"].Width = 150;
            DGCommGroup.Columns["CommunicationTime"].ReadOnly = true;

            DGCommGroup.Columns["PositionSort"].HeaderText = "职位类别";
            DGCommGroup.Columns["PositionSort"].Width = 80;
            DGCommGroup.Columns["PositionSort"].ReadOnly = true;

            DGCommGroup.Columns["Cooperation"].HeaderText = "合作方属性";
            DGCommGroup.Columns["Cooperation"].Width = 80;
            DGCommGroup.Columns["Cooperation"].ReadOnly = true;

            DGCommGroup.AllowUserToResizeRows = false;
            if (!DGCommGroup.Columns.Contains("checkBox"))
            {
                DataGridViewCheckBoxColumn col_check = new DataGridViewCheckBoxColumn();
                col_check.ReadOnly = false;
                col_check.Name = "checkBox";
                col_check.HeaderText = "选择";
                col_check.Width = 50;
                col_check.ToolTipText = "选择";
                col_check.Visible = true;
                DGCommGroup.Columns.Insert(0, col_check);
            }
            setDGSytle(DGCommGroup);
        }
        #endregion

        #region 设置DataGridView样式 set DataGridView Style
        /// <summary>
        /// Shared styling for all three grids: no row headers, no wrapping in cells or headers,
        /// grid-wide read-only, and no user-added or user-deleted rows.
        /// </summary>
        private void setDGSytle(DataGridView dgv)
        {
            try
            {
                dgv.RowHeadersVisible = false;
                dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
            }
            catch (Exception e)
            {
                // Styling errors go to ErrorLog and do not stop the caller.
                ErrorLog.ErrorRoutine(false, e);
            }
        }
        #endregion

        #region 操作成功或不成功时调用
        /// <summary>
        /// strRet holds the trimmed reply of the last update call, and only the exact text "1"
        /// counts as success.
        /// </summary>
        private void doPrint()
        {
            if (strRet == "1")
            {

                MessageBox.Show("操作成功");
                // After a successful operation, only the active tab's data is re-read, so the grid
                // reflects the change.
                reLoadBaseInfo();
            }
            else
            {
                MessageBox.Show("操作失败");
            }
        }
        #endregion

        #region 当选择不同页面时，重新加载数据
        /// <summary>
        /// Changing tabs always re-reads that tab's data, even when it was loaded before.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            reLoadBaseInfo();
        }

        /// <summary>
        /// 重新加载数据
        /// </summary>
        private void reLoadBaseInfo()
        {
            // Only the first two tab pages have a reload; selecting any other tab does nothing
            // here.
            if (tabControl1.SelectedTab == tabPage1)
            {
                funReadResourceCollectionData();
            }
            if (tabControl1.SelectedTab == tabPage2)
            {
                funReadOrganizationCollectionData();
            }
        }
        #endregion

        #region 首页_从收藏中删除销售资源Start
        /// <summary>
        /// 从收藏中删除销售资源
        /// </summary>
        private void toolRemoveFromCollection_Click(object sender, EventArgs e)
        {
            // Sends one DELETE per entry in arrayListMyCollection, matched on ResourceID and on
            // the currently selected group tag. The loop runs on the calling thread rather than
            // through RunOperation, so flag is not set and doPrint never reports the outcome. An
            // empty list sends no deletes but still reloads.
            for (int i = 0; i < arrayListMyCollection.Count; i++)
            {
                UI.Comm.C_Comm.ReporterInfo myReporter = (UI.Comm.C_Comm.ReporterInfo)arrayListMyCollection[i];
                string reporterid = myReporter.strReporterID;
                string reportername = myReporter.strReporterName;
                string insertTime = string.Empty;
                string userid = Budget.Properties.Properties.Settings.Default.UserID;

                NameValueCollection nameValues = new NameValueCollection();
                string sqlStr = "delete from ";
                // The group condition uses strTempSelectNodeTag, so an entry is removed only from
                // the group selected in the tree.
                sqlStr += " CTabMemberCollectionResource where ResourceID='" + funEscapeSql(reporterid) + "' and mygroup='" + funEscapeSql(strTempSelectNodeTag) + "' ";

                nameValues.Set("List.Update", sqlStr);
                // strRet is overwritten on each pass and ends up holding only the last delete's
                // reply.
                strRet = objDB.updateBase(nameValues).Trim();
            }
            // Reloads and then empties the selection list, so entries already removed are not sent
            // again.
            funReadResourceCollectionData();
            funClearMyCollectionArrayList();
        }

        private void funClearMyCollectionArrayList()
        {
            arrayListMyCollection.Clear();
        }
        #endregion
        /// <summary>
        /// Builds a password-protected Excel file from the given grid at a fixed path under the
        /// startup folder and mails it twice. The notice with the password goes to a fixed
        /// recipient, and a second mail without the password goes to the current user. The file is
        /// then deleted. Any failure after the first cleanup shows the exception message.
        /// </summary>
        private void sendEmail(DataGridView dgv)
        {
            try
            {
                string dir = Application.StartupPath + "\\媒介资源导出.xls";
                // An old file at the same path is removed first, and a failure to delete it is
                // ignored so the export still runs.
                try
                {

                    System.IO.FileInfo file = new System.IO.FileInfo(dir);
                    if (file.Exists)
                    {
                        file.Delete();
                    }
                }
                catch (Exception)
                {

                }
                // This generated ID becomes the Excel password and appears only in the body sent
                // to the fixed recipient.
                string a = ClassUtil.funCreateAuditID();
                string toEmail = "media-director@mail.example";
                string toEmail2 = "media-assistant@mail.example";

                ClassMember objClassMember = new ClassMember();
                string userid = Budget.Properties.Properties.Settings.Default.UserID;
                string name = objClassMember.getMemberNameByID(userid);
                string email = objClassMember.getMemberEmailByID(userid);
                NameValueCollection param = new NameValueCollection();


                // The field list here must match the selected columns because it names the
                // DataTable columns read below.
                string field = " Company,DeptName ";
                param.Set("List.Select", " Company,DeptName ");
                param.Set("List.Table", "  ctabmemberdept where memberid= '" + funEscapeSql(userid) + "'");
                DataTable dt = objDB2.queryCommDBOther("media08", param, ClassUtil.ConvertStringToArray(field));
                string compy = "";
                // The sender label joins company, department and name with no separators, e.g. "A"
                // + "B" + "C" gives "ABC". If the user has no department row, only the name is
                // used.
                if (dt.Rows.Count > 0)
                {
                    compy = dt.Rows[0]["Company"].ToString() + dt.Rows[0]["DeptName"].ToString() + name;
                }
                else
                {
                    compy = name;
                }
                string connet = "<h3>" + compy + ",申请导出媒介资源，详见附件 </h3><br><h3>导出人邮件地址为:" + email + "</h3><br><h3>文件密码为" + a + "</h3>";
                // The organization grid is exported with the shorter funOutExcel overload, and
                // every other grid passes an extra "信息" argument.
                if (dgv == DGOrganizationCollection)
                    funOutExcel(dgv, a, dir);
                else
                    funOutExcel(dgv, a, "信息", dir);
                string conties2 = "<h3>附件为导出资源，文件已加密，密码请咨询媒体关系总监李老师（李华）。</h3>";

                // The attachment is sent twice with different bodies; only the first body contains
                // the password.
                ClassUtil.funSendAutidIDAndAffix(connet, toEmail, dir);
                ClassUtil.funSendAutidIDAndAffix(conties2, email, dir);
                // The file is deleted after sending, and deletion errors are ignored so the
                // success message still appears.
                try
                {

                    System.IO.FileInfo file = new System.IO.FileInfo(dir);
                    if (file.Exists)
                    {
                        file.Delete();
                    }
                }
                catch (Exception)
                {

                }


                MessageBox.Show("导出资源已发送到您的邮箱，请查收");
            }
            catch (Exception err)
            {
                MessageBox.Show("出异常了" + err.Message.ToString());
            }
        }


        #region 导出资源到excel Start

        /// <summary>
        /// Exports the resource grid, whatever rows are shown in it.
        /// </summary>
        private void toolOut_Click(object sender, EventArgs e)
        {
            DataGridView dgv = DGResourceCollection;
            sendEmail(dgv);
        }
        #endregion

        #region 从组织机构收藏中删除组织机构Start
        /// <summary>
        /// Runs the delete inside a LiProcess. Setting flag to IsOrganizationDel makes callBackWork
        /// call doPrint, which shows the strRet result and reloads the organization tab. The row
        /// removed is the one whose ID the right-click handler last stored in strOrganizationID.
        /// </summary>
        private void toolOrganizationDel_Click(object sender, EventArgs e)
        {
            LiProcessBase.LiProcess process = new LiProcessBase.LiProcess(() =>
            {
                this.flag = Flag.IsOrganizationDel;
                NameValueCollection nameValues = new NameValueCollection();
                string sqlStr = "delete from ";
                sqlStr += " CTabMemberCollectionOrganization where MemberID='" + funEscapeSql(Budget.Properties.Properties.Settings.Default.UserID) + "' and organizationid='" + funEscapeSql(strOrganizationID) + "' ";
                nameValues.Set("List.Update", sqlStr);
                strRet = objDB.updateBase(nameValues).Trim();
            });
            RunOperation(process);
        }
        #endregion

        #region 从组织收藏中导出数Start
        private void toolOrganizationOut_Click(object sender, EventArgs e)
        {
            DataGridView dgv = DGOrganizationCollection;
            sendEmail(dgv);
        }
        #endregion

        #region 销售资源右键菜单Strat
        /// <summary>
        /// Mono 的表格不引发 CellContextMenuStripNeeded：右键按下时代为调用，按所在行设置右键菜单
        /// </summary>
        private void DGCollection_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens a menu. The handler builds the args from the clicked
            // cell and dispatches by sender, so any grid other than the resource grid goes to the
            // organization handler.
            if (e.Button != MouseButtons.Right) return;
            DataGridViewCellContextMenuStripNeededEventArgs args = new DataGridViewCellContextMenuStripNeededEventArgs(e.ColumnIndex, e.RowIndex);
            if (sender == DGResourceCollection) DGResourceCollection_CellContextMenuStripNeeded(sender, args);
            else DGOrganizationCollection_CellContextMenuStripNeeded(sender, args);
        }

        private void DGResourceCollection_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // A RowIndex of -1 is the header row, where no menu is shown.
            if (e.RowIndex > -1)
            {
                // When the hide flag is set, the grid has no context menu at all, even over data
                // rows.
                if (showFlag.Equals(ShowFlag.IsHideMyResourceMenu))
                {
                    DGResourceCollection.ContextMenuStrip = null;
                }
                else
                {
                    // The right-clicked row's ID and name are stored for whatever menu item is
                    // chosen next.
                    strMyReporterID = DGResourceCollection.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();

                    strMyReporterName = DGResourceCollection.Rows[e.RowIndex].Cells["ResourceName"].Value.ToString();

                    DGResourceCollection.ContextMenuStrip = myContextMenu;
                    // Other rows are deselected, so the menu visibly applies to this single row.
                    foreach (DataGridViewRow item in DGResourceCollection.SelectedRows)
                        item.Selected = false;
                    DGResourceCollection.Rows[e.RowIndex].Selected = true;
                }


            }
            else
            {
                DGResourceCollection.ContextMenuStrip = null;
            }


        }
        #endregion

        #region 拖拽区域设置

        /// <summary>
        /// Copies a DGCommGroup row, whose index is carried as an int in the drag data, into the
        /// group selected in the tree. If the row is not yet saved for this user and group, it is
        /// inserted into the database and into the grid. A summary of saved, failed and
        /// already-saved entries is then shown. Nothing happens without a selected group tag, and
        /// tree-node drags only read the dragged node here.
        /// </summary>
        private void DGResourceCollection_DragDrop(object sender, DragEventArgs e)
        {
            if (strTempSelectNodeTag == "") return;

            // Screen coordinates are converted to grid coordinates before HitTest. RowIndex is -1
            // when the drop is not over a row.
            int index = DGResourceCollection.HitTest(DGResourceCollection.PointToClient(new Point(e.X, e.Y)).X, DGResourceCollection.PointToClient(new Point(e.X, e.Y)).Y).RowIndex;

            TreeNode rootNode = new TreeNode();
            TreeNode dragNode = new TreeNode();
            if (dragFlag == DragFlag.IsTreeView)
            {
                rootNode = getTreeNodeRoot((TreeNode)e.Data.GetData(typeof(TreeNode)));
                dragNode = (TreeNode)e.Data.GetData(typeof(TreeNode));            //拖动的节点                                                                                   
            }

            if (dragFlag == DragFlag.IsDataTable)
            {
                try
                {
                    // The new row goes after the row under the cursor: dropping on row 2 inserts
                    // at 3, and a drop outside any row (-1) inserts at 0.
                    index += 1;
                    string resourceid = DGCommGroup.Rows[(int)e.Data.GetData(typeof(int))].Cells["ResourceID"].Value.ToString();
                    string reportername = DGCommGroup.Rows[(int)e.Data.GetData(typeof(int))].Cells["ResourceName"].Value.ToString();
                    ArrayList alArrayList = new ArrayList();
                    ClassMember objClassMember = new ClassMember();
                    string category = objClassMember.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);

                    string insertTime = string.Empty;
                    string userid = Budget.Properties.Properties.Settings.Default.UserID;

                    NameValueCollection nameValues = new NameValueCollection();
                    string temp = strTempSelectNodeTag;
                    string temp2 = strTempSelectNodeName;
                    string field = "InsertTime  ";
                    nameValues.Set("List.Select", " InsertTime ");
                    // Looks up whether this user already saved this resource in this group. A
                    // match supplies the earlier insert time.
                    nameValues.Set("List.Table","  CTabMemberCollectionResource where memberid='" + funEscapeSql(userid) + "' and resourceid='" + funEscapeSql(resourceid) + "' and mygroup='" + funEscapeSql(temp) + "'");
                    DataTable dtTemp = objDB2.queryCommDBOther("media08", nameValues, ClassUtil.ConvertStringToArray(field));
                    // An existing entry is recorded with "0" plus its insert time, which the
                    // summary lists as already saved.
                    if (dtTemp.Rows.Count > 0)
                    {
                        insertTime = dtTemp.Rows[0][0].ToString();
                        alArrayList.Add(new string[] { "0", reportername, insertTime,temp2 });
                    }
                    if (dtTemp.Rows.Count <= 0)
                    {
                        #region 收藏的数据时写到memberid为当前用户名下 Start
                        nameValues.Clear();
                        // A new entry is recorded with the insert reply as its status and an empty
                        // time.
                        nameValues.Set("List.Insert", "insert into CTabMemberCollectionResource(MemberId,resourceid,mygroup) values('" + funEscapeSql(userid) + "','" + funEscapeSql(resourceid) + "','" + funEscapeSql(temp) + "')");
                        string flag = objDB.insertBase(nameValues).Trim();
                        alArrayList.Add(new string[] { flag, reportername, "",temp2 });
                        #endregion
                    }
                    string sysRet = string.Empty;
                    string startCon = "------------------收藏成功--------------------\n";
                    string endCon = "------------------收藏失败--------------------\n";
                    string midCon = "------------------已经收藏--------------------\n";
                    // Sorts each entry into one of three sections. Status "0" with no time means
                    // the insert failed, status "0" with a time means already saved, and any other
                    // status means saved. For example, ("1", "张三", "", "组A") adds "张三 收藏到 组A"
                    // under 收藏成功.
                    for (int i = 0; i < alArrayList.Count; i++)
                    {
                        string[] temps = (string[])alArrayList[i];
                        if (temps[0] == "0")
                        {
                            if (temps[2].Length == 0)
                            {
                                endCon += "  " + temps[1] + " 收藏到 " + temps[3] + "\n";
                            }
                            else
                            {
                                midCon += "  " + temps[1] + "   收藏时间 " + temps[2] + " 收藏到 " + temps[3] + "\n";
                            }
                        }
                        else
                        {


                            startCon += "       " + temps[1] + " 收藏到 " + temps[3] + "\n";
                            // The grid's own DataTable is re-read, so the row is added to the
                            // bound data and shows at once without a reload.
                            dtResourceCollection=(DataTable)DGResourceCollection.DataSource;
                            DataRow myCopy = dtResourceCollection.NewRow();
                            dtResourceCollection.Rows.InsertAt(myCopy, index);
                            DGResourceCollection.Rows[index].Selected = true;
                            foreach (DataGridViewColumn item in DGCommGroup.Columns)
                            {
                                // Copies every column the two grids share except checkBox, so
                                // source-only columns are dropped.
                                if(item.Name!="checkBox" && DGResourceCollection.Columns.Contains(item.Name))
                                DGResourceCollection.Rows[index].Cells[item.Name.ToString()].Value = DGCommGroup.Rows[(int)e.Data.GetData(typeof(int))].Cells[item.Name.ToString()].Value;
                            }
                            // Recounts the title the same way the loader does.
                            groupBox2.Text = groupBox2.Text.Substring(0, groupBox2.Text.Trim().IndexOf("共")) + "共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
                        }
                    }

                    // The sections are joined in the fixed order saved, failed, already saved, and
                    // each header appears even when its section is empty.
                    sysRet = startCon + endCon + midCon;
                    MessageBox.Show(sysRet);
                }
                catch (System.Exception)
                {

                }

            }


        }
        /// <summary>
        /// Any drag over the resource grid is shown as a copy, so the drop handler can run.
        /// </summary>
        private void DGResourceCollection_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void DGCommGroup_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;

        }
        #endregion

        #region 组织机构收藏右键菜单
        /// <summary>
        /// Stores the right-clicked organization's ID for the delete command. Header clicks (-1)
        /// remove the menu.
        /// </summary>
        private void DGOrganizationCollection_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                strOrganizationID = DGOrganizationCollection.Rows[e.RowIndex].Cells["OrganizationID"].Value.ToString();
                DGOrganizationCollection.ContextMenuStrip = myContextOrganizationMenu;
            }
            else
            {
                DGOrganizationCollection.ContextMenuStrip = null;
            }
        }
        #endregion
        #region Comm

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private string funEscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
            // "O'Neil" becomes "O''Neil". Null is returned as null.
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        #region 将节点的ID转换为Pro_ID
        /// <summary>
        /// Maps four one-letter tags to two-letter codes. Any other value gives an empty string.
        /// </summary>
        private string getCompanyNameByID(string value)
        {
            switch (value)
            {
                case "Y":
                    return "BB";
                case "S":
                    return "BS";
                case "G":
                    return "BG";
                case "Z":
                    return "ZB";
                default:
                    return "";

            }
        }

        /// <summary>
        /// Writes the given node's Name into a fixed slice of the code string, choosing the slice
        /// by tree level and commStyle. For example, level 2 in staff style turns "ABCDEFGHIJ" with
        /// Name "x" into "ABCDExGHIJ". The two styles differ only in which of levels 2, 3 and 4
        /// edit index 5 or index 6 and which one stores the name in selectNode.userName.
        /// </summary>
        private string setNodeTagToProID(int level, string Name, string value)
        {
            StringBuilder sValue = new StringBuilder(value);
            if (commStyle.Equals(CommStyle.IsCommStaffStyle))
            {
                switch (level)
                {
                    case 0:
                        // The first two characters are replaced. An unmapped Name inserts "" and
                        // shortens the string by two, which shifts every later position.
                        sValue.Remove(0, 2);
                        sValue.Insert(0, getCompanyNameByID(Name));
                        break;
                    case 1:
                        // Level 1 replaces the first four characters only when Name is longer than
                        // two characters; otherwise the string is unchanged.
                        if (Name.Length > 2)
                        {
                            sValue.Remove(0, 4);
                            sValue.Insert(0, Name);
                        }
                        break;
                    case 2:
                        sValue.Remove(5, 1);
                        sValue.Insert(5, Name);
                        break;
                    case 3:
                        // Three characters from index 6 are replaced by Name whatever its length,
                        // so a longer or shorter Name changes the total length. A string shorter
                        // than the slice makes Remove throw.
                        sValue.Remove(6, 3);
                        sValue.Insert(6, Name);
                        break;
                    case 4:
                        selectNode.userName = Name;
                        break;
                }
            }
            else
            {
                switch (level)
                {
                    case 0:
                        sValue.Remove(0, 2);
                        sValue.Insert(0, getCompanyNameByID(Name));
                        break;
                    case 1:
                        if (Name.Length > 2)
                        {
                            sValue.Remove(0, 4);
                            sValue.Insert(0, Name);
                        }
                        break;
                    case 3:
                        sValue.Remove(5, 1);
                        sValue.Insert(5, Name);
                        break;
                    case 4:
                        sValue.Remove(6, 3);
                        sValue.Insert(6, Name);
                        break;
                    case 2:
                        selectNode.userName = Name;
                        break;
                }
            }
            return sValue.ToString();
        }

        /// <summary>
        /// 从组织架构中过去节点信息tag
        /// </summary>
        /// <param name="level"></param>
        /// <param name="Name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string setNodeTagFromDept(int level, string Name, string value)
        {
            // Department variant: level 0 writes Name over index 5 and level 1 over the three
            // characters from index 6. Other levels leave the string unchanged.
            StringBuilder sValue = new StringBuilder(value);
            switch (level)
            {
                case 0:
                    sValue.Remove(5, 1);
                    sValue.Insert(5, Name);
                    break;
                case 1:
                    sValue.Remove(6, 3);
                    sValue.Insert(6, Name);
                    break;
            }
            return sValue.ToString();
        }
        /// <summary>
        /// Applies each node's edit from the clicked node up to the root, so deeper levels are
        /// written first and the root last. value is updated after each level, so an exception
        /// keeps the edits made so far and skips the rest.
        /// </summary>
        private void getAllNodeTag(TreeNode tNode, ref string value, bool isManager)
        {
            try
            {
                if (isManager)
                    value = setNodeTagToProID(tNode.Level, tNode.Tag.ToString().Trim(), value);
                else
                    value = setNodeTagFromDept(tNode.Level, tNode.Tag.ToString().Trim(), value);
                // Level 0 is the root, where the walk stops and Parent is not read.
                if (tNode.Level == 0)
                    return;
                getAllNodeTag(tNode.Parent, ref value, isManager);
            }
            catch (System.Exception)
            {

            }


        }


        /// <summary>
        /// Handles clicks on the group tree. In project style it resets selectNode, builds NodeInfo
        /// from _FormatProID and the path tags, then loads children or resources by level. A fixed
        /// list of user IDs gets the manager walk and deeper levels, and other users get the
        /// department walk with only levels 0 and 1. In staff style only the listed user IDs get
        /// any loading, and NodeInfo is not rebuilt.
        /// </summary>
        private void TVCommGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ClassMember objClassMember = new ClassMember();
            string userid = Budget.Properties.Properties.Settings.Default.UserID;
            if (commStyle.Equals(CommStyle.IsCommProjectStyle))
            {
                string nodeInfo = _FormatProID;
                selectNode.isTop = true;
                selectNode.userName = "";
                if (userid.Equals("Y0036") ||userid.Equals("Y0425") || userid.Equals("Y0093") || userid.Equals("Y0002"))
                {
                    getAllNodeTag(e.Node, ref nodeInfo, true);
                    selectNode.NodeInfo = nodeInfo;
                    if (e.Node.Level == 0)
                    {

                        // Children are cleared before loading, so repeated clicks do not add
                        // duplicate nodes.
                        e.Node.Nodes.Clear();

                        funLoadCommDeptByID(e.Node.Tag.ToString());
                    }
                    if (e.Node.Level == 2)
                    {
                        e.Node.Nodes.Clear();
                        funLoadCommGroup(e.Node.Tag.ToString(), e.Node);

                        // Level 2 both rebuilds the node's children and loads the group's data
                        // into the grid.
                        funCommGroupLoadData(e.Node.Tag.ToString());
                    }
                    if (e.Node.Level == 4)
                    {
                        funCommGroupResource(e.Node.Name, e.Node.Parent.Parent.Tag.ToString(), 20);
                    }
                    if (e.Node.Level == 3)
                    {
                        funCommGroupResource(e.Node.Name, 0, e.Node.Parent.Tag.ToString());
                    }

                }
                else
                {
                    getAllNodeTag(e.Node, ref nodeInfo, false);
                    selectNode.NodeInfo = nodeInfo;
                    if (e.Node.Level == 0)
                    {
                        funCommGroupResource(e.Node.Name, 0);
                    }
                    if (e.Node.Level == 1)
                    {
                        funCommGroupResource(e.Node.Name);
                    }

                }

            }
            // This check is separate from the project-style one, so each click is tested against
            // both styles.
            if (commStyle.Equals(CommStyle.IsCommStaffStyle))
            {


                if (userid.Equals("Y0036") ||userid.Equals("Y0425") || userid.Equals("Y0093") || userid.Equals("Y0002"))
                {
                    if (e.Node.Level == 0)
                    {
                        e.Node.Nodes.Clear();
                        funLoadCommStyleDeptByID(e.Node.Tag.ToString(), e.Node);

                    }
                    if (e.Node.Level == 1)
                    {
                        e.Node.Nodes.Clear();
                        funLoadCommGroupStyle(e.Node.Tag.ToString(), e.Node, getParentNode(e.Node).Tag.ToString());

                    }
                    if (e.Node.Level == 2)
                    {
                        funCommGroupResourceStyle1(getSecondLevelNode(e.Node).Tag.ToString(), e.Node.Tag.ToString());
                    }
                    if (e.Node.Level == 3)
                    {
                        // Level 3 in staff style rebuilds its member children and then loads
                        // resources for the node.
                        e.Node.Nodes.Clear();
                        funLoadCommStyleMember(e.Node.Name, getSecondLevelNode(e.Node).Tag.ToString(), e.Node);

                        funCommGroupResourceStyle(getSecondLevelNode(e.Node).Tag.ToString(), e.Node.Tag.ToString());
                    }
                    if (e.Node.Level == 4)
                    {
                        funCommGroupResourceStyle(e.Node.Tag.ToString(), getSecondLevelNode(e.Node).Tag.ToString(), e.Node.Parent.Tag.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// 加载共性圈子部门信息，并当成公司明细显示出来
        /// </summary>
        /// <param name="CID"></param>
        private void funLoadCommDeptByID(string CID)
        {
            // Loads members whose ID starts with CID and adds each one as a company node in
            // TVCommGroup. Names missing from the query are filled from a user lookup, and each
            // member ID is looked up at most once per call. A member with no name found at all is
            // shown as its ID in brackets.
            NameValueCollection nameValues = new NameValueCollection();
            string field = " MemberID,Name,DeptID,DeptName ";
            nameValues.Set("List.Select", "DISTINCT ctabcommunication.MemberID,Name,deptid,deptname");
            // LIKE with a trailing % is a prefix match, e.g. CID "M" matches "M01" and "M02". The
            // left join keeps members that have no department row.
            nameValues.Set("List.Table", " ctabcommunication left join ctabmemberdept on ctabmemberdept.memberid=ctabcommunication.memberid where ctabcommunication.memberid like '" + funEscapeSql(CID) + "%' ");
            DataTable objDT = objDB2.queryCommDBOther("media08", nameValues, ClassUtil.ConvertStringToArray(field));

            Dictionary<string, string> dicUsername = new Dictionary<string, string>();

            foreach (DataRow drItem in objDT.Rows)
            {
                string pid = drItem["MemberID"].ToString().Trim();
                string pname = drItem["Name"].ToString().Trim();
                if (string.IsNullOrEmpty(pname))
                {
                    string username = "";
                    // The dictionary lives only for this call, so names are cached within one load
                    // but not between clicks.
                    if (dicUsername.ContainsKey(pid))
                    {
                        dicUsername.TryGetValue(pid, out username);
                    }
                    else
                    {
                        DataTable drQuery = objDB.getUserNameByUserID(pid);//根据ID查询姓名
                        if (drQuery.Rows.Count > 0) username = drQuery.Rows[0]["Name"].ToString().Trim();
                        dicUsername.Add(pid, username);
                    }

                    // An empty lookup result shows as "(M01)" for member ID "M01", so the node
                    // never has a blank label.
                    if (string.IsNullOrEmpty(username))
                    {
                        drItem["Name"] = string.Format("({0})", pid);
                    }
                    else
                    {
                        drItem["Name"] = username;
                    }
                }
            }
            // Nodes are added in a second pass, after every blank name has been filled. DeptID and
            // DeptName come out empty for members with no department row.
            foreach (DataRow drItem in objDT.Rows)
            {
                funAddCompany(drItem["MemberID"].ToString(), drItem["Name"].ToString().Trim(), TVCommGroup, drItem["DeptID"].ToString(), drItem["DeptName"].ToString());
            }
        }
        #endregion


        #endregion
    }
}
