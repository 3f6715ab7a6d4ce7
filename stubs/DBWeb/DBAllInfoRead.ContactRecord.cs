// Stands in for the contact-record members of the web-service proxy UI.DBWeb.DBAllInfoRead (server can't be
// had): the new contact/event panel (Reporter.* keys, extra fields ReporterPart.*) and the contact's bank
// accounts, as real SQL on PostgreSQL.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 新建联系人
        /// <summary>
        /// 键 Reporter.X 与 ctabresource_person 列的对应
        /// </summary>
        private static readonly string[][] arrNewInfoColumns =
        {
            new[] { "Reportername", "resourcename" }, new[] { "Mobile", "mobile" }, new[] { "Sex", "sex" },
            new[] { "Birth", "birthday" }, new[] { "Duty", "duty" }, new[] { "Tel_H", "tel_h" }, new[] { "Tel_O", "tel_o" },
            new[] { "Fax", "fax" }, new[] { "Email", "email" }, new[] { "Address_H", "address_h" },
            new[] { "Postcode_H", "postcode_h" }, new[] { "Address_O", "address_o" }, new[] { "PostCode_O", "postcode_o" },
            new[] { "Department", "department" }, new[] { "Positionsort", "positionsort" },
        };

        /// <summary>
        /// 新增或修改联系人（Reporter.*），一条语句内重写其扩展字段（ReporterPart.字段名）；返回联系人编号，没有该联系人时返回空
        /// </summary>
        private static string funSaveNewInfo(NameValueCollection nv, bool bInsert)
        {
            string[] parts = nv.AllKeys.Where(k => k.StartsWith("ReporterPart.")).ToArray();
            object[] values = arrNewInfoColumns.Select(c => (object)(nv["Reporter." + c[0]] ?? ""))
                .Concat(new object[] { parts.Select(k => k.Substring(13)).ToArray(), parts.Select(k => nv[k]).ToArray(),
                    bInsert ? nv["Reporter.Insert_ID"] : nv["Reporter.Update_ID"], nv["Reporter.ReporterID"] ?? "",
                    nv["Reporter.Alignment"] ?? "", nv["Reporter.IType"] ?? "", nv["Reporter.Insert_IP"] ?? "" }).ToArray();
            int n = arrNewInfoColumns.Length;
            string strPerson = bInsert
                ? "insert into ctabresource_person(" + string.Join(",", arrNewInfoColumns.Select(c => c[1]))
                    + ",insert_id,alignment,tablename,insert_ip) values(" + string.Join(",", arrNewInfoColumns.Select((c, i) => "@p" + i))
                    + ",@p" + (n + 2) + ",@p" + (n + 4) + ",case when lower(@p" + (n + 5) + ")='author' then 'Author' else 'reporter' end,@p" + (n + 6) + ")"
                : "update ctabresource_person set " + string.Join(",", arrNewInfoColumns.Select((c, i) => c[1] + "=@p" + i))
                    + ",update_id=@p" + (n + 2) + ",update_time=now() where resource_id::text=@p" + (n + 3);
            DataTable dt = funFillTable("with p as (" + strPerson + " returning resource_id),"
                + " d as (delete from ctabresource_other where resourceid in (select resource_id from p)),"
                + " o as (insert into ctabresource_other(resourceid,name,value) select resource_id,x.n,x.v from p,unnest(@p" + n + "::varchar[],@p" + (n + 1) + "::varchar[]) x(n,v))"
                + " select resource_id from p", values);
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// 新增联系人（Reporter.IType：reporter 记者、author 撰稿人）：成功返回 "1-新编号"，失败返回 "0"
        /// </summary>
        public string insertReporterNewInfo(NameValueCollection nv)
        {
            try { return "1-" + funSaveNewInfo(nv, true); }
            catch (Exception) { return "0"; }
        }

        /// <summary>
        /// 修改联系人（Reporter.ReporterID）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateReporterNewInfo(NameValueCollection nv)
        {
            try { return funSaveNewInfo(nv, false) == "" ? "0" : "1"; }
            catch (Exception) { return "0"; }
        }

        /// <summary>
        /// 按编号（Reporter.ReporterID）取联系人（列 Reportername、Mobile、Sex、Birthday、Birth、Duty、Tel_H、Tel_O、Postcode_H、Fax、Email、Address_H、Department、Address_o、Postcode_o）
        /// </summary>
        public DataTable getReporterInfoById(NameValueCollection nv)
        {
            return funFillTable("select resourcename as \"Reportername\",mobile as \"Mobile\",sex as \"Sex\",birthday as \"Birthday\",birthday as \"Birth\","
                + "duty as \"Duty\",tel_h as \"Tel_H\",tel_o as \"Tel_O\",postcode_h as \"Postcode_H\",fax as \"Fax\",email as \"Email\",address_h as \"Address_H\",department as \"Department\","
                + "address_o as \"Address_o\",postcode_o as \"Postcode_o\" from ctabresource_person where resource_id::text=@p0", nv["Reporter.ReporterID"]);
        }

        /// <summary>
        /// 某类联系人（Other.Type：Reporter、Author，不分大小写）的扩展字段（列 FileEName、FileCName、Status、Remark）
        /// </summary>
        public DataTable getReporterOtherColumns(NameValueCollection nv)
        {
            return funFillTable("select fileename as \"FileEName\",filecname as \"FileCName\",status as \"Status\",remark as \"Remark\""
                + " from ctabresource_othercolumn where lower(type)=lower(@p0) order by id", nv["Other.Type"]);
        }

        /// <summary>
        /// 联系人（Other.ReporterID）的扩展字段值（列 Name、Value）
        /// </summary>
        public DataTable getReporterOtherInfo(NameValueCollection nv)
        {
            return funFillTable("select name as \"Name\",value as \"Value\" from ctabresource_other where resourceid::text=@p0 order by id", nv["Other.ReporterID"]);
        }
        #endregion

        #region 银行账号
        /// <summary>
        /// 全部银行（列 Bank）
        /// </summary>
        public DataTable getAllBankInfo()
        {
            return funFillTable("select bank as \"Bank\" from ctabbank order by id");
        }

        /// <summary>
        /// 联系人（ReporterList.ReporterID）的账号（列 iID、ReporterID、Payee、Bank、BankAccount、Personal（对公/对私）、MainBank、SubBank、ID、IDCode、PassCode）；
        /// 证件（ID 身份证姓名、IDCode 身份证号、PassCode 护照号）只在 strSend 为 "1" 时给出
        /// </summary>
        public DataTable getBankInfoByEntity(NameValueCollection nv, string strSend)
        {
            return funFillTable("select iid::varchar as \"iID\",resourceid::varchar as \"ReporterID\",payee as \"Payee\",coalesce(mainbank,'')||coalesce(subbank,'') as \"Bank\","
                + "bankaccount as \"BankAccount\",case personal when '1' then '对私' else '对公' end as \"Personal\",mainbank as \"MainBank\",subbank as \"SubBank\","
                + "case when @p1='1' then idname else '' end as \"ID\",case when @p1='1' then idcode else '' end as \"IDCode\","
                + "case when @p1='1' then passcode else '' end as \"PassCode\" from ctabresource_bank where resourceid::text=@p0 order by iid",
                nv["ReporterList.ReporterID"], strSend);
        }

        /// <summary>
        /// 新增账号（键 MBank.X 或 Reporter.X；ReporterName 为联系人编号）：成功返回 "1-账号编号"，失败返回 "0"
        /// </summary>
        public string insertBankInfo(NameValueCollection nv)
        {
            Func<string, string> v = k => nv["MBank." + k] ?? nv["Reporter." + k];
            try
            {
                return "1-" + funFillTable("insert into ctabresource_bank(resourceid,payee,mainbank,subbank,bankaccount,personal,idname,idcode,passcode,sort,memberid)"
                    + " values(cast(@p0 as int),@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10) returning iid",
                    v("ReporterName"), v("Payee"), v("MainBank"), v("SubBank"), v("BankAccount"), v("Personal"), v("ID"), v("IDCode"),
                    v("PassCode"), v("Sort"), v("MemberID")).Rows[0][0];
            }
            catch (Exception) { return "0"; }
        }

        /// <summary>
        /// 找到联系人（LReporterName）的一个账号：有编号（strIID）按编号，否则按旧值 LMainBank、LSubBank、LBankAccount、LPersonal（参数 @p0 至 @p5）
        /// </summary>
        private const string strBankWhere = " where resourceid::text=@p0 and case when @p1::varchar is null"
            + " then mainbank=@p2 and subbank=@p3 and bankaccount=@p4 and personal=@p5 else iid::text=@p1 end";

        private static object[] funBankKeys(NameValueCollection nv, string strPrefix, string strIID)
        {
            return new object[] { nv[strPrefix + "LReporterName"], strIID, nv[strPrefix + "LMainBank"], nv[strPrefix + "LSubBank"],
                nv[strPrefix + "LBankAccount"], nv[strPrefix + "LPersonal"] };
        }

        /// <summary>
        /// 执行改或删：改到行时返回 "1"，否则返回 "0"
        /// </summary>
        private static string funBankResult(string strSql, object[] values)
        {
            try { return funExecute(strSql, values) > 0 ? "1" : "0"; }
            catch (Exception) { return "0"; }
        }

        /// <summary>
        /// 修改账号（ReporterList.X 为新值，ReporterList.LID 为账号编号；未传 ID、IDCode、PassCode 时保留原值）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateBankInfo(NameValueCollection nv)
        {
            return funBankResult("update ctabresource_bank set payee=@p6,mainbank=@p7,subbank=@p8,personal=@p9,bankaccount=@p10,"
                + "idname=coalesce(@p11::varchar,idname),idcode=coalesce(@p12::varchar,idcode),passcode=coalesce(@p13::varchar,passcode)" + strBankWhere,
                funBankKeys(nv, "ReporterList.", nv["ReporterList.LID"]).Concat(new object[] { nv["ReporterList.Payee"], nv["ReporterList.MainBank"],
                    nv["ReporterList.SubBank"], nv["ReporterList.Personal"], nv["ReporterList.BankAccount"], nv["ReporterList.ID"], nv["ReporterList.IDCode"],
                    nv["ReporterList.PassCode"] }).ToArray());
        }

        /// <summary>
        /// 删除账号（MBank.LReporterName 与 MBank.IID，或 ReporterList.L* 旧值）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string delBankInfo(NameValueCollection nv)
        {
            string strPrefix = nv["MBank.LReporterName"] != null ? "MBank." : "ReporterList.";
            return funBankResult("delete from ctabresource_bank" + strBankWhere, funBankKeys(nv, strPrefix, nv["MBank.IID"]));
        }
        #endregion
    }
}
