using OrderDal;

namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// Pairs an order with a flag marking whether it was already handled or printed.
    /// </summary>
    public class UnDealOrderInfo
    {
        public PosOrderInfo order;//订单信息
        /// <summary>
        /// true:已处理或是已打印过
        /// false:未处理
        /// </summary>
        public bool isDeal = false;//订单是否处理过，true:已处理或是已打印过
    }
}
