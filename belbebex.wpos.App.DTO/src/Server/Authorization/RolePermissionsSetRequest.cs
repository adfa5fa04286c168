/*
 * Builds the REST request for setting role permissions, carrying a list of role-right records. The
 * URI never contains data from the request; only its trailing slash depends on RequestType.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 角色权限设置请求
    /// </summary>
    [Serializable]
    public class RolePermissionsSetRequest : RestRequest
    {
        /// <summary>
        /// 角色权限信息 增量
        /// </summary>
        public List<RoleRightEntity> roleRights { get; set; }

        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "角色权限设置请求"; }
        }

        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // Get and Delete give "/sys/rolePermissionsSet/" with a trailing slash, and Put,
                // Post and GetList give the path without one. A fresh request, whose RequestType
                // defaults to Get, takes the slash form.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    requestURI = "/sys/rolePermissionsSet/";
                }
                else
                {
                    requestURI = "/sys/rolePermissionsSet";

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
