// Stands in for the web-service proxy UI.DBWeb.DBAllInfoRead (server can't be had): the audit sheet that a
// folder owner or the media manager approves or refuses (FrmApproveAuditSheet), as real SQL on PostgreSQL.
using System.Data;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 收藏夹申请单审批
        /// <summary>
        /// 一张申请单及其理由（列 IID、AuditFlag、AppMemberName、GroupName、HaveIndustry、HaveSpanClient、AppReason）
        /// </summary>
        public DataTable getAuditSheetByIID(string strIID)
        {
            return funFillTable("select c1.iid as \"IID\",c1.auditflag as \"AuditFlag\",c1.appmembername as \"AppMemberName\",g.groupname as \"GroupName\","
                + "r.haveindustry as \"HaveIndustry\",r.havespanclient as \"HaveSpanClient\",r.appreason as \"AppReason\" from ctabauditsheet c1 "
                + "left join ctabauditreason r on r.iid=c1.iid left join ctabmygroup g on g.iid=c1.groupid where c1.iid=@p0", strIID);
        }

        /// <summary>
        /// 审批申请单：置审批状态与理由，审批时间为当前时间（申请成功后 24 小时内可查看）。成功返回 "1"，失败返回 "0"
        /// </summary>
        public string updateAuditSheetFlag(string strIID, int intAuditFlag, string strReason)
        {
            return funResult("update ctabauditsheet set auditflag=@p1,reasult=@p2,inserttime=now() where iid=@p0", strIID, intAuditFlag, strReason);
        }
        #endregion
    }
}
