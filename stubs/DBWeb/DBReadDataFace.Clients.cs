// Stands in for the web-service proxy PelsaVia.DBWeb.DBReadDataFace (its server can't be had): the client and
// industry lists, as real SQL on PostgreSQL (see DBSqlHelper).
using System.Data;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace PelsaVia.DBWeb
{
    public partial class DBReadDataFace
    {
        #region 客户、行业
        /// <summary>
        /// 全部行业（列 IndustryID、IndustryName）
        /// </summary>
        public DataTable getClientAllType()
        {
            return funFillTable("select industryid as \"IndustryID\",industryname as \"IndustryName\" from tabindustry order by industryid");
        }

        /// <summary>
        /// 某行业的客户，行业编号为空时取全部客户（列 ClientID、ClientName）；
        /// ClientID 为行业编号加客户编号，即项目编号第 6 至 9 位
        /// </summary>
        public DataTable getClientListByID(string strIndustryID)
        {
            return funFillTable("select coalesce(industryid09,'')||id as \"ClientID\",name as \"ClientName\" from tabclient where @p0='' or industryid09=@p0 order by industryid09,id", strIndustryID);
        }
        #endregion
    }
}
