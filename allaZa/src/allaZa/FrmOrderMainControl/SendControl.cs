/*
 * Drives the delivery dialog of a FrmOrderSend form, using the labels, buttons and text boxes
 * passed to the constructor. The constructor reads the stored SendWay option and picks either
 * own-courier delivery or the MT option. It resizes and rearranges the form to match. The two
 * choice buttons toggle isSendByMySelf and sendway. The send button has two modes. With type 0 it
 * submits the delivery for the order through PosApi and records the result locally. With any other
 * type it only saves the chosen send settings. Cancel sets sendway to "0". Every path that is not
 * stopped by validation closes the form with a DialogResult.
 */
using OrderDal;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using Newtonsoft.Json.Linq;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using allaZa.PosWeb;
using allaZa.Properties;
using allaZa.View;
using OrderPrint.PosPrintController;
using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;

namespace allaZa.FrmOrderMainControl
{
    public class SendControl
    {
        #region dll窗体定位
        /// <summary>
        /// Win32 call that is used after a validation message to put the dialog back on top.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(
              IntPtr hWnd,            // 窗口句柄
              int hWndInsertAfter,    // 窗口绘制次序
              int x,                  // 窗口左上角X坐标
              int y,                  // 窗口左上角Y坐标
              int Width,              // 窗口的宽
              int Height,             // 窗口的高
              int flags               // 窗口位置
              );

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();//在屏幕最前面最上面打开程序的循序（即：进程） 

        #endregion

        #region 变量

        private MetroLabel metroLblSenderName = null;
        private MetroLabel metroLblSenderTel = null;
        private MetroButton metroBtnSendByMySelf = null;
        private MetroButton metroBtnSendByMT = null;
        private MetroButton metroBtnSend = null;
        private MetroButton metroBtnCancel = null;
        private MetroTextBox metroTbSenderName = null;
        private MetroTextBox metroTbSenderTel = null;
        private FrmOrderSend frmOrderSend = null;
        /// <summary>
        /// The order being dispatched. The send handler changes its status fields in memory before
        /// anything is persisted.
        /// </summary>
        private PosOrderInfo orderInfo = null;

        private OrderDataBc _orderDataBc = null;

        /// <summary>
        /// Holds "1" for own delivery, "2" for MT, or "0" after cancel. In the constructor it first
        /// takes the raw SendWay option value, which can remain if parsing fails.
        /// </summary>
        public String sendway = "1";//默认自主配送

        /// <summary>
        /// Chooses which layout is shown and which API call the send button makes. The click
        /// handlers also use it to ignore a repeat click on the option that is already selected.
        /// </summary>
        private bool isSendByMySelf = true;
        protected byte _fillChar = 32;
        /// <summary>
        /// 0 means the send button submits the delivery. Any other value only saves settings, and 1
        /// also relabels the send button.
        /// </summary>
        private int nType = 0;

