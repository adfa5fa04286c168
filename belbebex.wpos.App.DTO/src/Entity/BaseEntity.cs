using System;
namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// 实体类
    /// </summary>
    [Serializable]
    public abstract class BaseEntity
    {
        /// <summary>
        /// 实体映射表名
        /// </summary>
        /// <returns></returns>
        public abstract string EntityTableName();
    }
}
