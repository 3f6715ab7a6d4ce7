/*
 * Builds SQL filter text from the search controls and runs one of two list queries, chosen by
 * whether the selected tree node is the top node. getQuery turns the area, city, department,
 * institution, attention and cooperation selections into AND clauses, with single quotes escaped
 * through escapeSql. button1_Click adds those clauses to a table expression and puts the select
 * and table strings in a NameValueCollection for objDB2. It then rewrites label columns in the
 * results through getInfo and binds them to the grids. cBoxArea_SelectionChangeCommitted refills
 * cBoxCity whenever the area changes, so the city filter in getQuery reads whatever list that
 * handler last bound.
 */
#region 系统引用
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Resources;
#endregion;
#region 私有引用
using PelsaVia.DBWeb;
using PelsaVia.Tools.Class;
using LiProcessWindow;
#endregion;
namespace PelsaVia.MediaSystem.Connection.USubModel
{
  public partial class FrmMyCollection : LiProcessBase
  {
    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null is returned unchanged.
    /// </summary>
    private static string escapeSql(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns clauses that each start with and/AND, or an empty string when no filter is set, so
    /// callers can append the result after any existing condition. In every combo box, index 0
    /// counts as the no-filter entry, hence the &gt; 0 tests.
    /// </summary>
    private string getQuery()
    {
        string query = "";
        if (selectNode.isTop)
        {
            if (cBoxArea.SelectedIndex > 0)
            {

                // The area filter is a subquery over the resource-organization link table that
                // matches publishareacity by substring; the optional city condition goes inside
                // the same subquery, so both must hold for one organization.
                query += " and t1.resource_id in(select distinct resourceId from CTabResource_Organization inner join ctaborganization ";
                query += " on CTabResource_Organization.organizationid=ctaborganization.organization_id ";
                query += " where ctaborganization.publishareacity like '%" + escapeSql(cBoxArea.Text) + "%'  ";
                if (cBoxCity.SelectedIndex > 0)
                {
                    query += " and ctaborganization.publishcity='" + escapeSql(cBoxCity.Text) + "'";
                }
                // The closing parenthesis must come after the optional city clause, because that
                // clause belongs inside the subquery.
                query += " )";
            }
            if (cBoxDept.SelectedIndex > 0)
            {
                query += " AND t1.Positionsort like '%" + escapeSql(cBoxDept.Text) + "%' ";
            }

            if (txtInstitution.Text.Length > 0)
            {
                query += " AND  t1.resource_id in(select distinct resourceId from CTabResource_Organization inner join ctaborganization ";
                query += " on CTabResource_Organization.organizationid=ctaborganization.organization_id ";
                query += " where ctaborganization.organizationcname like '%" + escapeSql(txtInstitution.Text) + "%' ) ";
            }
            if (cBoxOther.SelectedIndex > 0)
            {
                // Matches attentionid against SelectedValue, not the displayed text.
                query += " AND t1.resource_id in(select resourceid  from ctabresource_attention where attentionid='" + escapeSql(cBoxOther.SelectedValue.ToString())+ "') ";
            }
            if (cBoxBind.SelectedIndex > 0)
            {
                // Prefix match only: text ABC matches ABCD but not XABC.
                query += " AND t1.Cooperation like '" + escapeSql(cBoxBind.Text.Trim()) + "%' ";
            }
        }
        else
        {
            if (cBoxArea.SelectedIndex > 0)
            {

                query += " and t1.resource_id in(select distinct resourceId from CTabResource_Organization inner join ctaborganization ";
                query += " on CTabResource_Organization.organizationid=ctaborganization.organization_id ";
                query += " where ctaborganization.publishareacity like '%" + escapeSql(cBoxArea.Text) + "%'  ";
                if (cBoxCity.SelectedIndex > 0)
                {
                    query += " and ctaborganization.publishcity='" + escapeSql(cBoxCity.Text) + "'";
                }
                query += " )";
            }
            if (cBoxDept.SelectedIndex > 0)
            {
                query += " AND t1.Positionsort like '%" + escapeSql(cBoxDept.Text) + "%' ";
            }

            if (txtInstitution.Text.Length > 0)
            {
                query += " AND  t1.resource_id in(select distinct resourceId from CTabResource_Organization inner join ctaborganization ";
                query += " on CTabResource_Organization.organizationid=ctaborganization.organization_id ";
                query += " where ctaborganization.organizationcname like '%" + escapeSql(txtInstitution.Text) + "%' ) ";
            }
            if (cBoxOther.SelectedIndex > 0)
            {
                query += " AND t1.resource_id in(select resourceid  from ctabresource_attention where attentionid='" + escapeSql(cBoxOther.SelectedValue.ToString()) + "') ";
            }
            if (cBoxBind.SelectedIndex > 0)
            {
                query += " AND t1.Cooperation like '" + escapeSql(cBoxBind.Text.Trim()) + "%' ";
            }
        
        }
        return query;
    }
    private void button1_Click(object sender, EventArgs e)
    {
       
        // Escaped once here and used as a substring pattern in both query forms; an empty box
        // gives like '%%', which matches any non-null name.
        string personName = escapeSql(txtRName.Text.Trim());
        string query1 =string.Empty,query2=string.Empty,query3=string.Empty;
        string uid=Budget.Properties.Properties.Settings.Default.UserID;
        // For the four listed user IDs, filters come from the selected node: a member filter only
        // when the node has a userName, and a group filter only when NodeInfo parses as an
        // integer. Any other user is limited to their own member ID and gets no group filter.
        if (uid.Equals("Y0036") || uid.Equals("Y0425") || uid.Equals("Y0093") || uid.Equals("Y0002"))
        {
            int intGroupID;
            query1 = string.IsNullOrEmpty(selectNode.userName) ? "" : " and t2.memberid='" + selectNode.userName + "' ";
            query2 = string.IsNullOrEmpty(selectNode.userName) ? "" : " and t3.memberid='" + selectNode.userName + "' ";
            // TryParse checks that NodeInfo is numeric before it is inserted unquoted; intGroupID
            // is not read afterwards.
            query3 = int.TryParse(selectNode.NodeInfo, out intGroupID) ? " and t4.iid=" + selectNode.NodeInfo : "";
        }
        else
        {
            query1 = " and t2.memberid='" + uid + "' ";
            query2 = " and t3.memberid='" + uid + "' ";
        }
        // Both branches share this collection, and each sets List.Select and List.Table before it
        // queries.
        NameValueCollection objNV2 = new NameValueCollection();
        if (selectNode.isTop)
        {
            // Column names are listed in the same order as the aliases in selectString and are
            // converted to an array for queryCommDBOther.
            string columnMap = " ResourceID,MLabel,MemberID,ResourceName,Sex,Mobile,Email,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation ";
            string selectString = " resource_id as resourceid,t3.projectid as MLabel,t3.memberid,resourcename,sex,mobile,email,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime, positionsort,cooperation";
            // Joins person rows to distinct resource/project/member triples from communication
            // records whose project_id is not blank and matches NodeInfo as a LIKE pattern, then
            // groups them so number counts the joined rows per resource.
            String tableString = " ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id "+
                             "  inner join (select distinct  t1.resource_id as resourceid,t1.project_id as projectid,t2.memberid from NViewCommunicationPro t1 inner join ctabcommunication t2 on t1.communication_id=t2.communication_id inner join ctabresource_person t3 on t1.resource_id=t3.resource_id  where project_id is not null and ltrim(rtrim(project_id))  != '' " +
                             "and t1.project_id like '" + selectNode.NodeInfo + "' " + query1+" ) t3 on t1.resource_id=t3.resourceid " +
                             "where 1=1 " +
                             "and t1.resourcename like '%" + personName + "%'" + getQuery() + " group by resource_id,resourcename,sex,mobile,email,duty,department,tel_o, alignment,communicationtime,positionsort,cooperation,projectid,memberid";
            objNV2.Set("List.Select", selectString);
            objNV2.Set("List.Table", tableString);
            DataTable objDT2 = objDB2.queryCommDBOther("media08", objNV2, ClassUtil.ConvertStringToArray(columnMap));
            foreach (DataRow dr in objDT2.Rows)
            {
                string mLabel = string.IsNullOrEmpty(dr["MLabel"].ToString()) ? "" : dr["MLabel"].ToString().Trim();
                string memberId = string.IsNullOrEmpty(dr["MemberID"].ToString()) ? "" : dr["MemberID"].ToString().Trim();
                // Rows that lack either a project label or a member ID keep MLabel as the query
                // returned it.
                if (!string.IsNullOrEmpty(mLabel) && !string.IsNullOrEmpty(memberId))
                {
                    string userName = string.Empty;
                    string reName = string.Empty;
                    string projectName = string.Empty;
                    string groupName = string.Empty;
                    string parentGroup = string.Empty;
                    getInfo(mLabel, memberId, ref  reName, ref  projectName, ref userName, ref  groupName, ref  parentGroup);
                    // MLabel is replaced by the values getInfo filled in, joined by spaces; empty
                    // parts still leave their separating spaces.
                    dr["MLabel"] = reName+" "+userName +" " +groupName +" "+parentGroup +" "+projectName;
                }
            }
            DGCommGroup.DataSource = objDT2;
            // Called after DataSource is set, so it works on the newly bound table.
            funLaodDGCommGroupCollectionDT();
        }
        if (!selectNode.isTop)
        {

            // Collection query: joins person rows to member collection records (aliased t3 here)
            // and their CTabMyGroup group (t4), then applies getQuery, the group filter query3 and
            // the member filter query2.
            String columnMap = " ResourceID,ResourceName,Sex,Mobile,Duty,DepartMent,Tel_O,Alignment,Number,CommunicationTime,PositionSort,Cooperation,Email,MemberID,MyGroupName ";
            String selectString = " resource_id as resourceid,resourcename,sex,mobile,duty,department,tel_o,alignment,count(resource_id) as number,communicationtime,positionsort,cooperation,Email,t4.memberid,t4.groupname as mygroupname";
            objNV2.Set("List.Select", selectString);
            //get info
            objNV2.Set("List.Table", "  ctabresource_person t1 left join  ctabresource_organization t2 on t2.resourceid =t1.resource_id " +
                                " inner join ctabmembercollectionresource t3 on t3.resourceid=t1.resource_id inner join CTabMyGroup t4 on t4.iid=t3.mygroup where 1=1  " + getQuery() + query3 +
                               " and t1.resourcename like '%" + personName + "%' " + query2 + " group by resource_id,resourcename,sex,mobile,duty,department, tel_o,alignment,communicationtime,positionsort,cooperation,email,t4.memberid,groupname ");

            // The result is kept in the dtResourceCollection field rather than a local, and the
            // loop below edits it in place.
            dtResourceCollection = objDB2.queryCommDBOther("media08",objNV2,ClassUtil.ConvertStringToArray(columnMap));
            foreach (DataRow dr in dtResourceCollection.Rows)
            {
                string userName = string.Empty;
                // The one-ID overload of getInfo fills userName; when MemberID is blank, userName
                // stays empty and MyGroupName gets a leading space.
                if (!string.IsNullOrEmpty(dr["MemberID"].ToString().Trim()))  getInfo(dr["MemberID"].ToString(), ref  userName);
                dr["MyGroupName"] = userName +" "+dr["MyGroupName"].ToString().Trim();
            }


           
            // The group box title shows the row count of the collection result.
            groupBox2.Text = "联系人--(共 " + dtResourceCollection.Rows.Count.ToString() + " 条)-";
            funLoadResourceCollectionDT();
        }

    }

    /// <summary>
    /// Builds a one-row table whose DictCode and DictName both equal value, giving it the same
    /// shape as the city tables that cBoxCity binds.
    /// </summary>
    private DataTable getDTProvice(string value)
    {
        DataTable objDT = new DataTable();
        objDT.Columns.Add("DictCode", typeof(string));
        objDT.Columns.Add("DictName", typeof(string));
        DataRow objDR = objDT.NewRow();
        objDR["DictCode"] = value;
        objDR["DictName"] = value;
        objDT.Rows.Add(objDR);
        return objDT;
    }
    private void cBoxArea_SelectionChangeCommitted(object sender, EventArgs e)
    {
        // Index -1 means nothing is selected, and the city box is left unchanged.
        if (cBoxArea.SelectedIndex > -1)
        {
            DataRowView objDR = (DataRowView)cBoxArea.SelectedItem;
            // Names that contain 市, 上海 or 天津, or that equal 北京 or 重庆, get a city list holding only
            // the area name itself; any other area loads its cities from objDB by the selected
            // code.
            if (objDR["DictName"].ToString().Contains("市") || objDR["DictName"].ToString() == "北京" || objDR["DictName"].ToString().Contains("上海") || objDR["DictName"].ToString().Contains("天津") || objDR["DictName"].ToString() == "重庆")
            {
                DataTable objDT = getDTProvice(objDR["DictName"].ToString());
                DataRow objDR1 = objDT.NewRow();
                // Putting a 全部 row at index 0 matches getQuery, which ignores index 0 of cBoxCity;
                // the row's DictCode is left unset.
                objDR1["DictName"] = "全部";
                objDT.Rows.InsertAt(objDR1, 0);
                cBoxCity.DataSource = objDT;
                cBoxCity.DisplayMember = "DictName";
                cBoxCity.ValueMember = "DictName";
            }
            else
            {
                DataTable objDT = objDB.getAllCityByDictCode(cBoxArea.SelectedValue.ToString());
                DataRow objDR1 = objDT.NewRow();
                objDR1["DictName"] = "全部";
                objDT.Rows.InsertAt(objDR1, 0);
                cBoxCity.DataSource = objDT;
                cBoxCity.DisplayMember = "DictName";
                cBoxCity.ValueMember = "DictName";
            }
        }
    }

    /// <summary>
    /// 清除正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // components is released only on an explicit dispose, and only if the designer created it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Base disposal runs in every case, after the container has been released.
        base.Dispose(disposing);

    }

  }
}
