/*
 * Defines the shapes of a sale upload. PosSaleS gathers lists of sale headers, sale detail lines
 * and sale payments, and each list stays null until it is assigned. Flags such as isRefund,
 * isFreeOfCharge, isPackage and isDeleted are integers rather than booleans, and times such as
 * createAt and payAt are strings. Each of the three row classes also carries PayType,
 * TransTerminal and guideId.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosSale
{
    public class PosSaleS
    {
        /// <summary>
        /// The rows of the three lists are not nested in one another; each row carries a saleCode
        /// of its own.
        /// </summary>
        public List<SalesTableS> Sale { get; set; }
        public List<SaleDetailTableS> SaleDetail { get; set; }
        public List<SalesAndPaymentTableS> SalePayment { get; set; }
    }

    /// <summary>
    /// One payment row of a sale, typed with numbers where PaymentTableS uses strings: amount is a
    /// decimal, and cashier, vipId and isDeleted are integers.
    /// </summary>
    public class SalesAndPaymentTableS
    {
        public int paymentId { get; set; }
        public decimal amount { get; set; }
        public decimal payTotal { get; set; }
        public string memo { get; set; }
        public int isDeleted { get; set; }
        public string paymentCode { get; set; }
        public string saleCode { get; set; }
        public string createAt { get; set; }
        public int cashier { get; set; }
        public int is_score { get; set; }
        public string localId { get; set; }
        public int vipId { get; set; }
        /// <summary>
        /// Starts at 0, so isRefund reads 0 on a new object; assigning null through the property
        /// stores null.
        /// </summary>
        private int? IsRefund = 0;
        public int? isRefund
        {
            get { return IsRefund; }
            set { IsRefund = value; }
        }
        public bool isLongAmount { get; set; }
        /// <summary>
        /// 支付宝：alipay；微信：wechat
        /// </summary>
        public string otherCode { get; set; }

        public int salePaymentCode { get; set; }

        /// <summary>
        /// 所选付款类型编号
        /// </summary>
        public int PayType { get; set; }

        /// <summary>
        /// 交易终端，作为废弃属性
        /// </summary>
        public int TransTerminal { get; set; }
        public int guideId { get; set; }
        /// <summary>
        /// 是否是手工标收
        /// </summary>
        public int isManualMark { get; set; }
    }

    /// <summary>
    /// One sale line item carrying the saleCode of its sale; packageId is a string here, and
    /// lastSyncAt is a long.
    /// </summary>
    public class SaleDetailTableS
    {
        public string payAt { get; set; }//付款时间
        public decimal quantity { get; set; }
        public int goodsId { get; set; }
        public decimal totalAmount { get; set; }
        public decimal salePrice { get; set; }
        public decimal receivedAmount { get; set; }
        public decimal salePriceActual { get; set; }
        public string remark { get; set; }
        public string saleCode { get; set; }
        public int isPackage { get; set; }
        public int isServed { get; set; }
        public string packageId { get; set; }
        public int isFreeOfCharge { get; set; }
        public decimal discountAmount { get; set; }
        public long lastSyncAt { get; set; }
        public int isRefund { get; set; }
        public int isProduced { get; set; }
        public decimal changedPrice { get; set; }
        public int promotionId { get; set; }
        public int isPrinted { get; set; }
        public string createAt { get; set; }
        public string localId { get; set; }
        public string RetailLocalId { get; set; }
        public decimal specAmount { get; set; }
        /// <summary>
        /// vip_id is snake-cased here, while the header and payment classes use vipId.
        /// </summary>
        public int vip_id { get; set; }
        public int cashier { get; set; }

        /// <summary>
        /// 所选付款类型编号
        /// </summary>
        public int PayType { get; set; }

        /// <summary>
        /// 交易终端，作为废弃属性
        /// </summary>
        public int TransTerminal { get; set; }
        public int guideId { get; set; }
        public string memo { get; set; }
    }

    /// <summary>
    /// Header row of a sale. Money fields are decimals, orderAmount is an integer, and tableId,
    /// cashier and vipId are integer ids.
    /// </summary>
    public class SalesTableS
    {
       
        public string saleCode { get; set; }
        public int saleType { get; set; }
        public int saleMode { get; set; }
        public int tableId { get; set; }
        public string posCode { get; set; }
        public decimal totalAmount { get; set; }
        public decimal discountAmount { get; set; }
        public decimal giveAmount { get; set; }
        public decimal truncAmount { get; set; }
        public int isFreeOfCharge { get; set; }
        public decimal serviceFee { get; set; }
        public decimal receivedAmount { get; set; }
        public string orderAttendant { get; set; }
        public string serviceAttendant { get; set; }
        public string openAttendant { get; set; }
        public int cashier { get; set; }
        public int promotionId { get; set; }
        public int isRefund { get; set; }
        public int orderStatus { get; set; }
        public int deliveryStatus { get; set; }
        public decimal changeAmount { get; set; }
        public string payAt { get; set; }
        public int orderAmount { get; set; }
        public int vipId { get; set; }
        public string localId { get; set; }

        /// <summary>
        /// 所选付款类型编号
        /// </summary>
        public int PayType { get; set; }

        /// <summary>
        /// 交易终端，作为废弃属性
        /// </summary>
        public int TransTerminal { get; set; }
        public int guideId { get; set; }
    }
}
