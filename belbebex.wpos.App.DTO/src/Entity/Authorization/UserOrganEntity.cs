using System;

namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    // 用户角色机构关系
    [Serializable]
    public class UserOrganEntity
    {
        /// <summary>
        /// 用户ID
        /// </summary>		
        public int? UserID
        {
            get;
            set;
        }
        /// <summary>
        /// 机构ID
        /// </summary>		
        public int? OrganID
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标记
        /// </summary>		
        public bool? Deleted
        {
            get;
            set;
        }
        /// <summary>
        /// 创建人编码
        /// </summary>		
        public int? CreatedUser
        {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>		
        public DateTime? CreatedTime
        {
            get;
            set;
        }
        /// <summary>
        /// 修改人编码
        /// </summary>		
        public int? ModifiedUser
        {
            get;
            set;
        }
        /// <summary>
        /// 修改时间
        /// </summary>		
        public DateTime? ModifiedTime
        {
            get;
            set;
        }
        /// <summary>
        /// 修改类型，界面使用
        /// </summary>
        public UpdateType? UpdateType
        {
            // Carried only for the UI to mark added, changed or removed rows.
            get;
            set;
        }
    }
}
