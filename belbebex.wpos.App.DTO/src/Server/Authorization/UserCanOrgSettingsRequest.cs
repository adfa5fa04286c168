/*
 * Builds the REST request for a user's login organizations, carrying a list of user-organization
 * records. The URI holds no request data; RequestType only decides whether it ends with a slash.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;
namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 用户可登录机构设置请求
    /// </summary>
    [Serializable]
    public class UserCanOrgSettingsRequest : RestRequest
    {
        /// <summary>
        /// 用户机构权限信息 增量 ，同一个批次中的是同一个员工
        /// </summary>
        public List<UserOrganEntity> userOrgans { get; set; }

        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "用户可登录机构设置请求"; }
        }

        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // Get and Delete give "/sys/userCanOrgSettings/" with a trailing slash, and Put,
                // Post and GetList give the path without one. An unassigned RequestType counts as
                // Get, so a fresh request uses the slash form.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    requestURI = "/sys/userCanOrgSettings/";
                }
                else
                {
                    requestURI = "/sys/userCanOrgSettings";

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
    }
}