        public SendControl(int type,PosOrderInfo orderinfo, MetroLabel lblSenderName, MetroLabel lblSenderTel, MetroButton btnSendByMySelf, MetroButton btnSendByMT, MetroButton btnSend, MetroButton btnCancel, MetroTextBox tbSenderName, MetroTextBox tbSenderTel,FrmOrderSend orderSend)
        {
            nType = type;
            orderInfo = orderinfo;
            metroLblSenderName = lblSenderName;
            metroLblSenderTel = lblSenderTel;
            metroBtnSendByMySelf = btnSendByMySelf;
            metroBtnSendByMT = btnSendByMT;
            metroBtnSend = btnSend;
            metroTbSenderName = tbSenderName;
            metroTbSenderTel = tbSenderTel;
            frmOrderSend = orderSend;
            metroBtnCancel = btnCancel;
            _orderDataBc = new OrderDataBc();
            try
            {
                if (nType == 1)
                {
                    // Invoke runs the change on the form's UI thread. If the form has no handle
                    // yet, Invoke throws and the catch below logs it.
                    frmOrderSend.Invoke(new MethodInvoker(() =>
                    {

                        frmOrderSend.SuspendLayout();
                        metroBtnSend.Text = "确认";
                        frmOrderSend.ResumeLayout();
                    }));
                }
                // An empty or missing option falls to the else branch and gives sendway "1".
                string sendwaytype = _orderDataBc.GetPosOptInfoByKey("SendWay");
                sendway = sendwaytype;
                if (!string.IsNullOrEmpty(sendwaytype))
                {
                    // Any number other than 1 selects the MT layout, so "3" gives sendway "2". A
                    // non-numeric value such as "abc" throws FormatException, which is logged, and
                    // sendway then stays "abc".
                    int currSendway = Convert.ToInt32(sendwaytype);
                    if (currSendway == 1)//默认自主配送
                    {
                        // Stored sender details are prefilled only when own delivery is the
                        // default.
                        string sSenderName = _orderDataBc.GetPosOptInfoByKey("SenderName");
                        string sSenderTel = _orderDataBc.GetPosOptInfoByKey("SenderTel");

                        isSendByMySelf = true;
                        frmOrderSend.Invoke(new MethodInvoker(() =>
                        {
                            frmOrderSend.SuspendLayout();
                            // Size 426x367 leaves room for the sender name and phone fields, with
                            // the buttons at y 294. The MT layout shrinks the form to 414x271 and
                            // moves the buttons up to y 173.
                            frmOrderSend.Size = new Size(426, 367);
                            metroBtnSendByMT.BackgroundImage = Resources.未选中;
                            metroBtnSendByMySelf.BackgroundImage = Resources.选中;

                            metroBtnSendByMT.ForeColor = Color.FromArgb(136, 136, 136);
                            metroBtnSendByMySelf.ForeColor = Color.FromArgb(255, 153, 0);
                            metroTbSenderName.Text = sSenderName;
                            metroTbSenderTel.Text = sSenderTel;
                            metroLblSenderName.Visible = metroTbSenderName.Visible = true;
                            metroLblSenderTel.Visible = metroTbSenderTel.Visible = true;
                            metroBtnSend.Location = new Point(239, 294);
                            metroBtnCancel.Location = new Point(37, 294);
                            frmOrderSend.ResumeLayout();
                        }));
                        sendway = "1";
                    }
                    else
                    {
                        isSendByMySelf = false;

                        frmOrderSend.Invoke(new MethodInvoker(() =>
                        {
                            frmOrderSend.SuspendLayout();
                            frmOrderSend.Size = new Size(414, 271);
                            metroBtnSendByMT.BackgroundImage = Resources.选中;
                            metroBtnSendByMySelf.BackgroundImage = Resources.未选中;

                            metroBtnSendByMT.ForeColor = Color.FromArgb(255, 153, 0);
                            metroBtnSendByMySelf.ForeColor = Color.FromArgb(136, 136, 136);

                            metroLblSenderName.Visible = metroTbSenderName.Visible = false;
                            metroLblSenderTel.Visible = metroTbSenderTel.Visible = false;

                            metroBtnSend.Location = new Point(191, 173);
                            metroBtnCancel.Location = new Point(35, 173);
                            frmOrderSend.ResumeLayout();
                        }));
                        sendway = "2";

                    }
                }
                else
                {
                    // isSendByMySelf already defaults to true, so the designer layout is left
                    // unchanged here.
                    sendway = "1";
                }
            }
            catch (Exception exx)
            {
                // Any exception is logged and swallowed, so BindEvent below still runs.
                WXLog.Debug("当前获取配送方式过程中产生错误："+ exx.ToString());
            }
            // Calling BindEvent again would subscribe each handler a second time, and every click
            // would then run twice.
            BindEvent();
        }
        #endregion

        #region 事件绑定

        public void BindEvent()
        {
            metroBtnSendByMySelf.Click += metroBtnSendByMySelf_Click;
            metroBtnSendByMT.Click += metroBtnSendByMT_Click;
            metroBtnSend.Click += metroBtnSend_Click;
            metroBtnCancel.Click += metroBtnCancel_Click;
        }

