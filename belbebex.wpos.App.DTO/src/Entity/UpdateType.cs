using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// 数据更新类型
    /// </summary>
    [Serializable]
    public enum UpdateType 
    {
        /// <summary>
        /// 未改变
        /// </summary>
        Unchanged=0,

        /// <summary>
        /// 添加
        /// </summary>
        Append=1,

        /// <summary>
        /// 更新
        /// </summary>
        Update=2,

        /// <summary>
        /// 删除
        /// </summary>
        Delete=3
    }
}
