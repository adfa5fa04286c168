using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity.Authorization;


namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 权限数据同步响应
    /// </summary>
    [Serializable]
    public class AuthorizationResponse : RestResponse
    {
        #region -属性-
        /// <summary>
        /// 响应名
        /// </summary>
        public override string ResponseName
        {
            get { return "权限数据同步响应"; }
        }
        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
            // Only the header line is written; none of the lists is logged.
            log.Debug("┏权限数据同步响应━━━━━━━━━━━━━━━━");


        }

        /// <summary>
        /// 用户和角色关系表
        /// </summary>
        public List<UserRoleEntity> UserRoleList { get; set; }
        /// <summary>
        /// 用户和机构关系表
        /// </summary>
        public List<UserOrganEntity> UserOrganList { get; set; }
       /// <summary>
        /// 角色和权限关系表
        /// </summary>
        public List<RoleRightEntity> RoleRightList { get; set; }

        /// <summary>
        /// 机构信息表
        /// </summary>
        public List<OrganSetEntity> OrganSetList { get; set; }
        /// <summary>
        /// 用户信息表
        /// </summary>
        public List<MilatraUserEntity> MilatraUserList { get; set; }
        /// <summary>
        /// 商品信息表
        /// </summary>
        public List<ClsItemEntity> ClsItemList { get; set; }

        #endregion
    }
}
