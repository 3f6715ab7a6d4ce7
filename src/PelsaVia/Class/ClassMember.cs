/*
 * Reads single fields of one tabmember row by member ID. Each of the three public getters passes a
 * fixed column name to funReadMemberField.
 */
using System.Data;
using PelsaVia.DBWeb;

namespace PelsaVia.Class
{
    /// <summary>
    /// 员工信息：按员工ID读取类别、姓名、邮箱（表 tabmember）
    /// </summary>
    public class ClassMember
    {
        /// <summary>
        /// 读取员工某一字段，找不到时返回空串
        /// </summary>
        private string funReadMemberField(string strField, string strMemberID)
        {
            // The column name is concatenated into the SQL, so it must come only from the fixed
            // names used below. The ID goes in as parameter @p0, with null sent as "".
            DataTable dt = DBSqlHelper.funFillTable("select " + strField + " from tabmember where id=@p0", strMemberID ?? "");
            // Only the first column of the first row is used, and it is trimmed. When no row
            // matches, the result is "".
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString().Trim() : "";
        }

        /// <summary>
        /// 按员工ID读取员工类别
        /// </summary>
        public string getMemberCateGoryByID(string strMemberID)
        {
            return funReadMemberField("category", strMemberID);
        }

        /// <summary>
        /// 按员工ID读取员工姓名
        /// </summary>
        public string getMemberNameByID(string strMemberID)
        {
            return funReadMemberField("name", strMemberID);
        }

        /// <summary>
        /// 按员工ID读取员工邮箱
        /// </summary>
        public string getMemberEmailByID(string strMemberID)
        {
            return funReadMemberField("email", strMemberID);
        }
    }
}
