/*
 * Holds the role list returned by a role management call, together with its display name for
 * logging.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 角色管理响应
    /// </summary>
    [Serializable]
    public class RoleManagementResponse : RestResponse
    {
        #region -属性-
        //返回查询角色集合
        public List<RoleEntity> RoleList { get; set; }
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "角色管理响应"; }
        }
        #endregion

        #region -方法-
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            // Writes only the header line; the roles in RoleList and a closing line are not
            // logged.
            log.Debug("┏角色管理响应━━━━━━━━━━━━━━━━");
            
        }
        #endregion
    }
}
