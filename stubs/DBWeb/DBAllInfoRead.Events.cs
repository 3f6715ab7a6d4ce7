// Stands in for the event and communication members of the web-service proxy UI.DBWeb.DBAllInfoRead,
// whose server can't be had: real SQL on PostgreSQL (see PelsaVia.DBWeb.DBSqlHelper).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text.RegularExpressions;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 事件列表（UReporterEvent）
        private const string strEventFrom = " from ctabcommunication_event e inner join ctabcommunication c on c.communication_id=e.communication_id"
            + " left join ctabresource_person p on p.resource_id=e.resource_id left join ctaborganization o on o.organization_id=e.organization_id"
            + " left join mediasubdivision s on s.subdivision_id=o.subdivision_id where 1=1";

        /// <summary>
        /// 事件列表的条件（ClientList.*）：联系人编号（为空时不限），事件标题、媒体名称、手机号（模糊）
        /// </summary>
        private static string funEventWhere(NameValueCollection nv, List<object> values)
        {
            return funMediaWhere(nv, "ClientList.", values, "ReporterID", "e.resource_id={0}", "EventTitle%", "c.communication_name like {0}",
                "MediaCName%", "o.organizationcname like {0}", "Mobile%", "p.mobile like {0}");
        }

        /// <summary>
        /// 事件列表一页（ClientList.*：条件、Page 页码从 1 起、Count 每页条数），新建的在前，每个事件的每个联系人一行；
        /// 列 ID（交往编号）、EventTitle、MediaCName、MediaSortName、ReporterName、Mobile、Duty、Department、Tel_O
        /// </summary>
        public DataTable getReporterEventInfoByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            int iCount = int.Parse(nv["ClientList.Count"]), iPage = int.Parse(nv["ClientList.Page"]);
            return funFillTable("select c.communication_id as \"ID\",c.communication_name as \"EventTitle\",o.organizationcname as \"MediaCName\","
                + "s.mediasortname as \"MediaSortName\",p.resourcename as \"ReporterName\",p.mobile as \"Mobile\",p.duty as \"Duty\","
                + "p.department as \"Department\",p.tel_o as \"Tel_O\"" + strEventFrom + funEventWhere(nv, values)
                + " order by c.insert_time desc,e.id limit " + iCount + " offset " + Math.Max(0, (iPage - 1) * iCount), values.ToArray());
        }

        /// <summary>
        /// 事件列表的总条数（条件同 getReporterEventInfoByEntity）
        /// </summary>
        public string getReporterEventRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select count(*)" + strEventFrom + funEventWhere(nv, values), values.ToArray()).Rows[0][0].ToString();
        }
        #endregion

        #region 事件与交往（UReporterEventAllInfo）
        /// <summary>
        /// 交往所涉联系人、机构中满足条件 {0} 的
        /// </summary>
        private const string strEventExists = "exists(select 1 from ctabcommunication_event e left join ctabresource_person p on p.resource_id=e.resource_id"
            + " left join ctaborganization o on o.organization_id=e.organization_id where e.communication_id=c.communication_id and {0})";

        /// <summary>
        /// 交往列表的条件（ReporterList.*）：类别、名称、联系人、资源（模糊），金额（不是数字时无匹配），客户（项目编号第 6 至 9 位），创建人 CName，
        /// 只看本人创建的 MemberID
        /// </summary>
        private static string funNewEventWhere(NameValueCollection nv, List<object> values)
        {
            return funMediaWhere(nv, "ReporterList.", values, "Type%", "c.mtype like {0}", "EventName%", "c.communication_name like {0}",
                "ResourceName%", string.Format(strEventExists, "p.resourcename like {0}"), "Charge", string.Format(strEventExists, "e.amount=case when {0}~'^\\d+(\\.\\d+)?$' then cast({0} as numeric) end"),
                "Orgnization%", string.Format(strEventExists, "o.organizationcname like {0}"), "ClientID", string.Format(strEventExists, "substring(e.remark,6,4)={0}"),
                "CName", "c.memberid={0}", "MemberID", "c.memberid={0}");
        }

        /// <summary>
        /// 排序用的服务器列名对应的结果列
        /// </summary>
        private static readonly Dictionary<string, string> dicEventSort = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            { { "MType", "Type" }, { "COMMUNICATION_NAME", "EventName" }, { "INSERT_TIME", "InsertTime" } };

        /// <summary>
        /// 交往列表一页（ReporterList.*：条件、Page、Count、Sort 为列名 [desc]，服务器列名 MType、COMMUNICATION_NAME、INSERT_TIME 或表格列名；
        /// 缺省新建的在前）；列 EventID、EventName、Remark、UserName（由界面填写）、Type、InsertTime、BillID、Project_ID（所涉项目编号）、
        /// LoadID、MemberID（创建人）、PNum（所涉联系人数）
        /// </summary>
        public DataTable getNewReporterEventByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            Match m = Regex.Match((nv["ReporterList.Sort"] ?? "").Trim(), @"^(\w+)( desc)?$");
            string strSort;
            if (!dicEventSort.TryGetValue(m.Groups[1].Value, out strSort))
                strSort = m.Groups[1].Value;
            int iCount = int.Parse(nv["ReporterList.Count"]), iPage = int.Parse(nv["ReporterList.Page"]);
            return funFillTable("select c.communication_id as \"EventID\",c.communication_name as \"EventName\",c.remark as \"Remark\",'' as \"UserName\","
                + "c.mtype as \"Type\",to_char(c.insert_time,'YYYY-MM-DD HH24:MI:SS') as \"InsertTime\",c.billid as \"BillID\","
                + "(select string_agg(distinct e.remark,',') from ctabcommunication_event e where e.communication_id=c.communication_id) as \"Project_ID\","
                + "c.loadid as \"LoadID\",c.memberid as \"MemberID\","
                + "(select count(distinct e.resource_id) from ctabcommunication_event e where e.communication_id=c.communication_id) as \"PNum\""
                + " from ctabcommunication c where 1=1" + funNewEventWhere(nv, values)
                + " order by " + (m.Success ? "\"" + strSort + "\"" + (m.Groups[2].Success ? " desc nulls last" : " nulls first") + "," : "")
                + "c.insert_time desc,c.communication_id limit " + iCount + " offset " + Math.Max(0, (iPage - 1) * iCount), values.ToArray());
        }

        /// <summary>
        /// 交往列表的总条数（条件同 getNewReporterEventByEntity）
        /// </summary>
        public string getNewReporterEventRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select count(*) from ctabcommunication c where 1=1" + funNewEventWhere(nv, values), values.ToArray()).Rows[0][0].ToString();
        }
        #endregion
    }
}
