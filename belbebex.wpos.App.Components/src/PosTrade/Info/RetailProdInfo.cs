/*
 * Holds one sale line as public get/set properties that callers read and write directly; it has no
 * methods, checks or computed values. No property is kept in step with any other, so every rule
 * between prices, totals, flags and IDs lives outside this type. A new instance starts with
 * numbers at 0, flags false, and strings and lists null. The DefaultValue attributes are metadata
 * for designers and some serializers and do not set those starting values, so DscRate begins at 0,
 * not 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 线上销售单对应实体类与editGrid的映射公共类
    /// </summary>
    [Serializable]
    public class RetailProdInfo
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RecOrder { get; set; }

        /// <summary>
        /// ColorSize is stored apart from ColorID, ColorName, SizeID and SizeName, and nothing here
        /// keeps them consistent, so code that changes one of them must update the others itself.
        /// </summary>
        public string ColorSize { get; set; }

        /// <summary>
        /// 商品id
        /// </summary>
        public int GoodsId { get; set; }

        public string GoodsCode { get; set; }

        public string BarCode { get; set; }

        public string GoodsName { get; set; }

        /// <summary>
        /// Like the other decimal amounts, this has a plain setter with no rounding or range check,
        /// so negative values and any number of decimal places are stored exactly as given.
        /// </summary>
        public decimal DscTotal { get; set; }

        public decimal VipDscPrice { get; set; }

        /// <summary>
        /// 销售单价
        /// </summary>
        public decimal SalePrice { get; set; }

        /// <summary>
        /// SalePriceActual is never derived from SalePrice here. Likewise, Total is not derived
        /// from Quantity times a price: with Quantity 2 and SalePrice 5, Total stays 0 until a
        /// caller writes 10.
        /// </summary>
        public decimal SalePriceActual { get; set; }

        /// <summary>
        /// 会员卡价1
        /// </summary>
        public decimal Vip1Price { get; set; }

        /// <summary>
        /// 会员卡价2
        /// </summary>
        public decimal Vip2Price { get; set; }

        /// <summary>
        /// 外卖单价
        /// </summary>
        public decimal TakeOutPrice { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// PreTotal and PreDscTotal are not captured automatically when Total or DscTotal change,
        /// so any earlier value is only present if a caller copied it in first.
        /// </summary>
        public decimal PreTotal { get; set; }

        public decimal PreDscTotal { get; set; }

        /// <summary>
        /// The type is decimal, so fractional quantities such as 0.5 can be stored; IsIntCount does
        /// not restrict this.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// 口味
        /// </summary>
        public string Taste { get; set; }

        public bool IsDel { get; set; }

        public bool IsAdjust { get; set; }

        public bool IsDsc { get; set; }

        public bool IsCanGive { get; set; }

        public Int32 ColorID { get; set; }

        public String ColorName { get; set; }

        public Int32 SizeID { get; set; }

        public String SizeName { get; set; }

        public String TradeFlag { get; set; }

        public Int32 CashierID { get; set; }

        public String DscFlag { get; set; }

        public string PControl { get; set; }

        public bool IsFree { get; set; }

        public bool IsScore { get; set; }

        /// <summary>
        /// 默认积分
        /// </summary>
        public decimal DefSCore { get; set; }

        public decimal DefSCoreRate { get; set; }

        /// <summary>
        /// 手工折扣额
        /// </summary>
        public decimal HandDscTotal { get; set; }

        /// <summary>
        /// 手工折扣人
        /// </summary>
        public int HandUserId { get; set; }

        /// <summary>
        /// Setting this to true does not round or reject a fractional Quantity; only code that
        /// reads both enforces any link.
        /// </summary>
        public bool IsIntCount { get; set; }

        public Int32 ClsID { get; set; }

        public decimal AutoDsc { get; set; }

        public decimal DscTran { get; set; }

        /// <summary>
        /// 会员价优惠
        /// </summary>
        public decimal MljTotal { get; set; }

        /// <summary>
        /// IsBarCodeProd and Isweigh are strings rather than bool, so they start as null and
        /// readers must compare their text; a null and an empty value are different states.
        /// </summary>
        public string IsBarCodeProd { get; set; }

        public string Isweigh { get; set; }

        /// <summary>
        /// 颜色组ID
        /// </summary>
        public Int32 ColorGrpID { get; set; }

        /// <summary>
        /// 尺码组ID
        /// </summary>
        public Int32 SizeGrpID { get; set; }

        /// <summary>
        /// 是否是组合商品
        /// </summary>
        public bool IsPackage { get; set; }

        /// <summary>
        /// 促销ID
        /// </summary>
        [DefaultValue(0)]
        public int PromotionId { get; set; }

        /// <summary>
        /// 促销折扣
        /// </summary>
        public decimal ProDsc { get; set; }

        /// <summary>
        /// 余额折扣率
        /// </summary>
        [DefaultValue(100)]
        public decimal DscRate { get; set; }

        /// <summary>
        /// 商品做法集合
        /// </summary>
        public List<GoodTemp> GoodTemps { get; set; }

        /// <summary>
        /// 组合商品备注
        /// </summary>
        public string PackageNotice { get; set; }

        /// <summary>
        /// 商品规格集合
        /// </summary>
        public List<GoodsSpec> GoodsSpecs { get; set; }

        /// <summary>
        /// 计量单位
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 商品原价或者会员价是否发生变化
        /// </summary>
        [DefaultValue(false)]
        public bool IsChange { get; set; }

        /// <summary>
        /// 规格折扣备注
        /// </summary>
        public string SpecNotice { get; set; }

        /// <summary>
        /// Zero is both the starting value and a possible assigned value, so 0 alone cannot show
        /// whether this was ever set.
        /// </summary>
        public int FreeGoodsId { get; set; }

        #region pos4.0

        /// <summary>
        /// 价格表是否允许修改
        /// </summary>
        public bool IsPriceOpen
        {
            get;
            set;
        }

        /// <summary>
        /// 金额折让表是否允许修改
        /// </summary>
        public bool IsDscOpen
        {
            get;
            set;
        }

        /// <summary>
        /// 数量表是否允许修改
        /// </summary>
        public bool IsQtyOpen
        {
            get;
            set;
        }

        /// <summary>
        /// 是否允许删除
        /// </summary>
        public bool IsCanDel
        {
            get;
            set;
        }

        /// <summary>
        /// 退赠原因
        /// </summary>
        public GiveBackReason FreeReason
        {
            get;
            set;
        }

        /// <summary>
        /// 退赠原因文本
        /// </summary>
        public string FreeReasonString
        {
            get;
            set;
        }

        /// <summary>
        /// 更改底价
        /// </summary>
        public bool IsChangePrice
        {
            get;
            set;
        }


        /// <summary>
        /// 是否是临时商品
        /// </summary>
        public bool IsTemp
        {
            get;
            set;
        }

        /// <summary>
        /// PosPromotionId, PromotionType, PosPromotionObject and Promotion are four independent
        /// properties. Assigning one does not update the others.
        /// </summary>
        public int PosPromotionId
        {
            get;
            set;
        }

        public int PromotionType
        {
            get;
            set;
        }

        public PosPromotion PosPromotionObject
        {
            get;
            set;
        }

        /// <summary>
        /// Because Promotion is typed as object, callers must cast it back. Under binary
        /// serialization, the object stored here must itself be serializable at run time, or
        /// serializing the whole line fails.
        /// </summary>
        public object Promotion
        {
            get;
            set;
        }

        /// <summary>
        /// 商品的状态
        /// </summary>
        public int Status
        {
            // Status is a plain int with no set of allowed values declared here, so any integer is
            // accepted.
            get;
            set;
        }

        /// <summary>
        /// 商品退单金额
        /// </summary>
        public decimal ReFundAmount
        {
            // ReFundAmount is not checked against Total or IsRefund; it holds whatever amount a
            // caller assigns.
            get;
            set;
        }

        #endregion
        /// <summary>
        /// 主销售单对应退单明细表老Id
        /// </summary>
        public int DetailOldId
        {
            // DetailOldId and DetailId both default to 0, so an unassigned ID looks the same as an
            // ID of 0.
            get;
            set;
        }

        /// <summary>
        /// 主销售单对应明细表Id
        /// </summary>
        public int DetailId
        {
            get;
            set;
        }

        /// <summary>
        /// IsRefund is independent of ReFundAmount and DetailOldId, so a line can be flagged as a
        /// refund while those are still 0.
        /// </summary>
        public bool IsRefund
        {
            get;
            set;
        }

        /// <summary>
        /// 标签打印标志
        /// </summary>
        public bool IsPricetag { get; set; }

        /// <summary>
        /// 存正单折扣    
        /// </summary>
        public decimal DscZhengDan { get; set; }

        /// <summary>
        /// 原商品金额
        /// </summary>
        public decimal PrimeSalePrice
        {
            // PrimeSalePrice is separate from SalePrice and from the Prim properties below;
            // nothing here copies a value from one to another.
            get;
            set;
        }



        /// <summary>
        /// 明细单号，用于明细退单
        /// </summary>
        public string DetailLocalCode { get; set; }

        /// <summary>
        /// 供应商标志
        /// </summary>
        public bool IsSupply { get; set; }

        /// <summary>
        /// 原-单价
        /// </summary>
        public decimal SalePricePrim
        {
            // SalePricePrim, PrimeSalePricePrim and SalePriceActualPrim start at 0. They hold
            // earlier prices only if a caller stores them before changing the current prices.
            get;
            set;
        }


        /// <summary>
        /// 原-原始单价
        /// </summary>
        public decimal PrimeSalePricePrim
        {
            get;
            set;
        }


        /// <summary>
        /// 原-售价
        /// </summary>
        public decimal SalePriceActualPrim
        {
            // Like flavor_price and AddPrice below, this is never added into SalePrice,
            // SalePriceActual or Total by this type; any such sum is computed by callers.
            get;
            set;
        }
        /// <summary>
        /// 口味价格
        /// </summary>
        public decimal flavor_price { get; set; }

        /// <summary>
        /// 商品是否是组合商品明细
        /// </summary>
        [DefaultValue(false)]
        public bool IsPackageRetail { get; set; }
        /// <summary>
        /// 组合商品明细所属套餐的商品ID
        /// </summary>
        public int PackageId { get; set; }
        /// <summary>
        /// 是否是退货的套餐明细
        /// </summary>
        public bool IsRefundPackageDetail { get; set; }
        /// <summary>
        /// 父商品的RetailLocalId
        /// </summary>
        public string ParentRetailLocalId { get; set; }
        /// <summary>
        /// 商品的RetailLocalId
        /// </summary>
        public string RetailLocalId { get; set; }
        /// <summary>
        /// 商品额外加价
        /// </summary>
        public decimal AddPrice { get; set; }
        /// <summary>
        /// 是否可以参与促销
        /// </summary>
        public bool isCanProm { get; set; }
        /// <summary>
        /// 是否计时计重
        /// </summary>
        public bool isTiWeight { get; set; }

        /// <summary>
        /// 交易终端
        /// </summary>
        public int TransTerminal { get; set; }
    }
}
