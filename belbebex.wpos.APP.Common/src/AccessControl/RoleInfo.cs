using System;

namespace belbebex.wpos.App.Common.AccessControl
{
    /// <summary>
    /// A role and the operations it is granted.
    /// </summary>
    [Serializable()]
    public class RoleInfo
    {
        private int roleID;
        /// <summary>
        /// 用于标识RoleInfo的ID
        /// </summary>
        public int RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName { get; set; }
        /// <summary>
        /// 角色授权的操作类型数组，与数据库的关联对象
        /// </summary>
        public OperationInfo[] Operations { get; set; }
        /// <summary>
        /// FOR JSON
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 加载所有角色
        /// </summary>
        /// <returns></returns>
        public static RoleInfo[] GetAllRoles()
        {
            // Currently always returns null, so callers must handle a missing role list.
            return null;
        }        
    }
}