        public void metroBtnSendByMySelf_Click(object sender, EventArgs e)
        {
            // Same layout as the constructor's own-delivery branch, except that the sender text
            // boxes are not refilled here.
            if (isSendByMySelf) return;

            isSendByMySelf = true;
            frmOrderSend.Invoke(new MethodInvoker(() =>
            {
                frmOrderSend.SuspendLayout();
                frmOrderSend.Size = new Size(426, 367);
                metroBtnSendByMT.BackgroundImage = Resources.未选中;
                metroBtnSendByMySelf.BackgroundImage = Resources.选中;

                metroBtnSendByMT.ForeColor = Color.FromArgb(136, 136, 136);
                metroBtnSendByMySelf.ForeColor = Color.FromArgb(255, 153, 0);

                metroLblSenderName.Visible = metroTbSenderName.Visible = true;
                metroLblSenderTel.Visible = metroTbSenderTel.Visible = true;
                metroBtnSend.Location = new Point(239, 294);
                metroBtnCancel.Location = new Point(37, 294);
                frmOrderSend.ResumeLayout();
            }));

            sendway = "1";
        }

        private void metroBtnSendByMT_Click(object sender, EventArgs e)
        {
            // Mirror of the own-delivery handler. It hides the sender fields and shrinks the form.
            if (!isSendByMySelf) return;

            isSendByMySelf = false;
            frmOrderSend.Invoke(new MethodInvoker(() =>
            {
                frmOrderSend.SuspendLayout();
                frmOrderSend.Size = new Size(414, 271);
                metroBtnSendByMT.BackgroundImage = Resources.选中;
                metroBtnSendByMySelf.BackgroundImage = Resources.未选中;
                metroBtnSendByMT.ForeColor = Color.FromArgb(255, 153, 0);
                metroBtnSendByMySelf.ForeColor = Color.FromArgb(136, 136, 136);

                metroLblSenderName.Visible = metroTbSenderName.Visible = false;
                metroLblSenderTel.Visible = metroTbSenderTel.Visible = false;

                metroBtnSend.Location = new Point(191, 173);
                metroBtnCancel.Location = new Point(35, 173);
                frmOrderSend.ResumeLayout();
            }));
            sendway = "2";
        }

