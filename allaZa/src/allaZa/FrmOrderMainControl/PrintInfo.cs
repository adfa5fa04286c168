/*
 * Bundles one order with its detail lines so both can be passed as a single object to printing
 * code.
 */
using OrderDal;
using System.Collections.Generic;

namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// 打印订单用
    /// </summary>
    public class PrintInfo
    {
        public PosOrderInfo order;
        public List<PosOrderDetail> orderDetails;
    }
}
