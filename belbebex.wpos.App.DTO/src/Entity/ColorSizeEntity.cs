using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// 颜色/尺码基本信息
    /// </summary>
    [Serializable]
    public class ColorSizeEntity
    {
        /// <summary>
        /// main.   ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 颜色/尺码类型
        /// </summary>
        public string ItemType
        {
            // Discriminator between a colour row and a size row; its values are not defined here.
            get;
            set;
        }
        /// <summary>
        /// 颜色/尺码编码
        /// </summary>
        public string ItemCode
        {
            get;
            set;
        }
        /// <summary>
        /// 颜色/尺码名称
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// 助记编码
        /// </summary>
        public string AidCode
        {
            get;
            set;
        }
        /// <summary>
        /// 颜色尺码备注
        /// </summary>
        public string ItemMemo
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public bool Deleted
        {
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
        public DateTime ModifiedTime
        {
            get;
            set;
        }
    }
}
