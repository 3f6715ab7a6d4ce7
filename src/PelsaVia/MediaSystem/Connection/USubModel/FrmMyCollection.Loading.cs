/*
 * Builds the tree views of this collection window and loads the data behind them from the
 * database, using query text assembled into NameValueCollection entries and run through objDB2.
 * Most trees are built from project IDs: SQL cuts a four-character code out of each project ID,
 * and GetTreeNode splits that code into a one-character group key and a client ID, which become a
 * group node and a client node under it. The favourites tree is built in two ways. One way gives
 * the user's own folders plus roots for folders under request. The other groups every folder owner
 * by company, department and person, using the first character of the member ID as the company
 * key. The collected resources and organisations of the selected folder are read into fields, and
 * the resource grid can be exported to Excel after its rows are filled out again from the person
 * table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using PelsaVia.DBWeb;
using PelsaVia.Class;
using System.Collections;
using PelsaVia.Tools.Class;
using LiExportToExcel;

namespace PelsaVia.MediaSystem.Connection.USubModel
{
    public partial class FrmMyCollection : LiProcessWindow.LiProcessBase
    {
        #region 功能实现

        #region 调用方法链接
        #region 建立树图结点
        /// <summary>
        /// 建立结点
        /// </summary>
        private void GetTreeNode(string Node, TreeNode tNode)
        {
            try
            {
                // Node is a four-character code such as "Y123": Flag gets "Y" and ClientID gets
                // "123". A null or empty Node throws here, and the catch below reports it.
                string Flag = Node.Substring(0, 1);
                string ClientID = Node.Substring(1);

                NameValueCollection nvc = new NameValueCollection();
                string strBack = " IndustryName,Name ";

                // The left join keeps clients that have no industry, and isnull then labels them
                // with the fallback text.
                nvc.Set("List.Select", " isnull(industryname,'未分类') as industryname ,name ");
                nvc.Set("List.Table", "  tabclient left join tabindustry on tabclient.industryID09=tabindustry.industryid where id= '" + funSqlText(ClientID) + "' ");
                DataTable dt = objDB2.queryComm(nvc, ClassUtil.ConvertStringToArray(strBack));
                // A client ID with no match in tabclient adds nothing to the tree.
                if (dt.Rows.Count == 0)
                    return;

                TreeNode tNodeValue;
                // The group node is keyed by Flag, not by industry. A later client with the same
                // Flag joins this node even if its own industry differs.
                if (tNode.Nodes.ContainsKey(Flag))
                {
                    tNodeValue = tNode.Nodes[Flag];
                }
                else
                {
                    // The group node's text is the industry of whichever client created it first.
                    tNodeValue = new TreeNode(dt.Rows[0]["IndustryName"].ToString());
                    tNodeValue.Name = Flag;
                    tNode.Nodes.Add(tNodeValue);
                }

                // Each client is added only once per group, because its node Name is used as the
                // lookup key.
                if (!tNodeValue.Nodes.ContainsKey(ClientID))
                {
                    TreeNode tNode2 = new TreeNode(dt.Rows[0]["Name"].ToString().Trim());
                    tNode2.Name = ClientID;
                    tNodeValue.Nodes.Add(tNode2);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("出异常了" + err.Message.ToString());
            }
        }

        /// <summary>
        /// 建立结点
        /// </summary>
        private void GetTreeNode(string Node, TreeNode tNode, string Value)
        {
            try
            {
                string Flag = Node.Substring(0, 1);
                string ClientID = Node.Substring(1);

                NameValueCollection nvc = new NameValueCollection();
                string strBack = " IndustryName,Name ";

                nvc.Set("List.Select", " isnull(industryname,'未分类') as industryname ,name ");
                nvc.Set("List.Table", "  tabclient left join tabindustry on tabclient.industryID09=tabindustry.industryid where id= '" + funSqlText(ClientID) + "' ");

                string strDB = string.Empty;
                // The switch chooses which database the client lookup runs against. A Value
                // outside these five cases leaves strDB empty, and that empty name is still passed
                // on.
                switch (Value)
                {
                    case "Y"://北京
                        strDB = "budget10";
                        break;
                    case "G"://广州
                        strDB = "BFCGZ10";
                        break;
                    case "Z":
                        strDB = "Pelrodex10";
                        break;
                    case "S"://上海
                        strDB = "BFCSH10";
                        break;
                    case "X":
                        strDB = "BFCXFY10";
                        break;
                }

                // This overload differs from the first in two ways: it queries the database chosen
                // above, and it copies the Name keys into Tag on both nodes.
                DataTable dt = objDB2.queryCommDBOther(strDB, nvc, ClassUtil.ConvertStringToArray(strBack));
                if (dt.Rows.Count == 0)
                    return;

                TreeNode tNodeValue;
                if (tNode.Nodes.ContainsKey(Flag))
                {
                    tNodeValue = tNode.Nodes[Flag];
                }
                else
                {
                    tNodeValue = new TreeNode(dt.Rows[0]["IndustryName"].ToString());
                    tNodeValue.Name = Flag;
                    // Tag carries the same key as Name, so handlers that read Tag get the flag or
                    // client ID.
                    tNodeValue.Tag = Flag;
                    tNode.Nodes.Add(tNodeValue);
                }

                if (!tNodeValue.Nodes.ContainsKey(ClientID))
                {
                    TreeNode tNode2 = new TreeNode(dt.Rows[0]["Name"].ToString().Trim());
                    tNode2.Name = ClientID;
                    tNode2.Tag = ClientID;
                    tNodeValue.Nodes.Add(tNode2);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("出异常了" + err.Message.ToString());
            }
        }

        /// <summary>
        /// 建立结点
        /// </summary>
        private void GetTreeNode(string Node)
        {
            try
            {
                string Flag = Node.Substring(0, 1);
                string ClientID = Node.Substring(1);

                NameValueCollection nvc = new NameValueCollection();
                string strBack = " IndustryName,Name ";

                nvc.Set("List.Select", " isnull(industryname,'未分类') as industryname ,name ");
                nvc.Set("List.Table", "  tabclient left join tabindustry on tabclient.industryid09=tabindustry.industryid where id= '" + funSqlText(ClientID) + "' ");

                DataTable dt = objDB2.queryComm(nvc, ClassUtil.ConvertStringToArray(strBack));
                if (dt.Rows.Count == 0)
                    return;

                TreeNode tNodeValue;
                // This overload adds group nodes at the root of TVCommGroup instead of under a
                // given parent node.
                if (TVCommGroup.Nodes.ContainsKey(Flag))
                {
                    tNodeValue = TVCommGroup.Nodes[Flag];
                }
                else
                {
                    tNodeValue = new TreeNode(dt.Rows[0]["IndustryName"].ToString());
                    tNodeValue.Name = Flag;
                    tNodeValue.Tag = Flag;
                    TVCommGroup.Nodes.Add(tNodeValue);
                }

                if (!tNodeValue.Nodes.ContainsKey(ClientID))
                {
                    TreeNode tNode2 = new TreeNode(dt.Rows[0]["Name"].ToString().Trim());
                    tNode2.Name = ClientID;
                    tNode2.Tag = ClientID;
                    tNodeValue.Nodes.Add(tNode2);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("出异常了" + err.Message.ToString());
            }
        }
        #endregion

        #region 读取媒介往来信息（根据树结点信息）
        /// <summary>
        /// 读取媒介往来信息（根据树结点信息）
        /// </summary>
        private void funLoadCommGroup()
        {
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                string strBack2 = " ClientID ";
                // Characters 6–9 of project_id (SQL substring is 1-based) give the four-character
                // code that GetTreeNode splits into flag and client. For example, the code at
                // positions 6–9 might be "Y123".
                nvc.Set("List.Select",
                        " distinct substring(project_id,6,4) as clientid  ");
                nvc.Set("List.Table",
                        " NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" +
                        funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' ");
                // The query is limited to communication records of the logged-in user, and blank
                // project IDs are excluded.
                DataTable dtImp = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack2));
                foreach (DataRow dr2 in dtImp.Rows)
                {
                    // Each distinct code goes to AddTreeNode with no parent node and no database
                    // key.
                    AddTreeNode(dr2["ClientID"].ToString());
                }
            }
            catch (Exception err)
            {
                // Errors are shown in a non-modal ThreadExceptionDialog, so the form stays usable
                // and loading simply stops.
                ThreadExceptionDialog f = new ThreadExceptionDialog(err);
                f.Show();
            }
        }

        /// <summary>
        /// 读取媒介往来信息（根据树结点信息）
        /// </summary>
        private void funLoadCommGroupStyle(string DeptID, TreeNode tNode, string strDBID)
        {
            try
            {
                string Value = string.Empty;

                // The switch maps a company tag to the key that selects a database in GetTreeNode.
                // It accepts the composite tags "BL BB" and "BZ BG" that getCompanyTreeStaffStyle
                // sets, as well as single codes. Any other tag returns before a query is run.
                switch (strDBID)
                {
                    case "BL":
                    case "BB":
                    case "BL BB":

                        Value = "Y";
                        break;
                    case "BS":
                        Value = "S";
                        break;
                    case "BZ":
                    case "BG":
                    case "BZ BG":
                        Value = "G";
                        break;
                    case "ZB":
                        Value = "Z";
                        break;
                    default://未知的
                        return;
                }

                NameValueCollection nvc = new NameValueCollection();
                string strBack2 = " ClientID ";
                nvc.Set("List.Select",
                        " distinct substring(t1.project_id,6,4) as clientid  ");
                // Rows are filtered by the first four characters of project_id, which must equal
                // DeptID. No member filter is applied here, unlike funLoadCommGroup.
                nvc.Set("List.Table",
                        " NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id  where substring(t1.project_id,1,4)='" +
                        funSqlText(DeptID) + "'");
                DataTable dtImp = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack2));
                foreach (DataRow dr2 in dtImp.Rows)
                {
                    // Every code found is added under tNode, with Value carried through to choose
                    // the lookup database.
                    this.AddTreeNode(dr2["ClientID"].ToString(), tNode, Value);
                }
            }
            catch (Exception err)
            {
                ThreadExceptionDialog f = new ThreadExceptionDialog(err);
                f.Show();
            }
        }

        /// <summary>
        /// 读取往来员工
        /// </summary>
        private void funLoadCommStyleMember(string clientID, string deptID, TreeNode treeNode)
        {
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                string strBack2 = " MemberID,Name ";
                nvc.Set("List.Select",
                        " distinct t2.memberid,t3.name ");
                // The client filter takes characters 7–9 of project_id. These are the same three
                // characters that follow the flag in the four-character code read at positions 6–9
                // elsewhere, so "Y123" at 6–9 matches clientID "123".
                nvc.Set("List.Table",
                        " NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id  left join ctabmemberdept t3 on t3.memberid=t2.memberid where substring(t1.project_id,1,4)='" + funSqlText(deptID) + "' and substring(t1.project_id,7,3)='" + funSqlText(clientID) + "'");
                DataTable dtImp = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack2));
                foreach (DataRow dr2 in dtImp.Rows)
                {
                    #region 取得其员工信息

                    string strUserID = dr2["MemberID"].ToString().Trim();
                    string slitName = dr2["Name"].ToString().Trim();

                    Dictionary<string, string> dicStaffName = new Dictionary<string, string>();

                    // Members with no name in ctabmemberdept are looked up by user ID, and the
                    // name found is written back into the row before the node is built.
                    if (string.IsNullOrEmpty(slitName))
                    {
                        string strName = "";
                        if (dicStaffName.ContainsKey(strUserID))
                        {
                            dicStaffName.TryGetValue(strUserID, out strName);
                        }
                        else
                        {
                            DataTable dtNameTable = objDB.getUserNameByUserID(strUserID);
                            if (dtNameTable.Rows.Count > 0)
                                strName = dtNameTable.Rows[0]["Name"].ToString().Trim();
                        }
                        dr2["Name"] = strName;
                    }

                    #endregion
                    // Members whose name is still blank after the lookup get no node.
                    if (!string.IsNullOrEmpty(dr2["Name"].ToString().Trim()))
                    {
                        TreeNode tNode2 = new TreeNode(dr2["Name"].ToString());
                        // The node's Tag holds the member ID, while its text is only the name.
                        tNode2.Tag = dr2["MemberID"].ToString();
                        treeNode.Nodes.Add(tNode2);
                    }
                }
            }
            catch (Exception err)
            {
                ThreadExceptionDialog f = new ThreadExceptionDialog(err);
                f.Show();
            }
        }

        /// <summary>
        /// 读取媒介往来信息（根跟用户及客户信息）
        /// </summary>
        private void funLoadCommGroup(string memberID, TreeNode tNode)
        {
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                string strBack2 = " ClientID ";
                nvc.Set("List.Select",
                        " distinct substring(project_id,6,4) as clientid  ");
                nvc.Set("List.Table",
                        " NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" +
                        funSqlText(memberID) + "' ");
                DataTable dtImp = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack2));
                foreach (DataRow dr2 in dtImp.Rows)
                {
                    // The first character of memberID is passed as the database key. An empty
                    // memberID would throw here, and the catch below reports it.
                    AddTreeNode(dr2["ClientID"].ToString(), tNode, memberID.Substring(0, 1));
                }
            }
            catch (Exception err)
            {
                ThreadExceptionDialog f = new ThreadExceptionDialog(err);
                f.Show();
            }
        }
        #endregion

        #region 读取树，设置树状结构
        private int funLoadTreeData()
        {
            // The tree is rebuilt from scratch on each call. This method has no try/catch, so
            // query errors reach the caller.
            this.TVMyCollection.Nodes.Clear();
            NameValueCollection nvc = new NameValueCollection();
            string strBack = " IID,GroupName ";

            nvc.Set("List.Select", " IID,GroupName ");
            nvc.Set("List.Table", " ctabmygroup  where memberid='" + funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' ");
            DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));

            TreeNode tn = new TreeNode();
            // The root folder is added only when the user owns at least one folder. With no rows,
            // the loop below adds nothing.
            if (dt.Rows.Count > 0)
            {
                tn.Text = "我的收藏夹";
                tn.Tag = "MyDoc";
                tn.Name = "MyDoc";
                TVMyCollection.Nodes.Add(tn);
            }

            // Each child node's Tag holds the folder IID, which funSelectGroupID later accepts as
            // a numeric folder ID.
            foreach (DataRow dr in dt.Rows)
            {
                TreeNode tn1 = new TreeNode(dr["GroupName"].ToString());
                tn1.Tag = dr["IID"].ToString();
                tn.Nodes.Add(tn1);
            }

            nvc.Clear();
            nvc.Set("List.Select", " IID,GroupName ");
            // SQL AND binds tighter than OR here. Folders are hidden if they have any audit row
            // with flag 1 or 2, or a flag-3 row less than 24 hours old. Whole hours come from
            // integer division: 86399 s gives 23 and is inside the window, while 86400 s gives 24
            // and is outside it.
            nvc.Set("List.Table",
                    " ctabmygroup where memberid !='" + funSqlText(Budget.Properties.Properties.Settings.Default.UserID) +
                    "' and iid not in(select groupid from ctabauditsheet where auditflag in(1,2) or (datediff(ss,inserttime,getdate())/3600<24 ) and auditflag=3)");
            // Only the root node for requestable folders is added here. Its individual folders are
            // not listed as children.
            dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            if (dt.Rows.Count > 0)
            {
                TreeNode tn1 = new TreeNode("可申请查看的收藏夹");
                tn1.Tag = "Other";
                this.TVMyCollection.Nodes.Add(tn1);
            }

            nvc.Clear();
            nvc.Set("List.Select", " t1.IID,GroupName ");
            nvc.Set("List.Table", " ctabmygroup t1 inner join  ctabauditsheet t2 on t1.iid=t2.groupid  where  t2.appmemberid='" + funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' and t2.auditflag in(2,1) order by t2.inserttime desc");
            dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            // arrTipCount slots 1–3 receive counts for pending, granted and refused requests. Each
            // slot is filled even when the count is zero.
            arrTipCount[1] = dt.Rows.Count;
            if (dt.Rows.Count > 0)
            {
                TreeNode tn1 = new TreeNode("申请中的收藏夹");
                tn1.Tag = "OtherFlag=0-1";
                this.TVMyCollection.Nodes.Add(tn1);
            }

            nvc.Clear();
            nvc.Set("List.Select", " t1.IID,GroupName ");
            // Granted requests count as "successful" only for 24 hours after their insert time,
            // using the same whole-hour division as above.
            nvc.Set("List.Table",
                    " ctabmygroup t1 inner join  ctabauditsheet t2 on t1.iid=t2.groupid  where t2.appmemberid='" +
                    funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' and t2.auditflag =3  and datediff(ss,t2.inserttime,getdate())/3600<24 order by t2.inserttime desc");
            dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            arrTipCount[2] = dt.Rows.Count;
            if (dt.Rows.Count > 0)
            {
                TreeNode tn1 = new TreeNode("申请成功的收藏夹");
                tn1.Tag = "OtherFlag=2";
                this.TVMyCollection.Nodes.Add(tn1);
            }

            nvc.Clear();
            nvc.Set("List.Select", " t1.IID,GroupName ");
            // Flags -1 and -2 both count as refused requests.
            nvc.Set("List.Table",
                    " ctabmygroup t1 inner join  ctabauditsheet t2 on t1.iid=t2.groupid  where t2.appmemberid ='" +
                    funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' and t2.auditflag in(-1,-2)  order by t2.inserttime desc ");
            dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            arrTipCount[3] = dt.Rows.Count;
            if (dt.Rows.Count > 0)
            {
                TreeNode tn1 = new TreeNode("申请失败的收藏夹");
                tn1.Tag = "OtherFlag=-1";
                this.TVMyCollection.Nodes.Add(tn1);
            }

            // The method returns 1 on every path that finishes.
            return 1;
        }

        /// <summary>
        /// 读取树，设置树状结构(按部门读取)
        /// </summary>
        private int funLoadTreeDataDefine()
        {
            this.TVMyCollection.Nodes.Clear();
            NameValueCollection nvc = new NameValueCollection();
            string strBack = " MemberID,Name,DeptID,DeptName ";

            nvc.Set("List.Select", " DISTINCT CTabMyGroup.MemberID,name,deptid,deptname");
            nvc.Set("List.Table", " CTabMyGroup left join ctabmemberdept on ctabmemberdept.memberid=CTabMyGroup.memberid ");
            DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            // The first pass fills in missing names so that the second pass builds every user node
            // with a name where one can be found.
            foreach (DataRow dr in dt.Rows)
            {
                #region 取得员工信息

                string strUserID = dr["MemberID"].ToString().Trim();
                string strName = dr["Name"].ToString().Trim();

                if (string.IsNullOrEmpty(strName))
                {
                    DataTable dtNameTable = objDB.getUserNameByUserID(strUserID);
                    if (dtNameTable.Rows.Count > 0)
                        dr["Name"] = dtNameTable.Rows[0]["Name"].ToString().Trim();
                }

                #endregion
            }

            // Each folder owner is placed under a company node (first character of MemberID), then
            // a department node, then a user node. Existing nodes are reused.
            foreach (DataRow dr in dt.Rows) //person
            {
                funAddCompany(dr["MemberID"].ToString().Trim(), dr["Name"].ToString(), this.TVMyCollection, dr["DeptID"].ToString(), dr["DeptName"].ToString());
            }
            return 1;
        }

        private TreeNode getCompanyTree(string ID, TreeNode treeNodeValue)
        {
            // Matching is by Tag.ToString(), so every node already at this level must carry a Tag.
            foreach (TreeNode tNodeSentenceCompany in treeNodeValue.Nodes)
            {
                if (tNodeSentenceCompany.Tag.ToString() == ID)
                {
                    return tNodeSentenceCompany;
                }
            }
            string strCompany = string.Empty;

            switch (ID)
            {
                case "Y":
                    strCompany = "示例公司一";
                    break;
                case "S":
                    strCompany = "示例公司二";
                    break;
                case "G":
                    strCompany = "示例公司三";
                    break;
                case "Z":
                    strCompany = "示例公司四";
                    break;
                case "X":
                    strCompany = "示例公司五";
                    break;
                default:
                    // Any company key outside the five cases still gets a node, labelled with the
                    // unknown text, so unmatched users are grouped together rather than dropped.
                    strCompany = "未知";
                    break;
            }

            TreeNode tNodeValueIn = new TreeNode(strCompany);
            tNodeValueIn.Tag = ID;
            treeNodeValue.Nodes.Add(tNodeValueIn);
            return tNodeValueIn;
        }

        private TreeNode getCompanyTree(string ID, TreeView treeViewValue)
        {
            foreach (TreeNode tNodeSentenceCompany in treeViewValue.Nodes)
            {
                if (tNodeSentenceCompany.Tag.ToString() == ID)
                {
                    return tNodeSentenceCompany;
                }
            }
            string strCompany = string.Empty;

            switch (ID)
            {
                case "Y":
                    strCompany = "示例公司一";
                    break;
                case "S":
                    strCompany = "示例公司二";
                    break;
                case "G":
                    strCompany = "示例公司三";
                    break;
                case "Z":
                    strCompany = "示例公司四";
                    break;
                case "X":
                    strCompany = "示例公司五";
                    break;
                default:
                    strCompany = "未知";
                    break;
            }

            TreeNode tNodeValueIn = new TreeNode(strCompany);
            tNodeValueIn.Tag = ID;
            treeViewValue.Nodes.Add(tNodeValueIn);
            return tNodeValueIn;
        }

        private TreeNode getCompanyTreeStaffStyle(string ID, TreeView treeViewValue)
        {
            foreach (TreeNode tNodeSentenceCompany in treeViewValue.Nodes)
            {
                // Matching uses Contains, so "BL" and "BB" both find the node tagged "BL BB".
                // Likewise "BZ" and "BG" share "BZ BG".
                if (tNodeSentenceCompany.Tag.ToString().Contains(ID))
                {
                    return tNodeSentenceCompany;
                }
            }
            string strCompany = string.Empty;
            string strFlag = "";

            switch (ID)
            {
                case "BL":
                case "BB":
                    // The node's Name keeps the first code that created it, for example "BB",
                    // while its Tag holds the composite key.
                    strFlag = "BL BB";
                    strCompany = "示例公司一";
                    break;
                case "BS":
                    strFlag = "BS";
                    strCompany = "示例公司二";
                    break;
                case "BZ":
                case "BG":
                    strFlag = "BZ BG";
                    strCompany = "示例公司三";
                    break;
                case "ZB":
                    strFlag = "ZB";
                    strCompany = "示例公司四";
                    break;
                default:
                    strFlag = ID;
                    strCompany = "未知";
                    break;
            }

            TreeNode tNodeValueIn = new TreeNode(strCompany);
            // For unknown codes, the Tag is the code itself, so a later call with the same code
            // finds this node.
            tNodeValueIn.Name = ID;
            tNodeValueIn.Tag = strFlag;
            treeViewValue.Nodes.Add(tNodeValueIn);
            return tNodeValueIn;
        }

        private TreeNode getDepartTree(string ID, TreeNode treeNodeCompany)
        {
            NameValueCollection nvc = new NameValueCollection();
            string strBack = "DeptID,DeptName";

            nvc.Set("List.Select", strBack);
            nvc.Set("List.Table", " ctabmemberdept  where memberid='" + funSqlText(ID) + "' ");
            DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));

            // Only the first department row of the member is used.
            if (dt.Rows.Count > 0)
            {
                foreach (TreeNode tNodeSentenceCompany in treeNodeCompany.Nodes)
                {
                    if (tNodeSentenceCompany.Tag.ToString() == dt.Rows[0]["DeptID"].ToString())
                    {
                        return tNodeSentenceCompany;
                    }
                }
                TreeNode tNodeValueIn = new TreeNode(dt.Rows[0]["DeptName"].ToString());
                tNodeValueIn.Tag = dt.Rows[0]["DeptID"].ToString();
                treeNodeCompany.Nodes.Add(tNodeValueIn);
                return tNodeValueIn;
            }
            else
            {
                // Members with no department row share one fallback node per company, tagged with
                // the member ID's first character. For example, "Y0123" gives the tag "Y".
                foreach (TreeNode tNodeSentenceCompany in treeNodeCompany.Nodes)
                {
                    if (tNodeSentenceCompany.Tag.ToString() == ID.Substring(0, 1))
                    {
                        return tNodeSentenceCompany;
                    }
                }
                // The fallback node is created only once, because later members with the same
                // first character find it through the loop above.
                string strName = "未确定部门";
                TreeNode tNodeValueIn = new TreeNode(strName);
                tNodeValueIn.Tag = ID.Substring(0, 1);
                treeNodeCompany.Nodes.Add(tNodeValueIn);
                return tNodeValueIn;
            }
        }

        private TreeNode getDepartTree(string ID, TreeNode treeNodeCompany, string DeptID, string DeptName)
        {
            // This overload takes the department from the caller, so it makes no query. A DeptID
            // that is blank or only spaces falls back to the shared undetermined-department node.
            if (DeptID.Trim().Length > 0)
            {
                foreach (TreeNode tNodeSentenceCompany in treeNodeCompany.Nodes)
                {
                    if (tNodeSentenceCompany.Tag.ToString() == DeptID)
                    {
                        return tNodeSentenceCompany;
                    }
                }
                TreeNode tNodeValueIn = new TreeNode(DeptName);
                tNodeValueIn.Tag = DeptID;
                treeNodeCompany.Nodes.Add(tNodeValueIn);
                return tNodeValueIn;
            }
            else
            {
                foreach (TreeNode tNodeSentenceCompany in treeNodeCompany.Nodes)
                {
                    if (tNodeSentenceCompany.Tag.ToString() == ID.Substring(0, 1))
                    {
                        return tNodeSentenceCompany;
                    }
                }
                string strName = "未确定部门";
                TreeNode tNodeValueIn = new TreeNode(strName);
                tNodeValueIn.Tag = ID.Substring(0, 1);
                treeNodeCompany.Nodes.Add(tNodeValueIn);
                return tNodeValueIn;
            }
        }

        private TreeNode getUserName(TreeNode treeNodeDept, string userID, string strName)
        {
            // The same user is never added twice under one department, because an existing node
            // with that user ID is returned instead.
            foreach (TreeNode tNodeSentenceCompany in treeNodeDept.Nodes)
            {
                if (tNodeSentenceCompany.Tag.ToString() == userID)
                {
                    return tNodeSentenceCompany;
                }
            }
            TreeNode tNodeValueIn = new TreeNode();
            tNodeValueIn.Tag = userID;
            // The node text shows both name and ID, so "Name" with ID "Y001" reads "Name(Y001)".
            tNodeValueIn.Text = strName + "(" + userID + ")";
            treeNodeDept.Nodes.Add(tNodeValueIn);
            return tNodeValueIn;
        }

        private void funAddCompany(string UserID, string UserName, TreeView treeViewValue)
        {
            // The company key is the first character of the user ID, so an empty UserID throws
            // here.
            string strCompany = UserID.Substring(0, 1);
            TreeNode tNodeCompany = getCompanyTree(strCompany, treeViewValue);
            tNodeCompany = getDepartTree(UserID.Trim(), tNodeCompany);
            getUserName(tNodeCompany, UserID, UserName.Trim());
        }

        private void funAddCompany(string UserID, string UserName, TreeView treeViewValue, string DeptID, string DeptName)
        {
            string strCompany = UserID.Substring(0, 1);
            TreeNode tNodeCompany = getCompanyTree(strCompany, treeViewValue);
            // This overload uses the department values passed in, which saves one query per user
            // compared with the overload above.
            tNodeCompany = getDepartTree(UserID.Trim(), tNodeCompany, DeptID, DeptName);
            getUserName(tNodeCompany, UserID, UserName.Trim());
        }

        private void funAddCompany(string UserID, string UserName, TreeNode treeNodeValue, string DeptID, string DeptName)
        {
            string strCompany = UserID.Substring(0, 1);
            TreeNode tNodeCompany = getCompanyTree(strCompany, treeNodeValue);
            tNodeCompany = getDepartTree(UserID.Trim(), tNodeCompany, DeptID, DeptName);
            getUserName(tNodeCompany, UserID, UserName.Trim());
        }

        private void funAddCompany(string UserID, string UserName, TreeNode treeNodeValue, string DeptID, string DeptName, ref TreeNode treeNodeCurrent)
        {
            string strCompany = UserID.Substring(0, 1);
            TreeNode tNodeCompany = getCompanyTree(strCompany, treeNodeValue);
            tNodeCompany = getDepartTree(UserID.Trim(), tNodeCompany, DeptID, DeptName);
            // The ref parameter hands back the user node, so the caller can select or extend it.
            treeNodeCurrent = getUserName(tNodeCompany, UserID, UserName.Trim());
        }

        private void funAddCommCompany(string UserID)
        {
            // The whole UserID is used as the company key. Any value other than the five
            // single-letter cases gets a node with the unknown label.
            string strCompany = UserID;
            getCompanyTree(strCompany, TVCommGroup);
        }

        private void funLoadTreeData(string value)
        {
            // Returns before clearing when value is null or empty, so the current tree stays as it
            // is.
            if (string.IsNullOrEmpty(value)) return;
            this.TVMyCollection.Nodes.Clear();
            NameValueCollection nvc = new NameValueCollection();
            string strBack = " IID,GroupName ";

            nvc.Set("List.Select", " IID,GroupName ");
            nvc.Set("List.Table", " ctabmygroup  where memberid='" + funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' ");
            DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            foreach (DataRow dr in dt.Rows)
            {
                TreeNode tn1 = new TreeNode(dr["GroupName"].ToString());
                tn1.Tag = dr["IID"].ToString();
                this.TVMyCollection.Nodes.Add(tn1);
                // The folder whose IID equals value becomes the selected node. This version lists
                // folders flat, with no root node.
                if (dr["IID"].ToString() == value) this.TVMyCollection.SelectedNode = tn1;
            }

            nvc.Clear();
            nvc.Set("List.Select", " IID,GroupName ");
            // Unlike funLoadTreeData(), this query applies no audit filter: any folder owned by
            // another member makes the root appear.
            nvc.Set("List.Table", " ctabmygroup  where memberid !='" + funSqlText(Budget.Properties.Properties.Settings.Default.UserID) + "' ");
            dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
            if (dt.Rows.Count > 0)
            {
                TreeNode tn1 = new TreeNode("其它人的圈子");
                tn1.Tag = "Other";
                this.TVMyCollection.Nodes.Add(tn1);
            }
        }
        #endregion

        #region 检证用户权限
        private void funCheckRank()
        {
            ClassMember objMember = new ClassMember();
            string strUserID = Budget.Properties.Properties.Settings.Default.UserID;
        }
        #endregion

        #region SQL文本转义
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string funSqlText(string value)
        {
            if (value == null) return value;
            // Every single quote is doubled, so O'Neil becomes O''Neil inside a quoted SQL
            // literal. A null input is returned as null, and string concatenation then adds
            // nothing.
            return value.Replace("'", "''");
        }
        #endregion

        #region 读取收藏夹信息

        private void funReadOrganizationCollectionData()
        {
            // The flag is set inside the delegate, just before the read. Both steps run through
            // RunOperation, and the result lands in dtOrganizationCollection rather than being
            // returned.
            LiProcessWindow.LiProcessBase.LiProcess pEvent = new LiProcessWindow.LiProcessBase.LiProcess(() =>
            {
                this.flag = Flag.IsOrganizationCollectionQuery;
                funReadOrganizationData();
            });
            RunOperation(pEvent);
        }

        private void funReadResourceCollectionData()
        {
            LiProcessWindow.LiProcessBase.LiProcess pEvent = new LiProcessWindow.LiProcessBase.LiProcess(() =>
            {
                this.flag = Flag.IsResourceCollectionQuery;
                funReadResourceData();
            });
            RunOperation(pEvent);
        }

        /// <summary>
        /// 选中的收藏夹编号：未选收藏夹或选中的是人员节点时为 0（无此收藏夹，结果为空）
        /// </summary>
        private string funSelectGroupID()
        {
            int intGroupID;
            // Only a numeric tag counts as a folder ID. For example, "MyDoc" or "OtherFlag=2"
            // becomes "0".
            return int.TryParse(strTempSelectNodeTag, out intGroupID) ? strTempSelectNodeTag : "0";
        }

        /// <summary>
        /// 读取收藏资源库数据
        /// </summary>
        private void funReadResourceData()
        {
            NameValueCollection nvc = new NameValueCollection();
            string strBack = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";

            // The query groups by person, so count(resource_id) counts the joined rows per person.
            // With the left join, a person bound to two organisations gives 2, and a person bound
            // to none still gives 1.
            nvc.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation,Email ");
            nvc.Set("List.Table", "  ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join ctabmembercollectionresource t3 on t3.resourceid=t1.resource_id where t3.mygroup='" + funSelectGroupID() + "'  group by resource_id,resourcename,sex,mobile,email,duty,department, tel_o,alignment,communicationtime,positionsort,cooperation");

            // The result is stored in the field and not returned, so readers must wait until this
            // method has run.
            dtResourceCollection = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
        }

        /// <summary>
        /// 读取收藏单位库数据
        /// </summary>
        private void funReadOrganizationData()
        {
            NameValueCollection nvc = new NameValueCollection();
            string strBack = "OrganizationID,OrganizationCName,PublishAreaCity,PublishCity,InsertTime ";

            nvc.Set("List.Select", "t1.organizationid, organizationcname,publishareacity,publishcity,t1.inserttime ");
            // This query uses an inner join, so collected organisations missing from
            // ctaborganization are left out of the result.
            nvc.Set("List.Table", "  ctabmembercollectionorganization t1 join ctaborganization t2 on t1.organizationid=t2.organization_id where t1.mygroup='" + funSelectGroupID() + "' ");

            dtOrganizationCollection = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
        }

        #endregion

        #endregion

        #region 导出往来资源EXCEL

        #region 导出收藏夹资源EXCEL，dgv转换成datatable
        /// <summary>
        /// dgv导出EXCEL
        /// </summary>
        private void funOutExcel(DataGridView dgv, string password, string path)
        {
            ExportExcel expExcel = new ExportExcel();
            expExcel.PassWorkForExcel = password;
            // This overload writes the grid as it appears, into a sheet with a fixed name, and
            // makes no extra queries.
            expExcel.dataGridView2Excel(dgv, path, "sheetone");
        }

        private void funOutExcel(DataGridView dgv, string password, string sheetName, string path)
        {
            ExportExcel expExcel = new ExportExcel();
            expExcel.PassWorkForExcel = password;

            ArrayList list = new ArrayList();
            // converDG fills list with the header texts, and the table and headers are then
            // written together.
            DataTable dstable = converDG(dgv, ref list);
            expExcel.dataTable2Excel(dstable, list, path, sheetName);
        }

        /// <summary>
        /// 转换dgv成datatable
        /// </summary>
        private DataTable converDG(DataGridView dgv, ref ArrayList list)
        {
            try
            {
                string strResourceIDs = "";

                // Every grid row must have a non-null ResourceID cell. The IDs are joined with
                // commas, for example 12 and 15 become "12,15,".
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    strResourceIDs = strResourceIDs + row.Cells["ResourceID"].Value.ToString() + ",";
                }
                // This removes the trailing comma. On an empty grid the string is empty and
                // Substring throws, and the catch rethrows the error to the caller.
                strResourceIDs = strResourceIDs.Substring(0, strResourceIDs.Length - 1);

                #region 查询人表信息
                NameValueCollection nvc = new NameValueCollection();

                string strBack = " Resource_ID,ResourceName,Sex,BResource,DepartMent,PositionSort,Duty,Tel_o,Mobile,Email,Alignment,Intro";
                // BResource is selected as an empty column only so that the loop below has a slot
                // to write bound organisation names into.
                nvc.Set("List.Select", " Resource_ID,ResourceName,Sex,'' as BResource,DepartMent,PositionSort,Duty,Tel_o,Mobile,Email,Alignment,Intro");
                nvc.Set("List.Table",
        "  ctabresource_person where resource_id in (" + strResourceIDs + ") ");
                DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strBack));
                #endregion

                #region 查询绑定单位
                foreach (DataRow dr in dt.Rows)
                {
                    nvc.Clear();
                    nvc.Set("List.Select", " organizationcname as name ");
                    nvc.Set("List.Table",
                            "  ctaborganization t1 inner join CTabResource_Organization t2 on t1.organization_id=t2.organizationid  where resourceid= " + dr["Resource_ID"].ToString());
                    DataTable dbres = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray("Name"));
                    string orgName = "";
                    foreach (DataRow drbres in dbres.Rows)
                    {
                        orgName = orgName + drbres["Name"].ToString() + ",";
                    }
                    // Names are joined with a trailing comma, for example "A,B,". A person with no
                    // bound organisation keeps an empty string.
                    dr["BResource"] = orgName;
                }
                #endregion

                // Resource_ID is dropped after the organisation lookups need it. This leaves
                // eleven columns, in the same order as the eleven headers added below.
                dt.Columns.Remove("Resource_ID");

                #region 设置DataTable列信息

                // Header order must follow the column order selected above, from ResourceName
                // through Intro, because the two are paired by position.
                list.Add("姓名");
                list.Add("性别");
                list.Add("绑定资源");
                list.Add("部门");
                list.Add("职位类别");
                list.Add("职位");
                list.Add("办公电话");
                list.Add("手机");
                list.Add("邮件");
                list.Add("合作方属性");
                list.Add("简介");
                return dt;

                #endregion
            }
            catch (Exception err)
            {
                // The catch adds no handling of its own, so all errors in this method reach
                // funOutExcel's caller.
                throw err;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
