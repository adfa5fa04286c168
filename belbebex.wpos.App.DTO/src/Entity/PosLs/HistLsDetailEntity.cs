using System;

namespace belbebex.wpos.App.DTO.Entity.PosLs
{
    /// <summary>
    /// 销售单_销售明细表
    /// </summary>
    [Serializable]
    public class HistLsDetailEntity : BaseEntity
    {
        /// <summary>
        /// 主表
        /// </summary>
        public string Id
        {
            get;
            set;
        }
        /// <summary>
        /// 台POS号
        /// </summary>
        public int PosId
        {
            get;
            set;
        }
        /// <summary>
        /// 归属总部
        /// </summary>
        public int OrganId
        {
            get;
            set;
        }
        /// <summary>
        /// 经营类型
        /// </summary>
        public int StoreId
        {
            get;
            set;
        }
        /// <summary>
        /// 小票号
        /// </summary>
        public string LsId
        {
            get;
            set;
        }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string TradeFlag
        {
            get;
            set;
        }
        /// <summary>
        /// 营业员ID
        /// </summary>
        public int? ClerkId
        {
            get;
            set;
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public int? ProdId
        {
            get;
            set;
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string BarCode
        {
            get;
            set;
        }
        /// <summary>
        /// 颜色ID
        /// </summary>
        public int? ColorId
        {
            get;
            set;
        }
        /// <summary>
        /// 尺码ID
        /// </summary>
        public int? SizeId
        {
            get;
            set;
        }
        /// <summary>
        /// 品类ID
        /// </summary>
        public int? ClsId
        {
            get;
            set;
        }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal? Price
        {
            get;
            set;
        }

        /// <summary>
        /// 售价（数量）
        /// </summary>
        public decimal? Amount
        {
            // Despite the label mentioning price, this is the quantity sold.
            get;
            set;
        }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal? DscTotal
        {
            // Line-level discount, kept apart from TranDscTotal, the share of a whole-receipt
            // discount.
            get;
            set;
        }
        /// <summary>
        /// 交易优惠金额
        /// </summary>
        public decimal? TranDscTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal? Total
        {
            // Stored as given; this class does not derive it from Price, Amount and the discounts.
            get;
            set;
        }

        /// <summary>
        /// 折扣类型
        /// </summary>
        public string DscFlag
        {
            get;
            set;
        }

        /// <summary>
        /// 是否上送
        /// </summary>
        public string IsUpSend
        {
            // String upload flag, with UploadTime recording when the row was sent.
            get;
            set;
        }

        /// <summary>
        /// 折扣手补金额
        /// </summary>
        public decimal? HandDscTotal
        {
            get;
            set;
        }

        /// <summary>
        /// 折扣理由
        /// </summary>
        public int? HandUserId
        {
            // The label speaks of a discount reason, yet the field is an int user ID.
            get;
            set;
        }
        /// <summary>
        /// 满减促金额
        /// </summary>
        public decimal? MljTotal
        {
            get;
            set;
        }
        /// <summary>
        /// 上送时间
        /// </summary>
        public string UploadTime
        {
            // Held as a string, not a DateTime, so its format depends on the writer.
            get;
            set;
        }

        /// <summary>
        /// 实体映射表名
        /// </summary>
        /// <returns></returns>
        public override string EntityTableName()
        {
            return @"HistLsDetail";
        }
    }
}
