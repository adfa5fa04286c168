/*
 * Builds the REST request for user management, holding one user record and a userCodes string,
 * with a URI that never varies.
 */
using System;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 用户管理请求
    /// </summary>
    [Serializable]
    public class UserManagementRequest : RestRequest
    {
        /// <summary>
        /// 用户信息 增量
        /// </summary>
        public MilatraUserEntity milatraUser { get; set; }

        /// <summary>
        /// Unlike the codes in the role and organization requests, this value is never put into the
        /// URI; it is only a property on the request.
        /// </summary>
        public string userCodes { get; set; }

        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "用户管理请求"; }
        }

        // /sys/userManagement
        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";
               
                   // Every RequestType, including Get and Delete, maps to this same path, so the
                   // getter ignores all state.
                   requestURI = "/sys/userManagement";
                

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
