/*
 * Builds the REST request for user role settings. It carries role assignments, two nullable
 * organization IDs and a user-organization condition as public fields rather than properties. The
 * URI holds none of these values; RequestType only decides the trailing slash.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 用户角色设置请求
    /// </summary>
    [Serializable]
    public class UserRoleSettingsRequest : RestRequest
    {
        /// <summary>
        /// 员工角色信息 增量 ，同一个批次中的是同一个员工
        /// </summary>
        public List<UserRoleEntity> userRoles;

        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// Both IDs are nullable and start as null, so an unset ID stays distinguishable from zero.
        /// </summary>
        public int? organID;
        public int? organID_u;
        public UserOrganEntity condition;

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get { return "用户角色设置请求"; }
        }

        /// <summary>
        /// 请求的URL
        /// </summary>
        public override string RequestURI
        {
            get
            {
                string requestURI = "";

                // Get and Delete end in a slash, giving "/sys/userRoleSettings/", while Put, Post
                // and GetList do not. A fresh request counts as Get.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    requestURI = "/sys/userRoleSettings/";

                }
                else
                {
                    requestURI = "/sys/userRoleSettings";

                }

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
