/*
 * Runs a refund-request window: the constructor takes one order, its detail lines and the window's
 * labels, grid, buttons and binding source, fills them through BindData, and attaches the button
 * handlers. Accept and Reject send the decision to a server call chosen by the order's ordermode,
 * copy the resulting status onto the window's order and save it locally through OrderDataBc. When
 * the control was created with isTimerBy true, both handlers then check the shared
 * CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList and either reload this window with the next
 * refund order or open a new-order notice. They also update the shared isExistDealOrder flag and
 * LastOrderDetailInfo along the way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MetroFramework.Controls;

using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.Util;

using OrderDal;

using allaZa.GridData;
using allaZa.View;
using allaZa.PosWeb;
using belbebex.wpos.App.Components.UserDefined.Controls;
using Newtonsoft.Json.Linq;

using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// 退款订单处理控制器
    /// </summary>
    public class RefundOrderControl
    {
        /// <summary>
        /// 订单信息
        /// </summary>
        private PosOrderInfo orderInfo = new PosOrderInfo();

        /// <summary>
        /// 本地订单详细信息集合
        /// </summary>
        private List<PosOrderDetail> orderDetailInfo = new List<PosOrderDetail>();

        /// <summary>
        /// 退款申请时间
        /// </summary>
        private MetroLabel metroLblRefundDate;

        /// <summary>
        /// 订单编码
        /// </summary>
        private MetroLabel metroLblOrderCode;

        /// <summary>
        /// 取货时间
        /// </summary>
        private MetroLabel metroLblServiceDate;

        /// <summary>
        /// 订单状态
        /// </summary>
        private MetroLabel metroLblOrderStatus;

        /// <summary>
        /// 退款原因
        /// </summary>
        private MetroTextBox metroLblRefundReason;

        /// <summary>
        /// 订单详细
        /// </summary>
        private MetroGrid metroGridDetailInfos;

        /// <summary>
        /// 接受
        /// </summary>
        private MetroButton metroBtnReceive;

        /// <summary>
        /// 拒绝
        /// </summary>
        private MetroButton metroBtnReject;

        /// <summary>
        /// 联系顾客
        /// </summary>
        private MetroButton metroBtnConnect;

        //订单详细绑定数据
        private BindingSource detailInfoBs;

        /// <summary>
        /// 记录定时查询过程中是否发现未处理的新订单
        /// </summary>
        private bool isTimerSet = false;

        /// <summary>
        /// 退货单详情窗体
        /// </summary>
        private FrmRefundOrder frmRefundOrder;

        /// <summary>
        /// 新消息提醒窗体
        /// </summary>
        private FrmNewsNotice frmNewsNotice;

        /// <summary>
        /// 查询时间范围(从)
        /// </summary>
        private DateTime dtStart = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00"); 
        /// <summary>
        /// 查询时间范围(到)
        /// </summary>
        private DateTime dtEnd = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");

        /// <summary>
        /// 记录退款原因的窗体
        /// </summary>
        private FrmRefusalReason frmRefusalReason;

        /// <summary>
        /// Created in the constructor. It saves order status and detail lines locally and answers
        /// the earliest-order query in GetEarlyOrder.
        /// </summary>
        private OrderDataBc _orderDataBc = null;

        /// <summary>
        /// 退款订单处理控制器构造函数
        /// </summary>
        /// <param name="orderinfo">订单信息</param>
        /// <param name="orderDetailinfo">订单详细信息</param> 
        public RefundOrderControl(bool isFirst, bool isTimerBy, PosOrderInfo orderinfo, List<PosOrderDetail> orderDetailinfo, MetroLabel lblRefundDate, MetroLabel lblOrderCode, MetroLabel lblServiceDate, MetroLabel lblOrderStatus, MetroTextBox lblRefundReason, MetroGrid gridDetailInfos, MetroButton btnReceive, MetroButton btnReject, MetroButton btnConnect, BindingSource dataBs,FrmRefundOrder form)
        {
            // isTimerSet decides whether Accept and Reject look for a next order after finishing;
            // when false, both simply close the window.
            this.isTimerSet = isTimerBy;
            this.orderInfo = orderinfo;
            this.orderDetailInfo = orderDetailinfo;
            this.metroLblRefundDate = lblRefundDate;
            this.metroLblOrderCode = lblOrderCode;
            this.metroLblOrderStatus = lblOrderStatus;
            this.metroLblRefundReason = lblRefundReason;
            this.metroLblServiceDate = lblServiceDate;
            this.metroGridDetailInfos = gridDetailInfos;
            this.metroBtnReceive = btnReceive;
            this.metroBtnReject = btnReject;
            this.metroBtnConnect = btnConnect;
            this.detailInfoBs = dataBs;
            this.frmRefundOrder = form;
            _orderDataBc = new OrderDataBc();
            // Click uses +=, so binding again on the same buttons would run each handler once more
            // per click. Only the first construction for a set of buttons should pass isFirst
            // true. BindData runs every time, so a reused window always shows the order passed in.
            if (isFirst) this.BindEvent();
            this.BindData();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            //接受
            this.metroBtnReceive.Click += metroBtnReceive_Click;
            //拒绝
            this.metroBtnReject.Click += metroBtnReject_Click;
            //联系顾客
            this.metroBtnConnect.Click += metroBtnConnect_Click;
            
        }

        /// <summary>
        /// 接受
        /// </summary>
        private void metroBtnReceive_Click(object sender, EventArgs e)
        {
            // Any exception in the accept flow, from the server call, JSON parsing or the
            // next-order lookup, ends up in the catch below. It is logged there and the final
            // Close is skipped, so the window stays open.
            try
            {
                // The warning dialog is modal; once the operator closes it, execution goes on to
                // the server call below.
                if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
                {
                    FrmConfirmDialog noConnector = new FrmConfirmDialog();
                    noConnector.StartPosition = FormStartPosition.CenterScreen;
                    noConnector.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                    noConnector.ShowDialog();
                }


                // MeiTuan orders go to AgreeRefund with a fixed reason text; every other ordermode
                // goes to AgreeRefundELM with only the order id.
                string respAgreeRefund = string.Empty;
                if (frmRefundOrder.order.ordermode == (int)PosOrderMode.MeiTuan)
                {
                    respAgreeRefund = PosApi.AgreeRefund(frmRefundOrder.order.id, "退款原因不详");
                }
                else
                {
                    respAgreeRefund = PosApi.AgreeRefundELM(frmRefundOrder.order.id);
                }
                
                //同意退款申请
                JObject jsagreeRefunds = PosApi.JsonToJobject(respAgreeRefund);
                // Success requires the isSuccess token to convert to the exact string "True". A
                // JSON boolean true converts to "True" and passes. A string "true" or a missing
                // key, which gives null, counts as failure.
                if ("True".Equals((string)jsagreeRefunds["isSuccess"]))
                {
                    // The window's own order object is changed before it is saved, so later reads
                    // of frmRefundOrder.order in this handler see the new status.
                    frmRefundOrder.order.orderstatus = (int)OrderStatusMode.Wangjidan;
                    frmRefundOrder.order.paystatus = 3;

                    _orderDataBc.UpdateOrderData(frmRefundOrder.order);

                    // If the response has no message the default text is shown; otherwise the
                    // server's message is displayed as given.
                    string sMsg = (jsagreeRefunds["message"] == null ? "退款成功" : (string)jsagreeRefunds["message"]); //操作提示
                    WindowsControl.ShowTextWindows(frmRefundOrder, sMsg);
                }
                else
                {
                    // On failure the server's reason, or a generic hint when none is sent, is
                    // shown in a modal dialog before the local data is brought back in line with
                    // the server.
                    string sMsg = (jsagreeRefunds["message"] == null ? "请检查当前配置" : (string)jsagreeRefunds["message"]); //操作提示
                    FrmConfirmDialog noConnector = new FrmConfirmDialog();
                    noConnector.StartPosition = FormStartPosition.CenterScreen;
                    noConnector.SetInit("同意退款失败。。。失败原因：" + sMsg, "关闭", "");
                    noConnector.ShowDialog();

                    // This resync is best effort: any exception is swallowed, so a failed lookup
                    // never stops the window from moving on to the next order.
                    try
                    {
                        // The start and end arguments are both the order's createat, so the query
                        // covers the moment the order was created.
                        string returns = PosApi.GetAllOrder(frmRefundOrder.order.createat, frmRefundOrder.order.createat, 0);//获取服务端订单数据
                        List<PosOrderInfo> newOrder = DownloadPosOrder.ConvertToPosOrder(returns);
                        // The server list is matched by ordercode. Only orderstatus and paystatus
                        // are copied, and nothing is saved when no order matches.
                        PosOrderInfo ee = newOrder.Where(u => u.ordercode == frmRefundOrder.order.ordercode).FirstOrDefault();
                        if (ee != null)
                        {
                            //修改本地存储信息
                            frmRefundOrder.order.orderstatus = ee.orderstatus;
                            frmRefundOrder.order.paystatus = ee.paystatus;
                            _orderDataBc.UpdateOrderData(frmRefundOrder.order);
                        }
                    }
                    catch (Exception ex)
                    {}
                   
                }
                 

                //刷新当前界面，加载下一个订单
                if (isTimerSet)
                {
                    //判断是否有新单
                    List<UnDealOrderInfo> unDealOrder = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.isDeal == false);
                    // The snapshot holds only entries not yet dealt with. If it is empty, control
                    // skips straight to clearing isExistDealOrder and closing the window.
                    if (unDealOrder.FirstOrDefault() != null)
                    {
                        // First choice is entries in Wangjidan status with paystatus Paid.
                        // BindData labels Wangjidan as a refund being applied for, so these are
                        // more refund requests for this same window.
                        List<UnDealOrderInfo> newOrder = unDealOrder.FindAll(p => p.order.orderstatus == (int)OrderStatusMode.Wangjidan && p.order.paystatus == (int)PayStatusTypeMode.Paid);
                        if (newOrder.FirstOrDefault() != null)
                        {
                            // Undealt entries are copied with CopyToT into fresh PosOrderInfo
                            // objects, so the shared list's orders are not altered here.
                            List<UnDealOrderInfo> unConfrimList = new List<UnDealOrderInfo>();
                            foreach (var item in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                            {
                                UnDealOrderInfo orderInfo = item;
                                if (!orderInfo.isDeal)
                                {
                                    UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                    needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                    needAddOrder.isDeal = orderInfo.isDeal;
                                    unConfrimList.Add(needAddOrder);
                                }
                            }
                            if (unConfrimList.FirstOrDefault() != null)
                            {
                                //将第一个未处理的订单作为下一个订单。
                                List<UnDealOrderInfo> newOrders = new List<UnDealOrderInfo>();
                                foreach (UnDealOrderInfo item in unConfrimList)
                                {
                                    UnDealOrderInfo orderInfo = item;
                                    UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                    needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                    needAddOrder.isDeal = orderInfo.isDeal;
                                    newOrders.Add(needAddOrder);
                                }
                                // The next order comes from the local database through
                                // GetEarlyOrder, not from the in-memory list. If nothing lies
                                // within today's range, order is null and the window closes with
                                // isExistDealOrder cleared.
                                UnDealOrderInfo orderinfo = GetEarlyOrder(2);//最早的退款单
                                if (orderinfo.order == null)
                                {
                                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                    frmRefundOrder.Close();
                                    return;
                                }

                                //修改订单集合状态
                                UnDealOrderInfo newOrderInfo = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                                if (newOrderInfo != null)
                                    newOrderInfo.isDeal = true;

                                // The flag stays true while the window is reused for the new
                                // order; paths that end in Close reset it to false.
                                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;

                                //获取订单详细信息
                                string returnDetail = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                                // Detail lines are fetched from the server and kept in the shared
                                // LastOrderDetailInfo, then saved locally under the new order's
                                // id, before the window is rebuilt from them.
                                CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(returnDetail);
               

                                _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);

                                // The same window is reinitialised with the new order, passing
                                // false as the first argument, and the return skips the Close
                                // below so it stays open.
                                frmRefundOrder.SetInit(false, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                frmRefundOrder.Invalidate();
                                return;
                            }
                        }
                        else
                        {
                            // Reached only when no undealt refund entries exist. Undealt entries
                            // in Yixiadan status are then handled by opening a notice window
                            // instead of reusing this one.
                            List<UnDealOrderInfo> newOrder2 = unDealOrder.FindAll(p => p.order.orderstatus == (int)OrderStatusMode.Yixiadan);
                            if (newOrder2.FirstOrDefault() != null)
                            {
                                List<UnDealOrderInfo> unConfrimList = new List<UnDealOrderInfo>();
                                foreach (var item in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                                {
                                    UnDealOrderInfo orderInfo = item;
                                    if (!orderInfo.isDeal)
                                    {
                                        UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                        needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                        needAddOrder.isDeal = orderInfo.isDeal;
                                        unConfrimList.Add(needAddOrder);
                                    }
                                }
                                if (unConfrimList.FirstOrDefault() != null)
                                {
                                    //将第一个未处理的订单作为下一个订单。
                                    List<UnDealOrderInfo> newOrders = new List<UnDealOrderInfo>();
                                    foreach (UnDealOrderInfo item in unConfrimList)
                                    {
                                        UnDealOrderInfo orderInfo = item;
                                        UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                        needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                        needAddOrder.isDeal = orderInfo.isDeal;
                                        newOrders.Add(needAddOrder);
                                    }
                                    // The type argument here differs from the refund branch, so
                                    // the database query for the earliest order uses type 1
                                    // instead of 2.
                                    UnDealOrderInfo orderinfo = GetEarlyOrder(1);
                                    if (orderinfo.order == null)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                        frmRefundOrder.Close();
                                        return;
                                    }

                                    UnDealOrderInfo newOrderInfo = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                                    if (newOrderInfo != null)
                                        newOrderInfo.isDeal = true;

                                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;

                                    //获取订单详细信息
                                    string returnDetail = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                                    CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(returnDetail);


                                    _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);

                                    // The notice opens non-modally and on top. There is no return
                                    // in this branch, so execution goes on to reset
                                    // isExistDealOrder to false and close this refund window.
                                    frmNewsNotice = new FrmNewsNotice();
                                    frmNewsNotice.SetInit(true, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                    frmNewsNotice.TopMost = true;
                                    frmNewsNotice.Show();
                                    // If the notice disposed itself during Show, the field is
                                    // cleared so it holds no disposed form.
                                    if (frmNewsNotice.IsDisposed)
                                        frmNewsNotice = null;
                                }
                            }
                        }
                    }
                    //END

                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                }

                //关闭当前窗体
                frmRefundOrder.Close();

            }
            catch (Exception ex)
            {
                // Only logs. The operator sees no message, and the window stays open because Close
                // was not reached.
                WXLog.Error("操作失败，", ex);
            }
        }

        /// <summary>
        /// 拒绝
        /// </summary>
        private void metroBtnReject_Click(object sender, EventArgs e)
        {
            // As in Accept, the connection warning is modal and the reject flow continues once it
            // is dismissed.
            if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
            {
                FrmConfirmDialog noConnector = new FrmConfirmDialog();
                noConnector.StartPosition = FormStartPosition.CenterScreen;
                noConnector.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                noConnector.ShowDialog();
 
            }


            // Stays empty unless the reason dialog returns something other than Cancel.
            string reasonCode = "";
            // The reason dialog is modal; its chosen reason comes back through its Tag.
            frmRefusalReason = new FrmRefusalReason();
            DialogResult result = frmRefusalReason.ShowDialog();

            // 如果 按下取消按钮，目前只有最后一个退款单有该功能。退单弹窗后，操作员取消退单
            //new方式重新加载
            if (result == DialogResult.Cancel)
            {
                // Cancelling stops here, with no server call, no status change and no change to
                // the window.
                return;
            }
            else
            {
                // Tag is cast to string and every '+' and space is removed, so a Tag of "a + b"
                // becomes "ab".
                reasonCode = (string)frmRefusalReason.Tag;
                reasonCode = reasonCode.Replace("+", "");
                reasonCode = reasonCode.Replace(" ", "");
            }

            string respRejectRefund = "";

            // MeiTuan orders get "其他" (other) when the cleaned reason is empty; every other
            // ordermode sends the reason as it is, even when empty.
            if (frmRefundOrder.order.ordermode == (int)PosOrderMode.MeiTuan)
            {
                respRejectRefund = PosApi.RejectRefund(frmRefundOrder.order.id, reasonCode=="" ? "其他" : reasonCode);
            }
            else
            {
                respRejectRefund = PosApi.RejectRefundELM(frmRefundOrder.order.id, reasonCode);
            }
            
            
            //拒绝退款申请
            JObject jsrefuseRefund = PosApi.JsonToJobject(respRejectRefund);
            // Success uses the same exact "True" test as Accept. On failure only a message window
            // is shown, with no resync from the server, and the next-order flow below still runs.
            if ("True".Equals((string)jsrefuseRefund["isSuccess"]))
            {
                // The status is set to Wangjidan as in Accept, but paystatus gets a different
                // value, 4, which is then saved through UpdateOrderData.
                frmRefundOrder.order.orderstatus = (int)OrderStatusMode.Wangjidan;
                frmRefundOrder.order.paystatus = 4;

                _orderDataBc.UpdateOrderData(frmRefundOrder.order);
                
            }
            else
            {
                //操作失败
                WindowsControl.ShowTextWindows(frmRefundOrder, "拒绝退款失败。。。请检查相关配置是否正常");
            }

            //刷新当前界面，加载下一个订单
            if (isTimerSet)
            {
                //判断是否有新单
                List<UnDealOrderInfo> unDealOrder = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.isDeal == false);
                // Same next-order selection as in Accept: refund entries first, reloading this
                // window, then Yixiadan entries in a notice. Unlike Accept, this handler has no
                // try/catch, so an exception here reaches the button's Click caller.
                if (unDealOrder.FirstOrDefault() != null)
                {
                    List<UnDealOrderInfo> newOrder = unDealOrder.FindAll(p => p.order.orderstatus == (int)OrderStatusMode.Wangjidan && p.order.paystatus == (int)PayStatusTypeMode.Paid);
                    if (newOrder.FirstOrDefault() != null)
                    {
                        List<UnDealOrderInfo> unConfrimList = new List<UnDealOrderInfo>();
                        foreach (var item in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                        {
                            UnDealOrderInfo orderInfo = item;
                            if (!orderInfo.isDeal)
                            {
                                UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                needAddOrder.isDeal = orderInfo.isDeal;
                                unConfrimList.Add(needAddOrder);
                            }
                        }
                        if (unConfrimList.FirstOrDefault() != null)
                        {
                            //将第一个未处理的订单作为下一个订单。
                            List<UnDealOrderInfo> newOrders = new List<UnDealOrderInfo>();
                            foreach (UnDealOrderInfo item in unConfrimList)
                            {
                                UnDealOrderInfo orderInfo = item;
                                UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                needAddOrder.isDeal = orderInfo.isDeal;
                                newOrders.Add(needAddOrder);
                            }
                            // A null order from the database closes the window with
                            // isExistDealOrder cleared, as in Accept.
                            UnDealOrderInfo orderinfo = GetEarlyOrder(2);//最早的退款单
                            if (orderinfo.order == null)
                            {
                                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                frmRefundOrder.Close();
                                return;
                            }

                            //修改订单集合状态
                            UnDealOrderInfo newOrderInfo = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                            if (newOrderInfo != null)
                                newOrderInfo.isDeal = true;

                            CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;

                            //获取订单详细信息
                            string returnDetail = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                            CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(returnDetail);


                            _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);

                            // Reloading instead of closing; the return keeps this window open for
                            // the next refund order.
                            frmRefundOrder.SetInit(false, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                            frmRefundOrder.Invalidate();
                            return;
                        }
                    }
                    else
                    {
                        List<UnDealOrderInfo> newOrder2 = unDealOrder.FindAll(p => p.order.orderstatus == (int)OrderStatusMode.Yixiadan);
                        if (newOrder2.FirstOrDefault() != null)
                        {
                            List<UnDealOrderInfo> unConfrimList = new List<UnDealOrderInfo>();
                            foreach (var item in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                            {
                                UnDealOrderInfo orderInfo = item;
                                if (!orderInfo.isDeal)
                                {
                                    UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                    needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                    needAddOrder.isDeal = orderInfo.isDeal;
                                    unConfrimList.Add(needAddOrder);
                                }
                            }
                            if (unConfrimList.FirstOrDefault() != null)
                            {
                                //将第一个未处理的订单作为下一个订单。
                                List<UnDealOrderInfo> newOrders = new List<UnDealOrderInfo>();
                                foreach (UnDealOrderInfo item in unConfrimList)
                                {
                                    UnDealOrderInfo orderInfo = item;
                                    UnDealOrderInfo needAddOrder = new UnDealOrderInfo();
                                    needAddOrder.order = PosApi.CopyToT<PosOrderInfo>(orderInfo.order, new PosOrderInfo());
                                    needAddOrder.isDeal = orderInfo.isDeal;
                                    newOrders.Add(needAddOrder);
                                }
                                // As in Accept, the Yixiadan branch asks the database with type 1.
                                UnDealOrderInfo orderinfo = GetEarlyOrder(1);
                                if (orderinfo.order == null)
                                {
                                    CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
                                    frmRefundOrder.Close();
                                    return;
                                }

                                UnDealOrderInfo newOrderInfo = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfo.order.id).FirstOrDefault();
                                if (newOrderInfo != null)
                                    newOrderInfo.isDeal = true;

                                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;

                                //获取订单详细信息
                                string returnDetail = PosApi.GetOrderDetailByOrderId(orderinfo.order.id);
                                CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(returnDetail);


                                _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, orderinfo.order.id);

                                // After this non-modal notice opens, control falls through to
                                // clearing isExistDealOrder and closing this window.
                                frmNewsNotice = new FrmNewsNotice();
                                frmNewsNotice.SetInit(true, true, orderinfo.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                frmNewsNotice.TopMost = true;
                                frmNewsNotice.Show();
                                if (frmNewsNotice.IsDisposed)
                                    frmNewsNotice = null;
                            }
                        }
                    }
                }
                //END

                CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
            }

            //关闭当前窗体
            frmRefundOrder.Close();
        }

        /// <summary>
        /// 联系顾客
        /// </summary>
        private void metroBtnConnect_Click(object sender, EventArgs e)
        {
            // Opens a modal window titled "顾客信息" (customer information) for the current order. No
            // status changes here.
            FrmRefusalOrder frmByCate = new FrmRefusalOrder();
            frmByCate.SetInit(frmRefundOrder.order);
            frmByCate.Text = "顾客信息";
            frmByCate.ShowDialog();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData() 
        {
            // Detail lines become numbered notice rows first, so grid rows carry a 1-based
            // sequence number.
            List<NoticeDetailInfo> ffDetailInfo = ConvertToNoticeDetailInfo(orderDetailInfo);

            // The grid is detached while the binding source is emptied and refilled, so it only
            // sees the finished list when it is reattached below.
            this.detailInfoBs.Clear();
            metroGridDetailInfos.DataSource = null;
            this.detailInfoBs.DataSource = typeof(DetailInfoNoticeGridClass);
            foreach (var item in ffDetailInfo)
            {
                this.detailInfoBs.Add(new DetailInfoNoticeGridClass(item.No, item.nOrderId, item.sDetailName, item.sQty));
            }
            metroGridDetailInfos.DataSource = detailInfoBs;

            // Only the date part of createat is shown on the label.
            this.metroLblRefundDate.Text = Convert.ToDateTime(orderInfo.createat).ToString("yyyy-MM-dd");
            this.metroLblOrderCode.Text = orderInfo.ordercode; 
            // A null or empty allocationdate shows "立即送达" (deliver immediately). Otherwise the
            // label shows the culture's AM/PM designator followed by 24-hour time, so a 14:30
            // allocation shows the designator then "14:30".
            this.metroLblServiceDate.Text = orderInfo.allocationdate != null && orderInfo.allocationdate !=""? Convert.ToDateTime(orderInfo.allocationdate).ToString("ttHH:mm") : "立即送达";

            // The literal 2 and the enum members map to fixed labels. Any value not listed falls
            // through to "已处理" (handled).
            if (orderInfo.orderstatus == 2)
                metroLblOrderStatus.Text = "已接单未配送";
            else if(orderInfo.orderstatus == (int)OrderStatusMode.Yipeisong)
                metroLblOrderStatus.Text = "已接单且已配送";
            else if (orderInfo.orderstatus == (int)OrderStatusMode.Wangjidan)
                metroLblOrderStatus.Text = "正在申请退款";
            else
                metroLblOrderStatus.Text = "已处理";

            //退款理由
            if (string.IsNullOrEmpty(orderInfo.meituanrefundreason))
            {
                // With no stored meituanrefundreason, a fixed default reason text is shown instead
                // of an empty box.
                this.metroLblRefundReason.Text = "配送超时，不想吃了.";
            }
            else
            {
                this.metroLblRefundReason.Text = orderInfo.meituanrefundreason;
            }

            // Rows alternate background: even indexes use the lighter 231 gray and odd indexes the
            // darker 217 gray, so row 0 is light and row 1 is dark.
            if (metroGridDetailInfos.Rows.Count > 0)
            {
                int iRowCount = this.metroGridDetailInfos.Rows.Count;
                for (int iLoop = 0; iLoop < iRowCount; iLoop++)
                {
                    if (iLoop % 2 == 1)
                        this.metroGridDetailInfos.Rows[iLoop].DefaultCellStyle.BackColor = Color.FromArgb(217, 217, 217);
                    else
                        this.metroGridDetailInfos.Rows[iLoop].DefaultCellStyle.BackColor = Color.FromArgb(231, 231, 231);
                }
            }
        }

        /// <summary>
        /// 得到数据库中时间最早的订单
        /// </summary>
        /// <param name="type">订单类型</param>
        /// <returns></returns>
        private UnDealOrderInfo GetEarlyOrder(int type)
        {
            // Always returns a non-null wrapper with isDeal false. Its order stays null when the
            // database finds nothing or throws, which is the case callers test for.
            UnDealOrderInfo orderInfo = new UnDealOrderInfo();
            try
            {
                orderInfo.isDeal = false;

                // dtStart and dtEnd are set when the control is created, from 00:00:00 to 23:59:59
                // of that day. A control created before midnight keeps searching the earlier day.
                PosOrderInfo order = this._orderDataBc.GetEarlyOrderInfo(type, dtStart, dtEnd);

                if (order != null)
                    orderInfo.order = order;

            }
            catch (Exception ex)
            {
                // Failures are logged at Debug level only and read as "no order found".
                WXLog.Debug("获取数据库中时间最早的订单处理过程中产生错误" + ex.ToString());
            }
            return orderInfo;
        }


        /// <summary>
        /// 转换通告时段抛出的本地订单信息集合
        /// </summary>
        /// <param name="orderDetails"></param>
        private List<NoticeDetailInfo> ConvertToNoticeDetailInfo(List<PosOrderDetail> orderDetails)
        {
            // Produces one notice row per detail line, in input order; an empty list gives an
            // empty result.
            List<NoticeDetailInfo> obj = new List<NoticeDetailInfo>();
            int j = 0;
            foreach (var item in orderDetails)
            {
                // The counter is incremented before use, so numbering starts at 1.
                j++;
                NoticeDetailInfo orderDetail = default(NoticeDetailInfo);
                orderDetail.No = j;
                // Every row gets the id of the control's current order, not a per-line id.
                orderDetail.nOrderId = this.orderInfo.id;
                orderDetail.sDetailName = item.goodsinfoname;
                // Quantity is shown with a leading "X" and two decimals, so a quantity of 2
                // becomes "X2.00".
                orderDetail.sQty = "X" + item.quantity.Value.ToString("0.00");
                obj.Add(orderDetail);
            }
            return obj;
        }
    }
}
