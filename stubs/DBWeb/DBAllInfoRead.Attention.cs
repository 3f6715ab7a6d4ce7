// Stands in for the web-service proxy UI.DBWeb.DBAllInfoRead (server can't be had): members for
// UAttentionToClient, linking reporters' tracked industries (ctabattention) to client industries.
using System.Collections.Specialized;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 跟踪行业与客户行业绑定
        /// <summary>
        /// 绑定跟踪行业与客户行业：ReporterList{n}.ReporterID/ReporterName 为跟踪行业，
        /// .OrganizationID/OrganizationName 为客户行业，.UserID 为操作人（n 可不连续）；
        /// 已绑定的不重复插入。返回每对的结果，以“+”连接
        /// </summary>
        public string updateAttentionToClientByEntity(NameValueCollection nv)
        {
            string strRet = "";
            foreach (string strKey in funListKeys(nv))
            {
                string strAtt = nv[strKey + ".ReporterID"], strClient = nv[strKey + ".OrganizationID"];
                string strPair = "跟踪行业“" + nv[strKey + ".ReporterName"] + "”与客户行业“" + nv[strKey + ".OrganizationName"] + "”";
                if (funFillTable("select 1 from ctabclienttoattention where attentionid=@p0 and clientid=@p1", strAtt, strClient).Rows.Count > 0)
                    strRet += strPair + "已绑定+";
                else if (funResult("insert into ctabclienttoattention(attentionid,clientid,userid) values(@p0,@p1,@p2)",
                    strAtt, strClient, nv[strKey + ".UserID"]) == "1")
                    strRet += strPair + "绑定成功+";
            }
            return strRet;
        }

        /// <summary>
        /// 解除绑定：ReporterList{n}.ReporterID 为跟踪行业，.OrganizationID 为客户行业。
        /// 返回已解除的各对（每行一对），一对也没解除时返回空串
        /// </summary>
        public string delAttentionToClientByEntity(NameValueCollection nv)
        {
            string strRet = "";
            foreach (string strKey in funListKeys(nv))
            {
                if (funExecute("delete from ctabclienttoattention where attentionid=@p0 and clientid=@p1",
                    nv[strKey + ".ReporterID"], nv[strKey + ".OrganizationID"]) > 0)
                    strRet += "跟踪行业“" + nv[strKey + ".ReporterName"] + "”与客户行业“" + nv[strKey + ".OrganizationName"] + "”已解除绑定\n";
            }
            return strRet;
        }
        #endregion
    }
}
