// Stands in for the contact members of the web-service proxy UI.DBWeb.DBAllInfoRead (linkman and writer
// panels, contact-by-name window), whose server can't be had: real SQL on PostgreSQL.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 联系人、撰稿人的保存
        /// <summary>
        /// 面板传来的键与 ctabresource_person 列的对应；面板未传的键不写（新增为空，修改保留原值）
        /// </summary>
        private static readonly string[][] arrPersonColumns =
        {
            new[] { "List.ResourcName", "resourcename" }, new[] { "List.PenName", "penname" }, new[] { "List.Sex", "sex" },
            new[] { "List.Birth", "birthday" }, new[] { "List.Duty", "duty" }, new[] { "List.Tel_O", "tel_o" },
            new[] { "List.SmallTel", "smalltel" },
            new[] { "List.Tel_H", "tel_h" }, new[] { "List.Address_H", "address_h" }, new[] { "List.Postcode_H", "postcode_h" },
            new[] { "List.Mobile", "mobile" }, new[] { "List.IMNumber", "imnumber" }, new[] { "List.Fax", "fax" },
            new[] { "List.Email", "email" }, new[] { "List.Remark", "remark" }, new[] { "List.Intro", "intro" },
            new[] { "List.Department", "department" }, new[] { "List.Positionsort", "positionsort" },
            new[] { "List.Address_O", "address_o" }, new[] { "List.Postcode_O", "postcode_o" },
            new[] { "List.Cooperation", "cooperation" }, new[] { "List.IntroE", "introe" },
            new[] { "List.NativePlace", "nativeplace" }, new[] { "List.Marriage", "marriage" },
            new[] { "List.Englishlevel", "englishlevel" }, new[] { "List.Blogaddress", "blogaddress" }, new[] { "List.QQ", "qq" },
            new[] { "List.LinkClient", "linkclient" }, new[] { "List.LinkMan", "linkman" }, new[] { "List.Attention", "attention" },
            new[] { "List.Photo", "photo" }, new[] { "List.Insert_ID", "insert_id" }, new[] { "List.Insert_IP", "insert_ip" },
        };

        /// <summary>
        /// 新增或修改一个联系人（strTableName：reporter 记者，Author 撰稿人，新增时分类为联系人、撰稿人；insert_id、insert_time 为最后更新人、时间），一条语句内同时重写跟踪行业
        /// （List.AttentionID "3-7-"）、绑定机构（List.MList）、撰稿人的熟悉稿件类型（List.WirterFeature "a;b;"）并记日志；
        /// 返回联系人编号，失败时抛出异常
        /// </summary>
        private static string funSavePerson(NameValueCollection nv, string strTableName, bool bInsert)
        {
            string[][] cols = arrPersonColumns.Where(c => nv[c[0]] != null).ToArray();
            object[] values = cols.Select(c => (object)nv[c[0]])
                .Concat(new object[] { nv["List.AttentionID"] ?? "", nv["List.MList"] ?? "", nv["List.WirterFeature"] ?? "",
                    strTableName, nv["List.ResourceID"] ?? "0", strTableName == "Author" ? "撰稿人" : "联系人" }).ToArray();
            int n = cols.Length;
            string strPerson = bInsert
                ? "insert into ctabresource_person(" + string.Join(",", cols.Select(c => c[1])) + ",tablename,alignment) values("
                    + string.Join(",", cols.Select((c, i) => "@p" + i)) + ",@p" + (n + 3) + ",@p" + (n + 5) + ")"
                : "update ctabresource_person set " + string.Join(",", cols.Select((c, i) => c[1] + "=@p" + i))
                    + ",insert_time=now() where resource_id=cast(@p" + (n + 4) + " as int)";
            string strSql = "with p as (" + strPerson + " returning resource_id,resourcename,insert_id,insert_ip),"
                + " da as (delete from ctabresource_attention where resourceid in (select resource_id from p)),"
                + " a as (insert into ctabresource_attention(resourceid,attentionid) select resource_id,cast(x as int) from p,unnest(string_to_array(@p" + n + ",'-')) x where x<>''),"
                + " dm as (delete from ctabresource_organization where resourceid in (select resource_id from p)),"
                + " m as (insert into ctabresource_organization(resourceid,organizationid) select resource_id,x from p,unnest(string_to_array(@p" + (n + 1) + ",'-')) x where x<>''),"
                + " dw as (delete from tableextendwriter where resourceid in (select resource_id from p)),"
                + " w as (insert into tableextendwriter(resourceid,composefeature) select resource_id,x from p,unnest(string_to_array(@p" + (n + 2) + ",';')) x where x<>''),"
                + " l as (insert into updatelog(type,tablecname,tableename,objectid,objectname,update_id,update_ip)"
                + " select '" + (bInsert ? "新增" : "更新") + "',case when @p" + (n + 3) + "='Author' then '撰稿' else '记者' end,@p" + (n + 3) + ",resource_id,resourcename,insert_id,insert_ip from p)"
                + " select resource_id from p";
            DataTable dt = funFillTable(strSql, values);
            if (dt.Rows.Count == 0)
                throw new ArgumentException("联系人不存在");
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// 新增记者（联系人面板）：成功返回 "1-新编号"，失败返回 "0-"
        /// </summary>
        public string insertResource(NameValueCollection nv)
        {
            try { return "1-" + funSavePerson(nv, "reporter", true); }
            catch (Exception) { return "0-"; }
        }

        /// <summary>
        /// 修改记者（List.ResourceID）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string udpateResource(NameValueCollection nv)
        {
            try { funSavePerson(nv, "reporter", false); return "1"; }
            catch (Exception) { return "0"; }
        }

        /// <summary>
        /// 新增撰稿人（撰稿面板）：成功返回 "1-新编号"，失败返回 "0-"
        /// </summary>
        public string insertResourceWriter(NameValueCollection nv)
        {
            try { return "1-" + funSavePerson(nv, "Author", true); }
            catch (Exception) { return "0-"; }
        }

        /// <summary>
        /// 修改撰稿人（List.ResourceID）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateResourceWriter(NameValueCollection nv)
        {
            try { funSavePerson(nv, "Author", false); return "1"; }
            catch (Exception) { return "0"; }
        }
        #endregion

        #region 同名联系人
        /// <summary>
        /// 同名（ReporterList.ReporterName）且手机相同（ReporterList.Mobile，为空时不比较）的未删除联系人的条件
        /// </summary>
        private const string strSameNameWhere = " from ctabresource_person where del=0 and resourcename=@p0 and (@p1='' or mobile=@p1)";

        /// <summary>
        /// 同名联系人条数
        /// </summary>
        public string getReporterListRowsByReporterName(NameValueCollection nv)
        {
            return funFillTable("select count(*)" + strSameNameWhere, nv["ReporterList.ReporterName"], nv["ReporterList.Mobile"] ?? "").Rows[0][0].ToString();
        }

        /// <summary>
        /// 同名联系人（列 ReporterID、ReporterName、Mobile、Sex、Tel_O）
        /// </summary>
        public DataTable getReporterInfoByReporterName(NameValueCollection nv)
        {
            return funFillTable("select resource_id as \"ReporterID\",resourcename as \"ReporterName\",mobile as \"Mobile\",sex as \"Sex\",tel_o as \"Tel_O\""
                + strSameNameWhere + " order by resource_id", nv["ReporterList.ReporterName"], nv["ReporterList.Mobile"] ?? "");
        }
        #endregion
    }
}
