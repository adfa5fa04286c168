/*
 * Fills the read-only detail view for an order that has already been dispatched. The constructor
 * keeps references to the form's labels, grid, binding source and close button, wires the close
 * button, and then binds the data once. Nothing is read again afterwards, so later changes to the
 * order object do not reach the screen. Header fields go to labels, and detail lines are numbered,
 * reshaped into grid rows and given alternating gray backgrounds.
 */
using DbLinq;
using OrderDal;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using allaZa.GridData;
using allaZa.View;
using MetroFramework.Controls;
using OrderPrint.PosPrintController;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb.Util;
using allaZa.PosWeb;

namespace allaZa.FrmOrderMainControl
{
    public class HaveSendedControl
    {
        public HaveSendedControl(OrderDal.PosOrderInfo orderinfo,List<OrderDal.PosOrderDetail> orderDetailinfo, MetroLabel lblCustomerName,
            MetroLabel lblCustomerTel,MetroLabel lblCreateTime,MetroLabel lblSendWay,MetroLabel lblCurrentStatus,
                                                                                 MetroGrid gridDetail, BindingSource detailBs,MetroButton btnClose,FrmOrderHaveSend frmOrderHaveSend)
        {
            orderInfo = orderinfo;
            orderDetailInfo = orderDetailinfo;
            metroLblCustomerName = lblCustomerName;
            metroLblCustomerTel = lblCustomerTel;
            metroLblCreateTime = lblCreateTime;
            metroLblSendWay=lblSendWay;
            metroLblCurrentStatus = lblCurrentStatus;
            metroGridDetailInfo = gridDetail;
            OrderDetailBs = detailBs;
            metroBtnClose = btnClose;
            this.frmOrderHaveSend = frmOrderHaveSend;
            _orderDataBc = new OrderDataBc();
            BindEvent();
            BindData();
        }

        private MetroLabel metroLblCustomerName=null;
        private MetroLabel metroLblCustomerTel = null;
        private MetroLabel metroLblCreateTime = null;
        private MetroLabel metroLblSendWay = null;
        private MetroLabel metroLblCurrentStatus = null;
        private MetroGrid metroGridDetailInfo = null;
        private BindingSource OrderDetailBs = null;
        private MetroButton metroBtnClose = null;

        private OrderDal.PosOrderInfo orderInfo;
        private List<OrderDal.PosOrderDetail> orderDetailInfo;
        private FrmOrderHaveSend frmOrderHaveSend = null;

        private OrderDataBc _orderDataBc = null;

        public void BindEvent()
        {
            metroBtnClose.Click += metroBtnClose_Click;
        }

        void metroBtnClose_Click(object sender, EventArgs e)
        {
            frmOrderHaveSend.Close();
        }
        private void BindData()
        {
            List<NoticeDetailInfo> noticeDetailInfos = ConvertToNoticeDetailInfo(orderDetailInfo);
            // The grid is detached while the source is emptied and retyped to
            // DetailInfoNoticeGridClass, then reattached once all rows are added, so it binds to
            // the finished list.
            OrderDetailBs.Clear();
            metroGridDetailInfo.DataSource = null;
            OrderDetailBs.DataSource = typeof(DetailInfoNoticeGridClass);
            foreach(NoticeDetailInfo item in noticeDetailInfos)
            {
                OrderDetailBs.Add(new DetailInfoNoticeGridClass(item.No, item.nOrderId, item.sDetailName, item.sQty));
            }
            metroGridDetailInfo.DataSource = OrderDetailBs;
            metroLblCustomerName.Text = orderInfo.consignee;
            metroLblCustomerTel.Text = orderInfo.mobilephone;
            frmOrderHaveSend.metroLblDispatcherName.Text=orderInfo.dispatchername;
            frmOrderHaveSend.metroLblDispatcherPhone.Text=orderInfo.dispatchermobile;
            // A null send-way value gets the same label as the self-delivery mode; any non-null
            // value other than that mode gets the second label.
            if(orderInfo.mtOrMySend!=null)
            {
                metroLblSendWay.Text = orderInfo.mtOrMySend == (int)SendWayMode.Myself ? "自配送" : "美团专送";
            }
            else
            {
                metroLblSendWay.Text = "自配送";
            }
            // Only the Yipeisong status gets the first label; every other status, null included,
            // gets the second.
            if(orderInfo.orderstatus ==(int)OrderStatusMode.Yipeisong && orderInfo.orderstatus!=null)
            {
                metroLblCurrentStatus.Text = "正在配送";
            }
            else
            {
                metroLblCurrentStatus.Text = "配送完成";
            }
            // "tt" puts the culture's AM/PM designator before a 12-hour time, so 14:05 shows as
            // the afternoon designator followed by 02:05.
            metroLblCreateTime.Text = orderInfo.createat.ToString("tthh:mm");
            // Stripes the rows after binding: even indexes (first, third, ...) get the 231 gray
            // and odd indexes the 217 gray, so row 0 is the lighter one.
            if (metroGridDetailInfo.Rows.Count > 0)
            {
                int rowlen = metroGridDetailInfo.Rows.Count;
                for (int i = 0; i < rowlen; i++)
                {
                    if (i % 2 == 1)
                        metroGridDetailInfo.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(217, 217, 217);
                    else
                        metroGridDetailInfo.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(231, 231, 231);
                }
            }
        }
        /// <summary>
        /// Numbers lines from 1 in list order and stamps each with this order's id, not the line's
        /// own id. Quantity is shown with two decimals after an X, so 2 becomes "X2.00". A line
        /// whose quantity has no value makes .Value throw InvalidOperationException.
        /// </summary>
        private List<NoticeDetailInfo> ConvertToNoticeDetailInfo(List<OrderDal.PosOrderDetail> orderDetails)
        {
            List<NoticeDetailInfo> noticeDetailInfos = new List<NoticeDetailInfo>();
            int index = 0;
            foreach (var item in orderDetails)
            {
                index++;
                NoticeDetailInfo noticeDetailInfo = new NoticeDetailInfo();
                noticeDetailInfo.No = index;
                noticeDetailInfo.nOrderId = orderInfo.id;
                noticeDetailInfo.sDetailName = item.goodsinfoname;
                noticeDetailInfo.sQty="X"+item.quantity.Value.ToString("0.00");
                noticeDetailInfos.Add(noticeDetailInfo);
            }
            return noticeDetailInfos;
        }
    }
}
