// Stands in for the author members of the web-service proxy UI.DBWeb.DBAllInfoRead (server can't be had):
// authors (ctabauthor), their pieces (ctabprojwtdetail) and the industries they know (tabindustry), as real
// SQL on PostgreSQL.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 撰稿人
        /// <summary>
        /// 撰稿人信息字段（键 Author.字段，列名为字段名的小写）
        /// </summary>
        private static readonly string[] arrAuthorFields =
        {
            "AuthorName", "Sex", "PenName", "Company", "BirthDay", "Tel_H", "Tel_O", "Fax", "Email", "Mobile", "Msn",
            "NativePlace", "BankAccount", "BankAccount2", "BankAccount3", "Bank", "Bank2", "Bank3", "Payee", "Payee2",
            "Payee3", "CardName", "CardNumber", "Experience", "Education", "WriteingEN", "SeewellArea", "DowellType",
            "WriteFeature", "Remuneration", "Begindate", "Intro", "Intro_E"
        };

        /// <summary>
        /// 撰稿人列表的筛选条件：{ 键, 条件, 取值格式 }（行业编号、稿件类型以逗号括起保存）
        /// </summary>
        private static readonly string[][] arrAuthorConditions =
        {
            new[] { "ClientList.AuthorName", "a.authorname like {0}", "%{0}%" },
            new[] { "ClientList.PenName", "a.penname like {0}", "%{0}%" },
            new[] { "ClientList.Company", "a.company like {0}", "%{0}%" },
            new[] { "ClientList.Type", "a.dowelltype like {0}", "%,{0},%" },
            new[] { "ClientList.Attention", "a.seewellarea like {0}", "%,{0},%" },
        };

        /// <summary>
        /// 全部行业（列 ClientSortId、ClientSortName）
        /// </summary>
        public DataTable getClientSortAllInfo()
        {
            return funFillTable("select industryid as \"ClientSortId\",industryname as \"ClientSortName\" from tabindustry order by industryid");
        }

        /// <summary>
        /// 撰稿人列表（按 ClientList.Page、ClientList.Count 分页）；SeeWellArea 由 dtType（行业表）把行业编号换成名称
        /// </summary>
        public DataTable getAuthorListByEntity(NameValueCollection nv, DataTable dtType)
        {
            List<object> values = new List<object>();
            string strSql = "select a.authorid as \"AuthorID\",a.authorname as \"AuthorName\",a.sex as \"Sex\",a.seewellarea as \"SeeWellAreaID\"," +
                "'' as \"SeeWellArea\",trim(both ',' from a.dowelltype) as \"DoWellType\",a.tel_o as \"Tel_O\",a.mobile as \"Mobile\",a.email as \"EMail\"," +
                "'发稿'||(select count(*) from ctabprojwtdetail p where p.wt_id=a.authorid)||'篇' as \"MyQuery\" from ctabauthor a " +
                funAuthorWhere("where a.del=0", nv, arrAuthorConditions, values) + " order by a.authorid";
            DataTable dt = funFillTable(strSql + funAuthorPage(nv, values), values.ToArray());
            foreach (DataRow dr in dt.Rows)
            {
                List<string> lstName = new List<string>();
                foreach (string strID in dr["SeeWellAreaID"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    lstName.AddRange(dtType.Rows.Cast<DataRow>().Where(t => t["ClientSortId"].ToString() == strID).Select(t => t["ClientSortName"].ToString()));
                dr["SeeWellArea"] = string.Join(",", lstName);
            }
            return dt;
        }

        /// <summary>
        /// 撰稿人列表的记录数（条件同 getAuthorListByEntity，缺少的键不筛选）
        /// </summary>
        public string getAuthorListRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funAuthorCount("select count(*) from ctabauthor a " + funAuthorWhere("where a.del=0", nv, arrAuthorConditions, values), values);
        }

        /// <summary>
        /// 撰稿人（info.WTID）的稿件数；info.ClientID 不为空时只计为该成员撰写的
        /// </summary>
        public string getAuthorWriter(NameValueCollection nv)
        {
            List<object> values = new List<object> { nv["info.WTID"] };
            return funAuthorCount("select count(*) from ctabprojwtdetail p " +
                funAuthorWhere("where p.wt_id=@p0", nv, new[] { new[] { "info.ClientID", "p.memberid={0}", "{0}" } }, values), values);
        }

        /// <summary>
        /// 标记撰稿人删除（Info.Del、Info.AuthorID）：成功返回 "1"
        /// </summary>
        public string updateAuthor(NameValueCollection nv)
        {
            return funResult("update ctabauthor set del=@p0 where authorid=@p1", nv["Info.Del"], nv["Info.AuthorID"]);
        }

        /// <summary>
        /// 按编号（info.AuthorID）取撰稿人全部信息；DowellArea 为擅长稿件类型
        /// </summary>
        public DataTable getAuthorInfoByEntity(NameValueCollection nv)
        {
            return funFillTable("select authorid as \"AuthorID\"," + funAuthorAs(arrAuthorFields) + ",dowelltype as \"DowellArea\" from ctabauthor where authorid=@p0", nv["info.AuthorID"]);
        }

        /// <summary>
        /// 同名（ReporterList.AuthorName）未删除撰稿人的个数
        /// </summary>
        public string getAuthorInfoRowsByAuthorName(NameValueCollection nv)
        {
            return funAuthorCount("select count(*) from ctabauthor where del=0 and authorname=@p0", new List<object> { nv["ReporterList.AuthorName"] });
        }

        /// <summary>
        /// 同名（ReporterList.AuthorName）未删除的撰稿人（列 AuthorID、AuthorName、Mobile、Sex、Company）
        /// </summary>
        public DataTable getAuthorInfoByAuthorName(NameValueCollection nv)
        {
            return funFillTable("select authorid as \"AuthorID\"," + funAuthorAs("AuthorName", "Mobile", "Sex", "Company") +
                " from ctabauthor where del=0 and authorname=@p0 order by authorid", nv["ReporterList.AuthorName"]);
        }

        /// <summary>
        /// 新增撰稿人（Author.*）：成功返回 "1"
        /// </summary>
        public string insertAuthorInfoByEntity(NameValueCollection nv)
        {
            string[] fields = arrAuthorFields.Concat(new[] { "Del", "Acount", "Flag", "Insert_ID", "Insert_IP" }).ToArray();
            return funResult("insert into ctabauthor(" + string.Join(",", fields).ToLower() + ") values(" + string.Join(",", fields.Select((f, i) => "@p" + i)) + ")",
                fields.Select(f => (object)nv["Author." + f]).ToArray());
        }

        /// <summary>
        /// 修改撰稿人（Author.AuthorID 及 Author.*）：成功返回 "1"
        /// </summary>
        public string updateAuthorInfoByEntity(NameValueCollection nv)
        {
            string[] fields = arrAuthorFields.Concat(new[] { "Update_ID", "Update_IP", "AuthorID" }).ToArray();
            return funResult("update ctabauthor set " + string.Join(",", fields.Take(fields.Length - 1).Select((f, i) => f.ToLower() + "=@p" + i)) +
                ",update_time=now() where authorid=@p" + (fields.Length - 1), fields.Select(f => (object)nv["Author." + f]).ToArray());
        }
        #endregion

        #region 撰稿人稿件
        /// <summary>
        /// 稿件筛选条件：原稿标题（ClientList.Title）、出版标题（ClientList.PublishTitle），类型为稿件类型名称
        /// </summary>
        private static readonly string[][] arrPublishConditions =
        {
            new[] { "ClientList.Title", "p.origintitle like {0}", "%{0}%" },
            new[] { "ClientList.PublishTitle", "p.publishtitle like {0}", "%{0}%" },
            new[] { "ClientList.Type", "p.ztype={0}", "{0}" },
        };

        /// <summary>
        /// 撰稿人（ClientList.AuthorID）稿件的查询条件；ClientList.Publish：A 已刊（发表次数大于 0），B 拟刊
        /// </summary>
        private static string funPublishWhere(NameValueCollection nv, List<object> values)
        {
            values.Add(nv["ClientList.AuthorID"]);
            string strWhere = funAuthorWhere("where p.wt_id=@p0", nv, arrPublishConditions, values);
            if (nv["ClientList.Publish"] == "A")
                strWhere += " and p.publishcount>0";
            if (nv["ClientList.Publish"] == "B")
                strWhere += " and p.publishcount=0";
            return strWhere;
        }

        /// <summary>
        /// 撰稿人的稿件（按 ClientList.Page、ClientList.Count 分页）
        /// </summary>
        public DataTable getAuthorPublishByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            string strSql = "select " + funAuthorAs("ProjWTDetail_ID", "OriginTitle", "AuthorName", "MainInfo", "Communicate", "UnitPrice", "PlanFinshdate",
                "PlanPay", "PublishTitle", "FinishDate", "PublishCount", "AlreadyPay", "PayDate", "WriteSpeed", "WriteScore", "WT_ID", "BillID",
                "Currency", "Status", "FinishTitle", "Ztype") + " from ctabprojwtdetail p left join ctabauthor a on a.authorid=p.wt_id " +
                funPublishWhere(nv, values) + " order by p.projwtdetail_id";
            return funFillTable(strSql + funAuthorPage(nv, values), values.ToArray());
        }

        /// <summary>
        /// 撰稿人稿件的记录数（条件同 getAuthorPublishByEntity）
        /// </summary>
        public string getAuthorPublishRowsByEntity(NameValueCollection nv)
        {
            List<object> values = new List<object>();
            return funAuthorCount("select count(*) from ctabprojwtdetail p " + funPublishWhere(nv, values), values);
        }
        #endregion

        #region 查询辅助
        /// <summary>
        /// 在 strWhere 后追加条件：conditions 每项 { 键, 条件（{0} 为参数）, 取值格式 }，键值为空或缺少时略去；参数追加到 values
        /// </summary>
        private static string funAuthorWhere(string strWhere, NameValueCollection nv, string[][] conditions, List<object> values)
        {
            foreach (string[] c in conditions.Where(c => !string.IsNullOrEmpty(nv[c[0]])))
            {
                strWhere += " and " + string.Format(c[1], "@p" + values.Count);
                values.Add(string.Format(c[2], nv[c[0]]));
            }
            return strWhere;
        }

        /// <summary>
        /// 分页：第 ClientList.Page 页（从 1 起，小于 1 按第 1 页），每页 ClientList.Count 条
        /// </summary>
        private static string funAuthorPage(NameValueCollection nv, List<object> values)
        {
            int iCount = int.Parse(nv["ClientList.Count"]);
            values.Add(iCount);
            values.Add(Math.Max(0, (int.Parse(nv["ClientList.Page"]) - 1) * iCount));
            return " limit @p" + (values.Count - 2) + " offset @p" + (values.Count - 1);
        }

        /// <summary>
        /// 列表 "f1 as \"F1\",..."：列名为字段名的小写，别名为字段名
        /// </summary>
        private static string funAuthorAs(params string[] fields)
        {
            return string.Join(",", fields.Select(f => f.ToLower() + " as \"" + f + "\""));
        }

        /// <summary>
        /// 计数查询，返回第一行第一列的文本
        /// </summary>
        private static string funAuthorCount(string strSql, List<object> values)
        {
            return funFillTable(strSql, values.ToArray()).Rows[0][0].ToString();
        }
        #endregion
    }
}
