/*
 * Response for a role permission change. It adds no data of its own beyond the base response
 * fields, and its logging writes one fixed header at debug level.
 */
using System;
using log4net;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 角色权限设置响应
    /// </summary>
    [Serializable]
    public class RolePermissionsSetResponse : RestResponse
    {
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get
            {
                return "角色权限设置响应";
            }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public override void WriteLog(ILog log)
        {
            log.Debug("┏角色权限设置响应━━━━━━━━━━━━━━━━");
        }
    }
}
