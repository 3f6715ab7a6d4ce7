// Stands in for the outlet (media organization) members of the web-service proxy UI.DBWeb.DBAllInfoRead,
// whose server can't be had: real SQL on PostgreSQL (see PelsaVia.DBWeb.DBSqlHelper).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 媒体分类
        /// <summary>
        /// 全部媒体大类（列 MediaSortName）
        /// </summary>
        public DataTable getMediaAllBigType()
        {
            return funFillTable("select distinct mediasortname as \"MediaSortName\" from mediasubdivision order by 1");
        }

        /// <summary>
        /// 大类名称所含的子类（列 Subdivision_Id、SubdivisionName）
        /// </summary>
        public DataTable getMediaSubTypeInfoByMediaName(string strMediaSortName)
        {
            return funFillTable("select subdivision_id as \"Subdivision_Id\",subdivisionname as \"SubdivisionName\" from mediasubdivision where mediasortname like @p0 order by subdivision_id",
                "%" + strMediaSortName + "%");
        }
        #endregion

        #region 媒体列表
        private const string strMediaFrom = " from ctaborganization o left join mediasubdivision s on s.subdivision_id=o.subdivision_id where 1=1";

        /// <summary>
        /// 条件：nv 中 前缀+键 的值非空时加入条件（{0} 为参数），键以 % 结尾时模糊匹配
        /// </summary>
        private static string funMediaWhere(NameValueCollection nv, string strPrefix, List<object> values, params string[] arrKeyCond)
        {
            string strWhere = "";
            for (int i = 0; i < arrKeyCond.Length; i += 2)
            {
                string strKey = arrKeyCond[i].TrimEnd('%'), strValue = nv[strPrefix + strKey];
                if (string.IsNullOrEmpty(strValue))
                    continue;
                strWhere += " and " + string.Format(arrKeyCond[i + 1], "@p" + values.Count);
                values.Add(arrKeyCond[i].EndsWith("%") ? "%" + strValue + "%" : strValue);
            }
            return strWhere;
        }

        /// <summary>
        /// 媒体列表（UResource）的条件：分类、子类、出版区域与城市、名称、是否删除、只列未绑定联系人的
        /// </summary>
        private static string funMediaNewWhere(NameValueCollection nv, List<object> values)
        {
            return funMediaWhere(nv, "ReporterList.", values,
                "MediaSortName", "s.mediasortname={0}", "SubDivisionID", "o.subdivision_id={0}",
                "PublishArea%", "o.publishareacity like {0}", "PublishCity", "o.publishcity={0}",
                "MediaName%", "o.organizationcname like {0}", "Del", "coalesce(o.del,0)={0}")
                + (nv["ReporterList.Bing"] == "1" ? " and not exists(select 1 from ctabresource_organization r where r.organizationid=o.organization_id)" : "");
        }

        /// <summary>
        /// 排序（列名 [desc]，空值同 SQL Server 视为最小；缺省为新增时间倒序）与分页（页码从 1 起，Count 为每页条数）
        /// </summary>
        private static string funMediaPage(NameValueCollection nv, string strPrefix)
        {
            Match m = Regex.Match((nv[strPrefix + "Sort"] ?? "").Trim(), @"^(\w+)( desc)?$");
            string strSort = m.Success ? "\"" + m.Groups[1].Value + "\"" + (m.Groups[2].Success ? " desc nulls last" : " nulls first") : "o.insert_time desc";
            int iCount = int.Parse(nv[strPrefix + "Count"]), iPage = int.Parse(nv[strPrefix + "Page"]);
            return " order by " + strSort + ",o.organization_id limit " + iCount + " offset " + Math.Max(0, (iPage - 1) * iCount);
        }

        /// <summary>
        /// 媒体列表一页（ReporterList.*：条件、Page、Count、Sort）；列 MediaID、MediaCName、MediaSortName、SubDivisionName、
        /// Circulation、PublishArea、TelephoneExchange、Address、LinkRes（绑定人数）、CommunicationTime（最近交往时间）
        /// </summary>
        public DataTable getMediaNewAllInfoByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select o.organization_id as \"MediaID\",o.organizationcname as \"MediaCName\",s.mediasortname as \"MediaSortName\","
                + "s.subdivisionname as \"SubDivisionName\",o.circulation as \"Circulation\",o.publishareacity as \"PublishArea\","
                + "o.telephoneexchange as \"TelephoneExchange\",o.address as \"Address\","
                + "(select count(*) from ctabresource_organization r where r.organizationid=o.organization_id) as \"LinkRes\","
                + "(select to_char(max(c.insert_time),'YYYY-MM-DD') from ctabcommunication_event e inner join ctabcommunication c on c.communication_id=e.communication_id where e.organization_id=o.organization_id) as \"CommunicationTime\""
                + strMediaFrom + funMediaNewWhere(nv, values) + funMediaPage(nv, "ReporterList."), values.ToArray());
        }

        /// <summary>
        /// 媒体列表的总条数（条件同 getMediaNewAllInfoByEntity）
        /// </summary>
        public string getMediaNewAllInfoRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select count(*)" + strMediaFrom + funMediaNewWhere(nv, values), values.ToArray()).Rows[0][0].ToString();
        }

        /// <summary>
        /// 媒体选择列表（UMediaSelectListInfo）的条件：未删除，分类、子类、级别，出版区域及所选一项文字（模糊）
        /// </summary>
        private static string funMediaListFWhere(NameValueCollection nv, List<object> values)
        {
            return " and coalesce(o.del,0)=0" + funMediaWhere(nv, "ClientList.", values,
                "MediaSortName", "s.mediasortname={0}", "SubDivisionID", "o.subdivision_id={0}", "MediaLevel", "o.medialevel={0}",
                "PublishArea%", "o.publishareacity like {0}", "MediaCName%", "o.organizationcname like {0}",
                "MediaEName%", "o.organizationename like {0}", "CShortName%", "o.cshortname like {0}",
                "EShortName%", "o.eshortname like {0}", "GoverningBody%", "o.governingbody like {0}",
                "MCount%", "o.circulation like {0}", "PublishCycle%", "o.publishcycle like {0}");
        }

        /// <summary>
        /// 媒体选择列表一页（ClientList.*：条件、Page、Count）存入 dt；列 MediaID、MediaCName、MediaSortName、SubDivisionName、
        /// Circulation、PublishArea、PublishAreaCity、LaunchArea、Intro、TelephoneExchange、UserID（录入人）、Address
        /// </summary>
        public void getMediaListFByEntiy(NameValueCollection nv, ref DataTable dt, ref ArrayList users)
        {
            List<object> values = new List<object>();
            dt = funFillTable("select o.organization_id as \"MediaID\",o.organizationcname as \"MediaCName\",s.mediasortname as \"MediaSortName\","
                + "s.subdivisionname as \"SubDivisionName\",o.circulation as \"Circulation\",o.publishareacity as \"PublishArea\","
                + "o.publishcity as \"PublishAreaCity\",o.launcharea as \"LaunchArea\",o.intro as \"Intro\","
                + "o.telephoneexchange as \"TelephoneExchange\",o.insert_id as \"UserID\",o.address as \"Address\""
                + strMediaFrom + funMediaListFWhere(nv, values) + funMediaPage(nv, "ClientList."), values.ToArray());
        }

        /// <summary>
        /// 媒体选择列表的总条数
        /// </summary>
        public string getMediaListFRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funFillTable("select count(*)" + strMediaFrom + funMediaListFWhere(nv, values), values.ToArray()).Rows[0][0].ToString();
        }
        #endregion

        #region 媒体增改、合并、删除
        /// <summary>
        /// 字段与 List.* 键的对应
        /// </summary>
        private static readonly string[] arrOrganizationFields =
        {
            "organizationcname", "MediaCName", "organizationename", "MediaEName", "subdivision_id", "Subdivision_ID",
            "governingbody", "GoverningBody", "frontfor", "FrontFor", "proprieter", "Proprieter", "chiefeditor", "ChiefEditor",
            "circulation", "Circulation", "telephoneexchange", "TelephoneExchange", "fax", "Fax", "postcode", "PostCode",
            "address", "Address", "webaddress", "WebAddress", "retailprice", "RetailPrice", "publishdate", "PublishDate",
            "publishareacity", "PublishArea", "publishcity", "PublishCity", "publishmode", "PublishMode", "launcharea", "LaunchArea",
            "corereader", "CoreReader", "intro", "Intro", "intro_e", "Intro_E", "pagenum", "Pagenum",
            "pageletternum", "Pageletternum", "publishcycle", "PublishCycle", "del", "Del", "insert_id", "Insert_Id", "insert_ip", "Insert_Ip"
        };

        /// <summary>
        /// 各字段的值（@p0 起，依 arrOrganizationFields 次序），其后依次加上 extra
        /// </summary>
        private static object[] funOrganizationValues(NameValueCollection nv, params object[] extra)
        {
            return Enumerable.Range(0, arrOrganizationFields.Length / 2).Select(i => (object)nv["List." + arrOrganizationFields[2 * i + 1]]).Concat(extra).ToArray();
        }

        /// <summary>
        /// 更新机构 @pID 的字段（未给出的键保留原值），最后更新人、时间记在 insert_id、insert_time；并记修改日志（类型 strType）
        /// </summary>
        private static string funOrganizationUpdateSql(string strID, string strType)
        {
            int n = arrOrganizationFields.Length / 2;
            return "update ctaborganization set " + string.Join(",", Enumerable.Range(0, n).Select(i => arrOrganizationFields[2 * i] + "=coalesce(@p" + i + "," + arrOrganizationFields[2 * i] + ")"))
                + ",insert_time=now() where organization_id=" + strID + ";"
                + "insert into updatelog(type,tablecname,tableename,objectid,objectname,update_id,update_ip) values('" + strType + "','机构','Media'," + strID + ",@p0,@p" + (n - 2) + ",@p" + (n - 1) + ")";
        }

        /// <summary>
        /// 新增机构（List.*）：成功返回 "1-新编号"，失败返回 "0-"
        /// </summary>
        public string insertOrganization(NameValueCollection nv)
        {
            int n = arrOrganizationFields.Length / 2;
            try
            {
                return "1-" + funFillTable("with o as (insert into ctaborganization(" + string.Join(",", Enumerable.Range(0, n).Select(i => arrOrganizationFields[2 * i]))
                    + ") values(" + string.Join(",", Enumerable.Range(0, n).Select(i => "@p" + i)) + ") returning organization_id),"
                    + " l as (insert into updatelog(type,tablecname,tableename,objectid,objectname,update_id,update_ip) select '新增','机构','Media',organization_id,@p0,@p" + (n - 2) + ",@p" + (n - 1) + " from o)"
                    + " select organization_id from o", funOrganizationValues(nv)).Rows[0][0];
            }
            catch (Exception)
            {
                return "0-";
            }
        }

        /// <summary>
        /// 修改机构 List.MediaID（List.*）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateOrganization(NameValueCollection nv)
        {
            int n = arrOrganizationFields.Length / 2;
            return funResult(funOrganizationUpdateSql("@p" + n, "更新"), funOrganizationValues(nv, nv["List.MediaID"]));
        }

        /// <summary>
        /// 合并机构：List.MediaID 保留并写入合并后的字段（List.*），List.MediaOldID 的联系人绑定、收藏、交往、上传文件
        /// 移到 List.MediaID 名下（已有的绑定、收藏不重复），旧机构标为删除。一个批次执行（出错全部不生效）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string bingOrganization(NameValueCollection nv)
        {
            int n = arrOrganizationFields.Length / 2;
            string strNew = "@p" + n, strOld = "@p" + (n + 1);
            Func<string, string, string> funMove = (t, k) => "update " + t + " set organizationid=" + strNew + " where organizationid=" + strOld
                + (k == null ? "" : " and (" + k + ") not in (select " + k + " from " + t + " where organizationid=" + strNew + ");delete from " + t + " where organizationid=" + strOld) + ";";
            return funResult(funOrganizationUpdateSql(strNew, "合并") + ";" + funMove("ctabresource_organization", "resourceid")
                + funMove("ctabmembercollectionorganization", "memberid,coalesce(mygroup,0)") + funMove("ctaborganizationarraydate", null)
                + funMove("ctaborganizationframework", null) + funMove("ctaborganizationpublishexample", null)
                + "update ctabcommunication_event set organization_id=" + strNew + " where organization_id=" + strOld + ";"
                + "update ctaborganization set del=1 where organization_id=" + strOld,
                funOrganizationValues(nv, nv["List.MediaID"], nv["List.MediaOldID"]));
        }

        /// <summary>
        /// 设置机构 Info.MediaID 的删除标志 Info.Del：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateMediaDel(NameValueCollection nv)
        {
            return funResult("update ctaborganization set del=@p0 where organization_id=@p1", nv["Info.Del"], nv["Info.MediaID"]);
        }
        #endregion

        #region 联系人 VIP
        /// <summary>
        /// 设置联系人 Info.ReporterID 是否 VIP（Info.Rp_Vip 为 1 或 0）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateReporterVipInfoByEntity(NameValueCollection nv)
        {
            return funResult("update ctabresource_person set vip=@p0 where resource_id=@p1", nv["Info.Rp_Vip"], nv["Info.ReporterID"]);
        }
        #endregion
    }
}
