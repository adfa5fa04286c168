using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// Product search filter; a null member means that field is not filtered.
    /// </summary>
    [Serializable]
    public class ProductCondition
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProdName
        {
            get;
            set;
        }

        /// <summary>
        /// 商品货号
        /// </summary>
        public string ProdCode
        {
            get;
            set;
        }
        /// <summary>
        /// 商品简称
        /// </summary>
        public string SimpleName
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
        /// 产地
        /// </summary>
        public string Origin
        {
            // Named Origin here but ProdAdr in ProductEntity, so mapping must pair them by hand.
            get;
            set;
        }

        /// <summary>
        /// 所属品类
        /// </summary>
        public int? ClsID
        {
            get;
            set;
        }
        /// <summary>
        ///供应商ID
        /// </summary>
        public int? SupID
        {
            get;
            set;
        }

        /// <summary>
        /// 品牌ID
        /// </summary>
        public int? BrandID
        {
            get;
            set;
        }

        /// <summary>
        /// 品类条件
        /// </summary>
        public string ProductClsGroup
        {
            // Free-text category condition, separate from the single ClsID filter.
            get;
            set;
        }
    }
}
