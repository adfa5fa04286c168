/*
 * Builds the login REST request carrying a shop ID, a login name and a password. The URI is fixed
 * and does not depend on RequestType.
 */
using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using log4net;
using Newtonsoft.Json;

namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 登录请求
    /// </summary>
    [Serializable]
    public class LoginRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "登录请求"; }
        }

        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            // Returns the same path for every RequestType, unlike the management requests, which
            // switch on it.
            get { return "/security/login"; }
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
            // Logs a single line from ToString, so the login fields are written only if ToString
            // includes them.
            log.Debug("┃ " + this.ToString());
        }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string shopId { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string loginName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }

       
        public LoginRequest()
        {
            // 构造方法			
        }


    }
}
