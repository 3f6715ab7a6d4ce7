// Stands in for the web-service proxy UI.DBWeb.DBAllInfoRead (server can't be had): members for
// UReporterToInsitution, binding contacts (ctabresource_person) to outlets (ctaborganization).
using System.Collections.Specialized;
using System.Data;
using static PelsaVia.DBWeb.DBSqlHelper;

namespace UI.DBWeb
{
    public partial class DBAllInfoRead
    {
        #region 联系人与机构绑定
        /// <summary>
        /// 机构列的公共部分：点击数（交往次数）、绑定人数、完成日期、编码
        /// </summary>
        private const string strOrgColumns = "o.organization_id as \"OrganizationID\",o.organizationcname as \"OrganizationName\"," +
            "(select count(*) from ctabcommunication_event e where e.organization_id=o.organization_id) as \"MCount\"," +
            "(select count(*) from ctabresource_organization b where b.organizationid=o.organization_id) as \"MReporter_Count\"," +
            "to_char(coalesce(o.update_time,o.insert_time),'YYYY-MM-DD') as \"FinishDate\",o.organization_id as \"Organizationcoding\"";

        /// <summary>
        /// 按姓名（ReporterList.ReporterName，模糊）查联系人，含绑定个数
        /// </summary>
        public DataTable getResourceInfoByName(NameValueCollection nv)
        {
            return funFillTable("select p.resource_id as \"ReporterID\",p.resourcename as \"ReporterName\",p.mobile as \"Mobile\",p.duty as \"Duty\"," +
                "p.department as \"Department\",p.sex as \"Sex\",(select count(*) from ctabresource_organization b where b.resourceid=p.resource_id) as \"Number\" " +
                "from ctabresource_person p where p.del=0 and p.resourcename ilike '%'||@p0||'%' order by p.resourcename", nv["ReporterList.ReporterName"]);
        }

        /// <summary>
        /// 按名称（ReporterList.InsitutionName，模糊）查机构
        /// </summary>
        public DataTable getOrganizationInfoByName(NameValueCollection nv)
        {
            return funFillTable("select " + strOrgColumns + " from ctaborganization o where o.del=0 and o.organizationcname ilike '%'||@p0||'%' order by o.organizationcname",
                nv["ReporterList.InsitutionName"]);
        }

        /// <summary>
        /// 联系人（ReporterList.ResourceID）绑定的机构：机构编号、名称在前，另有绑定时间、绑定人（ID）
        /// </summary>
        public DataTable getOrganizationInfoByID(NameValueCollection nv)
        {
            return funFillTable("select " + strOrgColumns + ",b.inserttime as \"Time\",coalesce(b.userid,'') as \"ID\",o.publishareacity as \"PublishAreaCity\"," +
                "o.publishcity as \"PublishCity\",s.subdivisionname as \"SubdivisionName\",s.mediasortname as \"MediasortName\" " +
                "from ctabresource_organization b inner join ctaborganization o on o.organization_id=b.organizationid " +
                "left join mediasubdivision s on s.subdivision_id=o.subdivision_id where b.resourceid=@p0 order by b.inserttime", nv["ReporterList.ResourceID"]);
        }

        /// <summary>
        /// 机构（ReporterList.OrganizationID）绑定的联系人：联系人编号、姓名在前，另有绑定时间、绑定人（ID）
        /// </summary>
        public DataTable getResourceInfoByID(NameValueCollection nv)
        {
            return funFillTable("select p.resource_id as \"ReporterID\",p.resourcename as \"ReporterName\",p.mobile as \"Mobile\",p.sex as \"Sex\"," +
                "b.inserttime as \"Time\",coalesce(b.userid,'') as \"ID\",p.attention as \"Attention\",p.email as \"Email\",p.duty as \"Duty\"," +
                "p.tel_o as \"Tel_o\",p.department as \"DepartMent\" from ctabresource_organization b " +
                "inner join ctabresource_person p on p.resource_id=b.resourceid where b.organizationid=@p0 order by b.inserttime", nv["ReporterList.OrganizationID"]);
        }

        /// <summary>
        /// 绑定：ReporterList{n}.ReporterID/ReporterName 为联系人，.OrganizationID/OrganizationName 为机构，
        /// .UserID 为操作人（n 可不连续）；已绑定的不重复插入。返回每对的结果，以“+”连接
        /// </summary>
        public string updateReporterToOrganizationByEntity(NameValueCollection nv)
        {
            string strRet = "";
            foreach (string strKey in funListKeys(nv))
            {
                string strReporterID = nv[strKey + ".ReporterID"], strOrgID = nv[strKey + ".OrganizationID"];
                string strPair = "联系人“" + nv[strKey + ".ReporterName"] + "”与机构“" + nv[strKey + ".OrganizationName"] + "”";
                if (funFillTable("select 1 from ctabresource_organization where resourceid=@p0 and organizationid=@p1", strReporterID, strOrgID).Rows.Count > 0)
                    strRet += strPair + "已绑定+";
                else if (funResult("insert into ctabresource_organization(resourceid,organizationid,userid) values(@p0,@p1,@p2)",
                    strReporterID, strOrgID, nv[strKey + ".UserID"]) == "1")
                    strRet += strPair + "绑定成功+";
            }
            return strRet;
        }

        /// <summary>
        /// 解绑：ReporterList{n}.ReporterID、.OrganizationID；.Flag 为 "0" 时返回解除的机构编号，为 "1" 时返回联系人编号，以“+”连接
        /// </summary>
        public string delReporterToOrganizationByEntity(NameValueCollection nv)
        {
            string strRet = "";
            foreach (string strKey in funListKeys(nv))
            {
                if (funExecute("delete from ctabresource_organization where resourceid=@p0 and organizationid=@p1",
                    nv[strKey + ".ReporterID"], nv[strKey + ".OrganizationID"]) > 0)
                    strRet += nv[strKey + (nv[strKey + ".Flag"] == "0" ? ".OrganizationID" : ".ReporterID")] + "+";
            }
            return strRet;
        }
        #endregion
    }
}
