/*
 * Builds the TVMyCollection tree of collection groups, members and access applications, and reacts
 * to clicks, drags and context-menu commands on it. Children are loaded from "media08" through
 * objDB2.queryCommDBOther each time a node is clicked, so a branch shows data as of its last
 * click. The click handler branches on node level, on the root node's tag (the Other family,
 * AuditSheet, MyDoc) and on whether the current UserID is one of four listed IDs. It records the
 * chosen node in strTempSelectNodeTag, strTempSelectNodeName and selectNode, calls reLoadBaseInfo,
 * and adds or removes context-menu items. The edit and remove commands read those shared fields,
 * so a node has to be clicked before they act. After add, edit or remove, the whole tree is
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using LiProcessWindow;
using PelsaVia.Class;
using PelsaVia.DBWeb;
using UI.DBWeb;
using Budget.MediaSystem.Connection.USubModel;

using PelsaVia.Tools.Class;
using System.Drawing.Imaging;

namespace PelsaVia.MediaSystem.Connection.USubModel
{
    public partial class FrmMyCollection : LiProcessWindow.LiProcessBase
    {
        //通过传入的ID查找设置部门
        private void funLoadCommStyleDeptByID(string CID,TreeNode treeNode)
        {
            // Adds one child node under treeNode for each distinct four-character project_id
            // prefix of the given department code or codes, labelled with the organisation name
            // from that department's database.
            NameValueCollection nvc = new NameValueCollection();
            string YearDb = ""; /**部门所属的年份**/
            string strDeptID = ""; /**部门ID限制**/
            // Maps the code to a quoted IN list and a database name. For example "BZ", "BG" and
            // "BZ BG" all give strDeptID "'BZ','BG'" and YearDb "budgetnew10GZ", so rows whose
            // project_id starts with BZ or BG are joined to budgetnew10GZ.dbo.taborgan.
            switch (CID)
            {
                case "BL":
                case "BB":
                case "BL BB":
                    strDeptID = "'BL','BB'";
                    YearDb = "budgetnew10";
                    break;
                case "BS":
                    strDeptID = "'BS'";
                    YearDb = "budgetnew10SH";
                    break;
                case "BZ":
                case "BG":
                case "BZ BG":
                    strDeptID = "'BZ','BG'";
                    YearDb = "budgetnew10GZ";
                    break;
                case "ZB":
                    strDeptID = "'ZB'";
                    YearDb = "budgetnew10IN";
                    break;
                // Any code not listed here returns before querying, so treeNode gets no children.
                default:
                    return;
            }
            // The names in strColumn are the names the rows are read by below, so they must stay
            // in step with the aliases in List.Select (id, Name).
            string strColumn = " ID,Name ";
            nvc.Set("List.Select", " distinct substring(project_id,1,4) as id,t2.Name ");
            // The left join keeps prefixes with no match in taborgan; their Name comes back empty
            // and is given a placeholder label below. Rows are ordered by the prefix, so children
            // appear in prefix order.
            nvc.Set("List.Table", " NViewCommunicationPro left join " + YearDb + ".dbo.taborgan t2 "
                + "on t2.ID=substring(NViewCommunicationPro.project_id,1,4) where substring(project_id,1,2) in("+strDeptID+") "
                + "order by substring(project_id,1,4) ");
            DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));
            foreach (DataRow dr in dt.Rows)
            {
                string strValue = dr["ID"].ToString();
                // An empty or missing organisation name falls back to the fixed placeholder, so
                // every prefix still gets a visible node.
                string strName = String.IsNullOrEmpty(dr["Name"].ToString()) ? "未知" : dr["Name"].ToString();
                TreeNode node = new TreeNode(strName);
                node.Name = strName;
                // The Tag holds the four-character prefix, while Name and Text both hold the
                // display name.
                node.Tag = strValue;
                treeNode.Nodes.Add(node);
            }
        }

        private void DGCommGroup_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A drag starts only on a single left click in a data row (RowIndex above -1) outside
            // the checkBox column. Contains is tested first so that Columns["checkBox"] is never
            // read when that column is absent.
            if (e.RowIndex > -1 && DGCommGroup.Columns.Contains("checkBox") && e.ColumnIndex != DGCommGroup.Columns["checkBox"].Index
                && e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                // The IsDataTable flag makes TVMyCollection_DragDrop return at once, so dropping a
                // grid row on the tree does not change it.
                dragFlag = DragFlag.IsDataTable;
                TVMyCollection.DoDragDrop(e.RowIndex, DragDropEffects.Copy);
            }
        }

        private void setDGMyGroup(string Tag,string Name, TreeNode treeNode,string rootTag)
        {
            // Reloads the groups of one member under treeNode. Nothing happens when rootTag is
            // null or empty. Tag and Name become the shared selection, and treeNode.Tag is used as
            // the member ID in the query.
            if (!string.IsNullOrEmpty(rootTag))
            {
                strTempSelectNodeTag = Tag;
                strTempSelectNodeName = Name;
                treeNode.Nodes.Clear();
                string strValue = "";
                // For the Other root, lists the member's groups that have no audit sheet with flag
                // 1 or 2 and none with flag 3 filed less than 24 whole hours ago. datediff in
                // seconds divided by 3600 is whole hours: 86399 s gives 23 (excluded), 86400 s
                // gives 24 (listed).
                if (rootTag.Equals("Other"))
                {
                    strValue = " CTabMyGroup  where CTabMyGroup.memberid='" + treeNode.Tag + "' and CTabMyGroup.iid not in"
                        + "(select groupid from ctabauditsheet where auditflag in (1,2) or (auditflag =3 "
                        + "and datediff(ss,inserttime,getdate())/3600<24 ))";
                }
                // Lists groups with a pending audit sheet (flag 1 or 2).
                if (rootTag.Equals("OtherFlag=0-1"))
                {
                    strValue = " CTabMyGroup inner join ctabauditsheet on ctabauditsheet.groupid=CTabmygroup.iid where CTabMyGroup.memberid='" + treeNode.Tag + "' "
                        + "and ctabauditsheet.auditflag in(1,2) ";
                }
                // Lists groups whose flag-3 sheet is younger than 24 whole hours, newest first.
                if (rootTag.Equals("OtherFlag=2"))
                {
                    strValue = " CTabMyGroup inner join ctabauditsheet on ctabauditsheet.groupid=CTabmygroup.iid where CTabMyGroup.memberid='" + treeNode.Tag + "' "
                        + "and ctabauditsheet.auditflag =3 and datediff(ss,ctabauditsheet.inserttime,getdate())/3600<24 order by ctabauditsheet.inserttime desc ";
                }
                // Lists groups whose sheet has flag -1 or -2, newest first. For any other rootTag
                // strValue stays empty and the table clause sent is empty.
                if (rootTag.Equals("OtherFlag=-1"))
                {
                    strValue = " CTabMyGroup inner join ctabauditsheet on ctabauditsheet.groupid=CTabmygroup.iid where CTabMyGroup.memberid='" + treeNode.Tag + "' "
                        + "and ctabauditsheet.auditflag in(-1,-2) order by ctabauditsheet.inserttime desc ";
                }

                // The count comes from dtResourceCollection as it is before reLoadBaseInfo runs.
                groupBox2.Text = "联系人--(共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
                reLoadBaseInfo();
                NameValueCollection nvc = new NameValueCollection();
                string strColumn = "IID,GroupName,InsertTime,MyDescribe ";
                nvc.Set("List.Select", "ctabmygroup.IID,GroupName,ctabmygroup.InsertTime,ctabmygroup.MyDescribe ");
                nvc.Set("List.Table", strValue);
                DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));

                // Each group becomes a child whose Tag is its IID and whose tooltip shows insert
                // time and description. Expand runs inside the loop, so a node with no rows stays
                // collapsed.
                foreach (DataRow dr in dt.Rows)
                {

                    TreeNode node = new TreeNode(dr["GroupName"].ToString());
                    node.Tag = dr["IID"].ToString();
                    String strTip = "收藏夹生成时间:" + dr["InsertTime"].ToString() + "\n收藏夹描述:" + dr["MyDescribe"].ToString();
                    node.ToolTipText = strTip;
                    treeNode.Nodes.Add(node);
                    treeNode.Expand();
                }
            }
        }

        private void TVMyCollection_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selects the clicked node and resets isTop and showFlag. The three optional menu
            // items are removed first, and the branches below re-add only those that apply to this
            // node.
            TVMyCollection.SelectedNode = e.Node;
            selectNode.isTop = false;
            if (myTVMenu.Items.Contains(toolAppRank))
            {
                myTVMenu.Items.Remove(toolAppRank);
            }
            if (myTVMenu.Items.Contains(this.toolMyMenuEdit))
            {
                myTVMenu.Items.Remove(this.toolMyMenuEdit);
            }
            if (myTVMenu.Items.Contains(this.toolMyMenuRemove))
            {
                myTVMenu.Items.Remove(this.toolMyMenuRemove);
            }
            showFlag = ShowFlag.IsNo;
            string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;
            // Users with one of these four IDs see the audit-sheet approval tree. Every other user
            // takes the else branch further down.
            if (strMemberID.Equals("Y0036") || strMemberID.Equals("Y0425") || strMemberID.Equals("Y0093") || strMemberID.Equals("Y0002"))
            {
                // Clicking the AuditSheet root rebuilds its children from sheets with flag 2, plus
                // flag-1 sheets whose memberid is the current user, joined to the group name and
                // to the filer's department.
                if (e.Node.Level == 0 && checkNodeParentValue(e.Node, "AuditSheet"))
                {
                    e.Node.Nodes.Clear();
                    NameValueCollection nvc = new NameValueCollection();
                    string strColumn = "IID,GroupName,AppMemberID,AppMemberName,DeptID,DeptName ";
                    nvc.Set("List.Select", " t1.iid,groupname,appmemberid,appmembername,t3.deptid,t3.deptname");
                    nvc.Set("List.Table", " CTabAuditSheet t1 inner join ctabmygroup t2 on t2.iid=t1.groupid "
                        + "left join ctabmemberdept t3 on t3.memberid=t1.memberid where (auditflag=2) or (auditflag=1 and t1.memberid='" + strMemberID + "')");
                    DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));
                    foreach (DataRow dr in dt.Rows)
                    {
                        TreeNode node = null;
                        // node is dereferenced right after this call, so funAddCompany has to
                        // assign it through ref. Each sheet then appears as an application child
                        // whose Tag is the sheet IID.
                        funAddCompany(dr["AppMemberID"].ToString().Trim(), dr["AppMemberName"].ToString(), e.Node,
                            dr["DeptID"].ToString(),dr["DeptName"].ToString(), ref node);
                        TreeNode nodeTemp = new TreeNode("申请对<" + dr["Groupname"].ToString().Trim() + ">的访问");
                        nodeTemp.Tag = dr["IID"].ToString();
                        node.Nodes.Add(nodeTemp);
                    }
                }
                else if (!checkNodeParentValue(e.Node, "AuditSheet"))
                {
                    // Level-3 nodes outside AuditSheet are groups, so edit and remove become
                    // available.
                    if (e.Node.Level == 3 && !myTVMenu.Items.Contains(this.toolMyMenuEdit))
                    {
                        myTVMenu.Items.Add(toolMyMenuEdit);
                    }
                    if (e.Node.Level == 3 && !myTVMenu.Items.Contains(this.toolMyMenuRemove))
                    {
                        myTVMenu.Items.Add(toolMyMenuRemove);
                    }
                    // Level 2 is a member. setDGMyGroup first fills it, filtered by the root's
                    // tag.
                    if (e.Node.Level == 2)
                    {
                        string strValueTemp = getParentNode(e.Node).Tag == null ? "" : getParentNode(e.Node).Tag.ToString();
                        setDGMyGroup(e.Node.Tag.ToString(), e.Node.Text.Trim(), e.Node, strValueTemp);
                        selectNode.userName = e.Node.Tag.ToString();
                        strTempSelectNodeTag = e.Node.Tag.ToString();
                        strTempSelectNodeName = e.Node.Text.Trim();
                        selectNode.NodeInfo = "";
                        // The node is cleared again here and refilled with all groups of the
                        // member, so what the user sees replaces setDGMyGroup's filtered list.
                        e.Node.Nodes.Clear();
                        groupBox2.Text = "联系人 --(共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
                        reLoadBaseInfo();
                        NameValueCollection nvc = new NameValueCollection();
                        string strColumn = "IID,GroupName,InsertTime,MyDescribe ";
                        nvc.Set("List.Select", "IID,GroupName,InsertTime,MyDescribe ");
                        nvc.Set("List.Table", "  ctabmygroup  where memberid='" + e.Node.Tag + "' ");
                        DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));
                        foreach (DataRow dr in dt.Rows)
                        {
                            TreeNode node = new TreeNode(dr["GroupName"].ToString());
                            node.Tag = dr["IID"].ToString();
                            String strTip = "圈子生成时间:" + dr["InsertTime"].ToString() + "\n圈子描述:" + dr["MyDescribe"].ToString();
                            node.ToolTipText = strTip;
                            e.Node.Nodes.Add(node);
                            e.Node.Expand();
                        }
                    }
                    // A group node: the parent's Tag is the member ID and the node's Tag is the
                    // group IID, and both are stored for reLoadBaseInfo.
                    if (e.Node.Level == 3)
                    {
                        selectNode.userName = e.Node.Parent.Tag.ToString();
                        selectNode.NodeInfo = e.Node.Tag.ToString();
                        strTempSelectNodeTag = e.Node.Tag.ToString();
                        strTempSelectNodeName = e.Node.Text;
                        groupBox2.Text = "联系人 --(共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
                        reLoadBaseInfo();
                    }
                }
                if (checkNodeParentValue(e.Node, "AuditSheet"))
                {
                    // Level 4 under AuditSheet is one application. The approval dialog opens
                    // modally, and the audit branch is rebuilt after it closes so that changed
                    // flags show.
                    if (e.Node.Level == 4)
                    {
                        FrmApproveAuditSheet frm = new FrmApproveAuditSheet();
                        frm.strAuditIID = e.Node.Tag.ToString();
                        frm.ShowDialog();
                        funAddAuditSheet(strMemberID);
                    }
                }
            }
            else
            {
                // For ordinary users, a level-1 node under MyDoc is one of their own groups. Edit
                // and remove are offered, and its Tag becomes the selection.
                if (e.Node.Level == 1 && checkNodeParentValue(e.Node, "MyDoc"))
                {
                    if (!myTVMenu.Items.Contains(this.toolMyMenuEdit))
                    {
                        myTVMenu.Items.Add(toolMyMenuEdit);
                    }
                    if (!myTVMenu.Items.Contains(this.toolMyMenuRemove))
                    {
                        myTVMenu.Items.Add(toolMyMenuRemove);
                    }
                    selectNode.NodeInfo = e.Node.Tag.ToString();
                    strTempSelectNodeTag = e.Node.Tag.ToString().Trim();
                    strTempSelectNodeName = e.Node.Text.Trim();
                    groupBox2.Text = "联系人--  --(共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
                    reLoadBaseInfo();
                }
                // Any root other than the five special tags also becomes the selection and gets
                // edit and remove.
                if (e.Node.Level == 0 && !e.Node.Tag.ToString().Equals("Other")
                        && !e.Node.Tag.ToString().Equals("OtherFlag=0-1")
                        && !e.Node.Tag.ToString().Equals("OtherFlag=2")
                        && !e.Node.Tag.ToString().Equals("OtherFlag=-1")
                        && !e.Node.Tag.ToString().Equals("AuditSheet"))
                {
                    strTempSelectNodeTag = e.Node.Tag.ToString().Trim();
                    strTempSelectNodeName = e.Node.Text.Trim();
                    if (!myTVMenu.Items.Contains(this.toolMyMenuEdit))
                    {
                        myTVMenu.Items.Add(toolMyMenuEdit);
                    }
                    if (!myTVMenu.Items.Contains(this.toolMyMenuRemove))
                    {
                        myTVMenu.Items.Add(toolMyMenuRemove);
                    }
                }

                /***申请对鼠标点击事件处理***/
                if (e.Node.Level == 0 && e.Node.Tag.ToString().Equals("AuditSheet"))
                {
                    // Ordinary users see only their own flag-1 sheets under AuditSheet, built the
                    // same way as the privileged branch.
                    e.Node.Nodes.Clear();
                    NameValueCollection nvc = new NameValueCollection();
                    string strColumn = "IID,GroupName,AppMemberID,AppMemberName,DeptID,DeptName ";
                    nvc.Set("List.Select", " t1.iid,groupname,appmemberid,appmembername,t3.deptid,t3.deptname");
                    nvc.Set("List.Table", " CTabAuditSheet t1 inner join ctabmygroup t2 on t2.iid=t1.groupid left join ctabmemberdept t3 "
                        + "on t3.memberid=t1.memberid where t1.memberid='" + strMemberID + "' and auditflag=1 ");
                    DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));
                    foreach (DataRow dr in dt.Rows)
                    {
                        TreeNode node = null;
                        funAddCompany(dr["AppMemberID"].ToString().Trim(), dr["AppMemberName"].ToString(), e.Node,
                            dr["DeptID"].ToString(), dr["DeptName"].ToString(), ref node);
                        TreeNode nodeTemp = new TreeNode("申请对<" + dr["Groupname"].ToString().Trim() + ">的访问");
                        nodeTemp.Tag = dr["IID"].ToString();
                        node.Nodes.Add(nodeTemp);
                    }
                }
                if (e.Node.Level == 0 && (e.Node.Tag.ToString().Equals("Other")
                        || e.Node.Tag.ToString().Equals("OtherFlag=0-1")
                        || e.Node.Tag.ToString().Equals("OtherFlag=2"))
                        || e.Node.Tag.ToString().Equals("OtherFlag=-1"))
                {
                    // The Other roots list other members (never the current UserID) who own groups
                    // in the matching audit state. Members appear at level 2, their groups at
                    // level 3 and the group's applications at level 4 below.
                    e.Node.Nodes.Clear();
                    string strValue = "";
                    string strColumn = "";
                    string strSelect = "";
                    // The Other root uses the same "not under audit and not approved within 24
                    // hours" rule as setDGMyGroup, applied to every member except the current one.
                    if (e.Node.Tag.ToString().Equals("Other"))
                    {
                        strColumn = " MemberID,Name,DeptID,DeptName ";
                        strSelect = " DISTINCT CTabMyGroup.MemberID,name,deptid,deptname";
                        strValue = " CTabMyGroup left join ctabmemberdept on ctabmemberdept.memberid=CTabMyGroup.memberid where CTabMyGroup.memberid!='" + strMemberID + "' and CTabMyGroup.iid not in"
                            + "(select groupid from ctabauditsheet where auditflag in (1,2) or (auditflag=3 "
                            + "and datediff(ss,inserttime,getdate())/3600<24 ))";
                    }
                    if (e.Node.Tag.ToString().Equals("OtherFlag=0-1"))
                    {
                        strColumn = " MemberID,Name,DeptID,DeptName ";
                        strSelect = " DISTINCT CTabMyGroup.MemberID,name,deptid,deptname";
                        strValue = " CTabMyGroup left join ctabmemberdept on ctabmemberdept.memberid=CTabMyGroup.memberid "
                            + " inner join ctabauditsheet on ctabauditsheet.groupid=CTabmygroup.iid where CTabMyGroup.memberid!='" + strMemberID + "' "
                            + "and ctabauditsheet.auditflag in(2,1) ";
                    }
                    // The two flag-filtered roots also select inserttime so that they can sort
                    // newest first. DISTINCT then runs per member and time, so a member may be
                    // returned more than once.
                    if (e.Node.Tag.ToString().Equals("OtherFlag=2"))
                    {
                        strColumn = " MemberID,Name,DeptID,DeptName,InsertTime ";
                        strSelect = " DISTINCT CTabMyGroup.MemberID,name,deptid,deptname,ctabauditsheet.inserttime";
                        strValue = " CTabMyGroup left join ctabmemberdept on ctabmemberdept.memberid=CTabMyGroup.memberid "
                            + "inner join ctabauditsheet on ctabauditsheet.groupid=CTabmygroup.iid where CTabMyGroup.memberid!='" + strMemberID + "' "
                            + "and ctabauditsheet.auditflag =3 and datediff(ss,ctabauditsheet.inserttime,getdate())/3600<24 order by ctabauditsheet.inserttime desc ";
                    }
                    if (e.Node.Tag.ToString().Equals("OtherFlag=-1"))
                    {
                        strColumn = " MemberID,Name,DeptID,DeptName,InsertTime ";
                        strSelect = " DISTINCT CTabMyGroup.MemberID,name,deptid,deptname,ctabauditsheet.inserttime";
                        strValue = " CTabMyGroup left join ctabmemberdept on ctabmemberdept.memberid=CTabMyGroup.memberid "
                            + "inner join ctabauditsheet on ctabauditsheet.groupid=CTabmygroup.iid where CTabMyGroup.memberid!='" + strMemberID + "' "
                            + "and ctabauditsheet.auditflag in(-1,-2) order by ctabauditsheet.inserttime desc ";
                    }
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Set("List.Select",strSelect);
                    nvc.Set("List.Table", strValue);
                    DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));
                    // Empty names are filled from objDB.getUserNameByUserID in a separate pass,
                    // written back into the row so that the next loop labels the nodes with them.
                    // A lookup with no rows leaves the name empty.
                    foreach (DataRow dr in dt.Rows)
                    {
                        String memberid = dr["MemberID"].ToString().Trim();
                        String name = dr["Name"].ToString().Trim();
                        if (String.IsNullOrEmpty(name))
                        {
                            DataTable dtTemp = objDB.getUserNameByUserID(memberid);
                            if (dtTemp.Rows.Count > 0)
                                dr["Name"] = dtTemp.Rows[0]["Name"].ToString().Trim();
                        }
                    }
                    // Each member row goes through funAddCompany under the clicked root, grouped
                    // by its department fields.
                    foreach (DataRow dr in dt.Rows)
                    {
                        funAddCompany(dr["MemberID"].ToString().Trim(), dr["Name"].ToString(), e.Node,dr["DeptID"].ToString(),dr["DeptName"].ToString());
                    }
                }
                if (checkNodeParentValue(e.Node, "AuditSheet"))
                {
                    if (e.Node.Level == 4)
                    {
                        FrmApproveAuditSheet frm = new FrmApproveAuditSheet();
                        frm.strAuditIID = e.Node.Tag.ToString();
                        frm.ShowDialog();
                        funAddAuditSheet(strMemberID);
                    }
                }
                else
                {
                    // Level 3 here is another member. setDGMyGroup loads their groups filtered by
                    // the root tag, for example only pending groups under OtherFlag=0-1.
                    if (e.Node.Level == 3)
                    {
                        string strValueTemp = getParentNode(e.Node).Tag == null ? "" : getParentNode(e.Node).Tag.ToString();
                        setDGMyGroup(e.Node.Tag.ToString(), e.Node.Text.Trim(), e.Node, strValueTemp);
                    }
                    // Level 4 is another member's group. Its group ID and the owner's ID and name
                    // are stored for the apply command, and toolAppRank is labelled with the
                    // current user's application state.
                    if (e.Node.Level == 4)
                    {
                        showFlag = ShowFlag.IsHideMyResourceMenu;
                        if (!myTVMenu.Items.Contains(toolAppRank))
                        {
                            myTVMenu.Items.Add(toolAppRank);
                        }
                        strSelectGroupID = e.Node.Tag.ToString();
                        strSelectMemberID = e.Node.Parent.Tag.ToString();
                        strSelectMemberName = e.Node.Parent.Text.ToString();
                        string strTempValue = e.Node.Tag.ToString();
                        NameValueCollection nvc = new NameValueCollection();
                        string strColumn = " IID,AuditID,InsertTime,AuditFlag,Reasult ";
                        nvc.Set("List.Select", " CTabAuditSheet.iid,CTabAuditSheet.auditid,CTabAuditSheet.inserttime,CTabAuditSheet.auditflag,CTabAuditSheet.reasult ");
                        // Finds the current user's audit sheets for this group. Only the first
                        // returned row decides the state.
                        nvc.Set("List.Table", " CTabAuditSheet where CTabAuditSheet.groupid=" + strTempValue + " and CTabAuditSheet.appmemberid='" + strMemberID + "'");
                        DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strColumn));
                        int showflagTemp = 0;
                        if (dt.Rows.Count > 0)
                        {
                            DateTime dateTime = DateTime.Parse(dt.Rows[0]["InsertTime"].ToString());
                            String strIID = dt.Rows[0]["IID"].ToString();
                            string strAuditID = dt.Rows[0]["AuditID"].ToString();
                            string strAuditFlag = dt.Rows[0]["AuditFlag"].ToString();
                            string strReasult = dt.Rows[0]["Reasult"].ToString();
                            TimeSpan ts1 = new TimeSpan(dateTime.Ticks);
                            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
                            // Duration makes the gap positive even if the stored time is later
                            // than now.
                            TimeSpan ts = ts2.Subtract(ts1).Duration();
                            switch (strAuditFlag)
                            {
                                case "3":
                                    // Flag 3 within a day grants browsing and shows the hours
                                    // left. For example, 5 hours after approval ts.Hours is 5 and
                                    // the title shows 19. At one day or more the apply item
                                    // instead offers a new application.
                                    if ((ts.Days < 1 && ts.Hours <= 24))
                                    {
                                        strTempSelectNodeTag = e.Node.Tag.ToString().Trim();
                                        strTempSelectNodeName = e.Node.Text.Trim();
                                        showflagTemp = 1;
                                        groupBox2.Text = "联系人(申请时间（还剩 " + (24 - ts.Hours).ToString() + " 小时）--(共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
                                        reLoadBaseInfo();
                                        if (myTVMenu.Items.Contains(toolAppRank))
                                        {
                                            myTVMenu.Items.Remove(toolAppRank);
                                        }
                                    }
                                    else
                                    {
                                        // The Tag records which AppFlag the menu click will act
                                        // on, and the Text shows the state to the user.
                                        toolAppRank.Tag = AppFlag.IsAppTimeOut;
                                        toolAppRank.Text = "重新申请（批已过24小时）";
                                    }
                                    break;
                                case "1":
                                    toolAppRank.Tag = AppFlag.IsAppSecond;
                                    toolAppRank.Text = "待收藏夹持有人审批";
                                    break;
                                case "2":
                                    toolAppRank.Tag = AppFlag.IsAppThird;
                                    toolAppRank.Text = "待媒介负责人审批";
                                    break;
                                case "0":
                                    toolAppRank.Tag = AppFlag.IsAppFirst;
                                    toolAppRank.Text = "新建待审批";
                                    break;
                                case "-1":
                                    toolAppRank.Tag = AppFlag.IsAppRefuseByOwner;
                                    if (String.IsNullOrEmpty(strReasult))
                                        toolAppRank.Text = "申请失败（申请人拒绝）";
                                    else
                                        toolAppRank.Text = "申请失败（申请人拒绝）理由 " + strReasult;
                                    break;
                                case "-2":
                                    toolAppRank.Tag = AppFlag.IsAppRefuseByMediaManger;
                                    if (String.IsNullOrEmpty(strReasult))
                                        toolAppRank.Text = "申请失败（媒介负责人拒绝）";
                                    else
                                        toolAppRank.Text = "申请失败（媒介负责人拒绝）" + strReasult;
                                    break;
                            }
                        }
                        else
                        {
                            // With no sheet on record this is a first application.
                            toolAppRank.Tag = AppFlag.IsAppAudit;
                            toolAppRank.Text = "首次申请";
                        }
                        // Unless access was granted above, a left click only reminds the user to
                        // right-click to apply.
                        if (showflagTemp==0&&e.Button == MouseButtons.Left)
                        {
                            MessageBox.Show("请点击右键申请浏览");
                        }
                    }
                }
            }
        }

        private void TVMyCollection_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //根节点不能拖动
            if ((e.Item as TreeNode).Level == 0)
            {
                // A root node starts a drag with effect None, so it cannot be moved or copied.
                DoDragDrop(e.Item, DragDropEffects.None);
            }
            else
            {
                // Any node below the root can be dragged. The left button gives Move and the right
                // button gives Copy, and the drop handler acts on that effect.
                dragFlag = DragFlag.IsTreeView;
                if (e.Button == MouseButtons.Left)
                {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    DoDragDrop(e.Item, DragDropEffects.Copy);
                }
            }
        }

        private void TVMyCollection_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the source allowed, so Move or Copy from
            // TVMyCollection_ItemDrag reaches DragDrop unchanged.
            e.Effect = e.AllowedEffect;
        }

        private void TVMyCollection_DragOver(object sender, DragEventArgs e)
        {
            // Screen coordinates from the event are converted to tree coordinates. The node under
            // the cursor is selected so the user sees the target, and the selection becomes null
            // over empty space.
            Point p = TVMyCollection.PointToClient(new System.Drawing.Point(e.X, e.Y));
            TVMyCollection.SelectedNode = TVMyCollection.GetNodeAt(p);
        }

        /// <summary>
        /// 判断树是否包含结点
        /// </summary>
        private bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            // Returns true when node1 is a proper ancestor of node2, walking up through Parent.
            // With root R, child A and grandchild B, ContainsNode(R, B) is true, while
            // ContainsNode(B, B) and any call with a root as node2 are false.
            if (node2.Parent == null)
                return false;
            if (node2.Parent.Equals(node1))
                return true;
            return ContainsNode(node1, node2.Parent);
        }
        /// <summary>
        /// 得到根节点内容
        /// </summary>
        /// <returns></returns>
        private TreeNode getTreeNodeRoot(TreeNode treeNodeValue)
        {
            // Climbs Parent until Level is 0. A root is returned as is.
            while (treeNodeValue.Level != 0)
            {
                treeNodeValue = treeNodeValue.Parent;
            }
            return treeNodeValue;
        }
        private void TVMyCollection_DragDrop(object sender, DragEventArgs e)
        {

            //获取拖拽到位置
            Point p = TVMyCollection.PointToClient(new Point(e.X, e.Y));
            TreeNode nodeAt = TVMyCollection.GetNodeAt(p);
            // Drops over empty space, and drags started from the grid, are ignored.
            if (nodeAt == null || dragFlag == DragFlag.IsDataTable)
                return;
            // The target is always the root of the node under the cursor. Dropping onto a level-2
            // node adds the dragged node under that node's level-0 root.
            TreeNode NodeTo = getTreeNodeRoot(nodeAt);
            TreeNode NodeSender = new TreeNode();
            TreeNode NodeSelect = new TreeNode();
            if (dragFlag == DragFlag.IsTreeView)
            {
                NodeSender = getTreeNodeRoot((TreeNode)e.Data.GetData(typeof(TreeNode)));
                NodeSelect = (TreeNode)e.Data.GetData(typeof(TreeNode));
            }
            // A node is placed only under a root other than its own, so dragging within the same
            // root changes nothing.
            if (!NodeSender.Equals(NodeTo) && !ContainsNode(NodeSelect, NodeTo))
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    // Move detaches the node from its old parent before adding it, because a
                    // TreeNode can have only one parent.
                    NodeSelect.Remove();
                    NodeTo.Nodes.Add(NodeSelect);
                }
                else if (e.Effect == DragDropEffects.Copy)
                {
                    // Copy adds a clone, so the original stays where it was.
                    NodeTo.Nodes.Add((TreeNode)NodeSelect.Clone());
                }
                NodeTo.Expand();
            }
        }

        private void toolMyMenuAdd_Click(object sender, EventArgs e)
        {
            // Opens the group dialog in insert mode and waits for it to close. The tree is then
            // rebuilt in the mode that matches the user, whether or not anything was saved.
            FrmAddMyGroup frm = new FrmAddMyGroup();
            frm.funFlag = FrmAddMyGroup.Flag.IsInsert;
            frm.ShowDialog();
            string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;
            if (strMemberID.Equals("Y0036") || strMemberID.Equals("Y0425") || strMemberID.Equals("Y0093") || strMemberID.Equals("Y0002"))
            {
                funLoadTreeDataDefine();
            }
            else
            {
                funLoadTreeData();
            }
            funAddAuditSheet(strMemberID);
        }

        //编辑选中节点
        private void toolMyMenuEdit_Click(object sender, EventArgs e)
        {
            FrmAddMyGroup frm = new FrmAddMyGroup();
            frm.funFlag = FrmAddMyGroup.Flag.IsUpdagte;
            // The group to edit is whatever strTempSelectNodeTag holds from the last click that
            // set it.
            frm.strIID = strTempSelectNodeTag;
            frm.ShowDialog();
            string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;
            if (strMemberID.Equals("Y0036") || strMemberID.Equals("Y0425") || strMemberID.Equals("Y0093") || strMemberID.Equals("Y0002"))
            {
                funLoadTreeDataDefine();
            }
            else
            {
                funLoadTreeData();
            }
            funAddAuditSheet(strMemberID);
        }
        //删除选中节点
        private void toolMyMenuRemove_Click(object sender, EventArgs e)
        {
            // After confirmation, deletes the selected group together with its properties,
            // resources and organisations, keyed on strTempSelectNodeTag, then writes a log row.
            if (MessageBox.Show("您确定要删除该项吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                //删除我的圈子
                string strTempSql = "delete from ctabmygroup where iid=" + strTempSelectNodeTag;
                NameValueCollection nvcTemp = new NameValueCollection();
                nvcTemp.Set("List.Update", strTempSql);
                objDB.updateBase(nvcTemp);

                //删除我的圈子属性
                strTempSql = "delete from CTabMyGroupProperties where gid=" + strTempSelectNodeTag;
                nvcTemp.Clear();
                nvcTemp.Set("List.Update", strTempSql);
                objDB.updateBase(nvcTemp);

                //删除持有资源
                strTempSql = "delete from CTabMemberCollectionResource where mygroup=" + strTempSelectNodeTag;
                nvcTemp.Clear();
                nvcTemp.Set("List.Update", strTempSql);
                objDB.updateBase(nvcTemp);
                //删除持有组织
                strTempSql = "delete from CTabMemberCollectionOrganization where mygroup=" + strTempSelectNodeTag;
                nvcTemp.Clear();
                nvcTemp.Set("List.Update", strTempSql);
                objDB.updateBase(nvcTemp);


                //记录日志
                strTempSql = "insert into updatelog(Type,Tablecname,tableename,objectid,objectname,update_id) values('删除','我的圈子','ctabmygroup','"
                    + strTempSelectNodeTag + "','" + (strTempSelectNodeName ?? "").Replace("'", "''") + "','" + Budget.Properties.Properties.Settings.Default.UserID + "') ";
                // The log insert built above doubles any apostrophe in the group name so it stays
                // inside the SQL literal ("A'B" becomes "A''B"), and a null name is logged as
                // empty.
                nvcTemp.Set("List.Insert", strTempSql);
                objDB.insertBase(nvcTemp);

                //重新加载树
                ClassMember classMember = new ClassMember();
                string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;
                if (strMemberID.Equals("Y0036") || strMemberID.Equals("Y0425") || strMemberID.Equals("Y0093") || strMemberID.Equals("Y0002"))
                {
                    funLoadTreeDataDefine();
                }
                else
                {
                    funLoadTreeData();
                }
                funAddAuditSheet(strMemberID);
                // The selection is cleared and the edit and remove items are dropped, so they
                // cannot act on the deleted group until another node is clicked.
                strTempSelectNodeTag = "";
                myTVMenu.Items.Remove(toolMyMenuEdit);
                myTVMenu.Items.Remove(toolMyMenuRemove);
                reLoadBaseInfo();
            }
        }


    }
}
