/*
 * Drives the new-order notice popup. It fills the popup's item grid and time labels from one
 * order, and it handles the popup's accept and reject buttons. Accepting confirms the order
 * through the MeiTuan API or the ELM API, chosen by order mode. It then saves the status locally,
 * prints kitchen tickets on a background thread and, when auto-send is on, dispatches the order.
 * Rejecting asks for a reason and cancels the order on the platform. After either, in timer mode,
 * the popup is reloaded with the earliest pending order from the local database, or a refund form
 * is opened, or the popup closes; pending-order state is shared through
 * CurrUserLogin.CurrReadAllOpt.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using OrderDal;
using OrderPrint.PosPrintController;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using allaZa.GridData;
using allaZa.PosWeb;
using allaZa.View;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// Owns no controls of its own: it works on the labels, grid, buttons, binding source and
    /// FrmNewsNotice handed to the constructor, so each instance is tied to one popup.
    /// </summary>
    public class NewsNoticeControl
    {
        /// <summary>
        /// Order whose items BindData shows; the constructor replaces this initial empty instance
        /// with the one passed in.
        /// </summary>
        private OrderDal.PosOrderInfo orderInfo = new PosOrderInfo();

        /// <summary>
        /// Item lines shown in the grid; also replaced by the constructor argument before BindData
        /// reads it.
        /// </summary>
        private List<OrderDal.PosOrderDetail> orderDetailInfo = new List<PosOrderDetail>();

        private MetroLabel metroLblCreateDate;

        private MetroLabel metroLblServiceDate;

        private MetroGrid metroGridDetailInfos;

        private MetroButton metroBtnReceive;

        private MetroButton metroBtnReject;

        private BindingSource detailInfoBs;

        private FrmNewsNotice frmNewsNotice;

        private FrmRefundOrder frmRefundOrder;

        private FrmRefusalReason frmRefusalReason;

        protected byte _fillChar = 32;

        /// <summary>
        /// When true, a button click moves the popup on to the next pending order instead of simply
        /// closing it.
        /// </summary>
        private bool isTimerSet = false;

        /// <summary>
        /// Start and end of the day on which this instance was created; GetEarlyOrder passes both
        /// to the database query, and they do not move forward while the instance lives.
        /// </summary>
        private DateTime dtStart = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");

        private DateTime dtEnd = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");

        /// <summary>
        /// Local database access for order status, order details and stored POS options such as
        /// SendWay; created in the constructor.
        /// </summary>
        private OrderDataBc _orderDataBc = null;

        /// <summary>
        /// isFirst gates BindEvent, so click handlers are attached only on the first construction;
        /// building another instance for the same buttons with isFirst true would attach them
        /// again, and each click would then run both.
        /// </summary>
        public NewsNoticeControl(bool isFirst, bool isTimerBy, PosOrderInfo orderinfo, List<PosOrderDetail> orderDetailinfo, MetroLabel lblCreateDate, MetroLabel lblServiceDate, MetroGrid gridDetailInfos, MetroButton btnReceive, MetroButton btnReject, BindingSource dataBs, FrmNewsNotice form)
        {
            this.isTimerSet = isTimerBy;
            this.orderInfo = orderinfo;
            this.orderDetailInfo = orderDetailinfo;
            this.metroLblCreateDate = lblCreateDate;
            this.metroLblServiceDate = lblServiceDate;
            this.metroGridDetailInfos = gridDetailInfos;
            this.metroBtnReceive = btnReceive;
            this.metroBtnReject = btnReject;
            this.detailInfoBs = dataBs;
            this.frmNewsNotice = form;
            this._orderDataBc = new OrderDataBc(); 
            if (isFirst)
            {
                BindEvent();
            }
            // BindData runs on every construction, so the grid and labels always show the order
            // passed in.
            BindData();
        }

        private void BindEvent()
        {
            this.metroBtnReceive.Click += new EventHandler(metroBtnReceive_Click);
            this.metroBtnReject.Click += new EventHandler(metroBtnReject_Click);
        }

        /// <summary>
        /// Confirms the popup's order on its platform, records it locally, prints, optionally
        /// dispatches it, and then either reloads the popup with the next order or closes it. Every
        /// failure after the connection check is only logged, and the popup is left open.
        /// </summary>
        private void metroBtnReceive_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception thrown by the connection check is only logged, and the accept goes
                // on as if the connection were up.
                if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
                {
                    FrmConfirmDialog frmDialog = new FrmConfirmDialog();
                    frmDialog.StartPosition = FormStartPosition.CenterScreen;
                    frmDialog.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                    frmDialog.ShowDialog();
                    return;
                }
            }catch(Exception ex)
            {
                WXLog.Error("点击接单按钮异常",ex);
            }

            try
            {
                string result = "";
                // MeiTuan orders use ConfirmOrderForMT; every other mode goes to the ELM confirm
                // call.
                if (frmNewsNotice.order.ordermode == (int)PosOrderMode.MeiTuan) result = PosApi.ConfirmOrderForMT(frmNewsNotice.order.id);
                else result = PosApi.ConfirOrderForELM(frmNewsNotice.order.id);
                JObject json = PosApi.JsonToJobject(result);
                WXLog.Debug("json="+result);
                // Success is the string form of isSuccess matching exactly "True"; a missing key
                // gives null and takes the failure branch.
                if ("True".Equals((string)json["isSuccess"]))
                {
                    try
                    {
                        // Details are refetched only when the popup has none.
                        if (frmNewsNotice.orderDetailList == null || frmNewsNotice.orderDetailList.Count==0)
                        {
                            //订单明细为空，重新获取订单详情
                            WXLog.Debug("小程序订单明细为空从服务器重新获取数据");
                            // The server's item list replaces the popup's list, so printing and
                            // the saved details use these lines.
                            string orderDetails = PosApi.GetOrderDetailByOrderId(frmNewsNotice.order.id);
                            frmNewsNotice.orderDetailList = DownloadPosOrder.ConvertPosOrderDetails(orderDetails);
                            if (frmNewsNotice.orderDetailList.Count > 0)
                            {
                                frmNewsNotice.order.orderstatus = 2;
                                frmNewsNotice.order.IsSend = "false";
                                frmNewsNotice.order.receiveat = CurrentDateTime.Now;
                                _orderDataBc.UpdateOrderAndSaveOrderDetails(frmNewsNotice.order, frmNewsNotice.orderDetailList);
                                WXLog.Debug("小程序订单明细为空从服务器重新获取订单明细成功");
                            }
                            else
                            {
                                WXLog.Debug("小程序订单明细为空从服务器重新获取订单明细条数为0");
                                // With no items from the server either, the handler returns before
                                // the local status change, printing and closing. The popup stays
                                // open even though the platform has already confirmed the order.
                                return;
                            }
                        }
                    }catch(Exception ew)
                    {
                        // A failed refetch returns in the same way, with the popup left open.
                        WXLog.Error("小程序重新获取订单明细出错");
                        return;
                    }
                    // The accepted order leaves the new ones at once: the next pop-up is the earliest new order in the local
                    // database, where the cloud's state arrives only with the next download.
                    _orderDataBc.SetOrderStatusYiJieDan(frmNewsNotice.order.id);

                    // printKs receives the same order object that the auto-send steps below go on
                    // to update.
                    var args = new PrintInfo();
                    args.order = frmNewsNotice.order;
                    args.orderDetails = frmNewsNotice.orderDetailList;

                    //任务1：打印数据存入数据库，并启动打印
                    Thread t1 = new Thread(new ParameterizedThreadStart(printKs));
                    // The thread is not joined; dispatch and the next-order step run while
                    // printing is still in progress.
                    t1.Start(args);

                    //任务2：线上接单自动发送及切换订单状态
                    if (CurrUserLogin.CurrReadAllOpt.IsAutoSend)
                    {
                        if (frmNewsNotice.order.ordermode == (int)PosOrderMode.MeiTuan)
                        {
                            // The confirm reply is cleared, so with SendWay empty no dispatch reply is read.
                            result = "";
                            string sendWay = _orderDataBc.GetPosOptInfoByKey("SendWay");
                            if (!string.IsNullOrEmpty(sendWay))
                            {
                                // A non-numeric SendWay makes Convert.ToInt32 throw; the outer
                                // catch logs it, and the popup is not closed.
                                int nSendWay = Convert.ToInt32(sendWay);
                                // Myself sends the order with the stored sender name and phone
                                // number; any other SendWay value hands the order to the
                                // platform's own courier.
                                if (nSendWay == (int)SendWayMode.Myself)
                                {
                                    string senderName = _orderDataBc.GetPosOptInfoByKey("SenderName");
                                    string senderTel = _orderDataBc.GetPosOptInfoByKey("SenderTel");
                                    result = PosApi.SendByMyself(frmNewsNotice.order.id, senderName, senderTel);
                                    frmNewsNotice.order.mtOrMySend = (int)SendWayMode.Myself;
                                }
                                else
                                {
                                    result = PosApi.SendByMT(frmNewsNotice.order.id);
                                    frmNewsNotice.order.mtOrMySend = (int)SendWayMode.SendMT;
                                }
                            }
                            // As in the send dialog, the order is marked as dispatched only when a
                            // dispatch call was made and the platform accepted it; otherwise (SendWay
                            // empty, a refusal, or no reply from the cloud) it stays received and unsent,
                            // for staff to send by hand.
                            JObject sendJson = string.IsNullOrEmpty(result) ? new JObject() : PosApi.JsonToJobject(result);
                            // Dispatch replies are accepted under either a success key or an
                            // isSuccess key, each compared with "True".
                            if ("True".Equals((string)sendJson["success"]) || "True".Equals((string)sendJson["isSuccess"]))
                            {
                                frmNewsNotice.order.orderstatus = (int)OrderStatusMode.Yipeisong;
                                frmNewsNotice.order.IsSend = "true";
                                _orderDataBc.UpdateOrderData(frmNewsNotice.order);
                                // Stores the mode that was actually used back under SendWay.
                                _orderDataBc.SavePosOptInfo("SendWay", frmNewsNotice.order.mtOrMySend.ToString());
                            }
                        }
                        else
                        {                            
                                // Non-Meituan orders are marked as dispatched with no delivery
                                // call; SendWay, which only Meituan orders use, is left as set.
                                frmNewsNotice.order.mtOrMySend = (int)SendWayMode.NoUse;                            
                            frmNewsNotice.order.orderstatus = (int)OrderStatusMode.Yipeisong;
                            frmNewsNotice.order.IsSend = "true";
                            _orderDataBc.UpdateOrderData(frmNewsNotice.order);
                        }
                    }
                }
                else
                {
                    // The reply may carry its text under either "message" or "Message"; the
                    // lower-case key wins when both exist.
                    string str = (string)json["message"] == null ? (string)json["Message"] : (string)json["message"];
                    WXLog.Debug("NewsNoticeControl.cs中 确认ConfirmOrderForMT或ConfirmOrderForRLM失败");
                    // Only this exact platform reply starts SetOrderStatus on a Task. The error
                    // dialog below is still shown in that case.
                    if (!string.IsNullOrEmpty(str) && str.Equals("操作失败,订单已经确认过了"))
                    {
                        Task t = new Task(SetOrderStatus);
                        t.Start();
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = "订单确认失败";
                    }
                    else
                    {
                        str = "订单确认失败，具体原因：" + str;
                    }
                    FrmOrderMain frmMain = new FrmOrderMain();
                    frmMain.TopMost = false;
                    FrmConfirmDialog frmDialog = new FrmConfirmDialog();
                    frmDialog.StartPosition = FormStartPosition.CenterScreen;
                    frmDialog.SetInit(str, "关闭", "");
                    frmDialog.TopMost = true;
                    // Show, not ShowDialog, so the handler goes straight on to the next-order step
                    // while the message stays on top.
                    frmDialog.Show();
                    frmMain.TopMost = true;
                }

                // Next-order step. Pending new orders (Yixiadan) take precedence. Paid Wangjidan
                // orders are looked at only when no unhandled new order remains. When neither
                // exists, control falls through to clear the flag and close.
                if (isTimerSet)
                {
                    // isDeal marks entries that have already been put in front of staff, so only
                    // unseen ones count here.
                    var dNotDealNotice = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.isDeal == false);
                    if (dNotDealNotice.FirstOrDefault() != null)
                    {
                        var orderinfoNew = dNotDealNotice.FindAll(p => p.order.orderstatus == (int)OrderStatusMode.Yixiadan);

                        if (orderinfoNew.FirstOrDefault() != null)
                        {
                            //原计算方式为直接赋值获取，会导致修改最初List数据对象的值。
                            List<UnDealOrderInfo> tmpOrders = new List<UnDealOrderInfo>();
#region 解决三端数据共享改值问题
                            foreach (var d in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                            {
                                var dTmp = d;
                                if (dTmp.isDeal == false)
                                {
                                    var dNewOrder = new UnDealOrderInfo();
                                    dNewOrder.order = dTmp.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                    dNewOrder.isDeal = dTmp.isDeal;
                                    tmpOrders.Add(dNewOrder);
                                }
                            }
#endregion
                            // The next order shown comes from the local database through
                            // GetEarlyOrder, not from these copies.
                            if (tmpOrders.FirstOrDefault() != null)
                            {
                                List<UnDealOrderInfo> copyOrders = new List<UnDealOrderInfo>();
                                foreach (var t in tmpOrders)
                                {
                                    var dCopy = new UnDealOrderInfo();
                                    dCopy.order = t.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                    dCopy.isDeal = t.isDeal;
                                    copyOrders.Add(dCopy);
                                }
                                // Type 1 asks the database for the earliest order of the new-order
                                // kind within today's range.
                                UnDealOrderInfo orderinfo = GetEarlyOrder(1);
                                // Nothing found: the shared flag is cleared and the popup closes.
                                if (orderinfo.order == null)
                                {
                                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                    frmNewsNotice.Close();
                                    return;
                                }

                                // Marks the first shared entry with the same id as handled, so
                                // later passes skip it; an order not present in the shared list
                                // marks nothing.
                                var sharedEntry = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                                if (sharedEntry != null)
                                    sharedEntry.isDeal = true;
                                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;
                                // Items for the next order are fetched from the server, kept in
                                // the shared LastOrderDetailInfo, and saved locally before the
                                // popup shows them.
                                string orderDetails = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                                CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(orderDetails);
                                _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);
                                WXLog.Debug("当前员工接单：" + orderinfo.order.id);
                                // The popup is reused for the next order. Returning here skips the
                                // close at the end, so the popup stays open.
                                frmNewsNotice.SetInit(false, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                frmNewsNotice.Invalidate();
                                return;
                            }
                        }
                        else
                        {
                            // Only Wangjidan orders that are also paid qualify; the sorted
                            // sequence is built but the order actually shown comes from
                            // GetEarlyOrder(2).
                            var orderinfoPay = dNotDealNotice.FindAll(p => (p.order.orderstatus == (int)OrderStatusMode.Wangjidan && p.order.paystatus == (int)PayStatusTypeMode.Paid));
                            if (orderinfoPay.FirstOrDefault() != null)
                            {
                                var orderinfoPay_orderby = orderinfoPay.OrderBy(p => p.order.createat);
                                //原计算方式为直接赋值获取，会导致修改最初List数据对象的值。
                                List<UnDealOrderInfo> tmpOrders = new List<UnDealOrderInfo>();
                                #region 解决三端数据共享改值问题
                                foreach (var d in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                                {
                                    var dTmp = d;
                                    if (dTmp.isDeal == false)
                                    {
                                        var dNewOrder = new UnDealOrderInfo();
                                        dNewOrder.order = dTmp.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                        dNewOrder.isDeal = dTmp.isDeal;
                                        tmpOrders.Add(dNewOrder);
                                    }
                                }
                                #endregion
                                if (tmpOrders.FirstOrDefault() != null)
                                {
                                    List<UnDealOrderInfo> copyOrders = new List<UnDealOrderInfo>();
                                    foreach (var t in tmpOrders)
                                    {
                                        var dCopy = new UnDealOrderInfo();
                                        dCopy.order = t.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                        dCopy.isDeal = t.isDeal;
                                        copyOrders.Add(dCopy);
                                    }
                                    // Type 2 asks the database for the earliest order of the
                                    // paid-order kind.
                                    UnDealOrderInfo orderinfo = GetEarlyOrder(2);
                                    if (orderinfo.order == null)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                        frmNewsNotice.Close();
                                        return;
                                    }
                                    var sharedEntry = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                                    if (sharedEntry != null)
                                        sharedEntry.isDeal = true;
                                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;
                                    string orderDetails = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                                    CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(orderDetails);
                                    _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);
                                    // The refund form is shown modelessly, and control falls
                                    // through to clear the flag and close the notice popup.
                                    this.frmRefundOrder = new FrmRefundOrder();
                                    this.frmRefundOrder.SetInit(true, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                    this.frmRefundOrder.Show();
                                    // If the form disposed itself while loading, the field is
                                    // cleared so no disposed form is kept.
                                    if (this.frmRefundOrder.IsDisposed)
                                        this.frmRefundOrder = null;
                                }
                            }
                        }
                    }
                    // Reached whenever the popup was not reloaded with another order.
                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                }
                frmNewsNotice.Close();
            }catch(Exception ex)
            {
                // Any exception in confirm, dispatch or the next-order step ends up here, so the
                // final close is skipped.
                WXLog.Debug("接单后出现异常："+ex.ToString());
            }
        }

        /// <summary>
        /// Cancels the popup's order on its platform with a reason chosen by staff, then runs the
        /// same next-order step as accepting.
        /// </summary>
        private void metroBtnReject_Click(object sender, EventArgs e)
        {
            // Unlike the accept handler, this check does not return; once its dialog is closed,
            // the reason dialog still opens.
            if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
            {
                FrmConfirmDialog frmDialog = new FrmConfirmDialog();
                frmDialog.StartPosition = FormStartPosition.CenterScreen;
                frmDialog.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                frmDialog.ShowDialog();
            }
            string refuseReason = "";
            frmRefusalReason = new FrmRefusalReason();
            DialogResult res = frmRefusalReason.ShowDialog();
            // Cancel leaves the order and popup untouched.
            if (res == DialogResult.Cancel)
                return;
            // Any result other than Cancel expects the reason dialog to have set Tag to a string;
            // a null Tag makes Replace throw, and this handler has no catch. Plus signs and spaces
            // are removed, so "no stock + busy" is sent as "nostockbusy".
            refuseReason = (string)frmRefusalReason.Tag;
            refuseReason = refuseReason.Replace("+","");
            refuseReason = refuseReason.Replace(" ","");
            string result = "";
            // MeiTuan cancels pass an empty second argument; the ELM call passes "others".
            if (frmNewsNotice.order.ordermode == (int)PosOrderMode.MeiTuan) result = PosApi.CancelOrderForMT(frmNewsNotice.order.id, "", refuseReason);
            else result = PosApi.CancelOrderForELM(frmNewsNotice.order.id, "others", refuseReason);

            JObject json = PosApi.JsonToJobject(result);
            // Only a "True" isSuccess marks the order YiQuxiao locally. On failure, the order
            // keeps its local status, and the handler still moves on to the next order after the
            // dialog closes.
            if ("True".Equals((string)json["isSuccess"]))
            {
                frmNewsNotice.order.orderstatus = (int)OrderStatusMode.YiQuxiao;
                _orderDataBc.UpdateOrderData(frmNewsNotice.order);
            }
            else
            {
                string str = (string)json["message"] == null ? (string)json["Message"] : (string)json["message"];
                FrmConfirmDialog frmDialog = new FrmConfirmDialog();
                frmDialog.StartPosition = FormStartPosition.CenterScreen;
                if (string.IsNullOrEmpty(str))
                {
                    frmDialog.SetInit("订单确认失败", "关闭", "");
                }
                else
                {
                    str = "订单确认失败，具体原因：" + str;
                    frmDialog.SetInit(str, "关闭", "");
                }
                frmDialog.ShowDialog();
            }
            // Same selection as in the accept handler: new orders first with GetEarlyOrder(1),
            // then paid Wangjidan orders with GetEarlyOrder(2), clearing the flag and closing
            // otherwise.
            if (isTimerSet)
            {
                var dNotDealNotice = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.isDeal == false);
                if (dNotDealNotice.FirstOrDefault() != null)
                {
                    var orderinfoNew = dNotDealNotice.FindAll(p => p.order.orderstatus == (int)OrderStatusMode.Yixiadan);

                    if (orderinfoNew.FirstOrDefault() != null)
                    {
                        //原计算方式为直接赋值获取，会导致修改最初List数据对象的值。
                        List<UnDealOrderInfo> tmpOrders = new List<UnDealOrderInfo>();
#region 解决三端数据共享问题
                        foreach (var d in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                        {
                            var dTmp = d;
                            if (dTmp.isDeal == false)
                            {
                                var dNewOrder = new UnDealOrderInfo();
                                dNewOrder.order = dTmp.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                dNewOrder.isDeal = dTmp.isDeal;
                                tmpOrders.Add(dNewOrder);
                            }
                        }
#endregion
                        if (tmpOrders.FirstOrDefault() != null)
                        {
                            List<UnDealOrderInfo> copyOrders = new List<UnDealOrderInfo>();
                            foreach (var t in tmpOrders)
                            {
                                var dCopy = new UnDealOrderInfo();
                                dCopy.order = t.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                dCopy.isDeal = t.isDeal;
                                copyOrders.Add(dCopy);
                            }
                            UnDealOrderInfo orderinfo = GetEarlyOrder(1);
                            if (orderinfo.order == null)
                            {
                                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                frmNewsNotice.Close();
                                return;
                            }
                            var sharedEntry = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                            if (sharedEntry!=null)
                            sharedEntry.isDeal = true;
                            CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;

                            string orderDetails = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                            CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(orderDetails);
                            _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);
                            WXLog.Debug("当前员工拒绝接单：" + orderinfo.order.id);
                            frmNewsNotice.SetInit(false, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                            frmNewsNotice.Invalidate();
                            return;
                        }
                    }
                    else
                    {
                        var orderinfoPay = dNotDealNotice.FindAll(p => (p.order.orderstatus == (int)OrderStatusMode.Wangjidan && p.order.paystatus == (int)PayStatusTypeMode.Paid));
                        if (orderinfoPay.FirstOrDefault() != null)
                        {
                            var orderinfoPay_orderby = orderinfoPay.OrderBy(p => p.order.createat);
                            //原计算方式为直接赋值获取，会导致修改最初List数据对象的值。
                            List<UnDealOrderInfo> tmpOrders = new List<UnDealOrderInfo>();
                            #region 解决三端数据共享问题
                            foreach (var d in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                            {
                                var dTmp = d;
                                if (dTmp.isDeal == false)
                                {
                                    var dNewOrder = new UnDealOrderInfo();
                                    dNewOrder.order = dTmp.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                    dNewOrder.isDeal = dTmp.isDeal;
                                    tmpOrders.Add(dNewOrder);
                                }
                            }
                            #endregion
                            if (tmpOrders.FirstOrDefault() != null)
                            {
                                List<UnDealOrderInfo> copyOrders = new List<UnDealOrderInfo>();
                                foreach (var t in tmpOrders)
                                {
                                    var dCopy = new UnDealOrderInfo();
                                    dCopy.order = t.order.CopyToT<OrderDal.PosOrderInfo>(new OrderDal.PosOrderInfo());
                                    dCopy.isDeal = t.isDeal;
                                    copyOrders.Add(dCopy);
                                }
                                UnDealOrderInfo orderinfo = GetEarlyOrder(2);
                                if (orderinfo.order == null)
                                {
                                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                    frmNewsNotice.Close();
                                    return;
                                }
                                var sharedEntry = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                                if (sharedEntry != null)
                                    sharedEntry.isDeal = true;
                                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;

                                string orderDetails = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                                CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(orderDetails);
                                _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);
                                this.frmRefundOrder = new FrmRefundOrder();
                                this.frmRefundOrder.SetInit(true, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                this.frmRefundOrder.Show();
                                if (this.frmRefundOrder.IsDisposed)
                                    this.frmRefundOrder = null;
                            }
                        }
                    }

                }
                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
            }
            frmNewsNotice.Close();
        }
        /// <summary>
        /// Rebuilds the grid from orderDetailInfo and sets the created and delivery time labels.
        /// The grid is detached from the binding source while rows are added and then attached
        /// again.
        /// </summary>
        private void BindData()
        {
            List<NoticeDetailInfo> detailInfoes = ConvertToNoticeDetailInfo(orderDetailInfo);
            this.detailInfoBs.Clear();
            this.metroGridDetailInfos.DataSource = null;
            // Setting a type as DataSource fixes the item type and columns before any row is
            // added.
            this.detailInfoBs.DataSource = typeof(DetailInfoNoticeGridClass);
            foreach (var item in detailInfoes)
            {
                this.detailInfoBs.Add(new DetailInfoNoticeGridClass(item.No, item.nOrderId, item.sDetailName, item.sQty));
            }
            this.metroGridDetailInfos.DataSource = this.detailInfoBs;
            // "tthh:mm" gives the AM/PM designator of the current culture before a 12-hour time,
            // so 14:05 shows as the afternoon designator followed by 02:05.
            this.metroLblCreateDate.Text = Convert.ToDateTime(this.orderInfo.createat).ToString("tthh:mm");
            // An empty or null allocationdate means no scheduled time, and the label shows the
            // immediate-delivery text instead.
            this.metroLblServiceDate.Text = (this.orderInfo.allocationdate!=null && this.orderInfo.allocationdate!="") ? Convert.ToDateTime(this.orderInfo.allocationdate).ToString("tthh:mm") : "立即送达";
            if (this.metroGridDetailInfos.Rows.Count>0)
            {
                int iRowCount = this.metroGridDetailInfos.Rows.Count;
                for (int i = 0; i < iRowCount;i++)
                {
                    // Alternating shading: even indexes get 231 grey and odd ones the darker 217,
                    // so row 0 is light and row 1 is dark.
                    if (i % 2 == 1)
                        this.metroGridDetailInfos.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                    else
                        this.metroGridDetailInfos.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
                }
            }
        }

        /// <summary>
        /// Returns an entry with isDeal false whose order is the database's earliest order of the
        /// given type between dtStart and dtEnd. No order is assigned when none is found or the
        /// query throws; callers test order for null.
        /// </summary>
        private UnDealOrderInfo GetEarlyOrder(int type)
        {
            UnDealOrderInfo res = new UnDealOrderInfo();
            try
            {
                res.isDeal = false;
                PosOrderInfo posorderEarlyOrder = _orderDataBc.GetEarlyOrderInfo(type, dtStart, dtEnd);
                if (posorderEarlyOrder != null)
                    res.order = posorderEarlyOrder;
            }
            catch(Exception ex)
            {
                WXLog.Debug("获取数据库中时间最早的订单处理过程中产生错误"+ex.ToString());
            }
            return res;
        }

        /// <summary>
        /// Maps detail lines to grid rows numbered from 1, each carrying the id of the order being
        /// shown rather than an id from the line itself.
        /// </summary>
        private List<NoticeDetailInfo> ConvertToNoticeDetailInfo(List<OrderDal.PosOrderDetail> orderDetails)
        {
            List<NoticeDetailInfo> detailInfoes = new List<NoticeDetailInfo>();
            NoticeDetailInfo detailInfo;
            int i = 0;
            foreach (var od in orderDetails)
            {
                i++;
                detailInfo = new NoticeDetailInfo();
                detailInfo.No = i;
                detailInfo.nOrderId = orderInfo.id;
                detailInfo.sDetailName = od.goodsinfoname;
                // quantity is nullable; a line with no quantity makes Value throw. A quantity of 2
                // shows as "X2.00".
                detailInfo.sQty = "X" + od.quantity.Value.ToString("0.00");
                detailInfoes.Add(detailInfo);
            }
            return detailInfoes;
        }

        /// <summary>
        /// 确定订单后小程序订单状态有时候还是已下单，但实际后台订单状态已经更改为已接单，因为小程序订单状态改变需要去网络请求微信服务器，进而再去后台数据库中做判断，导致时间过长前台
        /// 设置的订单状态又改成了已下单；先加个判断处理后台数据的订单状态
        /// </summary>
        private void SetOrderStatus()
        {
            string orderId = frmNewsNotice.order.id;
            WXLog.Debug("当前订单已经被确认，手动调用接口更改当前后台订单状态为已接单；订单ID："+orderId);
            // Runs on a Task started by the accept failure path: the platform status is changed
            // first, and the local status only after a success reply.
            string settingStatus = PosApi.ChangeOrderStatus(orderId, "ORDERSTATUS_YIJIEDAN",null);
            WXLog.Debug("当前订单已经被确认，手动调用接口更改当前后台订单状态为已接单；订单ID：" + orderId+"，接口返回"+settingStatus);
            JObject json = PosApi.JsonToJobject(settingStatus);
            if ("true".Equals((string)json["success"]))
            {
                bool bl =  _orderDataBc.SetOrderStatusYiJieDan(orderId);
                WXLog.Debug("设置本地订单为已接单结果：" + bl);
            }
        }

        /// <summary>
        /// Thread body for accept printing: a label or kitchen ticket, then possibly a receipt.
        /// Every exception is caught and logged, so a print fault cannot end the process from this
        /// thread.
        /// </summary>
        private void printKs(object obj)
        {
            try
            {
                PrintInfo pars = (PrintInfo)obj;
                PosPrintController controller = new global::OrderPrint.PosPrintController.PosPrintController();
                // An empty item list is only logged; printing still goes ahead.
                if (pars.orderDetails.Count == 0)
                {
                    WXLog.Debug("手动接单订单明细为空");
                }
                string isPrintLabelSt = controller.ReadPosOptValue("IsPrintLabel", "0");
                // Label printing is on only when the stored IsPrintLabel value parses to
                // IsPrintLabelMode.Yes; when unset the default is "0".
                bool isPrintLabel = (!string.IsNullOrEmpty(isPrintLabelSt) && Convert.ToInt32(isPrintLabelSt)==(int)IsPrintLabelMode.Yes);
                //退单的要额外处理
                if (isPrintLabel)
                {
                    // A cancelled order gets refund-marked text on its label or ticket; every
                    // other status gets the normal kitchen-ticket text.
                    if (pars.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                    {
                        controller.LabelOrder(pars.order, pars.orderDetails, (int)OrderPrintType.Chudadan, isPrintLabel, "(退)");
                    }
                    else
                    {
                        controller.LabelOrder(pars.order, pars.orderDetails, (int)OrderPrintType.Chudadan, isPrintLabel, "");
                    }
                }
                else
                {
                    if (pars.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                    {
                        controller.ChudaOrder(pars.order, pars.orderDetails, (int)OrderPrintType.Chudadan, "退单");
                    }
                    else
                    {
                        controller.ChudaOrder(pars.order, pars.orderDetails, (int)OrderPrintType.Chudadan, "厨打单");
                    }
                }

                // The receipt is printed based on this order's mode, or when printing after
                // receipt is turned on.
                if (pars.order.ordermode == (int)PosOrderMode.Delicacy || CurrUserLogin.isPrintAfterRecive)
                {
                    controller.OrderPrint(pars.order, pars.orderDetails, "");
                }
            }
            catch(Exception ex)
            {
                WXLog.Error("NewsNoticeControl.cs的printKs方法异常", ex);
            }
        }

        /// <summary>
        /// Prints only the customer receipt. Unlike printKs it has no try/catch, so any error
        /// propagates to whatever thread runs it.
        /// </summary>
        private void printPd(object obj)
        {
            PrintInfo pars = (PrintInfo)obj;
            PosPrintController controller = new global::OrderPrint.PosPrintController.PosPrintController();
            controller.OrderPrint(pars.order, pars.orderDetails, "");
        }
    }
}
