namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// Local order status codes (PosOrderInfo.orderstatus), as FrmMain and OrderDataBc compare them:
    /// 1 placed, 3 being delivered, 9 cancelled, 10 refund asked (with paystatus 2).
    /// </summary>
    public enum OrderStatusMode { Yixiadan = 1, Yipeisong = 3, YiQuxiao = 9, Wangjidan = 10 }

    /// <summary>PosOrderInfo.paystatus: 2 is the paid order whose refund is asked (status 10).</summary>
    public enum PayStatusTypeMode { Paid = 2 }

    /// <summary>PosOrderInfo.ordermode: 6 Meituan, 7 Ele.me.</summary>
    public enum PosOrderMode { MeiTuan = 6, Delicacy = 7 }

    /// <summary>PosOrderInfo.mtOrMySend and the SendWay option: 1 own rider, 2 Meituan delivery, 3 no delivery call.</summary>
    public enum SendWayMode { Myself = 1, SendMT = 2, NoUse = 3 }

    /// <summary>The IsPrintLabel option: 1 prints labels instead of the kitchen ticket.</summary>
    public enum IsPrintLabelMode { Yes = 1 }

    /// <summary>Print count passed to the kitchen ticket and label prints.</summary>
    public enum OrderPrintType { Chudadan = 1 }

    /// <summary>The order list tabs, as OrderDataBc.GetAllOrderInfos selects by them: new, to send, sent.</summary>
    public enum OrderQueryType { UnPrintOrder = 1, PrintedOrder = 2, ALLOrder = 10 }
}
