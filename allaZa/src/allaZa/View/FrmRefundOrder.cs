using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OrderDal;
using belbebex.wpos.App.Common;
using allaZa.FrmOrderMainControl;

namespace allaZa.View
{
    /// <summary>
    /// The refund-request notice (order status 10, paystatus 2): refund date, order code, delivery time, status, the
    /// customer's reason and the lines; RefundOrderControl agrees, refuses (with a reason) or opens the customer's details.
    /// </summary>
    public partial class FrmRefundOrder : Form
    {
        public PosOrderInfo order;
        public List<PosOrderDetail> orderDetailList;
        private RefundOrderControl refundOrderControl;

        public FrmRefundOrder()
        {
            InitializeComponent();
        }

        public void SetInit(bool isFirst, bool isTimerBy, PosOrderInfo order, List<PosOrderDetail> orderDetails)
        {
            try
            {
                this.order = order;
                orderDetailList = orderDetails;
                refundOrderControl = new RefundOrderControl(isFirst, isTimerBy, order, orderDetails, metroLblRefundDate, metroLblOrderCode, metroLblServiceDate, metroLblOrderStatus,
                    metroTbRefundReason, metroGridDetailInfos, metroBtnReceive, metroBtnReject, metroBtnConnect, detailInfoBs, this);
                Rectangle rect = Screen.GetBounds(this);
                Location = new Point(rect.Width - Width, 57);
            }
            catch (Exception ex)
            {
                WXLog.Error("外卖退款页面初始化出错", ex);
            }
        }
    }
}
