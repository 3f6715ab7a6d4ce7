/*
 * A Windows Forms screen for a user's collections and their shared contacts. On Load it checks the
 * signed-in user ID from settings against four hard-coded IDs. Those users get the defined tree,
 * the per-member group tree and an extra context menu; all others get their own shared-contact
 * list, tree and groups. It then fills the filter combo boxes, loads collection data and the
 * pending-audit tree node, and opens a tip window when any of the four counters in arrTipCount is
 * above zero. Every shared-contact loader builds a select list and a FROM/WHERE fragment in a
 * NameValueCollection, runs it through objDB2.queryCommDBOther against "media08", rebinds
 * DGCommGroup and then calls funLaodDGCommGroupCollectionDT.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PelsaVia.Tools.Class;

using PelsaVia.DBWeb;

using LiProcessWindow;
using Budget.Properties;
using PelsaVia.Class;
using System.Collections;
using System.Collections.Specialized;
using Budget.MediaSystem.Connection.USubModel;


namespace PelsaVia.MediaSystem.Connection.USubModel
{
    /// <summary>
    ///成员类
    /// </summary>
    public partial class FrmMyCollection : LiProcessBase
    {
        public FrmMyCollection()
        {
            // This must run before the Load handler, because every loader below binds to controls
            // that InitializeComponent creates.
            InitializeComponent();
        }
        

        /// <summary>
        /// 读取Dropbox数据
        /// </summary>
        private void LoadDropList()
        {

            #region 加载地域数据

            // The area list comes from the dictionary-code table and is bound below with DictCode
            // as the value and DictName as the text.
            DataTable dt = objDB.getAllDicCode();

            // The "全部" (all) row is inserted at index 0, so it is shown and selected first. Its
            // DictCode is left unset, so that row carries no code value.
            DataRow dr = dt.NewRow();
            dr["DictName"] = "全部";
            dt.Rows.InsertAt(dr, 0);
            
            
            cBoxArea.DataSource = dt;
            cBoxArea.ValueMember = "DictCode";
            cBoxArea.DisplayMember = "DictName";


            #endregion

            #region 加载关注排序

            // The attention-sort choices come from a fixed in-memory table rather than the
            // database, and only a display column is bound.
            DataTable dts = getDataTableSex();


            cBoxDept.DataSource = dts;
            cBoxDept.DisplayMember = "Name";




            #endregion

            #region 加载机构

            // The organization-type choices are also built in memory. As with cBoxDept, no
            // ValueMember is set.
            DataTable dpt = getDataTableDept();


            cBoxBind.DataSource = dpt;
            cBoxBind.DisplayMember = "Name";


            #endregion

            #region 其他关注

            // This is the only combo here whose items come from CTabAttention. It binds ID as the
            // value and the aliased "name" column as the text.
            cBoxOther.DataSource = getAttention();
            cBoxOther.DisplayMember = "name";
            cBoxOther.ValueMember = "ID";


            #endregion

        }


        /// <summary>
        /// 加载其他关注下拉框
        /// </summary>
        /// <returns></returns>
        private DataTable getAttention()
        {
            NameValueCollection objectED = new NameValueCollection();
            // These field names are handed to queryCommDBOther as the column list for the result
            // table. They must match the aliases in List.Select below.
            string stringField = " ID, name";

            // Attention is aliased to "name" so the result lines up with cBoxOther.DisplayMember.
            objectED.Set("List.Select", " ID,Attention as name ");
            objectED.Set("List.Table", "  CTabAttention ");

            // "List.Select" and "List.Table" are concatenated by the data layer into one query.
            // List.Table can carry joins and a WHERE clause as well as a table name.
            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));

            // An "all" row is inserted at index 0 with its ID left unset, so choosing it gives no
            // attention ID.
            DataRow dr = dt.NewRow();
            dr["Name"] = "全部";
            dt.Rows.InsertAt(dr, 0);            
            return dt;

        }

        /// <summary>
        /// 加载机构信息
        /// </summary>
        /// <returns></returns>
        private DataTable getDataTableDept()
        {
            // The rows are added in a fixed order, and "全部" is then inserted at index 0. The final
            // order is 全部, 编辑记者, 媒体广告部, 广告公司.
            DataTable dtExcel = new DataTable("Partner");

            dtExcel.Columns.Add("Name");

            #region

            DataRow dr = dtExcel.NewRow();
            dr["Name"] = "编辑记者";

            dtExcel.Rows.Add(dr);
            
            #endregion

            #region

             dr = dtExcel.NewRow();
             dr["Name"] = "媒体广告部";

            dtExcel.Rows.Add(dr);

            #endregion

            #region

            dr = dtExcel.NewRow();
            dr["Name"] = "广告公司";

            dtExcel.Rows.Add(dr);

            #endregion

            #region

            dr = dtExcel.NewRow();
            dr["Name"] = "全部";

            // InsertAt(…, 0) runs after the three Adds, which is what puts "all" first instead of
            // last.
            dtExcel.Rows.InsertAt(dr,0);

            #endregion

            return dtExcel;
        }


        /// <summary>
        /// 关注排序
        /// </summary>
        /// <returns></returns>
        private DataTable getDataTableSex()
        {
            // This uses the same pattern as getDataTableDept. The final order is 全部, 高, 中, 基, and
            // "all" ends up at index 0 because it is inserted last at position 0.
            DataTable dtExcel = new DataTable("Partner");

            dtExcel.Columns.Add("Name");

            #region

            DataRow dr = dtExcel.NewRow();
            dr["Name"] = "高";

            dtExcel.Rows.Add(dr);

            #endregion

            #region

            dr = dtExcel.NewRow();
            dr["Name"] = "中";

            dtExcel.Rows.Add(dr);

            #endregion

            #region

            dr = dtExcel.NewRow();
            dr["Name"] = "基";

            dtExcel.Rows.Add(dr);

            #endregion

            #region

            dr = dtExcel.NewRow();
            dr["Name"] = "全部";

            dtExcel.Rows.InsertAt(dr,0);

            #endregion

            return dtExcel;
        }
        
        /// <summary>
        /// 当该首次加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMyCollection_Load(object sender, System.EventArgs e)
        {
            ClassMember cm = new ClassMember();
            // UserID must not be null, because Equals is called on it directly below.
            string strMemberIDValue = Properties.Settings.Default.UserID;

            // The rank menu item carries the current appFlag in its Tag, so a click handler can
            // read the state from the item itself.
            toolAppRank.Tag = appFlag;

            // The menu is cleared first so that only the privileged branch below reattaches
            // contextMenuStrip2. Other users get no menu on groupBox4.
            this.groupBox4.ContextMenuStrip = null;

            
            // The same four IDs are tested in funAddAuditSheet. If you change this list, change
            // that one too, or the tree and the audit count will disagree.
            if (
                strMemberIDValue.Equals("Y0036") ||
                strMemberIDValue.Equals("Y0425") || 
                strMemberIDValue.Equals("Y0093")||
                strMemberIDValue.Equals("Y0002"))
            {
                funLoadTreeDataDefine();
                funLoadGroupResource();
                this.groupBox4.ContextMenuStrip = contextMenuStrip2;
            }
            else
            {
                // For ordinary users, the shared-contact grid is filled for their own member ID
                // before the trees are loaded.
                funCommGroupResource();
                funLoadTreeData();
                funLoadCommGroup();

            }

            // The combo boxes are filled after the trees. After that come rank checking,
            // collection data and the audit node, which sets arrTipCount[0].
            LoadDropList();
            funCheckRank();
            funReadResourceCollectionData();
            // funAddAuditSheet writes slot 0 of arrTipCount. Slots 1 to 3 are read below as they
            // stand, which is zero unless an earlier call stored a count.
            funAddAuditSheet(strMemberIDValue);
            // 有待审批、申请中、申请成功或失败的收藏夹时打开收藏夹小提示
            if (arrTipCount[0] + arrTipCount[1] + arrTipCount[2] + arrTipCount[3] > 0)
                new FrmMyCollectionTip { _InfoAudit = "待审批的申请：" + arrTipCount[0] + " 个", _Archive = "申请中的收藏夹：" + arrTipCount[1] + " 个",
                    _InfoAlreadyAudit = "申请成功的收藏夹：" + arrTipCount[2] + " 个", _InfoFailAudit = "申请失败的收藏夹：" + arrTipCount[3] + " 个" }.Show(this);
        }


        /// <summary>
        /// 遍历方法：根据子树查找父树
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private TreeNode getParentNode(TreeNode node)
        {
            // This climbs Parent links until it reaches a root, which it returns. A root node
            // passed in is returned unchanged. For example, a level-2 node goes to its level-1
            // parent and then to the level-0 root.
            if (node.Parent == null)
                return node;
            else
                return getParentNode(node.Parent);
        }

        /// <summary>
        /// 遍历方法：根据子对象找到第二层的节点最对象
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private TreeNode getSecondLevelNode(TreeNode node)
        {
            // Level ≤ 1 ends the recursion. A level-0 node comes back unchanged, while a level-3
            // node climbs twice and returns its level-1 ancestor.
            if (node.Level < 1 || node.Level == 1)
                return node;
            else
                return getSecondLevelNode(node.Parent);
        }

        /// <summary>
        /// 检查节点值
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool checkNodeParentValue(TreeNode treeNode, string value)
        {            
             // This compares the root node's Tag text with value. A null Tag counts as an empty
             // string, so passing "" matches any untagged root.
             if ((getParentNode(treeNode).Tag == null ? "" : getParentNode(treeNode).Tag.ToString()).Equals(value))
                  return true;

                return false;
        }


        /// <summary>
        /// 加载树状待审批节点
        /// </summary>
        /// <param name="MemberIDValue"></param>
        private void funAddAuditSheet(string MemberIDValue)
        {
            NameValueCollection objectED = new NameValueCollection();
             
            string stringField = string.Empty;
            DataTable dt = new DataTable();
            TreeNode treeNode;

            // Privileged users count every sheet with auditflag=2 plus their own sheets with
            // auditflag=1. Everyone else counts only their own auditflag=1 sheets.
            if (MemberIDValue.Equals("Y0036") ||
              MemberIDValue.Equals("Y0425") ||
              MemberIDValue.Equals("Y0093")||
            MemberIDValue.Equals("Y0002"))
            {
                stringField = "IID";

                objectED.Set("List.Select", " t1.iid");
                // The WHERE clause rides inside the List.Table fragment. The member ID goes
                // through SqlEscape so that a quote in it stays inside the literal.
                objectED.Set("List.Table", " CTabAuditSheet t1 where (t1.auditflag=2) or (t1.auditflag=1 and t1.memberid='" + SqlEscape(MemberIDValue)+"') ");

                dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));

                treeNode = new TreeNode();
                treeNode.Text = string.Format("待审批的申请({0})", dt.Rows.Count.ToString());
                // Name and Tag are both "AuditSheet". Name is the key that ContainsKey/RemoveByKey
                // use to find the node, and the Tag allows checkNodeParentValue-style matching at
                // the root.
                treeNode.Name = "AuditSheet";
                treeNode.Tag = "AuditSheet";


                treeNode.ForeColor = Color.Red;
                // Any existing node is removed before the fresh one is added, so repeated calls
                // refresh the count without duplicating the node. The new node always goes to the
                // end of the root list.
                if (dt.Rows.Count > 0)
                {
                    if (TVMyCollection.Nodes.ContainsKey("AuditSheet"))
                    {
                        TVMyCollection.Nodes.RemoveByKey("AuditSheet");

                    }

                    TVMyCollection.Nodes.Add(treeNode);
                }
                else
                {
                    // With zero matching sheets, the node is dropped rather than shown as "(0)".
                    if (TVMyCollection.Nodes.ContainsKey("AuditSheet"))
                        TVMyCollection.Nodes.RemoveByKey("AuditSheet");
                }
            }
            else
            {
                // This branch counts only the current member's sheets still at auditflag=1.
                stringField = "IID";

                objectED.Set("List.Select", " t1.iid");
                objectED.Set("List.Table", " CTabAuditSheet t1 where t1.auditflag=1 and t1.memberid='" + SqlEscape(MemberIDValue) + "'");

                dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));

                treeNode = new TreeNode();
                treeNode.Text = string.Format("待审批的申请({0})", dt.Rows.Count.ToString());
                treeNode.Name = "AuditSheet";
                treeNode.Tag = "AuditSheet";


                treeNode.ForeColor = Color.Red;
                if (dt.Rows.Count > 0)
                {
                    if (TVMyCollection.Nodes.ContainsKey("AuditSheet"))
                    {
                        TVMyCollection.Nodes.RemoveByKey("AuditSheet");

                    }

                    TVMyCollection.Nodes.Add(treeNode);
                }
                else
                {
                    if (TVMyCollection.Nodes.ContainsKey("AuditSheet"))
                        TVMyCollection.Nodes.RemoveByKey("AuditSheet");
                }
                

            }


           
            // The row count lands in slot 0 in both branches. For example, 3 pending sheets make
            // the Load tip show "待审批的申请：3 个".
            arrTipCount[0] = dt.Rows.Count;
        }

        /// <summary>
        /// 加载树状树状图类型
        /// </summary>
        /// <returns></returns>
        private int funLoadGroupResource()
        {
            // The tree is cleared first, so each call rebuilds it from scratch.
            TVCommGroup.Nodes.Clear();

            NameValueCollection objectED = new NameValueCollection();

            string stringField = string.Empty;

            stringField = " MemberID";

            // One row is returned per distinct first character of memberid in ctabcommunication.
            // Each trimmed character is then passed to funAddCommCompany to build one branch.
            objectED.Set("List.Select", " distinct substring(memberid,1,1) as MemberID");
            objectED.Set("List.Table", " ctabcommunication ");

            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));

            foreach (DataRow dr in dt.Rows)
            {
                funAddCommCompany(dr["MemberID"].ToString().Trim());
            }

            // The method returns 1 whenever it finishes.
            return 1;

        }



        /// <summary>
        /// 加载共性圈子
        /// </summary>
        private void funCommGroupResource()
        {
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            // This list names the 13 grid columns. Number is the count(resource_id) computed per
            // person in the query.
            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";

            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            // The inner subquery keeps the distinct resources that the current user has
            // communication records for with a non-blank project_id. The outer query groups person
            // and organization details per resource, so each person appears once with a count.
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(Properties.Settings.Default.UserID) + "') t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");


            // Old columns are cleared before rebinding so that regenerated columns do not pile up.
            // Unlike the filtered variants, this one leaves groupBox3's caption unchanged.
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            this.funLaodDGCommGroupCollectionDT();

        }

        /// <summary>
        /// 根据多左边的机构，项目，客户实现加载
        /// </summary>
        /// <param name="strDeptID"></param>
        /// <param name="strClientID"></param>
        private void funCommGroupResourceStyle(string MemberID,string strDeptID,string strClientID)
        {
            // This narrows the shared contacts to one member, with project_id characters 1–4 equal
            // to strDeptID and characters 7–9 equal to strClientID.
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";
                        
            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='"+SqlEscape(MemberID)+"'and substring(project_id,1,4)='" + SqlEscape(strDeptID) + "' and substring(project_id,7,3)='" + SqlEscape(strClientID) + "' ) t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");

            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            // The caption shows the bound row count. For example, 12 rows give "共性圈子 -(共12条)-".
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();

        }



        /// <summary>
        /// This is the same project_id filter as the overload above, but with no memberid
        /// condition, so it spans every member's communications.
        /// </summary>
        private void funCommGroupResourceStyle(string strDeptID,string strClientID)
        {
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";

            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and substring(project_id,1,4)='" + SqlEscape(strDeptID) + "' and substring(project_id,7,3)='" + SqlEscape(strClientID) + "' ) t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");

            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();
        }



        /// <summary>
        /// This differs from funCommGroupResourceStyle only in the second test. strClientID is
        /// compared with the single character at position 6 of project_id, not with characters 7–9.
        /// </summary>
        private void funCommGroupResourceStyle1(string strDeptID, string strClientID)
        {
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";

            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,Email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and substring(project_id,1,4)='" + SqlEscape(strDeptID) + "' and substring(project_id,6,1)='" + SqlEscape(strClientID) + "' ) t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");

            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();
        }

        /// <summary>
        /// The shared-contact list is filtered to the given member's communications only, with no
        /// project_id slice test.
        /// </summary>
        private void funCommGroupResource(string MemberID,string value)
        {
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";
            
            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(MemberID) + "') t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");

            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();

        }

        /// <summary>
        /// 某地域加载相关客户的共性圈子
        /// </summary>
        /// <param name="ClientName"></param>
        private void funCommGroupResource(string ClientName)
        {
            // This keeps the current user's records whose project_id characters 7–9 equal
            // ClientName. Columns are cleared both before and after the query.
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;


            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";


            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(Properties.Settings.Default.UserID) + "' and substring(t1.project_id,7,3) ='" + SqlEscape(ClientName) + "') t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");
            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = dt;
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();
        }

        /// <summary>
        /// 某地域加载相关客户的共性圈子
        /// </summary>
        /// <param name="ClientName"></param>
        private void funCommGroupResource(string ClientName, string MemberID,int i)
        {
            // This is the same as the single-argument version, but with the member ID passed in
            // rather than read from settings. The int parameter is what distinguishes the
            // overload.
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;


            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";


            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(MemberID) + "' and substring(t1.project_id,7,3) ='" + SqlEscape(ClientName) + "') t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");
            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = dt;
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();

        }

        /// <summary>
        /// 某个项目加载相关客户的共性圈子
        /// </summary>
        /// <param name="ClientName"></param>
        private void funCommGroupLoadData(string ClientName)
        {
            // Despite its name, the argument here is matched against t2.memberid, so the grid
            // shows one member's shared contacts with no project filter.
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;


            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";


            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(ClientName) + "' ) t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");
            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = dt;
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();
        }


        /// <summary>
        /// 某行业加载
        /// </summary>
        /// <param name="ClientIndustry"></param>
        /// <param name="intTemp"></param>

        private void funCommGroupResource(string ClientIndustry,int intTemp)
        {
            // This filters the current user's records to those whose project_id character 6 equals
            // ClientIndustry. intTemp only separates this overload from
            // funCommGroupResource(string).
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";


            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(Properties.Settings.Default.UserID) + "' and substring(t1.project_id,6,1) ='" + SqlEscape(ClientIndustry) + "') t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");
            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = dt;
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();
        }


        /// <summary>
        /// This is the industry filter applied to an explicit member ID instead of the settings
        /// user.
        /// </summary>
        private void funCommGroupResource(string ClientIndustry, int intTemp,string strMemberID)
        {
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            NameValueCollection objectED = new NameValueCollection();
            string stringField = string.Empty;

            stringField = " ResourceID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";

          
            objectED.Set("List.Select", " resource_id as resourceid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation ");
            objectED.Set("List.Table", " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id  inner join (select distinct  t1.resource_id as resourceid  from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id where project_id is not null and ltrim(rtrim(project_id))  != '' and t2.memberid='" + SqlEscape(strMemberID) + "' and substring(t1.project_id,6,1) ='" + SqlEscape(ClientIndustry) + "') t3  on t1.resource_id=t3.resourceid where 1=1  group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o,alignment,communicationtime,positionsort,cooperation ");
            DataTable dt = objDB2.queryCommDBOther("media08", objectED, ClassUtil.ConvertStringToArray(stringField));
            if (DGCommGroup.Columns.Count > 0) DGCommGroup.Columns.Clear();
            DGCommGroup.DataSource = dt;
            this.groupBox3.Text = "共性圈子 -(共" + DGCommGroup.Rows.Count.ToString() + "条)-";
            this.funLaodDGCommGroupCollectionDT();
        }
        /// <summary>
        /// 增加树状节点
        /// </summary>
        /// <param name="NodeValue"></param>
        private void AddTreeNode(string NodeValue)
        {
            // This forwards to the matching GetTreeNode overload. All three AddTreeNode overloads
            // only delegate.
            GetTreeNode(NodeValue);
        }

        /// <summary>
        /// 增加树状节点重载
        /// </summary>
        /// <param name="NodeValue"></param>
        /// <param name="tNode"></param>
        private void AddTreeNode(string NodeValue, TreeNode tNode)
        {
            GetTreeNode(NodeValue, tNode);
        }

        /// <summary>
        /// 增加树状节点重载
        /// </summary>
        /// <param name="NodeValue"></param>
        /// <param name="tNode"></param>
        /// <param name="Value"></param>
        private void AddTreeNode(string NodeValue, TreeNode tNode,string Value)
        {
            GetTreeNode(NodeValue, tNode, Value);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // This doubles each single quote so the value stays inside a '…' SQL literal; for
            // example, a'b becomes a''b. Null passes through unchanged, and string concatenation
            // then inserts nothing between the quotes.
            return value == null ? value : value.Replace("'", "''");
        }




        private DataGridView dgView;
        /// <summary>
        /// This is a 20-character project-ID mask with dashes at positions 5, 11 and 15. It is
        /// handed to selectNode at construction.
        /// </summary>
        private const string _FormatProID = "____-_____-___-_____";
        /// <summary>
        /// The node selector is built once with the project-ID mask and lives for the life of the
        /// form.
        /// </summary>
        private MyNodeSelect selectNode = new MyNodeSelect(false, _FormatProID, "");
        private ArrayList arrayListReporter = new ArrayList();

        /// <summary>
        /// This holds drag-event arguments so that a later step can read them after the drag
        /// handler returns.
        /// </summary>
        private DragEventArgs eDragEvent;
        /// <summary>
        /// These control fields are created and wired by InitializeComponent. The loaders above
        /// assume they are already non-null.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView DGOrganizationCollection;
        private ContextMenuStrip myContextMenu;
        private ToolStripMenuItem toolRemoveFromCollection;
        private ToolStripMenuItem toolOut;
        private ContextMenuStrip myContextOrganizationMenu;
        private ToolStripMenuItem toolOrganizationDel;
        private ToolStripMenuItem toolOrganizationOut;
        private SplitContainer splitContainer1;
        private TreeView TVMyCollection;
        private GroupBox groupBox1;
        private ContextMenuStrip myTVMenu;
        private ToolStripMenuItem toolMyMenuAdd;
        private ToolStripMenuItem toolMyMenuEdit;
        private ToolStripMenuItem toolMyMenuRemove;
        private ToolStripMenuItem toolResourceCopy;
        private ToolStripMenuItem toolOrganizationCopy;
        private SplitContainer splitContainer2;
        private GroupBox groupBox2;
        private SplitContainer splitContainer3;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private DataGridView DGCommGroup;
        private TreeView TVCommGroup;
        private DataGridView DGResourceCollection;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolTip toolTip1;
        private ToolStripMenuItem toolAppRank;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem 导出ToolStripMenuItem;
        private SplitContainer splitContainer4;
        private Button button1;
        private TextBox txtRName;
        private Label label1;
        private RadioButton rbBotton;
        private RadioButton rbTop;
        private Panel panel1;
        private TextBox txtInstitution;
        private Label label2;
        private ComboBox cBoxCity;
        private ComboBox cBoxArea;
        private ComboBox cBoxBind;
        private Label label7;
        private Label label25;
        private Label label24;
        private ComboBox cBoxDept;
        private Label label8;
        private ComboBox cBoxOther;
        private Label label26;



        /***主资源视图变量***/
        private string strSelectMemberID = "";
        /// <summary>
        /// This is paired with strSelectMemberID to hold the member chosen in the main resource
        /// view.
        /// </summary>
        private string strSelectMemberName = "";
        /// <summary>
        /// This holds the group chosen in the main resource view and starts out empty.
        /// </summary>
        private string strSelectGroupID = "";
        /***主树状变量***/
        private ArrayList arrayListMyCollection = new ArrayList();
        /// <summary>
        /// The ID and name of the reporter picked in the main tree both start out empty.
        /// </summary>
        private string strMyReporterID = string.Empty;
        private string strMyReporterName = string.Empty;

        /// <summary>
        /// All queryCommDBOther calls in this form go through this instance.
        /// </summary>
        private DBWeb.DBReadDataFace objDB2 = new DBWeb.DBReadDataFace();
        /// <summary>
        /// This instance is used only for the dictionary-code lookup in LoadDropList.
        /// </summary>
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();



        private string ReporterID = string.Empty;
        private string IType = string.Empty;
        private string strResourceID = string.Empty;
        private string strOrganizationID = string.Empty;
        private string strRet = string.Empty;
        /// <summary>
        /// These working strings start out empty rather than null, so the form's string operations
        /// on them work before anything is assigned.
        /// </summary>
        private string strRank = string.Empty;

        /// <summary>
        /// 收藏夹小提示的数目：待审批的申请、申请中、申请成功、申请失败的收藏夹
        /// </summary>
        private int[] arrTipCount = new int[4];
        /// <summary>
        /// This pair holds the Tag and name of the currently selected tree node.
        /// </summary>
        private string strTempSelectNodeTag = string.Empty;
        private string strTempSelectNodeName = string.Empty;

        /// <summary>
        /// 条件录入
        /// </summary>
        private Dictionary<string, string> DicCode = new Dictionary<string, string>();

        /// <summary>
        /// These mode flags start at their initial values. appFlag's starting value is what the
        /// Load handler stores in toolAppRank.Tag.
        /// </summary>
        private CommStyle commStyle = CommStyle.IsCommProjectStyle;
        private ShowFlag showFlag = ShowFlag.IsNo;
        private AppFlag appFlag = AppFlag.IsAppFirst;
        private DragFlag dragFlag = DragFlag.IsNo;
        private Flag flag = Flag.IsNo;



        #region 记者信息


        /// <summary>
        /// These tables back the resource and organization collection grids and are created empty
        /// with the form.
        /// </summary>
        DataTable dtResourceCollection = new DataTable();
        DataTable dtOrganizationCollection = new DataTable();

        #endregion

        /// <summary>
        /// This is the component container that the designer pattern disposes together with the
        /// form.
        /// </summary>
        private IContainer components = null;


    }
}
