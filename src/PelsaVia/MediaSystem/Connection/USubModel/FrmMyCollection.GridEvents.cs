/*
 * Event handlers behind a collection form with two grids and two trees, plus the database work
 * they trigger. Ticking a checkbox in DGCommGroup or DGResourceCollection adds or removes a
 * C_Comm.ReporterInfo entry in arrayListReporter or arrayListMyCollection. The menu handlers then
 * read that list, or every grid row, and pair each resource with each group picked in
 * FrmSelectMyGroup. Each pair is looked up in CTabMemberCollectionResource, inserted if it is
 * missing, and reported in one summary message. The getInfo overloads turn codes into display
 * names through the DicCode cache, querying the database only once per code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using PelsaVia.DBWeb;
using PelsaVia.Class;
using Budget.MediaSystem.Connection.USubModel;
using UI;
using UI.Comm;


namespace PelsaVia.MediaSystem.Connection.USubModel
{
    public partial class FrmMyCollection : LiProcessWindow.LiProcessBase
    {

        /// <summary>
        /// Builds the tooltip for a Number cell the first time it is asked for. RowIndex -1 is the
        /// header row, so headers are skipped. The cell's Tag is null until the query has run once;
        /// after that it is set to true, so hovering again reuses the stored ToolTipText and no
        /// further query is made for that cell.
        /// </summary>
        private void DGCommGroup_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == DGCommGroup.Columns["Number"].Index && e.RowIndex > -1)
            {
                DataGridViewCell dgv = DGCommGroup.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string ResourceId = DGCommGroup.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();
                // Tag doubles as a per-cell "already loaded" flag. Without it, every hover would
                // query the organization tables again.
                if (dgv.Tag == null)
                {
                    string LodTable = "ID,Name";

                    NameValueCollection bindInfo = new NameValueCollection();
                    bindInfo.Set("List.Select", " organizationid as id,organizationcname as name ");
                    // The WHERE clause filters on ResourceID, a CTabResource_Organization column,
                    // so only organizations bound to this row's resource are returned, despite the
                    // right join.
                    bindInfo.Set("List.Table", " CTabResource_Organization right join CTabOrganization on CTabOrganization.organization_id=CTabResource_Organization.organizationid  where (ResourceID= '" + funSqlText(ResourceId) + "') ");


                    // LodTable names the result columns as "ID,Name". The loop below reads only
                    // Name, one organization per line under the header.
                    DataTable bindData = this.objDB2.queryCommDBOther("media08", bindInfo, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(LodTable));
                    string strTemp = "-------已绑定的资源-------"+"\r\n";
                    foreach (DataRow dr in bindData.Rows)
                    {
                        strTemp = strTemp + " " + dr["Name"].ToString() + " "+"\r\n";
                       
                    }

                    // The text is stored on the cell itself, which is what later hovers reuse once
                    // Tag is set.
                    dgv.ToolTipText = strTemp;
                    dgv.Tag = true;
                }

            }
        }


        /// <summary>
        /// Same lazy tooltip as the DGCommGroup handler, applied to DGResourceCollection. It uses
        /// the same query and the same Tag flag, so each cell is queried at most once.
        /// </summary>
        private void DGResourceCollection_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == DGResourceCollection.Columns["Number"].Index && e.RowIndex > -1)
            {
                DataGridViewCell dgv = DGResourceCollection.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string ResourceId = DGResourceCollection.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();
                if (dgv.Tag == null)
                {
                    string LodTable = "ID,Name";

                    NameValueCollection bindInfo = new NameValueCollection();
                    bindInfo.Set("List.Select", " organizationid as id,organizationcname as name ");
                    bindInfo.Set("List.Table", " CTabResource_Organization right join CTabOrganization on CTabOrganization.organization_id=CTabResource_Organization.organizationid  where (ResourceID= '" + funSqlText(ResourceId) + "') ");


                    DataTable bindData = this.objDB2.queryCommDBOther("media08", bindInfo, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(LodTable));
                    string strTemp = "-------已绑定的资源-------" + "\r\n";
                    foreach (DataRow dr in bindData.Rows)
                    {
                        strTemp = strTemp + " " + dr["Name"].ToString() + " " + "\r\n";

                    }

                    dgv.ToolTipText = strTemp;
                    dgv.Tag = true;
                }

            }
        }


        /// <summary>
        /// A double-click on any data row opens the detail dialog for that row's ResourceID. The
        /// header row, with RowIndex -1, is ignored.
        /// </summary>
        private void DGCommGroup_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {

                // ReporterID and IType are form fields and must be set before funReporterEdit
                // runs, because that method reads them instead of taking parameters.
                ReporterID = DGCommGroup.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();
                IType = "reporter";
                funReporterEdit();
            }
        }

        private void DGResourceCollection_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // Same as the DGCommGroup double-click. The row's ResourceID is opened with the
                // type "reporter".
                ReporterID = DGResourceCollection.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();
                IType = "reporter";
                funReporterEdit();
            }
        }


        /// <summary>
        /// Opens FReporterAllInfo modally with the ID and type held in the form fields and a fixed
        /// flag of "0". Control returns only after that dialog closes.
        /// </summary>
        private void funReporterEdit()
        {
            FReporterAllInfo fraf = new FReporterAllInfo();
            fraf.strReporterID = ReporterID;
            fraf.strIType = IType;
            fraf.strFlag = "0";
            fraf.ShowDialog();
        }


        /// <summary>
        /// 鼠标点击行触发未明确行的选择操作
        /// </summary>
        private void DGResourceCollection_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a row only moves the focus to TVMyCollection; it does not change any
            // checked list.
            TVMyCollection.Select();

        }
        /// <summary>
        /// Adds every resource ticked in DGCommGroup, as listed in arrayListReporter, to each group
        /// the user picks. The pick happens in FrmSelectMyGroup, and the action ends with a
        /// per-pair summary message.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // arrayListReporter is filled by DGCommGroup_CellContentClick, so an empty list means
            // no checkbox is ticked.
            if (arrayListReporter.Count == 0)
            {
                MessageBox.Show("您没有选择信息");
                return;
            }
            ClassMember objMember = new ClassMember();
            string strMemberCategory = objMember.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);

            FrmSelectMyGroup objFrmSelectMyGroup = new FrmSelectMyGroup();

            // ShowDialog blocks until the group picker closes, so its arrayList holds the final
            // choice when it is read below.
            objFrmSelectMyGroup.ShowDialog();

            ArrayList myGroupArrayList = objFrmSelectMyGroup.arrayList;

            // An empty pick, such as a cancelled dialog, ends the action before any query or
            // insert is made.
            if (myGroupArrayList.Count == 0)
                return;

            // Each entry is a string array of status, resource name, insert time and group name.
            // The summary loop classifies entries on the first and third elements.
            ArrayList arrayList = new ArrayList();

            C_Comm.ReporterInfo objReporterInfo;

            for (int i = 0; i < arrayListReporter.Count; i++)
            {
                objReporterInfo = (C_Comm.ReporterInfo)arrayListReporter[i];

                string strResourceID = objReporterInfo.strReporterID;
                string strResourceName = objReporterInfo.strReporterName;
                string strInsertTime = string.Empty;
                string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;

                // One check per resource and group pair, so 2 ticked resources and 3 groups give 6
                // lookups and 6 summary entries.
                for (int j = 0; j < myGroupArrayList.Count; j++)
                {
                    NameValueCollection nvc = new NameValueCollection();

                    // Element 0 of each picked group array is the group id used in the SQL;
                    // element 1 is the name shown in the summary.
                    string strMyGroup = ((string[])myGroupArrayList[j])[0];
                    string strMyGroupNameTemp = ((string[])myGroupArrayList[j])[1];
                    string strvalue = "InsertTime  ";
                    nvc.Set("List.Select", " InsertTime ");
                    nvc.Set("List.Table", "  CTabMemberCollectionResource where memberid='" + funSqlText(strMemberID) + "' and resourceid='" + funSqlText(strResourceID) + "' and mygroup='" + funSqlText(strMyGroup) + "'");
                    DataTable resourceCollection = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                    // An existing row means the pair is already collected. Its status is "0" and
                    // its InsertTime is kept, which the summary reads as already collected.
                    if (resourceCollection.Rows.Count > 0)
                    {
                        strInsertTime = resourceCollection.Rows[0][0].ToString();
                        arrayList.Add(new string[] { "0", strResourceName, strInsertTime, strMyGroupNameTemp });
                    }
                    else
                    {
                        // The select keys are cleared so that only the insert statement is sent
                        // through insertBase.
                        nvc.Clear();
                        nvc.Set("List.Insert", "insert into CTabMemberCollectionResource(MemberId,resourceid,mygroup) values('" + funSqlText(strMemberID) + "','" + funSqlText(strResourceID) + "','" + funSqlText(strMyGroup) + "')");
                        string strBack = objDB.insertBase(nvc).Trim();

                        // The trimmed return of insertBase becomes the status. The insert time is
                        // left empty, which is how the summary tells a new insert apart from an
                        // existing row.
                        arrayList.Add(new string[] { strBack, strResourceName, "", strMyGroupNameTemp });
                    }
                }
            }

            string TempMessage = string.Empty;
            string strMessageSuccess = "------------------收藏成功--------------------" + "\n";
            string strMessageError = "------------------收藏失败--------------------" + "\n";
            string strMessageAlreadyInsert = "------------------已经收藏--------------------" + "\n";

            for (int i = 0; i < arrayList.Count; i++)
            {


                string[] strs = (string[])arrayList[i];

                // Status "0" with an empty time lands under failure. Status "0" with a time lands
                // under already collected, with that time. Any other status counts as success. For
                // example, an insert returning "1" is success, and one returning "0" is failure.
                if (strs[0] == "0")
                {
                    if (strs[2].Length == 0)
                        strMessageError = strMessageError + "  " + strs[1] + " 收藏到 " + strs[3] + "\n";
                    else
                        strMessageAlreadyInsert = strMessageAlreadyInsert + "  " + strs[1] + "   收藏时间 " + strs[2] + " 收藏到 " + strs[3] + "\n";
                }
                else
                    strMessageSuccess = strMessageSuccess + "       " + strs[1] + " 收藏到 " + strs[3] + "\n";
            }

            // The three sections are always shown in the same order, success then failure then
            // already collected, each with its header even if it is empty.
            TempMessage = strMessageSuccess + strMessageError + strMessageAlreadyInsert;
            MessageBox.Show(TempMessage);
            // The collection view is reloaded so new rows show, and the checked list and its ticks
            // are cleared so the next action starts empty.
            funReadResourceCollectionData();
            arrayListReporter.Clear();
            // Ticks are reset on every DGCommGroup row so the grid matches the now empty
            // arrayListReporter.
            foreach (DataGridViewRow dr in DGCommGroup.Rows) dr.Cells["checkBox"].Value = false;

        }

        /// <summary>
        /// Like the ticked-rows action, but it takes every row in DGCommGroup whether or not it is
        /// ticked, after an OK/Cancel confirmation. It leaves arrayListReporter and the ticks as
        /// they are.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to add, so the user is told and no dialog opens.
            if (this.DGCommGroup.Rows.Count == 0)
            {
                MessageBox.Show("没有需要加入的数据");
                return;
            }
            if (MessageBox.Show("您确定要把所有的信息导入到自己的圈子中吗？", "信息提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {

                ClassMember objMember = new ClassMember();
                string strMemberCategory = objMember.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);

                FrmSelectMyGroup objFrmSelectMyGroup = new FrmSelectMyGroup();

                objFrmSelectMyGroup.ShowDialog();

                ArrayList myGroupArrayList = objFrmSelectMyGroup.arrayList;

                if (myGroupArrayList.Count == 0)
                    return;

                ArrayList arrayList = new ArrayList();

                // ResourceID and ResourceName are read straight from each row's cells rather than
                // from a checked list.
                foreach (DataGridViewRow dr in this.DGCommGroup.Rows)
                {
                    string strResourceID = dr.Cells["ResourceID"].Value.ToString();
                    string strResourceName = dr.Cells["ResourceName"].Value.ToString();
                    string strInsertTime = string.Empty;
                    string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;

                    for (int j = 0; j < myGroupArrayList.Count; j++)
                    {
                        NameValueCollection nvc = new NameValueCollection();

                        string strMyGroup = ((string[])myGroupArrayList[j])[0];
                        string strMyGroupNameTemp = ((string[])myGroupArrayList[j])[1];
                        string strvalue = "InsertTime  ";
                        nvc.Set("List.Select", " InsertTime ");
                        // Same existence check as the ticked-rows action, for the current member,
                        // resource and group.
                        nvc.Set("List.Table", "  CTabMemberCollectionResource where memberid='" + funSqlText(strMemberID) + "' and resourceid='" + funSqlText(strResourceID) + "' and mygroup='" + funSqlText(strMyGroup) + "'");
                        DataTable resourceCollection = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                        if (resourceCollection.Rows.Count > 0)
                        {
                            strInsertTime = resourceCollection.Rows[0][0].ToString();
                           
                            arrayList.Add(new string[] { "0", strResourceName, strInsertTime, strMyGroupNameTemp });
                        }
                        else
                        {
                            nvc.Clear();
                            nvc.Set("List.Insert", "insert into CTabMemberCollectionResource(MemberId,resourceid,mygroup) values('" + funSqlText(strMemberID) + "','" + funSqlText(strResourceID) + "','" + funSqlText(strMyGroup) + "')");
                            // The trimmed insertBase result becomes the status, classified as in
                            // the other collection actions.
                            string strBack = objDB.insertBase(nvc).Trim();

                            arrayList.Add(new string[] { strBack, strResourceName, "", strMyGroupNameTemp });
                        }
                    }
                }

                string TempMessage = string.Empty;
                string strMessageSuccess = "------------------收藏成功--------------------" + "\n";
                string strMessageError = "------------------收藏失败--------------------" + "\n";
                string strMessageAlreadyInsert = "------------------已经收藏--------------------" + "\n";

                for (int i = 0; i < arrayList.Count; i++)
                {


                    string[] strs = (string[])arrayList[i];

                    if (strs[0] == "0")
                    {
                        if (strs[2].Length == 0)
                            strMessageError = strMessageError + "  " + strs[1] + " 收藏到 " + strs[3] + "\n";
                        else
                            strMessageAlreadyInsert = strMessageAlreadyInsert + "  " + strs[1] + "   收藏时间 " + strs[2] + " 收藏到 " + strs[3] + "\n";
                    }
                    else
                        strMessageSuccess = strMessageSuccess + "       " + strs[1] + " 收藏到 " + strs[3] + "\n";
                }

                TempMessage = strMessageSuccess + strMessageError + strMessageAlreadyInsert;
                MessageBox.Show(TempMessage);
                // Only the collection view is reloaded here; the ticks in DGCommGroup stay as they
                // were.
                funReadResourceCollectionData();
            }
        }

        /// <summary>
        /// 选择媒体
        /// </summary>
        private void DGCommGroup_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in this handler is shown in a ThreadExceptionDialog instead of
            // escaping to the grid.
            try
            {
                // The handler does nothing unless the grid has a checkBox column. When it does,
                // focus still moves to TVMyCollection after a click in any column.
                if (DGCommGroup.Columns.Contains("checkBox"))
                {
                    if (e.ColumnIndex == DGCommGroup.Columns["checkBox"].Index)
                    {
                        string strReporterID = DGCommGroup.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();
                        string strReporterName = DGCommGroup.Rows[e.RowIndex].Cells["ResourceName"].Value.ToString();

                        string strValue = "";

                        // The checkbox value is toggled here by hand. A null value counts as
                        // unchecked, so the first click on a fresh row sets it to true.
                        if (DGCommGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGCommGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            DGCommGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            strValue = "0";

                        }
                        else
                        {
                            DGCommGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            strValue = "1";
                        }

                        // "0" means the box was just cleared, so the first entry with this
                        // ReporterID is removed. The loop stops at that first match.
                        if (strValue == "0")
                        {
                            if (arrayListReporter.Count > 0)
                            {
                                for (int i = 0; i < arrayListReporter.Count; i++)
                                {
                                    if (((C_Comm.ReporterInfo)arrayListReporter[i]).strReporterID == strReporterID)
                                    {
                                        arrayListReporter.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // "1" means the box was just ticked, so an entry holding this row's ID
                            // and name is appended for the menu actions to read.
                            C_Comm.ReporterInfo objReport;
                            objReport = new C_Comm.ReporterInfo();
                            objReport.strReporterID = strReporterID;
                            objReport.strReporterName = strReporterName;
                            arrayListReporter.Add(objReport);
                        }
                    }
                    TVMyCollection.Select();
                }
            }
            catch (System.Exception th)
            {
                // Show is non-modal, so the form stays usable while the error dialog is open.
                System.Windows.Forms.ThreadExceptionDialog set = new System.Windows.Forms.ThreadExceptionDialog(th);
                set.Show();
            }

        }

        /// <summary>
        /// Same collection flow as the DGCommGroup action, but the resources come from
        /// arrayListMyCollection, which is ticked in DGResourceCollection.
        /// </summary>
        private void toolResourceCopy_Click(object sender, EventArgs e)
        {
            if (arrayListMyCollection.Count == 0)
            {
                MessageBox.Show("您没有选择信息");
                return;
            }
            ClassMember objMember = new ClassMember();
            string strMemberCategory = objMember.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);

            FrmSelectMyGroup objFrmSelectMyGroup = new FrmSelectMyGroup();

            objFrmSelectMyGroup.ShowDialog();

            ArrayList myGroupArrayList = objFrmSelectMyGroup.arrayList;

            if (myGroupArrayList.Count == 0)
                return;

            ArrayList arrayList = new ArrayList();


            C_Comm.ReporterInfo objReporterInfo;

            for (int i = 0; i < arrayListMyCollection.Count; i++)
            {
                objReporterInfo = (C_Comm.ReporterInfo)arrayListMyCollection[i];

                string strResourceID = objReporterInfo.strReporterID;
                string strResourceName = objReporterInfo.strReporterName;
                string strInsertTime = string.Empty;
                string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;

                for (int j = 0; j < myGroupArrayList.Count; j++)
                {
                    NameValueCollection nvc = new NameValueCollection();

                    string strMyGroup = ((string[])myGroupArrayList[j])[0];
                    string strMyGroupNameTemp = ((string[])myGroupArrayList[j])[1];
                    string strvalue = "InsertTime  ";
                    nvc.Set("List.Select", " InsertTime ");
                    nvc.Set("List.Table", "  CTabMemberCollectionResource where memberid='" + funSqlText(strMemberID) + "' and resourceid='" + funSqlText(strResourceID) + "' and mygroup='" + funSqlText(strMyGroup) + "'");
                    // Looks up the pair in CTabMemberCollectionResource. A hit is reported as
                    // already collected; a miss is inserted below.
                    DataTable resourceCollection = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                    if (resourceCollection.Rows.Count > 0)
                    {
                        strInsertTime = resourceCollection.Rows[0][0].ToString();
                        arrayList.Add(new string[] { "0", strResourceName, strInsertTime, strMyGroupNameTemp });
                    }
                    else
                    {
                        nvc.Clear();
                        nvc.Set("List.Insert", "insert into CTabMemberCollectionResource(MemberId,resourceid,mygroup) values('" + funSqlText(strMemberID) + "','" + funSqlText(strResourceID) + "','" + funSqlText(strMyGroup) + "')");
                        string strBack = objDB.insertBase(nvc).Trim();

                        arrayList.Add(new string[] { strBack, strResourceName, "", strMyGroupNameTemp });
                    }
                }
            }

            string TempMessage = string.Empty;
            string strMessageSuccess = "------------------收藏成功--------------------" + "\n";
            string strMessageError = "------------------收藏失败--------------------" + "\n";
            string strMessageAlreadyInsert = "------------------已经收藏--------------------" + "\n";

            for (int i = 0; i < arrayList.Count; i++)
            {


                string[] strs = (string[])arrayList[i];

                if (strs[0] == "0")
                {
                    if (strs[2].Length == 0)
                        strMessageError = strMessageError + "  " + strs[1] + " 收藏到 " + strs[3] + "\n";
                    else
                        strMessageAlreadyInsert = strMessageAlreadyInsert + "  " + strs[1] + "   收藏时间 " + strs[2] + " 收藏到 " + strs[3] + "\n";
                }
                else
                    strMessageSuccess = strMessageSuccess + "       " + strs[1] + " 收藏到 " + strs[3] + "\n";
            }

            TempMessage = strMessageSuccess + strMessageError + strMessageAlreadyInsert;
            MessageBox.Show(TempMessage);
            funReadResourceCollectionData();
            // After the summary, the collection view is reloaded and funClearMyCollectionArrayList
            // is called, so the next action starts from what is ticked after the reload.
            funClearMyCollectionArrayList();

        }

        /// <summary>
        /// Shows a node's ToolTipText near the pointer while it moves over TVMyCollection, but only
        /// for nodes at Level 3, the fourth level counting the roots as 0.
        /// </summary>
        private void TVMyCollection_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node = this.TVMyCollection.GetNodeAt(e.X, e.Y);

            if (node != null && node.Level == 3)
            {
                if (node.ToolTipText != null)
                {
                    // The tip is shown only when it differs from the tooltip set on the tree
                    // control itself. It appears 5 pixels right of and below the pointer and
                    // disappears after 500 milliseconds.
                    if (node.ToolTipText != toolTip1.GetToolTip(TVMyCollection))
                    {
                        toolTip1.Show(node.ToolTipText, TVMyCollection, e.X + 5, e.Y + 5, 500);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles a DGResourceCollection checkbox and keeps arrayListMyCollection in step with it,
        /// as the DGCommGroup handler does for arrayListReporter. Errors go to a
        /// ThreadExceptionDialog.
        /// </summary>
        private void DGResourceCollection_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == DGResourceCollection.Columns["checkBox"].Index)
                {
                    string strResourceID = DGResourceCollection.Rows[e.RowIndex].Cells["ResourceID"].Value.ToString();
                    string strResourceName = DGResourceCollection.Rows[e.RowIndex].Cells["ResourceName"].Value.ToString();

                    string strValue = "";

                    // A null cell value counts as unchecked, so the click sets it to true.
                    if (DGResourceCollection.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && bool.Parse(DGResourceCollection.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGResourceCollection.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        strValue = "0";

                    }
                    else
                    {
                        DGResourceCollection.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        strValue = "1";
                    }

                    // Clearing a tick removes the first entry with this ResourceID. A tick appends
                    // a new entry with the row's ID and name.
                    if (strValue == "0")
                    {
                        if (arrayListMyCollection.Count > 0)
                        {
                            for (int i = 0; i < arrayListMyCollection.Count; i++)
                            {
                                if (((C_Comm.ReporterInfo)arrayListMyCollection[i]).strReporterID == strResourceID)
                                {
                                    arrayListMyCollection.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        C_Comm.ReporterInfo objReport;
                        objReport = new C_Comm.ReporterInfo();
                        objReport.strReporterID = strResourceID;
                        objReport.strReporterName = strResourceName;
                        arrayListMyCollection.Add(objReport);
                    }
                }
            }
            catch (System.Exception th)
            {
                System.Windows.Forms.ThreadExceptionDialog set = new System.Windows.Forms.ThreadExceptionDialog(th);
                set.Show();
            }
        }

        private void toolOrganizationCopy_Click(object sender, EventArgs e)
        {

        }


        /**
         * 新增一个导出对象，记录导出同意的ID号
         * **/
        private void InsertAudiaID(string strMemberID, string strAudiaID)
        {
            // Replaces the member's CTabDownLoadAudit record with one holding the given strAudiaID
            // in the GUID column. Every existing row for the member is deleted first, so this path
            // leaves one row per member.
            NameValueCollection nvc = new NameValueCollection();
            string TempInsert = "delete from ";
            TempInsert = TempInsert + " CTabDownLoadAudit where MemberId='" + funSqlText(strMemberID) + "' ";


            // The delete is sent under the List.Update key through updateBase.
            nvc.Set("List.Update", TempInsert);
            string strBack = objDB.updateBase(nvc).Trim();


            // The collection is cleared so the delete is not sent again along with the insert.
            nvc.Clear();
            nvc.Set("List.Insert", "insert into CTabDownLoadAudit(MemberId,GUID) values('" + funSqlText(strMemberID) + "','" + funSqlText(strAudiaID) + "')");
            strBack = objDB.insertBase(nvc).Trim();
        }



        /// <summary>
        /// Opens an audit dialog chosen by the AppFlag stored in toolAppRank.Tag. A null Tag is
        /// treated as IsAppFirst.
        /// </summary>
        private void toolAppRank_Click(object sender, EventArgs e)
        {
            AppFlag strType = toolAppRank.Tag == null ? AppFlag.IsAppFirst : (AppFlag)toolAppRank.Tag;


            // IsAppSecond and IsAppThird open the read-only FrmShowAuditSheet. It receives the
            // selected group, the owner member id and the owner name.
            if (strType.Equals(AppFlag.IsAppSecond) || strType.Equals(AppFlag.IsAppThird))//已经审核 审核查看报价单
            {
                FrmShowAuditSheet farauf = new FrmShowAuditSheet();
                farauf.strGroupID = strSelectGroupID;
                farauf.strOwnerMemberID = strSelectMemberID;
                farauf.strOwnerMemberName = strSelectMemberName;


                farauf.ShowDialog();
            }



            // Time-out and either refusal open FrmAuditSheet with Flag.IsBad. The three flag sets
            // are disjoint, so at most one dialog opens per click, and any other flag opens none.
            if (strType.Equals(AppFlag.IsAppTimeOut) || strType.Equals(AppFlag.IsAppRefuseByMediaManger) || strType.Equals(AppFlag.IsAppRefuseByOwner))//超时拒绝审核
            {
                FrmAuditSheet farauf = new FrmAuditSheet();
                farauf.strGroupID = strSelectGroupID;
                farauf.strOwnerMemberID = strSelectMemberID;
                farauf.flag = FrmAuditSheet.Flag.IsBad;
                farauf.ShowDialog();
            }

            // IsAppAudit and IsAppFirst, including the null-Tag default, open FrmAuditSheet with
            // Flag.IsFirst.
            if (strType.Equals(AppFlag.IsAppAudit) || strType.Equals(AppFlag.IsAppFirst))
            {
                FrmAuditSheet farauf = new FrmAuditSheet();
                farauf.strGroupID = strSelectGroupID;
                farauf.strOwnerMemberID = strSelectMemberID;
                farauf.flag = FrmAuditSheet.Flag.IsFirst;
                farauf.ShowDialog();

            }

        }



        /// <summary>
        /// 以员工方式展现数据
        /// </summary>
        private void funLoadGroupResourceStaffStyle()
        {
            // Clearing first stops nodes from an earlier load being mixed with the new ones.
            TVCommGroup.Nodes.Clear();
            NameValueCollection nvc = new NameValueCollection();
            string strvalue = " ID";
            // Takes the distinct first two characters of project_id as company ids, sorted. For
            // example, ids "BG01…" and "BB02…" give "BB" then "BG".
            nvc.Set("List.Select", " distinct substring(project_id,1,2) as ID");
            nvc.Set("List.Table", " NViewCommunicationPro order by substring(project_id,1,2) ");
            DataTable CompanyId = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
            foreach (DataRow dr0 in CompanyId.Rows)
            {
                // Each company id is trimmed and passed with TVCommGroup to
                // getCompanyTreeStaffStyle, which adds that company's nodes.
                getCompanyTreeStaffStyle(dr0["ID"].ToString().Trim(), TVCommGroup);
            }


        }


        //当用户选择查看的样式时
        private void funLoadCommStyle()
        {
            // Sets the groupBox4 caption and tooltip for the current commStyle, then loads the
            // tree in that style. A commStyle that is neither value changes nothing.
            if (commStyle.Equals(CommStyle.IsCommProjectStyle))
            {
                
                groupBox4.Text = "客户收藏夹-公司-员工";

                this.toolTip1.SetToolTip(this.groupBox4, "公司—部门—员工—行业—客户");
                funLoadGroupResource();
            }

            if (commStyle.Equals(CommStyle.IsCommStaffStyle))
            {
                
                groupBox4.Text = "客户收藏夹-公司-客户";

                this.toolTip1.SetToolTip(this.groupBox4, "公司—部门—行业—客户—员工");

                funLoadGroupResourceStaffStyle();
            }



        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // commStyle must be set before funLoadCommStyle, which reads it to pick the caption
            // and the loader.
            commStyle = CommStyle.IsCommProjectStyle;
            funLoadCommStyle();
        }
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

            commStyle = CommStyle.IsCommStaffStyle;
            // The caption is cleared first, then funLoadCommStyle sets it again for the staff
            // style.
            groupBox4.Text = "";
            funLoadCommStyle();

        }

        
        private void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        //根据MEMBERID查询员工名字
        private void getInfo(string sMemberID, ref string MemberID)
        {
            // DicCode is a cache of code to name. A hit returns the cached name with no query.
            if (this.DicCode.ContainsKey(sMemberID))
            {
                DicCode.TryGetValue(sMemberID, out MemberID);
            }
            else
            {
                //取得媒介姓名
                string strvalue = " Name ";
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("List.Select", "Name ");
                nvc.Set("List.Table", " viewallmemberid where id='" + funSqlText(sMemberID) + "' ");
                DataTable MemberInfo = objDB2.queryCommDBOther("media08",  nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                // When viewallmemberid has no row for the id, the id itself is cached as its name.
                // That way the missing id is not queried again and the caller gets the raw id
                // back.
                if (MemberInfo.Rows.Count > 0)
                    DicCode.Add(sMemberID, MemberInfo.Rows[0][0].ToString());
                else
                {
                    DicCode.Add(sMemberID, sMemberID);
                }
                DicCode.TryGetValue(sMemberID, out MemberID);
            }


        }

        /// <summary>
        /// Splits sLabel on '-' and turns its parts into display names through DicCode. For
        /// "BG75-A123", the member number is "BG75", the company "BG", the industry "A" and the
        /// client "123". A label with no '-', or segments shorter than these substrings need,
        /// throws, and the exception goes back to the caller.
        /// </summary>
        private void getInfo(string sLabel, string sMemberID, ref string CompanyName, ref string MemberID, ref string DeptID, ref string IndustryID, ref string ClientID)
        {
            try
            {
                string[] strinfo = sLabel.Split(char.Parse("-")); //BG7500001
                string MemberNo = strinfo[0];
                //获取分公司ID
                string CompanyID = strinfo[0].Substring(0, 2);

                //获取行业
                string Industry = strinfo[1].Substring(0, 1);

                //获取客户
                string Client = strinfo[1].Substring(1, 3);

                string Label = string.Empty;
                // Only the four listed prefixes set CompanyName. Any other prefix leaves the
                // caller's value unchanged.
                switch (CompanyID)
                {
                    case "BB": CompanyName = "北京分部"; break;
                    case "BG": CompanyName = "广州分部"; break;
                    case "BZ": CompanyName = "深圳分部"; break;
                    case "BS": CompanyName = "上海分部"; break;
                } 
                //取得部门名称
              
                NameValueCollection nvc = new NameValueCollection(); 
                // The whole first segment is the key looked up in viewalldept, and its name is
                // returned through DeptID. Like every lookup here, a miss caches the code itself.
                if (this.DicCode.ContainsKey(MemberNo))
                {
                    DicCode.TryGetValue(MemberNo, out DeptID);
                }
                else
                {
                    string strvalue = " Name ";
                    nvc.Set("List.Select", "Name ");
                    nvc.Set("List.Table", " viewalldept where id='" + funSqlText(MemberNo) + "' ");
                    DataTable dtinfo = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                    if (dtinfo.Rows.Count > 0)
                        DicCode.Add(MemberNo, dtinfo.Rows[0][0].ToString());
                    else
                    {
                        DicCode.Add(MemberNo, MemberNo);
                    }
                    DicCode.TryGetValue(MemberNo, out DeptID);
                }
                //取得行业名称
                if (this.DicCode.ContainsKey(Industry))
                {
                    DicCode.TryGetValue(Industry, out IndustryID);
                }
                else
                {
                    string strvalue = " Name ";
                    nvc.Set("List.Select", "Name ");
                    nvc.Set("List.Table", " viewallindustry where id='" + funSqlText(Industry) + "' ");
                    DataTable dtinfo = objDB2.queryCommDBOther("media08",  nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                    if (dtinfo.Rows.Count > 0)
                        DicCode.Add(Industry, dtinfo.Rows[0][0].ToString());
                    else
                    {
                        DicCode.Add(Industry, Industry);
                    }
                    DicCode.TryGetValue(Industry, out IndustryID);
                }

                //取得客户名字
                if (this.DicCode.ContainsKey(Client))
                {
                    DicCode.TryGetValue(Client, out ClientID);
                }
                else
                {
                    string strvalue = " Name ";
                    nvc.Set("List.Select", "Name ");
                    nvc.Set("List.Table", " viewallclient where id='" + funSqlText(Client) + "' ");
                    DataTable dtinfo = objDB2.queryCommDBOther("media08",  nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                    if (dtinfo.Rows.Count > 0)
                        DicCode.Add(Client, dtinfo.Rows[0][0].ToString());
                    else
                    {
                        DicCode.Add(Client, Client);
                    }
                    DicCode.TryGetValue(Client, out ClientID);
                }
                //取得媒介姓名
                if (this.DicCode.ContainsKey(sMemberID))
                {
                    DicCode.TryGetValue(sMemberID, out MemberID);
                }
                else
                {
                    string strvalue = " Name ";
                    nvc.Set("List.Select", "Name ");
                    nvc.Set("List.Table", " viewallmemberid where id='" + funSqlText(sMemberID) + "' ");
                    DataTable MemberInfo = objDB2.queryCommDBOther("media08", nvc, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strvalue));
                    if (MemberInfo.Rows.Count > 0)
                        DicCode.Add(sMemberID, MemberInfo.Rows[0][0].ToString());
                    else
                    {
                        DicCode.Add(sMemberID, sMemberID);
                    }
                    DicCode.TryGetValue(sMemberID, out MemberID);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
