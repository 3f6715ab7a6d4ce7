// Stands in for the server behind the data web services DBReadDataFace and DBAllInfoRead (the server
// can't be had): runs real SQL on PostgreSQL through Npgsql, and rewrites the given SQL Server SQL for
// PostgreSQL in one place (funRewriteSql) before every statement.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace PelsaVia.DBWeb
{
    /// <summary>
    /// 数据服务公共部分：SQL Server 语句改写为 PostgreSQL 语句，参数化执行，填充 DataTable
    /// </summary>
    internal static class DBSqlHelper
    {
        #region SQL 改写
        /// <summary>
        /// 改写规则（依次执行，不区分大小写）：{ 正则, 替换 }
        /// </summary>
        private static readonly string[][] arrRules =
        {
            new[] { @"\b(\w+\.)?dbo\.", "" },                                        // budgetnew10.dbo.T、dbo.T -> T
            new[] { @"\bisnull\s*\(", "coalesce(" },
            new[] { @"\bdatediff\s*\(\s*ss\s*,\s*((?:[^,()]|\(\))+?)\s*,\s*((?:[^,()]|\(\))+?)\s*\)",
                    "cast(extract(epoch from ($2)-($1)) as bigint)" },                 // 相差秒数
            new[] { @"\bgetdate\s*\(\s*\)", "now()" },
            new[] { @"\bconvert\s*\(\s*varchar\s*\(\s*\d+\s*\)\s*,\s*([^,]+?)\s*,\s*23\s*\)", "to_char($1,'YYYY-MM-DD')" },
            new[] { @"\bas\s+datetime\b", "as timestamp" },                           // cast(x as datetime)
            new[] { @"^(\s*insert)(?>\s+)(?!into\b)", "$1 into " },                   // insert T(...) -> insert into T(...)
            new[] { @"^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+(.*)$", "$1$3 limit $2" },
        };

        /// <summary>
        /// 把 SQL Server 语法改写为 PostgreSQL 语法
        /// </summary>
        internal static string funRewriteSql(string strSql)
        {
            foreach (string[] rule in arrRules)
                strSql = Regex.Replace(strSql, rule[0], rule[1], RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return strSql;
        }
        #endregion

        #region 执行
        /// <summary>
        /// 建立命令：SQL 先改写；参数依次为 @p0、@p1…，字符串参数按未知类型传送，由数据库按上下文推断（如同带引号的常量）
        /// </summary>
        private static NpgsqlCommand funCommand(NpgsqlConnection conn, string strSql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(funRewriteSql(strSql), conn);
            for (int i = 0; i < values.Length; i++)
            {
                NpgsqlParameter p = cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                if (values[i] is string)
                    p.NpgsqlDbType = NpgsqlDbType.Unknown;
            }
            return cmd;
        }

        private static NpgsqlConnection funConnection()
        {
            return new NpgsqlConnection(Budget.Properties.Properties.Settings.Default.ConnectionString);
        }

        /// <summary>
        /// 查询，返回结果表（列名为数据库返回的列名）
        /// </summary>
        internal static DataTable funFillTable(string strSql, params object[] values)
        {
            using (NpgsqlConnection conn = funConnection())
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(funCommand(conn, strSql, values)))
            {
                DataTable dt = new DataTable("Table");
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行增删改，返回影响行数
        /// </summary>
        internal static int funExecute(string strSql, params object[] values)
        {
            using (NpgsqlConnection conn = funConnection())
            {
                conn.Open();
                return funCommand(conn, strSql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行增删改：成功返回 "1"，失败返回 "0"
        /// </summary>
        internal static string funResult(string strSql, params object[] values)
        {
            try
            {
                funExecute(strSql, values);
                return "1";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// 取结果表的前 fields.Length 列，依次以 fields 命名
        /// </summary>
        internal static DataTable funFieldTable(DataTable dtAll, string[] fields)
        {
            DataTable dt = new DataTable(dtAll.TableName);
            for (int i = 0; i < fields.Length; i++)
                dt.Columns.Add(fields[i], dtAll.Columns[i].DataType);
            object[] values = new object[fields.Length];
            foreach (DataRow dr in dtAll.Rows)
            {
                Array.Copy(dr.ItemArray, values, fields.Length);
                dt.Rows.Add(values);
            }
            return dt;
        }

        /// <summary>
        /// 参数中各条目的前缀（ReporterList{n}，n 可不连续），按传入顺序
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<string> funListKeys(System.Collections.Specialized.NameValueCollection nv)
        {
            foreach (string strKey in nv.AllKeys)
            {
                Match m = Regex.Match(strKey, @"^(ReporterList\d+)\.ReporterID$");
                if (m.Success)
                    yield return m.Groups[1].Value;
            }
        }
        #endregion
    }
}
