namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 支付方式：本收银系统的支付为1（PosSale/PosSalePayment.PayType）
    /// </summary>
    public enum PayType
    {
        WPosPay = 1,
    }

    /// <summary>
    /// 交易终端：本POS为1（TransTerminal）
    /// </summary>
    public enum TransTerminal
    {
        Self = 1,
    }

    /// <summary>
    /// 销售单状态：4 已支付完成（PosSale.orderstatus）
    /// </summary>
    public enum SaleOrderStatus
    {
        Fulfilled = 4,
    }

    /// <summary>
    /// 商品行状态：0 正常（未打印）
    /// </summary>
    public enum RetailStatus
    {
        Normal = 0,
    }

    public static class PayTypeExtensions
    {
        public static int ToInt(this PayType payType)
        {
            return (int)payType;
        }
    }
}
