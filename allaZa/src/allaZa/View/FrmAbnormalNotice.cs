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
    /// The delivery-cancelled notice (order status 12, paystatus 1): order time, code, phone and lines; AbnormalNoticeControl
    /// lets staff deliver it themselves or cancel it.
    /// </summary>
    public partial class FrmAbnormalNotice : Form
    {
        public PosOrderInfo order;
        public List<PosOrderDetail> orderDetailList;
        private AbnormalNoticeControl abnormalNoticeControl;

        public FrmAbnormalNotice()
        {
            InitializeComponent();
        }

        public void SetInit(bool isFirst, bool isTimerBy, PosOrderInfo order, List<PosOrderDetail> orderDetails)
        {
            try
            {
                this.order = order;
                orderDetailList = orderDetails;
                abnormalNoticeControl = new AbnormalNoticeControl(isFirst, isTimerBy, order, orderDetails, metroLblCreateDate, metroLblServiceDate, metroGridDetailInfos,
                    metroBtnReceive, metroBtnReject, detailInfoBs, metroLblOrderCode, metroLblPhone, this);
                Rectangle rect = Screen.GetBounds(this);
                Location = new Point(rect.Width - Width, 57);
            }
            catch (Exception ex)
            {
                WXLog.Error("外卖配送异常页面初始化出错", ex);
            }
        }
    }
}
