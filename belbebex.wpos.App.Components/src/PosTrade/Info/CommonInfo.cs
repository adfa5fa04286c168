namespace belbebex.wpos.App.Components.PosTrade.Info
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum TradeType
    {
        dbl_Sale = 0,//零售开单
        dbl_SaleBack = 1, //零售退货
        dbl_Delivery = 2, //零售订单交货
        dbl_OrderBack = 3 //零售订单退货        
    }

    /// <summary>
    /// 交易类型
    /// </summary>
    public enum LsBusinessType
    {
        /// <summary>
        /// The numbering differs from TradeType from 2 on: order delivery is 2 in TradeType but 3
        /// here. Values cannot be cast from one enum to the other.
        /// </summary>
        binLsSale = 0,//零售开单
        binLsBack = 1, //零售退货
        binGoodsDispatch = 2, //订货会货品分货开单
        binLsDispatch = 3, //零售订单交货开单
        binLsOrderBack = 4 //零售订单退货开单    
    }

    /// <summary>
    /// 本地选项参数
    /// </summary>
    public class PosLocalOptionPrm
    {
        public bool IsICCard;//是否启用IC卡
        public bool IsDscSale;//是否启用特价开单 --  必须启用自编码模式
        public bool IsDscLocal;//是否启用优惠开单-必须启用自编码模式
        public bool IsBatch;//是否启用批次开单
        public string OtherDefSalesMan; //结款方式
        public int iDBase;  //1 -是当前收款方式      0 -是固定使用指定收款方式
        public bool blOppPackingFun;//启用直接打印零售单（次功能会产生出外包装单）函数版本才有使用
        public int iVipMode;//会员计算方式,以是否VIP判断优惠是否重复  0------单次优惠，以是表示没有VIP 或是VIP 1-------单次优惠，以是表示没有VIP或是VIP价     2---------单次优惠，以是表示VIP，1------独立VIP优惠，以VIP优惠来计算 3------------一次优惠，相当于es08    
        public int iDefPayment;     //当默认是固定收款方式时，定义具体收款方式
        public int bClerkAssoc;     //是否启用营业员与生单关联
        public string sOtherSalesMan;//当默认是固定收款方式时，定义营业员
    }

}
