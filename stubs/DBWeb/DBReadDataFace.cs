// Stands in for the web-service proxy PelsaVia.DBWeb.DBReadDataFace, whose server can't be had: the
// members run real SQL on PostgreSQL (see DBSqlHelper). Partial class: the named members sit in
// further DBReadDataFace.*.cs files beside this one.
using System.Collections.Specialized;
using System.Data;
using System.IO;

namespace PelsaVia.DBWeb
{
    /// <summary>
    /// 数据读取服务（代替 Web 服务代理，直接访问 PostgreSQL）
    /// </summary>
    public partial class DBReadDataFace
    {
        #region 通用查询
        /// <summary>
        /// 通用查询：select List.Select from List.Table，结果列依次以 fields 命名
        /// </summary>
        public DataTable queryComm(NameValueCollection nv, string[] fields)
        {
            // 表名为空的查询不访问数据库，答以所问字段的空表
            if (string.IsNullOrWhiteSpace(nv["List.Table"]))
            {
                DataTable dtEmpty = new DataTable("Table");
                foreach (string strField in fields)
                    dtEmpty.Columns.Add(strField);
                return dtEmpty;
            }
            return DBSqlHelper.funFieldTable(DBSqlHelper.funFillTable("select " + nv["List.Select"] + " from " + nv["List.Table"]), fields);
        }

        /// <summary>
        /// 通用查询（指定数据库；media08 与默认库为同一个库）
        /// </summary>
        public DataTable queryCommDBOther(string strDBName, NameValueCollection nv, string[] fields)
        {
            return queryComm(nv, fields);
        }
        #endregion

        #region 删除、文件
        /// <summary>
        /// 执行 List.Delete：成功返回 "1"，失败返回 "0"
        /// </summary>
        public string delCommBaseDBName(string strDBName, NameValueCollection nv)
        {
            return DBSqlHelper.funResult(nv["List.Delete"]);
        }

        /// <summary>
        /// 从文件库（设置 FileStore 目录）取出文件 strName，存为 strPath（strPath 为目录时存为其下同名文件）
        /// </summary>
        public void getServerPath(string strName, string strPath)
        {
            string strTarget = Directory.Exists(strPath) ? Path.Combine(strPath, strName) : strPath;
            File.Copy(Path.Combine(Budget.Properties.Properties.Settings.Default.FileStore, strName), strTarget, true);
        }
        #endregion
    }
}
