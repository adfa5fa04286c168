/*
 * Response for a user's organisation query. It adds no data beyond the base response fields and
 * logs only a fixed header at debug level.
 */
using System;
using log4net;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 用户登录机构查询
    /// </summary>
    [Serializable]
    public class UserCanOrgSettingsResponse : RestResponse
    {
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get
            {
                return "用户机构响应";
            }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public override void WriteLog(ILog log)
        {
            log.Debug("┏用户可登录机构设置响应━━━━━━━━━━━━━━━━");
        }
    }
}
