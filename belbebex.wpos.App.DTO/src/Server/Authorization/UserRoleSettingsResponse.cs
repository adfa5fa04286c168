/*
 * Returns four lists for user role settings as public fields: sub-organizations, an organization's
 * users, and two role lists named lstAddedRole and lstAddRole. It also supplies a name for
 * logging.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 用户角色设置响应
    /// </summary>
    [Serializable]
    public class UserRoleSettingsResponse : RestResponse
    {
        #region -属性-
        /// <summary>
        /// These are fields rather than properties, so they have no accessors and start as null
        /// until filled.
        /// </summary>
        public List<OrganSetEntity> lstSubOrgan;
        public List<MilatraUserEntity> lstOrganUser;
        public List<RoleEntity> lstAddedRole;
        public List<RoleEntity> lstAddRole;

        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "用户角色设置响应"; }
        }
        #endregion

        #region -方法-
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            log.Debug("┏用户角色设置响应━━━━━━━━━━━━━━━━");
           
        }
        #endregion
    }
}
