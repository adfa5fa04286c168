using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// 供应商基本信息
    /// </summary>
    [Serializable]
    public class SupplyCondition
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupCode
        {
            get;
            set;
        }

        /// <summary>
        /// 供应商名称 
        /// </summary>
        public string SupName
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
        /// 联系地址
        /// </summary>
        public string Address
        {
            get;
            set;
        }
    }
}
