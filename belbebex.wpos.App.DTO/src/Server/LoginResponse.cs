/*
 * Reports the outcome of a login attempt and logs it as a three-line block.
 */
using System;
using belbebex.wpos.App.DTO.Entity;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 登录响应
    /// </summary>
    [Serializable]
    public class LoginResponse : RestResponse
    {
        #region -属性-
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "登录响应"; }
        }
        #endregion

        #region -方法-
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            log.Debug("┏登录响应━━━━━━━━━━━━━━━━");
            // Succeed is inherited from the base response; for a successful login this line ends
            // in "True", the text a bool converts to.
            log.Debug("┃是否登录成功    ：" + Succeed);
            log.Debug("┗━━━━━━━━━━━━━━━━━━━━━━");
        }
        #endregion

    }
}
