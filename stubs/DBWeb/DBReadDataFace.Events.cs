// Stands in for the web-service proxy PelsaVia.DBWeb.DBReadDataFace (its server can't be had): the contacts and
// outlets of one communication, as real SQL on PostgreSQL (see DBSqlHelper).
using System.Data;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace PelsaVia.DBWeb
{
    public partial class DBReadDataFace
    {
        #region 交往细节
        /// <summary>
        /// 交往 strCommunicationID 所涉的联系人与机构（列 ProjectID、ResourceName、Mobile、OrganizationCName、Amount）
        /// </summary>
        public DataTable getCommunicationEventByID(string strCommunicationID)
        {
            return funFillTable("select e.remark as \"ProjectID\",p.resourcename as \"ResourceName\",p.mobile as \"Mobile\",o.organizationcname as \"OrganizationCName\","
                + "e.amount as \"Amount\" from ctabcommunication_event e left join ctabresource_person p on p.resource_id=e.resource_id"
                + " left join ctaborganization o on o.organization_id=e.organization_id where e.communication_id=@p0 order by e.id", strCommunicationID);
        }
        #endregion
    }
}
