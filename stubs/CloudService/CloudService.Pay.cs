// Stand-in for the third-party payment provider behind the cloud service (PosPayUrl: Alipay bar / query / cancel /
// refund, WeChat wxpayScan*; the pay/HZF* proxy actions). The provider is not rebuilt: each payment the POS starts is
// kept (PayOrder) and the customer has not paid, so the POS's waiting, query, cancel and refund paths run. Only a
// test's own call (MarkPaid) marks a payment paid.
using System.Collections.Specialized;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace CloudService
{
    public partial class CloudServer
    {
        private const string Waiting = "WAIT_BUYER_PAY", Paid = "TRADE_SUCCESS", Closed = "TRADE_CLOSED", Refunded = "TRADE_REFUND";

        /// <summary>For tests only: the customer has paid the payment of outTradeNo.</summary>
        public void MarkPaid(string outTradeNo)
        {
            lock (data)
            {
                Row("PayOrder", outTradeNo, "outTradeNo")["status"] = Paid;
                Save();
            }
        }

        /// <summary>PosPayUrl actions (acn), by out_trade_no. Alipay's total_fee is in yuan, WeChat's in fen.</summary>
        private JObject Pay(string acn, NameValueCollection p)
        {
            string no = p["out_trade_no"];
            if (acn == "bar" || acn == "wxpayScan")
            {
                bool alipay = acn == "bar";
                decimal total = decimal.Parse(p["total_fee"], CultureInfo.InvariantCulture) / (alipay ? 1m : 100m);
                Open(no, alipay ? "alipay" : "wxpay", total);
                // Alipay takes the order and waits for the customer; WeChat answers that the customer is still paying.
                return alipay ? new JObject { ["result"] = "SUCCESS", ["data"] = "ORDER_SUCCESS_PAY_INPROGRESS" }
                    : PayFailure("USERPAYING", "需要用户输入支付密码");
            }
            JObject order = Row("PayOrder", no, "outTradeNo");
            if (order == null) return PayFailure("TRADE_NOT_EXIST", "交易不存在");
            string status = (string)order["status"];
            switch (acn)
            {
                case "query":
                    if ((string)order["channel"] == "hzf") return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["trade_state"] = status } };
                    JObject response = new JObject { ["out_trade_no"] = no, ["total_amount"] = order["totalFee"], ["trade_status"] = status == Refunded ? Closed : status };
                    return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["alipay_trade_query_response"] = response }.ToString() };
                case "wxpayScanQuery":
                    string state = status == Paid ? "SUCCESS" : status == Waiting ? "USERPAYING" : status == Refunded ? "REFUND" : "CLOSED";
                    return new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["trade_state"] = state, ["out_trade_no"] = no } };
                case "wxpayCloseorder":
                    return status == Waiting ? SetPay(order, Closed) : PayFailure("ORDERPAID", "订单已支付或已关闭");
                case "cancel":
                case "wxpayScanReverse":
                    // Cancelling closes an unpaid order and gives a paid one back.
                    return SetPay(order, status == Waiting ? Closed : status == Paid ? Refunded : status);
                default:
                    string amount = acn == "refund" ? p["refund_amount"] : (decimal.Parse(p["refund_fee"], CultureInfo.InvariantCulture) / 100m).ToString(CultureInfo.InvariantCulture);
                    return Refund(order, amount);
            }
        }

        /// <summary>The pay/HZF* proxy actions, by orderCode (amount in fen, refundAmount in yuan).</summary>
        private JObject ProxyPay(string action, JObject para)
        {
            if (!action.StartsWith("pay/HZF")) return null;
            string no = (string)para["orderCode"];
            if (action == "pay/HZFScanPay")
            {
                Open(no, "hzf", Decimal(para["amount"]) / 100m);
                JObject waiting = PayFailure("USERPAYING", "用户支付中");
                waiting["isSuccess"] = false;
                return waiting;
            }
            JObject order = Row("PayOrder", no, "outTradeNo");
            if (order == null) return PayFailure("TRADE_NOT_EXIST", "订单不存在");
            string status = (string)order["status"];
            switch (action)
            {
                case "pay/HZFPayQuery":
                    return status == Paid ? new JObject { ["result"] = "SUCCESS", ["data"] = new JObject { ["trade_state"] = status }.ToString() }
                        : PayFailure(status, status == Waiting ? "用户支付中" : "订单已关闭");
                case "pay/HZFCancel":
                    return status == Waiting ? SetPay(order, Closed) : Refund(order, (string)para["refundAmount"]);
                case "pay/HZFRefund":
                    return Refund(order, (string)para["refundAmount"]);
            }
            return null;
        }

        private void Open(string no, string channel, decimal total)
        {
            JObject order = Row("PayOrder", no, "outTradeNo");
            if (order == null) Put("PayOrder", new JObject { ["outTradeNo"] = no, ["channel"] = channel, ["totalFee"] = total, ["status"] = Waiting, ["createAt"] = Now() }, null);
            Save();
        }

        /// <summary>Gives back amount of a paid order, at most what was paid.</summary>
        private JObject Refund(JObject order, string amount)
        {
            if ((string)order["status"] != Paid) return PayFailure("TRADE_NOT_PAID", "交易未支付，不能退款");
            if (decimal.Parse(amount, CultureInfo.InvariantCulture) > Decimal(order["totalFee"])) return PayFailure("REFUND_AMT_INVALID", "退款金额超过支付金额");
            order["refundAmount"] = amount;
            return SetPay(order, Refunded);
        }

        private JObject SetPay(JObject order, string status)
        {
            order["status"] = status;
            order["lastUpdateAt"] = Now();
            Save();
            return new JObject { ["result"] = "SUCCESS", ["isSuccess"] = true, ["data"] = order.DeepClone() };
        }

        private static JObject PayFailure(string error, string message)
        {
            return new JObject { ["result"] = "FAILURE", ["isSuccess"] = false, ["error"] = error, ["message"] = message, ["Message"] = message };
        }
    }
}
