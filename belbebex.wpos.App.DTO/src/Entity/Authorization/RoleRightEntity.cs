using System;
namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// One row per role and module pair, keyed by RoleCode and MdlCode rather than by numeric IDs.
    /// </summary>
    [Serializable]
    public class RoleRightEntity
    {
        /// <summary>
        /// 角色编号
        /// </summary>		
        public string RoleCode;
        /// <summary>
        /// 模块编号
        /// </summary>		
        public string MdlCode;
        /// <summary>
        /// 权限位1
        /// </summary>		
        public int Right1;
        /// <summary>
        /// 权限位2
        /// </summary>		
        public int Right2;
        /// <summary>
        /// 权限位3
        /// </summary>		
        public int Right3;
        /// <summary>
        /// 权限位4
        /// </summary>		
        public int Right4;
        /// <summary>
        /// 权限位5
        /// </summary>		
        public int Right5;
        /// <summary>
        /// 权限位6
        /// </summary>		
        public int Right6;
        /// <summary>
        /// 删除标记
        /// </summary>		
        public string Deleted;
        /// <summary>
        /// 创建人编码
        /// </summary>		
        public string CreatedUser;
        /// <summary>
        /// 创建时间
        /// </summary>		
        public DateTime CreatedTime;
        /// <summary>
        /// 修改人编码
        /// </summary>		
        public string ModifiedUser;
        /// <summary>
        /// 修改时间
        /// </summary>		
        public DateTime ModifiedTime;
        /// <summary>
        /// Marks how the UI changed this row; null means no change type was set.
        /// </summary>
        public UpdateType? UpdateType;

    }
}
