/*
 * Holds one payment row tied to a sale. Every column is a string except the payment type,
 * transaction terminal and guide id, which are integers. SalePaymentS collects these rows into a
 * list.
 */
namespace belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay
{
    public class PaymentTableS
    {
        public string id { get; set; }
        public string saleId { get; set; }
        public string amount { get; set; }
        public string memo { get; set; }
        public string isDeleted { get; set; }
        public string paymentCode { get; set; }
        public string saleCode { get; set; }
        public string createAt { get; set; }
        public string cashier { get; set; }
        public string posPaymentId { get; set; }
        public string vipId { get; set; }
        public string lastUpdateAt { get; set; }
        public string createBy { get; set; }

        public int PayType { get; set; }//所选付款类型编号
        public int TransTerminal { get; set; }//交易终端，作为废弃属性
        public int guideId { get; set; }
       
    }
}
