/*
 * Holds the user list returned by a user management call, typed as UsersInfo rather than an entity
 * class, plus its log name.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 用户管理响应
    /// </summary>
    [Serializable]
    public class UserManagementResponse : RestResponse
    {
        #region -属性-
        //人员信息列表
        public List<UsersInfo> listUser { get; set; }
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "用户管理响应"; }
        }
        #endregion

        #region -方法-
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            // Logs the header line only; listUser and a closing line are not written out.
            log.Debug("┏用户管理响应━━━━━━━━━━━━━━━━");
           

        }
        #endregion
    }
}