        private void metroBtnSend_Click(object sender, EventArgs e)
        {
            if (nType == 0)
            {
                //校验后台连接
                if (!CurrUserLogin.CurrReadAllOpt.IsYunConnect)
                {
                    FrmConfirmDialog tip = new FrmConfirmDialog();
                    tip.StartPosition = FormStartPosition.CenterScreen;
                    tip.SetInit("当前后台连接异常，请检查网络配置无效后及时联系工作人员", "关闭", "");
                    tip.ShowDialog();
                }
                string results = "";

                string sSenderName = "";
                string sSenderTel = "";
                if (isSendByMySelf)
                {
                    // Spaces are stripped from the name but not from the phone number, so "138
                    // 1234 5678" fails IsHandset.
                    sSenderName = metroTbSenderName.Text.Replace(" ", "");
                    sSenderTel = metroTbSenderTel.Text;

                    // Each validation failure returns early and leaves the form open so the user
                    // can correct the input.
                    if (string.IsNullOrEmpty(sSenderName))
                    {
                        FrmConfirmDialog tip = new FrmConfirmDialog();
                        tip.SetInit("请填写配送员名称");
                        tip.ShowDialog();
                        return;
                    }
                    if (string.IsNullOrEmpty(sSenderTel))
                    {
                        FrmConfirmDialog tip = new FrmConfirmDialog();
                        tip.SetInit("请填写配送员电话");
                        tip.ShowDialog();

                        // Flag -1 makes the form topmost, and 0x0003 keeps its current size and
                        // position, so only the z-order changes after the message dialog.
                        SetWindowPos(frmOrderSend.Handle, -1, 0, 0, 0, 0, 0x0003);

                        return;
                    }
                    else if (!OrderRegularCheck.RegularCheck.IsHandset(sSenderTel))
                    {
                        FrmConfirmDialog tip = new FrmConfirmDialog();
                        tip.SetInit("请填写正确的配送员电话");
                        tip.ShowDialog();

                        SetWindowPos(frmOrderSend.Handle, -1, 0, 0, 0, 0, 0x0003);
                        return;
                    }

                    // The response string is parsed below. The sender name and phone stay empty on
                    // the MT path.
                    results = PosApi.SendByMyself(orderInfo.id, sSenderName, sSenderTel);

                    // The delivery mode is set on the order whether or not the API call succeeds.
                    // It is saved only on the success path.
                    orderInfo.mtOrMySend = (int)SendWayMode.Myself;//自己配送
                }
                else
                {
                    results =PosApi.SendByMT(orderInfo.id);
                    orderInfo.mtOrMySend = (int)SendWayMode.SendMT;
                }

                JObject resultsJo =PosApi.JsonToJobject(results);
                // A JSON boolean true converts to the string "True", so either a "success" or an
                // "isSuccess" flag marks success.
                if ("True".Equals((string)resultsJo["success"]) || "True".Equals((string)resultsJo["isSuccess"]))
                {
                    // The status becomes Yipeisong and IsSend becomes "true" before
                    // UpdateOrderData saves the order. SaveSendInfo then stores the mode and the
                    // sender details.
                    orderInfo.orderstatus = (int)OrderStatusMode.Yipeisong;
                    orderInfo.IsSend = "true";
                    _orderDataBc.UpdateOrderData(orderInfo);
                    bool saveresult = _orderDataBc.SaveSendInfo(orderInfo.mtOrMySend.ToString(), sSenderName, sSenderTel);
                    WXLog.Debug("处理配送返回结果：" + saveresult);

                    // Detail lines come from local storage first. The server copy is downloaded
                    // and converted only when none are found.
                    List<PosOrderDetail> orderDetails = _orderDataBc.GetOrderDetailByOrderId(orderInfo.id);
                    if (orderDetails == null || orderDetails.Count == 0)
                    {
                        String orderDetailsstr = PosApi.GetOrderDetailByOrderId(orderInfo.id);
                        orderDetails = DownloadPosOrder.ConvertPosOrderDetails(orderDetailsstr);
                    }

                }
                else
                {
                    // The server's message is shown. The code then still falls through and closes
                    // the form with OK, the same as on success.
                    String message = (String)resultsJo["message"];
                    FrmConfirmDialog tip = new FrmConfirmDialog();
                    tip.StartPosition = FormStartPosition.CenterScreen;
                    tip.SetInit(message, "关闭", "");
                    tip.ShowDialog();
                }
            }
            else
            {
                // Settings mode does no validation. It saves the current sendway with whatever the
                // text boxes contain.
                string sSenderName = metroTbSenderName.Text.Replace(" ", "");
                string sSenderTel = metroTbSenderTel.Text;

                bool saveresult = _orderDataBc.SaveSendInfo(this.sendway, sSenderName, sSenderTel);
                WXLog.Debug("设置配送返回结果：" + saveresult);
            }
            // Reached by both modes unless a validation step returned early.
            frmOrderSend.DialogResult = DialogResult.OK;
            frmOrderSend.Close();
        }

        private void metroBtnCancel_Click(object sender, EventArgs e)
        {
            // "0" tells readers of sendway that the dialog was cancelled.
            sendway = "0";
            frmOrderSend.DialogResult = DialogResult.Cancel;
            frmOrderSend.Close();
        }

        /// <summary>
        /// Takes an object that must be a PrintInfo. Any other argument makes the cast throw, and
        /// the exception is logged rather than rethrown.
        /// </summary>
        private void printPd(object obj)
        {
            try
            {
                PrintInfo printInfo = ((PrintInfo)obj);
                PosPrintController p = new PosPrintController();
                p.OrderPrint(printInfo.order, printInfo.orderDetails, "");
            }
            catch (Exception e)
            {
                WXLog.Debug("【debug】" + e.ToString());
            }
        }

        #endregion
    }
}
