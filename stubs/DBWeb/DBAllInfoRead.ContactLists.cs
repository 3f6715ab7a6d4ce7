// Stands in for the contact-list members of the web-service proxy UI.DBWeb.DBAllInfoRead (UListKeeper,
// UReporterListAllFunction, FrmCompare), whose server can't be had: real SQL on PostgreSQL (see PelsaVia.DBWeb.DBSqlHelper).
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
        #region 联系人列表
        /// <summary>
        /// 联系人的各列（内层小写列名，排序键按列名或表达式引用）：绑定资源数 number、最后交往时间与交往人、最后更新时间与更新人、所在收藏夹数
        /// </summary>
        private const string strReporterInner = "select p.resource_id as reporterid,p.resourcename as reportername,case when p.vip=1 then '是' else '否' end as vip,"
            + "p.sex,p.duty,p.department,p.mobile,p.tel_o,p.email,p.alignment,p.tablename,p.positionsort,p.cooperation,coalesce(p.ischeckflag,0)::varchar as ischeckflag,"
            + "(select count(*) from ctabresource_organization b where b.resourceid=p.resource_id) as number,"
            + "to_char(lc.insert_time,'YYYY-MM-DD HH24:MI:SS') as communicationtime,lc.name as addname,"
            + "to_char(coalesce(p.update_time,p.insert_time),'YYYY-MM-DD') as addtime,coalesce(um.name,p.update_id) as updatename,"
            + "(select count(*) from ctabmembercollectionresource t5 inner join ctabmygroup t9 on t9.iid=t5.mygroup and t9.flag=0 where t5.resourceid=p.resource_id) as groupnum"
            + " from ctabresource_person p left join tabmember um on um.id=p.update_id"
            + " left join lateral (select c.insert_time,m.name from ctabcommunication_event e inner join ctabcommunication c on c.communication_id=e.communication_id"
            + " left join tabmember m on m.id=c.memberid where e.resource_id=p.resource_id order by c.insert_time desc limit 1) lc on true where 1=1";

        /// <summary>
        /// 有绑定机构满足条件（{0} 为参数）
        /// </summary>
        private const string strOrgExists = "exists(select 1 from ctabresource_organization b inner join ctaborganization o on o.organization_id=b.organizationid where b.resourceid=p.resource_id and ";

        /// <summary>
        /// 普通查询的条件（ReporterList.*）：姓名、手机、电话（模糊），分类（Institution）、删除标志、性别或合作方属性（Sex）、职位类别（Dept）、
        /// 错误标记、跟踪行业（Work）、所绑机构的区域、城市、名称（IName），VIP（"1"）、只列未绑定的（Bing "1"）
        /// </summary>
        private static string funReporterWhere(NameValueCollection nv, List<object> values)
        {
            return funMediaWhere(nv, "ReporterList.", values,
                "ReporterName%", "p.resourcename like {0}", "Mobile%", "p.mobile like {0}", "TelO%", "p.tel_o like {0}",
                "Institution", "p.alignment={0}", "Del", "coalesce(p.del,0)={0}", "Sex", "(p.sex={0} or p.cooperation like {0}||'%')",
                "Dept%", "p.positionsort like {0}", "ErrorFlag", "coalesce(p.ischeckflag,0)={0}",
                "Work", "exists(select 1 from ctabresource_attention a where a.resourceid=p.resource_id and a.attentionid={0})",
                "Area%", strOrgExists + "o.publishareacity like {0})", "City", strOrgExists + "o.publishcity={0})",
                "IName%", strOrgExists + "o.organizationcname like {0})")
                + (nv["ReporterList.Vip"] == "1" ? " and p.vip=1" : "")
                + (nv["ReporterList.Bing"] == "1" ? " and not exists(select 1 from ctabresource_organization b where b.resourceid=p.resource_id)" : "");
        }

        /// <summary>
        /// 在某类圈子（项目、客户、行业、部门、员工）中且圈子编号为 {0}
        /// </summary>
        private static string funQuanZiExists(string strType)
        {
            return "exists(select 1 from ctabmyquanzilist q where q.reporterid=p.resource_id and q.isdel=0 and q.quanzitypeid='" + strType + "' and q.quanzivalueid={0})";
        }

        /// <summary>
        /// 按圈子查询的条件：Pro 项目、Client 客户、Attention 行业圈子中选得最细的一级，Name 员工、Dep 部门圈子中选得最细的一级（未删除的联系人）
        /// </summary>
        private static string funQuanZiWhere(NameValueCollection nv, List<object> values)
        {
            string strWhere = " and coalesce(p.del,0)=0";
            foreach (string[] arrLevels in new[] { new[] { "Pro", "项目", "Client", "客户", "Attention", "行业" }, new[] { "Name", "员工", "Dep", "部门" } })
            {
                int i = 0;
                while (i < arrLevels.Length - 2 && string.IsNullOrEmpty(nv["ReporterList." + arrLevels[i]]))
                    i += 2;
                strWhere += funMediaWhere(nv, "ReporterList.", values, arrLevels[i], funQuanZiExists(arrLevels[i + 1]));
            }
            return strWhere;
        }

        /// <summary>
        /// 按使用情况查询的条件：有交往记录，且交往的项目（Pro）、项目的客户（Client）与其行业（Attention）、交往人的部门（Dep）、交往人（Name）相符
        /// </summary>
        private static string funProUnitWhere(NameValueCollection nv, List<object> values)
        {
            return " and coalesce(p.del,0)=0 and exists(select 1 from ctabcommunication_event e inner join ctabcommunication c on c.communication_id=e.communication_id"
                + " left join tabmember m on m.id=c.memberid left join tabproject pr on pr.id=e.remark left join tabclient cl on cl.id=pr.clientid where e.resource_id=p.resource_id"
                + funMediaWhere(nv, "ReporterList.", values, "Pro", "e.remark={0}", "Client", "pr.clientid={0}", "Attention", "cl.industryid09={0}",
                    "Dep", "m.deptid={0}", "Name", "c.memberid={0}") + ")";
        }

        /// <summary>
        /// 一页联系人（ReporterList.Page 从 1 起、Count 每页条数、Sort 为列名或表达式 [desc]，空值如 SQL Server 排在最小处，缺省为新增在前）；列 ReporterID、ReporterName、Vip、
        /// Sex、Duty、Department、Mobile、Tel_O、Email、LinkRes、Alignment、TableName、CommunicationTime、PositionSort、Cooperation、addname、
        /// addtime、updatename、GroupNum、IsCheckFlag
        /// </summary>
        private static DataTable funReporterPage(NameValueCollection nv, string strWhere, List<object> values)
        {
            string strSort = (nv["ReporterList.Sort"] ?? "").Trim();
            int iCount = int.Parse(nv["ReporterList.Count"]), iPage = int.Parse(nv["ReporterList.Page"]);
            return funFillTable("select reporterid as \"ReporterID\",reportername as \"ReporterName\",vip as \"Vip\",sex as \"Sex\",duty as \"Duty\","
                + "department as \"Department\",mobile as \"Mobile\",tel_o as \"Tel_O\",email as \"Email\",number as \"LinkRes\",alignment as \"Alignment\","
                + "tablename as \"TableName\",communicationtime as \"CommunicationTime\",positionsort as \"PositionSort\",cooperation as \"Cooperation\","
                + "addname,addtime,updatename,groupnum as \"GroupNum\",ischeckflag as \"IsCheckFlag\" from (" + strReporterInner + strWhere + ") t order by "
                + (Regex.IsMatch(strSort, @"^[\w\s().]+$") ? strSort + (strSort.EndsWith(" desc") ? " nulls last," : " nulls first,") : "") + "reporterid desc limit " + iCount + " offset " + Math.Max(0, (iPage - 1) * iCount),
                values.ToArray());
        }

        /// <summary>
        /// 满足条件的联系人数
        /// </summary>
        private static string funReporterRows(string strWhere, List<object> values)
        {
            return funFillTable("select count(*) from ctabresource_person p where 1=1" + strWhere, values.ToArray()).Rows[0][0].ToString();
        }

        /// <summary>
        /// 联系人列表一页（普通查询，ReporterList.*）
        /// </summary>
        public DataTable getReporterListAllInfo(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funReporterPage(nv, funReporterWhere(nv, values), values);
        }

        /// <summary>
        /// 联系人列表总条数（条件同 getReporterListAllInfo）
        /// </summary>
        public string getReporterListAllInfoRows(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funReporterRows(funReporterWhere(nv, values), values);
        }

        /// <summary>
        /// 分公司成员的联系人列表（ReporterList.DataBase 所指的分公司库在此即同一数据库）
        /// </summary>
        public DataTable getReporterListAllInfoClient(NameValueCollection nv)
        {
            return getReporterListAllInfo(nv);
        }

        /// <summary>
        /// 分公司成员的联系人列表总条数
        /// </summary>
        public string getReporterListAllInfoRowsClient(NameValueCollection nv)
        {
            return getReporterListAllInfoRows(nv);
        }

        /// <summary>
        /// 我的圈子一页：ReporterList.Name 为当前用户，列出其员工圈子中的联系人（可再按项目、客户、行业圈子筛选）
        /// </summary>
        public DataTable getNewMyQuanZi(NameValueCollection nv)
        {
            return getNewQuanZiByLinkManByEntity(nv);
        }

        /// <summary>
        /// 我的圈子总条数
        /// </summary>
        public string getNewMyQuanZiRowsByEntity(NameValueCollection nv)
        {
            return getNewQuanZiByLinkManRowsByEntity(nv);
        }

        /// <summary>
        /// 按圈子查询一页
        /// </summary>
        public DataTable getNewQuanZiByLinkManByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funReporterPage(nv, funQuanZiWhere(nv, values), values);
        }

        /// <summary>
        /// 按圈子查询总条数
        /// </summary>
        public string getNewQuanZiByLinkManRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funReporterRows(funQuanZiWhere(nv, values), values);
        }

        /// <summary>
        /// 按使用情况查询一页
        /// </summary>
        public DataTable getNewQuanZiProUnit(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funReporterPage(nv, funProUnitWhere(nv, values), values);
        }

        /// <summary>
        /// 按使用情况查询总条数
        /// </summary>
        public string getNewQuanZiProUnitRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funReporterRows(funProUnitWhere(nv, values), values);
        }

        /// <summary>
        /// 联系人分类（列 TableName、Alignment）
        /// </summary>
        public DataTable getReporterAlignment()
        {
            return funFillTable("select distinct tablename as \"TableName\",alignment as \"Alignment\" from ctabresource_person where coalesce(alignment,'')<>'' order by 2");
        }
        #endregion

        #region 圈子
        /// <summary>
        /// 客户行业（列 IndustryID、IndustryName）
        /// </summary>
        public DataTable getQuanZiType()
        {
            return funFillTable("select industryid as \"IndustryID\",industryname as \"IndustryName\" from tabindustry order by industryid");
        }

        /// <summary>
        /// 可加入的行业圈子（列同 getQuanZiType）
        /// </summary>
        public DataTable getQuanZiBingType()
        {
            return getQuanZiType();
        }

        /// <summary>
        /// 全部客户（列 Client_ID、ClientName）
        /// </summary>
        public DataTable getQuanZiKeHu()
        {
            return funFillTable("select id as \"Client_ID\",name as \"ClientName\" from tabclient order by id");
        }

        /// <summary>
        /// 某行业的客户（列 Client_ID、ClientName）
        /// </summary>
        public DataTable getNewQuanZiKeHu(string strIndustryID)
        {
            return funFillTable("select id as \"Client_ID\",name as \"ClientName\" from tabclient where industryid09=@p0 order by id", strIndustryID);
        }

        /// <summary>
        /// 某客户的项目（列 Project_ID、Project_Name）
        /// </summary>
        public DataTable getQuanZiProject(string strClientID)
        {
            return funFillTable("select id as \"Project_ID\",name as \"Project_Name\" from tabproject where clientid=@p0 order by id", strClientID);
        }

        /// <summary>
        /// 全部项目（列 Project_ID、Project_Name）
        /// </summary>
        public DataTable getQuanZiBingProject()
        {
            return funFillTable("select id as \"Project_ID\",name as \"Project_Name\" from tabproject order by id");
        }

        /// <summary>
        /// 部门（列 ID、Name）
        /// </summary>
        public DataTable getQuanZiBuMen()
        {
            return funFillTable("select id as \"ID\",name as \"Name\" from taborgan order by id");
        }

        /// <summary>
        /// 员工（列 CTabMember_ID、UserName）
        /// </summary>
        public DataTable getQuanZiStaff()
        {
            return funFillTable("select id as \"CTabMember_ID\",name as \"UserName\" from tabmember order by id");
        }

        /// <summary>
        /// 联系人 info.ReporterId 所在的圈子（列 QuanziTypeID、QuanziValueID、QuanziValueName）
        /// </summary>
        public DataTable getQuanZiQuaryInfoByEntity(NameValueCollection nv)
        {
            return funFillTable("select quanzitypeid as \"QuanziTypeID\",quanzivalueid as \"QuanziValueID\",quanzivaluename as \"QuanziValueName\" from ctabmyquanzilist"
                + " where reporterid=@p0 and isdel=0 order by id", nv["info.ReporterId"]);
        }

        /// <summary>
        /// 把联系人加入圈子（MQuanzi.*），已在其中的不重复加入：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string insertMyQuanZiListByEntity(NameValueCollection nv)
        {
            return funResult("insert into ctabmyquanzilist(quanzitypeid,reporterid,isdel,quanziauxid,quanzivalueid,quanzivaluename,createuser)"
                + " select @p0::varchar,@p1::int,@p2::int,@p3::varchar,@p4::varchar,@p5::varchar,@p6::varchar where not exists(select 1 from ctabmyquanzilist"
                + " where quanzitypeid=@p0 and reporterid=@p1::int and quanzivalueid=@p4 and isdel=0)",
                nv["MQuanzi.QuanziTypeID"], nv["MQuanzi.ReporterID"], nv["MQuanzi.IsDel"], nv["MQuanzi.QuanziAuxID"],
                nv["MQuanzi.QuanziValueID"], nv["MQuanzi.QuanziValueName"], nv["MQuanzi.CreateUser"]);
        }
        #endregion

        #region 联系人删除、恢复、合并
        /// <summary>
        /// 设置联系人 Info.ReporterID 的删除标志 Info.Del（0 正常、1 删除、2 离职），给出 Info.MemberID 时记为最后更新人：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateReporter(NameValueCollection nv)
        {
            return funResult("update ctabresource_person set del=@p0,update_id=coalesce(@p1,update_id),update_time=now() where resource_id=@p2",
                nv["Info.Del"], nv["Info.MemberID"], nv["Info.ReporterID"]);
        }

        /// <summary>
        /// 联系人字段与 List.* 键的对应
        /// </summary>
        private static readonly string[] arrResourceFields =
        {
            "resourcename", "ResourcName", "penname", "PenName", "sex", "Sex", "birthday", "Birth", "duty", "Duty", "tel_o", "Tel_O",
            "tel_h", "Tel_H", "mobile", "Mobile", "imnumber", "IMNumber", "fax", "Fax", "email", "Email", "address_h", "Address_H",
            "postcode_h", "Postcode_H", "remark", "Remark", "intro", "Intro", "department", "Department", "positionsort", "Positionsort",
            "address_o", "Address_O", "postcode_o", "Postcode_O", "cooperation", "Cooperation", "introe", "IntroE",
            "nativeplace", "NativePlace", "marriage", "Marriage", "englishlevel", "Englishlevel", "blogaddress", "Blogaddress",
            "qq", "QQ", "linkclient", "LinkClient", "linkman", "LinkMan", "attention", "Attention", "update_id", "Insert_ID"
        };

        /// <summary>
        /// 合并联系人：List.ResourceID 保留并写入合并后的字段（List.*，未给出的保留原值），List.ResourceOldID 的机构绑定、跟踪行业、收藏、圈子
        /// 移到保留者名下（已有的不重复），交往记录改记保留者，旧联系人标为删除，并记修改日志。一个批次执行：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string bingResource(NameValueCollection nv)
        {
            int n = arrResourceFields.Length / 2;
            string strNew = "@p" + n, strOld = "@p" + (n + 1);
            Func<string, string, string, string> funMove = (t, c, k) => "update " + t + " set " + c + "=" + strNew + " where " + c + "=" + strOld
                + " and (" + k + ") not in (select " + k + " from " + t + " where " + c + "=" + strNew + ");delete from " + t + " where " + c + "=" + strOld + ";";
            List<object> values = new List<object>();
            string strSet = "";
            for (int i = 0; i < n; i++)
            {
                strSet += (i > 0 ? "," : "") + arrResourceFields[2 * i] + "=coalesce(@p" + i + "," + arrResourceFields[2 * i] + ")";
                values.Add(nv["List." + arrResourceFields[2 * i + 1]]);
            }
            values.Add(nv["List.ResourceID"]);
            values.Add(nv["List.ResourceOldID"]);
            return funResult("update ctabresource_person set " + strSet + ",update_time=now() where resource_id=" + strNew + ";"
                + funMove("ctabresource_organization", "resourceid", "organizationid") + funMove("ctabresource_attention", "resourceid", "attentionid")
                + funMove("ctabmembercollectionresource", "resourceid", "memberid,coalesce(mygroup,0)") + funMove("ctabmyquanzilist", "reporterid", "quanzitypeid,quanzivalueid")
                + "update ctabcommunication_event set resource_id=" + strNew + " where resource_id=" + strOld + ";"
                + "update ctabresource_person set del=1 where resource_id=" + strOld + ";"
                + "insert into updatelog(type,tablecname,tableename,objectid,objectname,update_id) select '合并','记者','Reporter',resource_id,resourcename,update_id from ctabresource_person where resource_id=" + strNew,
                values.ToArray());
        }
        #endregion
    }
}
