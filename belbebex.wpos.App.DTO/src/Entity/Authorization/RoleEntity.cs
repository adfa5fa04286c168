using System;
namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// Uses public fields rather than properties, so serializers and binders that only read
    /// properties may skip these members.
    /// </summary>
    [Serializable]
    public class RoleEntity
    {
        /// <summary>
        /// Int key; the role is also addressed by RoleCode in RoleRightEntity.
        /// </summary>
        public int ID;

        /// <summary>
        /// 角色编号
        /// </summary>		
        public string RoleCode;
        /// <summary>
        /// 角色名称
        /// </summary>		
        public string RoleName;
        /// <summary>
        /// 角色备注
        /// </summary>		
        public string RoleMemo;
        /// <summary>
        /// 删除标记
        /// </summary>		
        public string Deleted;
        /// <summary>
        /// 创建人编码
        /// </summary>		
        public int CreatedUser;
        /// <summary>
        /// 创建时间
        /// </summary>		
        public DateTime CreatedTime;
        /// <summary>
        /// 修改人编码
        /// </summary>		
        public int ModifiedUser;
        /// <summary>
        /// 修改时间
        /// </summary>		
        public DateTime? ModifiedTime;


    }
}
