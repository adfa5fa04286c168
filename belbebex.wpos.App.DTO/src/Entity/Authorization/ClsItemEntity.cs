using System;

namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// 品类基本信息  1, 大类  2, 中类  3, 小类
    /// </summary>
    [Serializable]
    public class ClsItemEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 品类编号
        /// </summary>
        public string ClsCode
        {
            get;
            set;
        }
        /// <summary>
        /// 品类名称
        /// </summary>
        public string ClsName
        {
            get;
            set;
        }
        /// <summary>
        /// 助记码
        /// </summary>
        public string AidCode
        {
            get;
            set;
        }
        /// <summary>
        /// 父ID 为-1 时顶级
        /// </summary>
        public int UpID
        {
            // A value of -1 marks a top-level category; zero is the int default, so an unset UpID
            // does not mean top level.
            get;
            set;
        }
        /// <summary>
        /// 品类级数 1 级 2 级 3 级
        /// </summary>
        public int LevelNo
        {
            // Expected range is 1 to 3, matching the three tiers named on the class; nothing here
            // enforces it.
            get;
            set;
        }
        /// <summary>
        /// 是否子节点
        /// </summary>
        public int IsLeaf
        {
            // Stored as int rather than bool, so callers compare against numbers.
            get;
            set;
        }
        /// <summary>
        /// 品类备注
        /// </summary>
        public string ClsMemo
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string Deleted
        {
            // The deletion flag is a string in this entity, unlike the bool used by AreaEntity.
            get;
            set;
        }
        /// <summary>
        /// 创建人编码
        /// </summary>
        public int CreatedUser
        {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime
        {
            get;
            set;
        }
        /// <summary>
        /// 修改人编码
        /// </summary>
        public int ModifiedUser
        {
            get;
            set;
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedTime
        {
            // Nullable, so a never-modified row can carry no modification time while CreatedTime
            // always holds a value.
            get;
            set;
        }
    }
}
