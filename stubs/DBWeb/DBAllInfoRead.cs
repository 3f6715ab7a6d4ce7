// Stands in for the web-service proxy UI.DBWeb.DBAllInfoRead, whose server can't be had: the members
// run real SQL on PostgreSQL (see PelsaVia.DBWeb.DBSqlHelper). Partial class: the named members sit in
// further DBAllInfoRead.*.cs files beside this one.
using System.Collections.Specialized;
using System.Data;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    /// <summary>
    /// 数据服务（代替 Web 服务代理，直接访问 PostgreSQL）
    /// </summary>
    public partial class DBAllInfoRead
    {
        #region 通用增改
        /// <summary>
        /// 执行 List.Insert：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string insertBase(NameValueCollection nv)
        {
            return funResult(nv["List.Insert"]);
        }

        /// <summary>
        /// 执行 List.Update（更新、删除或插入语句）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateBase(NameValueCollection nv)
        {
            return funResult(nv["List.Update"]);
        }
        #endregion

        #region 用户
        /// <summary>
        /// 按用户编号取用户（列 ID、Name）
        /// </summary>
        public DataTable getUserNameByUserID(string strUserID)
        {
            return funFillTable("select id as \"ID\",name as \"Name\" from tabmember where id=@p0", strUserID);
        }

        /// <summary>
        /// 按用户姓名（username）取用户（列 ID、Name）
        /// </summary>
        public DataTable getUserIDByUserName2(NameValueCollection nv)
        {
            return funFillTable("select id as \"ID\",name as \"Name\" from tabmember where name=@p0 order by id", nv["username"]);
        }
        #endregion

        #region 日志
        /// <summary>
        /// 记录修改日志（Update.*）：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string insertUpdateLogInfo(NameValueCollection nv)
        {
            return funResult("insert into updatelog(type,tablecname,tableename,objectid,objectname,flag,update_id,update_ip) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                nv["Update.Type"], nv["Update.TableCName"], nv["Update.TableEName"], nv["Update.ObjectID"],
                nv["Update.ObjectName"], nv["Update.Flag"], nv["Update.UpdateID"], nv["Update.IP"]);
        }
        #endregion

        #region 省市字典
        /// <summary>
        /// 全部省份（列 DictCode、DictName）
        /// </summary>
        public DataTable getAllDicCode()
        {
            return funFillTable("select dictcode as \"DictCode\",dictname as \"DictName\" from tabdict where coalesce(parentcode,'')='' order by dictcode");
        }

        /// <summary>
        /// 某省的城市（列 DictCode、DictName）
        /// </summary>
        public DataTable getAllCityByDictCode(string strDictCode)
        {
            return funFillTable("select dictcode as \"DictCode\",dictname as \"DictName\" from tabdict where parentcode=@p0 order by dictcode", strDictCode);
        }
        #endregion
    }
}
