/*
 * Builds the REST request for role management, holding one role record and a roleCodes string. The
 * URI is worked out from RequestType each time it is read, so roleCodes only matters for Get and
 * Delete.
 */
using System;
using belbebex.wpos.App.DTO.Entity.Authorization;
using belbebex.wpos.App.Common;
using Newtonsoft.Json;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 角色管理请求
    /// </summary>
    [Serializable]
    public class RoleManagementRequest : RestRequest
    {
        /// <summary>
        /// 角色信息 增量
        /// </summary>
        public RoleEntity role { get; set; }

        /// <summary>
        /// Appended to the Get and Delete URI unchanged: "R1" gives "/sys/roleManagement/R1", and
        /// null gives the path with a trailing slash.
        /// </summary>
        public string roleCodes { get; set; }

        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "角色管理请求"; }
        }

        // /sys/roleManagement/roleCodes
        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // Put, Post and GetList fall through to the bare path, which carries no codes; the
                // role record travels only as a property.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    requestURI = "/sys/roleManagement/" + roleCodes;

                }
                else
                {
                    requestURI = "/sys/roleManagement";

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
