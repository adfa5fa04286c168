/*
 * Holds the organization list returned by an organization management call, together with its
 * display name for logging.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 机构管理响应
    /// </summary>
    [Serializable]
    public class OrganizationMngResponse : RestResponse
    {
        #region -属性-
        //组织机构信息列表
        public List<OrganSetEntity> OrganSetList { get; set; }
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "机构管理响应"; }
        }
        #endregion

        #region -方法-
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            // Logs only the opening header line; the organization list itself and a closing line
            // are not written.
            log.Debug("┏机构管理响应━━━━━━━━━━━━━━━━");
            

        }
        #endregion
    }
}
