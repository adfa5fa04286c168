/*
 * Sets up order-handling state and drives the pop-up for an order that needs a decision.
 * MainControl's constructor syncs POS options with the local store: when the session has no branch
 * id it loads the options from the store, and otherwise it saves the session values. In both cases
 * it then registers client credentials and reads token options. AbnormalNoticeControl binds an
 * order's lines and header to a notice form and handles its accept and reject buttons. Each button
 * calls a remote API, updates the stored order on success, shows a dialog on failure, then clears
 * the pending-order flag and closes the form; accepting also starts a thread that prints kitchen
 * and receipt tickets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using allaZa.View;
using allaZa.GridData;
using System.Windows.Forms;
using OrderDal;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.UserDefined.Controls;
using MetroFramework.Controls;
using OrderPrint.PosPrintController;
using Newtonsoft.Json.Linq;
using allaZa.PosWeb;

namespace allaZa.FrmOrderMainControl
{
    public class MainControl
    {
        public MainControl(FrmMain form)
        {
            frmMain = form;
            _orderDataBc = new OrderDataBc();
            // The branch id decides the direction. When it is empty, this process has no options
            // yet and loads them; otherwise the session values are written back so the store
            // matches the logged-in state.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.sBranchId))
            {
                CurrUserLogin.CurrReadAllOpt.sTenantId = _orderDataBc.GetPosOptInfoByKey("tenantId");
                CurrUserLogin.CurrReadAllOpt.sBranchId = _orderDataBc.GetPosOptInfoByKey("branchId");
                CurrUserLogin.CurrReadAllOpt.sBranchCode = _orderDataBc.GetPosOptInfoByKey("branchCode");
                CurrUserLogin.CurrReadAllOpt.sBranchName = _orderDataBc.GetPosOptInfoByKey("branchName");
                CurrUserLogin.CurrReadAllOpt.sShopName = _orderDataBc.GetPosOptInfoByKey("shopName");
                CurrUserLogin.CurrReadAllOpt.sTenantCode = _orderDataBc.GetPosOptInfoByKey("tenantCode");
                CurrUserLogin.CurrReadAllOpt.sPosId = _orderDataBc.GetPosOptInfoByKey("posId");
                string sKsPrinter = _orderDataBc.GetPosOptInfoByKey("isPrintKs");
                // Only the string "true", in any letter case, turns kitchen printing on. A
                // missing or empty value leaves it off.
                CurrUserLogin.CurrReadAllOpt.isPrintKs = (!string.IsNullOrEmpty(sKsPrinter) && sKsPrinter.Equals("true", StringComparison.OrdinalIgnoreCase)) ? true : false;
                CurrUserLogin.CurrReadAllOpt.sClientId = _orderDataBc.GetPosOptInfoByKey("clientId");
                CurrUserLogin.CurrReadAllOpt.sClientSecret = _orderDataBc.GetPosOptInfoByKey("clientSecret");

                // An empty or missing value gives 0. Any other text goes through Convert.ToInt32,
                // so a non-numeric value throws FormatException and stops construction.
                string sMainSoftType= _orderDataBc.GetPosOptInfoByKey("mainSoftType");
                if (string.IsNullOrEmpty(sMainSoftType))
                {
                    CurrUserLogin.CurrReadAllOpt.nMainSoftType = 0;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.nMainSoftType = Convert.ToInt32(sMainSoftType);
                }
            }
            else
            {
                //存数据库
                _orderDataBc.SavePosOptInfo("tenantId", CurrUserLogin.CurrReadAllOpt.sTenantId);
                _orderDataBc.SavePosOptInfo("branchId", CurrUserLogin.CurrReadAllOpt.sBranchId);
                _orderDataBc.SavePosOptInfo("branchCode", CurrUserLogin.CurrReadAllOpt.sBranchCode);
                _orderDataBc.SavePosOptInfo("branchName", CurrUserLogin.CurrReadAllOpt.sBranchName);
                _orderDataBc.SavePosOptInfo("shopName", CurrUserLogin.CurrReadAllOpt.sShopName);
                _orderDataBc.SavePosOptInfo("tenantCode", CurrUserLogin.CurrReadAllOpt.sTenantCode);
                _orderDataBc.SavePosOptInfo("posId", CurrUserLogin.CurrReadAllOpt.sPosId);
                // bool.ToString writes "True" or "False", which the case-insensitive check in the
                // load branch reads back correctly on the next start.
                _orderDataBc.SavePosOptInfo("isPrintKs", CurrUserLogin.CurrReadAllOpt.isPrintKs.ToString());
                _orderDataBc.SavePosOptInfo("clientId", CurrUserLogin.CurrReadAllOpt.sClientId);
                _orderDataBc.SavePosOptInfo("clientSecret", CurrUserLogin.CurrReadAllOpt.sClientSecret);
                _orderDataBc.SavePosOptInfo("url", CurrUserLogin.CurrReadAllOpt.PosUrl);
                _orderDataBc.SavePosOptInfo("mainSoftType", CurrUserLogin.CurrReadAllOpt.nMainSoftType.ToString());
            }
            //avoid token miss
            string json = "{\"client_id\":\"" + CurrUserLogin.CurrReadAllOpt.sClientId + "\",\"client_secret\":\"" + CurrUserLogin.CurrReadAllOpt.sClientSecret + "\"}";

            // The credentials spliced into JSON above are parsed into a PosRegister, so the
            // registration held in TakenInfo is refreshed on every construction, whichever branch
            // ran.
            PosRegister data = PosApi.JsonToObject<PosRegister>(json);
            TakenInfo.PosRegisterEd = data;

            // These two options are read from the store after either branch, so they never come
            // from the session values.
            CurrUserLogin.CurrReadAllOpt.meituan_Token=_orderDataBc.GetPosOptInfoByKey("meituan_token");
            CurrUserLogin.CurrReadAllOpt.meituan_Business=_orderDataBc.GetPosOptInfoByKey("meituanBusiness");
            }

        private Form frmMain;
        private OrderDataBc _orderDataBc = null;
        private List<OrderDal.PosOrderInfo> tempOrderInfos = null;
        /// <summary>
        /// Field initializers run when the object is created, so dtStart and dtEnd cover the
        /// calendar day of construction, e.g. 00:00:00 to 23:59:59 of that date, and do not move
        /// past midnight.
        /// </summary>
        DateTime dtStart = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
        DateTime dtEnd = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
        private FrmNewsNotice frmNewsNotice = null;
        private FrmRefundOrder frmRefundOrder = null;
        private List<PosOrderInfo> orderinfoList = null;
}

    /// <summary>
    /// Keeps references to the notice form's controls; the form, not this object, holds the order
    /// that the buttons act on.
    /// </summary>
    public class AbnormalNoticeControl
    {
        public AbnormalNoticeControl(bool isFirst,bool isTimerBy,PosOrderInfo orderinfo, List<OrderDal.PosOrderDetail> orderDetailinfo, MetroLabel lblCreateDate, MetroLabel lblServiceDate,
                                                                                    MetroGrid gridDetailInfos, MetroButton btnReceive, MetroButton btnReject,
                                                                                    BindingSource dataBs, MetroLabel orderNUM, MetroLabel metroLblphone, FrmAbnormalNotice form)
        {
            orderInfo = new PosOrderInfo();
            orderDetailInfo = new List<OrderDal.PosOrderDetail>();
            isTimerSet = isTimerBy;
            orderInfo = orderinfo;
            orderDetailInfo = orderDetailinfo;
            metroLblCreateDate = lblCreateDate;
            metroLblServiceDate = lblServiceDate;
            metroGridDetailInfos = gridDetailInfos;
            metroBtnReceive = btnReceive;
            metroBtnReject = btnReject;
            detailInfoBs = dataBs;
            abnormalNotice = form;
            this.orderNUM = orderNUM;
            this.metroLblphone = metroLblphone;//电话
            _orderDataBc = new OrderDataBc();
            // Handlers are attached only when isFirst is true, so an instance built again for the
            // same form with isFirst false rebinds the data without adding a second Click handler.
            // The handlers read abnormalNotice.order, so those from the first instance act on
            // whatever order the form holds at click time.
            if (isFirst)
                BindEvent();
            BindData();
        }

        private MetroLabel metroLblCreateDate = null;
        private MetroLabel metroLblServiceDate = null;
        private MetroLabel orderNUM = null;
        private MetroLabel metroLblphone = null;
        private MetroGrid metroGridDetailInfos = null;
        private MetroButton metroBtnReceive = null;
        private MetroButton metroBtnReject = null;
        private BindingSource detailInfoBs = null;

        private PosOrderInfo orderInfo;
        private List<OrderDal.PosOrderDetail> orderDetailInfo;
        private FrmAbnormalNotice abnormalNotice = null;
        private FrmRefundOrder frmRefundOrder = null;
        private FrmRefusalReason frmRefusalReason = null;

        protected byte _fillChar = 0x20;
        private bool isTimerSet = false;
        DateTime dtStart = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
        DateTime dtEnd = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
        private OrderDataBc _orderDataBc = null;

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            metroBtnReceive.Click += new EventHandler(metroBtnReceive_Click);
            metroBtnReject.Click += new EventHandler(metroBtnReject_Click);

        }
        /// <summary>
        /// 接单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void metroBtnReceive_Click(object sender, EventArgs e)
        {
            //接单前确认后台是否连接网络，若未连接弹出提示框提示
            if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
            {
                FrmConfirmDialog _confirmDialog = new FrmConfirmDialog();
                _confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                _confirmDialog.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                _confirmDialog.ShowDialog();
            }
            string json = "";
            // Only Delicacy-mode orders are sent to the remote API here.
            if (abnormalNotice.order.ordermode == (int)PosOrderMode.Delicacy)
            {
                json = PosApi.SendByELM(abnormalNotice.order.id);
            }
            JObject jsonObject = PosApi.JsonToJobject(json);
            // A JSON true becomes "True" when cast to string, so both a boolean and the literal
            // text "True" count as success. Any other value, or a missing field, takes the failure
            // path.
            if ("True".Equals((string)jsonObject["isSuccess"]))
            {
                // Status 4 and the self-delivery mode are saved together before printing starts,
                // so the stored order shows acceptance even if printing fails.
                abnormalNotice.order.orderstatus = 4;
                abnormalNotice.order.mtOrMySend = (int)SendWayMode.Myself;
                _orderDataBc.UpdateOrderData(abnormalNotice.order);
                PrintInfo printInfo = new PrintInfo();
                printInfo.order = abnormalNotice.order;
                printInfo.orderDetails = abnormalNotice.orderDetailList;
                // Printing runs on its own thread so the form can close without waiting for the
                // printer; the PrintInfo carries the form's order and detail list.
                System.Threading.Thread thread = new System.Threading.Thread(printKs);
                thread.Start(printInfo);
            }
            else
            {
               // A missing or empty error field gives the bare failure text; otherwise the
               // server's reason is appended after the prefix.
               string error = (string)jsonObject["error"];
               if(string.IsNullOrEmpty(error))
               {
                   error = "自配送失败"; 
               }
               else
               {
                   error = "自配送失败，具体原因：" + error;
               }
                FrmOrderMain frmOrderMain = new FrmOrderMain();
                frmOrderMain.TopMost = false;
                FrmConfirmDialog _confirmDialog = new FrmConfirmDialog();
                _confirmDialog.StartPosition = FormStartPosition.CenterScreen;
               _confirmDialog.SetInit(error, "关闭", "");
                _confirmDialog.TopMost = true;
                // Shown with Show rather than ShowDialog, so the handler does not wait and the
                // notice closes while the message stays on top.
                _confirmDialog.Show();
                frmOrderMain.TopMost = true;
            }
            // Runs after both outcomes, clearing the pending-order flag and closing the notice
            // whether or not the server accepted.
            CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
            abnormalNotice.Close();
        }
        /// <summary>
        /// 拒单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void metroBtnReject_Click(object sender, EventArgs e)
        {
            //接单前确认后台是否连接网络，若未连接弹出提示框提示
            if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
            {
                FrmConfirmDialog _confirmDialog = new FrmConfirmDialog();
                _confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                _confirmDialog.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                _confirmDialog.ShowDialog();
            }
            string strRefResult = "";
            if (abnormalNotice.order.ordermode == (int)PosOrderMode.Delicacy)
            {
                strRefResult = PosApi.NOSendByELM(abnormalNotice.order.id);
            }
            JObject jsonObject = PosApi.JsonToJobject(strRefResult);
            if ("True".Equals((string)jsonObject["isSuccess"]))
            {
                // A successful rejection moves the order back to Yixiadan and saves it; nothing is
                // printed.
                abnormalNotice.order.orderstatus =(int)OrderStatusMode.Yixiadan;
                _orderDataBc.UpdateOrderData(abnormalNotice.order);
                
            }
            else
            {
                // Unlike the accept path, the reason is appended even when it is empty. The dialog
                // is modal, so the notice closes only after it is dismissed.
                string error = (string)jsonObject["error"];
                FrmConfirmDialog _confirmDialog = new FrmConfirmDialog();
                _confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                _confirmDialog.SetInit("取消订单失败，具体原因：" + error, "关闭", "");
                _confirmDialog.ShowDialog();
            }

            CurrUserLogin.CurrReadAllOpt.isExistDealOrder = false;
            abnormalNotice.Close();
        }

        #region 绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            //1.通知窗体显示内容
            List<NoticeDetailInfo> noticeDetailInfos = ConvertToNoticeDetailInfo(orderDetailInfo);
            detailInfoBs.Clear();
            metroGridDetailInfos.DataSource = null;
            detailInfoBs.DataSource = typeof(DetailInfoNoticeGridClass);
            foreach (NoticeDetailInfo item in noticeDetailInfos)
            {
                detailInfoBs.Add(new DetailInfoNoticeGridClass(item.No, item.nOrderId, item.sDetailName, item.sQty));
            }
            metroGridDetailInfos.DataSource = detailInfoBs;

            metroLblCreateDate.Text=Convert.ToDateTime( orderInfo.createat).ToString("tthh:mm");
            orderNUM.Text = orderInfo.ordercode;
            metroLblphone.Text = orderInfo.mobilephone;

            if (metroGridDetailInfos.Rows.Count > 0)
            {
                int rowlen = metroGridDetailInfos.Rows.Count;
                for (int i = 0; i < rowlen; i++)
                {
                    if (i % 2 == 1)
                        metroGridDetailInfos.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(217, 217, 217);
                    else
                        metroGridDetailInfos.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(231, 231, 231);
                }
            }
        }

        #endregion

        /// <summary>
        /// 未处理订单查询
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private UnDealOrderInfo GetEarlyOrder(int type)
        {
            // Always returns an object with isDeal false. Its order is set only when the store
            // finds one of the given type within the day range. Any exception is logged and yields
            // the same result with no order.
            UnDealOrderInfo undelInfo = new UnDealOrderInfo();
            try
            {

                undelInfo.isDeal = false;

                OrderDal.PosOrderInfo orderinfo = _orderDataBc.GetEarlyOrderInfo(type, dtStart, dtEnd);
                if (orderinfo != null)
                {
                    undelInfo.order = orderinfo;
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("获取数据库中时间最早的订单处理过程中产生错误" + ex.ToString());
            }

            return undelInfo;
        }

        /// <summary>
        /// 对象转换
        /// </summary>
        /// <param name="orderDetails"></param>
        /// <returns></returns>
        private List<NoticeDetailInfo> ConvertToNoticeDetailInfo(List<OrderDal.PosOrderDetail> orderDetails)
        {
            // Same conversion as in the sent-order view: lines are numbered from 1, stamped with
            // this order's id, and the quantity is shown as "X" plus two decimals, so 1.5 becomes
            // "X1.50".
            List<NoticeDetailInfo> noticeDetailInfos = new List<NoticeDetailInfo>();
            int index = 0;
            foreach (var item in orderDetails)
            {
                index++;
                NoticeDetailInfo noticeDetailInfo = new NoticeDetailInfo();
                noticeDetailInfo.No = index;
                noticeDetailInfo.nOrderId = orderInfo.id;
                noticeDetailInfo.sDetailName = item.goodsinfoname;
                noticeDetailInfo.sQty = "X"+item.quantity.Value.ToString("0.00"); 
                noticeDetailInfos.Add(noticeDetailInfo);
            }
            return noticeDetailInfos;
        }

        private void printKs(object obj)
        {
            PrintInfo printInfo = (PrintInfo)obj;
            //厨打票
            PosPrintController posPrintController = new PosPrintController();
            // The label option defaults to "0". Only a value that parses to 1 selects label
            // printing; any other number selects the kitchen ticket, and text that is not a number
            // makes Convert.ToInt32 throw on this thread.
            string sLabel = posPrintController.ReadPosOptValue("IsPrintLabel", "0");
            bool IsPrintLabel = (!string.IsNullOrEmpty(sLabel) && Convert.ToInt32(sLabel) == 1) ? true : false;
            if (IsPrintLabel)
            {
                posPrintController.LabelOrder(printInfo.order, printInfo.orderDetails, (int)OrderPrintType.Chudadan, IsPrintLabel,"");
            }
            else
            {
                posPrintController.ChudaOrder(printInfo.order, printInfo.orderDetails, (int)OrderPrintType.Chudadan, "厨打单");
            }
            // The receipt decision reads the order passed to this thread.
            if (printInfo.order != null && printInfo.order.ordermode == (int)PosOrderMode.Delicacy)
            {
                posPrintController.OrderPrint(printInfo.order, printInfo.orderDetails, "");
            }
        }
    }
}
