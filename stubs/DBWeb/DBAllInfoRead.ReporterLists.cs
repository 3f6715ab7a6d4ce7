// Stands in for the reporter-list members of the web-service proxy UI.DBWeb.DBAllInfoRead (server can't be had):
// recently looked-up contacts (ctabresource_query), contacts by how often they were dealt with (communications),
// maintenance records and a contact's publications (ctabresource_publish), as real SQL on PostgreSQL.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 最近查询、常用联系人
        /// <summary>
        /// 联系人（t.resourceid，未删除）及其第一个绑定的媒体
        /// </summary>
        private const string strReporterMediaJoin = " inner join ctabresource_person p on p.resource_id=t.resourceid and p.del=0" +
            " left join ctaborganization o on o.organization_id=(select r.organizationid from ctabresource_organization r where r.resourceid=p.resource_id order by r.id limit 1)";

        /// <summary>
        /// 联系人、媒体列（联系人编号、姓名在前，媒体名称第三：界面按列位置打开联系人、媒体）
        /// </summary>
        private const string strReporterMediaColumns = "select p.resource_id as \"ReporterID\",p.resourcename as \"ReporterName\",o.organizationcname as \"MediaCName\"," +
            "o.organization_id as \"MediaID\",o.publishareacity as \"PublishArea\"";

        /// <summary>
        /// 取联系人资料（FShowReporter），并记一次查询（最近查询的联系人按此排列、计点击次数）
        /// </summary>
        public DataTable getReporterShowInfoByID(string strReporterID)
        {
            return funFillTable("with q as (insert into ctabresource_query(resourceid) values(@p0)) select p.resourcename as \"ReporterName\",p.sex as \"Sex\"," +
                "p.penname as \"PenName\",o.organizationcname as \"MediaCName\",p.duty as \"Duty\",p.department as \"Department\",p.mobile as \"Mobile\"," +
                "p.tel_o as \"Tel_O\",p.email as \"Email\",p.address_o as \"Address_O\",p.remark as \"Remark\" from (select @p0 as resourceid) t" + strReporterMediaJoin,
                int.Parse(strReporterID));
        }

        /// <summary>
        /// 最近查询的联系人（按 ClientList.Page、ClientList.Count 分页，最近查询的在前）；RCount 为查询次数
        /// </summary>
        public DataTable getReporterQueryList(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable(strReporterMediaColumns.Replace("\"PublishArea\"", "\"PublishArea\",t.n as \"RCount\"") +
                " from (select resourceid,count(*) as n,max(querytime) as lasttime from ctabresource_query group by resourceid) t" +
                strReporterMediaJoin + " order by t.lasttime desc,p.resource_id" + funAuthorPage(nv, values), values.ToArray());
        }

        /// <summary>
        /// 最近查询的联系人数
        /// </summary>
        public string getReporterQueryListRows()
        {
            return funAuthorCount("select count(*) from (select distinct resourceid from ctabresource_query) t" + strReporterMediaJoin, new List<object>());
        }

        /// <summary>
        /// 按交往次数排列的联系人（分页同上）：TAmount 累计次数，M3、M6、M12 近三、六、十二个月次数，AvgAmount、Total 平均、总计金额
        /// </summary>
        public DataTable getReporterFreList(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable(strReporterMediaColumns + ",t.n as \"TAmount\",t.avgamount as \"AvgAmount\",t.m3 as \"M3\",t.m6 as \"M6\",t.m12 as \"M12\",t.total as \"Total\"" +
                " from (select e.resource_id as resourceid,count(*) as n,round(avg(e.amount),2) as avgamount,sum(e.amount) as total," +
                "count(*) filter (where c.insert_time>now()-interval '3 month') as m3,count(*) filter (where c.insert_time>now()-interval '6 month') as m6," +
                "count(*) filter (where c.insert_time>now()-interval '12 month') as m12" +
                " from ctabcommunication_event e inner join ctabcommunication c on c.communication_id=e.communication_id group by e.resource_id) t" +
                strReporterMediaJoin + " order by t.n desc,p.resource_id" + funAuthorPage(nv, values), values.ToArray());
        }

        /// <summary>
        /// 有交往的联系人数
        /// </summary>
        public string getReporterFreListRows()
        {
            return funAuthorCount("select count(*) from (select distinct resource_id as resourceid from ctabcommunication_event) t" + strReporterMediaJoin, new List<object>());
        }
        #endregion

        #region 维护记录
        /// <summary>
        /// 维护记录的条件：联系人（ClientList.ReporterID，空为全部）、维护类型（ClientList.MType，模糊）、有无票（ClientList.Type：有、无）
        /// </summary>
        private static string funMaintainWhere(NameValueCollection nv, List<object> values)
        {
            return " from ctabcommunication_event e inner join ctabcommunication c on c.communication_id=e.communication_id and c.type='maint'" +
                " left join ctaborganization o on o.organization_id=e.organization_id left join mediasubdivision s on s.subdivision_id=o.subdivision_id" +
                " left join tabmember m on m.id=c.memberid where 1=1" +
                funMediaWhere(nv, "ClientList.", values, "ReporterID", "e.resource_id={0}", "MType%", "c.mtype like {0}", "Type", "c.invoice={0}");
        }

        /// <summary>
        /// 维护记录（分页同上，新的在前）：事由、类型、媒体、时间、说明、花费、维护人、有无票、付款状态、付款方式
        /// </summary>
        public DataTable getReporterMaintainInfoByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select c.communication_name as \"MReason\",c.mtype as \"MType\",o.organizationcname as \"MediaCName\",s.mediasortname as \"MediaSortName\"," +
                "to_char(c.insert_time,'YYYY-MM-DD') as \"MDate\",c.mark as \"Mark\",e.amount as \"Charge\",m.name as \"UserName\",c.invoice as \"Invoice\"," +
                "c.status as \"Status\",c.currency as \"Currency\"" + funMaintainWhere(nv, values) + " order by c.insert_time desc,e.id" + funAuthorPage(nv, values), values.ToArray());
        }

        /// <summary>
        /// 维护记录数（条件同 getReporterMaintainInfoByEntity）
        /// </summary>
        public string getReporterMaintainInfoRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funAuthorCount("select count(*)" + funMaintainWhere(nv, values), values);
        }
        #endregion

        #region 发稿记录
        /// <summary>
        /// 发稿记录的条件：联系人（ClientList.ReporterID，空为全部）、标题（ClientList.Title，模糊）、发稿类型（ClientList.Type）、
        /// ClientList.Publish：A 已刊（发表次数大于 0），B 拟刊
        /// </summary>
        private static string funReporterPublishWhere(NameValueCollection nv, List<object> values)
        {
            return " from ctabresource_publish t where 1=1" +
                funMediaWhere(nv, "ClientList.", values, "ReporterID", "t.resourceid={0}", "Title%", "t.publishtitle like {0}", "Type", "t.mode={0}") +
                (nv["ClientList.Publish"] == "A" ? " and t.publishcount>0" : nv["ClientList.Publish"] == "B" ? " and t.publishcount=0" : "");
        }

        /// <summary>
        /// 联系人的发稿记录（分页同上）
        /// </summary>
        public DataTable getReporterPublishInfoByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select t.id as \"ID\"," + funAuthorAs("PublishTitle", "PublishSpace", "PublishDate", "Communicate", "UnitPrice", "PublishCount",
                "Pay", "Payee", "PayDate", "Status", "Mode") + funReporterPublishWhere(nv, values) + " order by t.id" + funAuthorPage(nv, values), values.ToArray());
        }

        /// <summary>
        /// 发稿记录数（条件同 getReporterPublishInfoByEntity）
        /// </summary>
        public string getReporterPublishRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funAuthorCount("select count(*)" + funReporterPublishWhere(nv, values), values);
        }
        #endregion
    }
}
