/*
 * Wraps a public list field of payment rows, which stays null until it is assigned.
 */
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay
{
    public class SalePaymentS
    {
        public List<PaymentTableS> SalePayment;
    }
}
