using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// POS端查询商品信息实体
    /// </summary>
    [Serializable]
    public class ProductsInfo : ProductEntity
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
        /// 品类名称 
        /// </summary>
        public string ClsName
        {
            get;
            set;
        }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName
        {
            get;
            set;
        }

        /// <summary>
        /// 颜色组名称
        /// </summary>
        public string ColorGrpName
        {
            get;
            set;
        }
        /// <summary>
        /// 尺码组名称
        /// </summary>
        public string SizeGrpName
        {
            get;
            set;
        }

        /// <summary>
        /// 经营单位名称
        /// </summary>
        public string SupName
        {
            // Operating-unit name, shown next to SupCode.
            get;
            set;
        }
    }
}
