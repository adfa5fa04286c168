/*
 * Builds the REST request for organization management, holding an OrganCodes string for the URI
 * and one organization record in OrganSet. The URI is computed on every read from the current
 * RequestType and OrganCodes, so setting either property later changes the result.
 */
using System;
using belbebex.wpos.App.Common;
using Newtonsoft.Json;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 机构管理请求
    /// </summary>
    [Serializable]
    public class OrganizationMngRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }

        
        /// <summary>
        /// 机构管理URI参数
        /// </summary>
        public string OrganCodes { get; set; }
        //组织机构信息，增量更新
        public OrganSetEntity OrganSet { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "机构管理请求"; }
        }

        // /sys/organizationMng/organCodes
        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // Get and Delete append OrganCodes: "A01" gives "/sys/organizationMng/A01", and a
                // null OrganCodes concatenates as empty, giving a trailing slash. Put, Post and
                // GetList use the bare path.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    requestURI = "/sys/organizationMng/" + OrganCodes;
                }
                else
                {
                    requestURI = "/sys/organizationMng";
                }

                return requestURI;
            }
        }

        public override Guid RequestUserID
        {
            get;
            set;
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {

        }
        /// <summary>
        /// The constructor does no work, so RequestType starts as Get and both data properties
        /// start as null.
        /// </summary>
        public OrganizationMngRequest()
        {

        }
    }

    

  
}
