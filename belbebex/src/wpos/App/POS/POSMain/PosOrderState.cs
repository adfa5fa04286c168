namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// PosOrderInfo.orderstatus of the take-out platform orders (ordermode 6, 7), as the order monitor
    /// sets them: 1 placed and not yet dealt with, 9 cancelled, 10 refunded.
    /// </summary>
    public enum PosOrderState
    {
        Unpaid = 1,
        HasWithdraw = 9,
        HasRefunded = 10
    }
}
