namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Payment method management (支付方式管理): the payment tiles page, placed when it is made.
    /// </summary>
    public class FrmPaymentConfig : FrmPayInfoConfig
    {
        public FrmPaymentConfig()
        {
            setpostion();
        }
    }
}
