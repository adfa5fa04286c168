/*
 * Reports a password change result and logs it as an opening line and a closing line with nothing
 * in between.
 */
using System;

namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 密码更改响应
    /// </summary>
    [Serializable]
    public class ChangePWDResponse : RestResponse
    {
        #region -属性-
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "密码更新响应"; }
        }
        #endregion

        #region -方法-
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            // Nothing from the response, including Succeed, is written between the two lines.
            log.Debug("┏密码更新响应━━━━━━━━━━━━━━━━");
            log.Debug("┗━━━━━━━━━━━━━━━━━━━━━━");
        }
        #endregion

    }
}
