using System;

namespace belbebex.wpos.App.Common.AccessControl
{
    /// <summary>
    /// One row linking a user group and role to a task and a limitation record; TaskID tells apart
    /// which permission change added or removed it.
    /// </summary>
    public class AccessControlInfo
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public Guid RowID { get; set; }
        /// <summary>
        /// 用户组ID
        /// </summary>
        public string UserGroupID { get; set; }
        /// <summary>
        /// 角色ID(标识角色)
        /// </summary>
        public int RoleID { get; set; }
        /// <summary>
        ///  任务ID(用于关系到任务表，用于区别那次修改权限增删)
        /// </summary>
        public int TaskID { get; set; }
        /// <summary>
        /// 限制ID
        /// </summary>
        public Guid LimitID { get; set; }
    }
}
