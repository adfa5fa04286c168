/*
 * Shows a modal payment dialog that takes the customer's payment barcode, charges `pay` through
 * the channel chosen by the constructor's sign (0 Alipay, 1 WeChat, 2 HZF, 3 member stored-value
 * query), and closes with DialogResult.OK once a charge is confirmed. The caller sets pay,
 * TmpPayInfo and optionally storeNo, then calls SetInit before showing, because SetInit creates
 * the thread list that btnOk_Click and FormClosing use. btnOk_Click starts Pay or check on a
 * worker thread, depending on whether the button reads "确定" (pay) or "查询" (query). Those methods
 * call the blocking PosApi methods on the worker and hand JSON handling to the UI thread through
 * Invoke or BeginInvoke. On success, OutTradeNo and PayTotal are written into TmpPayInfo;
 * metroButton1_Click and OrderCancel cover a manual status check and cancelling an open order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.PosTradeModel;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Controller;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 支付宝支付微信支付等相关信息
    /// paycode 为条码
    /// pay 为支付总金额
    /// sign 0:支付宝 1：微信 2：惠支付 3：会员储值
    /// </summary>
    public partial class PaymentInfoDialog : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Delegate signature that SetBtn uses to call itself again on the UI thread when a worker
        /// thread calls it.
        /// </summary>
        private delegate void SetBtnVisible(bool value);

        /// <summary>
        /// Receives OutTradeNo and PayTotal when a payment is confirmed. The success handlers in
        /// Pay, check, AutoCheck and dealByHand write to it without a null test, so the caller
        /// assigns it before a payment starts. metroButton1_Click and OrderCancel test it for null
        /// and then use storeNo as the order number.
        /// </summary>
        public HistLsPayDetailEntityInfo TmpPayInfo;
        /// <summary>
        /// Amount in yuan. Alipay receives it as a "0.00" string, while WeChat and HZF receive
        /// integer cents, so 12.34 is sent as "12.34" or as 1234.
        /// </summary>
        public decimal pay { get; set; }

        /// <summary>
        /// When non-null and non-empty, Pay uses it as the trade number in place of the generated
        /// one. Queries and cancels also use it when TmpPayInfo is null.
        /// </summary>
        public string storeNo{ get; set; }

        /// <summary>
        /// Channel selector that every handler branches on: 0, 1, 2 or 3; SetInit only titles these
        /// four.
        /// </summary>
        private int _sign;
        private String _paycode;
        private bool _isCagoon = true;
        /// <summary>
        /// Marks the order as still open or failed. OrderCancel calls a channel cancel API only
        /// while this is true.
        /// </summary>
        private bool _isCancel;
        /// <summary>
        /// Worker threads started by btnOk_Click; PaymentInfoDialog_FormClosing aborts any that are
        /// still alive. SetInit creates the list, so it is null until then.
        /// </summary>
        private List<Thread> _threads;
        private bool _isSuccess;
        /// <summary>
        /// Goods lines sent with an HZF payment; cleared and rebuilt on every sign 2 attempt.
        /// </summary>
        private List<GoodsMsg> goodsmsgList = new List<GoodsMsg>();
        /// <summary>
        /// tradeNo is built in Pay and reused by every later query and cancel. lsno and json are
        /// set by the caller for sign 3 and passed to UploadVipGlide in check; the local variables
        /// named json inside Pay hide this field.
        /// </summary>
        public string tradeNo, lsno,json;//生成的交易号
        
        /// <summary>
        /// Only ever switched on by the constructor; it gates the offline manual-confirmation path
        /// for sign 2 in btnOk_Click.
        /// </summary>
        private bool isMark;
        /// <summary>
        /// True while Pay runs. It blocks a second Pay from starting and makes Escape ignored in
        /// PaymentInfoDialog_KeyDown.
        /// </summary>
        private bool ispaying;
        /// <summary>
        /// Raised by btnCancelHZF_Click and polled by AutoCheck, which stops polling and clears it
        /// again.
        /// </summary>
        private bool isCancelHZF;

        /// <summary>
        /// Stores the channel and the optional mark flag; the form is not usable until SetInit
        /// runs.
        /// </summary>
        public PaymentInfoDialog(int sign, bool isMarkFlag = false)
        {
            InitializeComponent();
            //解决不同线程控件访问报错
            CheckForIllegalCrossThreadCalls = false;
            _sign = sign;
            _isCancel = false;
            // The flag can only turn isMark on; passing false leaves it at its field default of
            // false.
            if (isMarkFlag)
                isMark = true;
            WXLog.Info("支付界面展示" + sign);
        }

        /// <summary>
        /// Prepares the form for display: creates the thread list, sets the title from _sign, and
        /// shows pay as a two-decimal string (5 becomes "5.00"). For sign 3 it turns the dialog
        /// into a query-only prompt.
        /// </summary>
        public void SetInit()
        {
            _threads = new List<Thread>();
            if (_sign == 0)//支付宝
            {
                this.Text = "支付宝";
            }
            else if (_sign == 1)//微信
            {
                this.Text = "微信";
            }
            else if (_sign == 2)//惠支付
            {
                this.Text = "惠支付";
            }
            payCode.Focus();

            txtPay.Text = pay.ToString("0.00");

            // For sign 3 the barcode controls are hidden and the button reads "查询", so btnOk_Click
            // goes straight to the query branch and check calls UploadVipGlide with lsno and json.
            if (_sign == 3) //储值支付
            {
                this.Text = "储值支付";
                metroLabel2.Visible = false;
                metroLabel3.Visible = false;
                metroButton1.Visible = false;
                payCode.Visible = false;
                btnOk.Text = "查询";

                // txtPay takes over the position of the hidden label and carries the prompt text
                // instead of the amount.
                txtPay.Location = new System.Drawing.Point(metroLabel2.Location.X, metroLabel2.Location.Y);
                txtPay.Text = "会员支付流水上传失败，是否需要查询会员支付流水。";
                txtPay.Width = metroPanel1.Width;
                txtPay.FontSize = MetroFramework.MetroLabelSize.Px16;
                return;
            }
        }

        //确认按钮
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The button caption selects the mode. "确定" validates and starts a payment; "查询"
            // starts a status query. Pay failure handlers switch the caption to "查询", and
            // payCode_TextChanged switches it back when a new code is typed.
            if (btnOk.Text.Equals("确定"))
            {
                // Checks run in order: an empty barcode, then a non-positive amount, then offline
                // billing. Each check shows its message and returns before any thread starts.
                _paycode = payCode.Text.Trim();
                if (string.IsNullOrEmpty(_paycode))
                {
                    metroLabel1.Visible = true;
                    metroLabel1.Text = "手机条码不能为空！";
                    metroLabel1.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                if (pay <= 0)
                {
                    metroLabel1.Visible = true;
                    metroLabel1.Text = "支付金额为零时，不能使用移动支付！";
                    metroLabel1.ForeColor = System.Drawing.Color.Red;
                    return;
                }

                //移动支付的判断
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BillByHand && !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    String message;
                    message = "断网状态下无法使用移动支付，请检查后再试";
                    FrmConfirmDialog dlg = new FrmConfirmDialog();
                    dlg.SetInit(message, false);
                    dlg.BringToFront();
                    dlg.ShowDialog();
                    return;
                }

                // Input is locked and the button disabled before the worker starts, so a second
                // click cannot launch a parallel payment while the first is in flight.
                payCode.ReadOnly = true;
                btnOk.BackColor = System.Drawing.Color.Gray;
                btnOk.Enabled = false;
                metroLabel1.Visible = true;
                metroLabel1.Text = "正在支付。。。";
                // The sign 2 interrupt button is shown up front, because HZF failures fall into
                // AutoCheck polling, which this button can stop.
                if (_sign == 2)
                    btnCancelHZF.Visible = true;
                // Pay runs on a background thread because the PosApi calls block. The thread is
                // added to _threads so closing the form can abort it.
                Thread p = new Thread(Pay);
                _threads.Add(p);
                p.Start();

            }
            else if (btnOk.Text.Equals("查询"))
            {
                // Offline manual path, used only for sign 2 with isMark set while billing by hand
                // without a cloud connection. The operator must accept two dialogs in a row; only
                // an OK on the second ("支付成功") calls dealByHand. The method returns either way
                // without querying.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BillByHand && _sign == 2 && isMark && !CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    String message;
                    message = "当前网络异常，无法获取支付结果，是否手工确认支付结果";
                    FrmConfirmDialog dlg = new FrmConfirmDialog();
                    dlg.SetInit(message, "手工确认", "取消");
                    dlg.BringToFront();
                    DialogResult dr = dlg.ShowDialog();
                    if (System.Windows.Forms.DialogResult.OK == dr)
                    {
                        message = "请核对客户手机，确认是否已成功支付？";
                        FrmConfirmDialog dlg1 = new FrmConfirmDialog();
                        dlg1.SetInit(message, "支付成功", "支付失败");
                        dlg1.BringToFront();
                        DialogResult dr1 = dlg1.ShowDialog();
                        if (System.Windows.Forms.DialogResult.OK == dr1)
                        {
                            dealByHand();
                        }
                    }
                    return;
                }
                // The normal query path shows a querying state and runs check on a worker thread,
                // which polls the channel chosen by _sign.
                payCode.ReadOnly = true;
                btnOk.BackColor = System.Drawing.Color.Gray;
                btnOk.Enabled = false;
                metroLabel1.Visible = true;
                metroLabel1.Text = "正在查询。。。";
                metroLabel1.ForeColor = System.Drawing.Color.YellowGreen;
                Thread p = new Thread(check);
                _threads.Add(p);
                p.Start();


            }
        }

        /// <summary>  
        /// 支付方法  
        /// </summary>  
        private void Pay()
        {
            // Re-entry guard; a second call while one payment is running returns at once without
            // touching the UI.
            if (ispaying)
            {
                return;
            }
            ispaying = true;
            // Hides btnCancel while the payment is in progress; SetBtn marshals to the UI thread
            // itself.
            SetBtn(false);
            // With an empty barcode no API is called and the method drops straight to the reset at
            // its end.
            if (!string.IsNullOrEmpty(_paycode))
            {
                _isCancel = false;
                String message = "";
                if (pay <= 0)
                {
                    Invoke(new ThreadStart(() =>
                    {
                        metroLabel1.Text = "支付金额为零时，不能使用移动支付！";
                        metroLabel1.ForeColor = System.Drawing.Color.Red;
                        payCode.ReadOnly = false;
                        _isCagoon = true;
                    }));
                }
                // PosCalculate.timestr is a shared HHmmss suffix. It is created only when empty
                // and refreshed after each success, so the next payment on the same sale gets a
                // new trade number; for example LsNo "A001" plus "143005" gives "A001143005".
                if (string.IsNullOrEmpty(PosCalculate.timestr))
                {
                    PosCalculate.timestr = CurrentDateTime.Now.ToString("HHmmss");
                }
                tradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;
                // A caller-supplied storeNo replaces the generated number completely.
                if (storeNo != "" && storeNo != null)
                {
                    tradeNo = storeNo;
                }
                if (_sign == 0)//支付宝
                {

                    String json = PosApi.AlipayBar(tradeNo, pay.ToString("0.00"), _paycode);

                    // Invoke blocks the worker until the UI-thread handler finishes, so the
                    // control updates below happen on the UI thread.
                    Invoke(new ThreadStart(() =>
                    {
                        JObject jobjInfo = PosApi.JsonToJobject(json);
                        // The reply is treated as successful if either the "result" or the
                        // "Result" key holds SUCCESS.
                        if ("SUCCESS".Equals((string)jobjInfo["result"])||"SUCCESS".Equals((string)jobjInfo["Result"]))
                        {
                            WXLog.Debug("支付宝支付，成功");
                            _isSuccess = true;
                            TmpPayInfo.OutTradeNo = tradeNo;
                            PosCalculate.timestr = CurrentDateTime.Now.ToString("HHmmss");
                            // Only the ORDER_SUCCESS_PAY_SUCCESS data value closes the dialog. Any
                            // other successful reply means the buyer has not finished paying: the
                            // barcode box is hidden, the manual query button metroButton1 appears,
                            // and _isCancel is set so a later TRADE_CLOSED query cancels the
                            // order.
                            if ("ORDER_SUCCESS_PAY_SUCCESS".Equals((string)jobjInfo["data"]))
                            {
                                TmpPayInfo.PayTotal = pay;
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                payCode.Visible = false;
                                metroLabel1.Visible = true;
                                metroButton1.Visible = true;
                                payCode.ReadOnly = false;
                                _isCancel = true;
                            }
                        }
                        else
                        {
                            WXLog.Debug("支付宝支付，失败");
                            String currentMs = (string)jobjInfo["error"];
                            message = (string)jobjInfo["message"];
                            // A signing error is a parameter setup problem. This branch shows a
                            // setup message and returns before the button is switched to "查询".
                            if (currentMs == "ILLEGAL_SIGN")
                            {
                                message = "支付宝收款参数设置错误，请检查后台参数";
                                payCode.ReadOnly = false;
                                metroLabel1.Visible = true;
                                labDetails.Visible = true;
                                metroLabel1.Text = "支付失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isCancel = true;
                                return;
                            }
                            // Other failures switch the button to query mode and re-enable it, so
                            // the operator can check whether the charge went through despite the
                            // error reply.
                            btnOk.Text = "查询";
                            btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                            btnOk.Enabled = true;
                            _isSuccess = false;
                            // Keeps only the text before the first '[', so "Insufficient [40004]"
                            // is shown as "Insufficient ".
                            if (message != null && message.Contains("["))
                            {
                                message = message.Substring(0, message.IndexOf('['));
                            }
                            if (message == null)
                                message = "支付失败！请查询！";
                            labDetails.Visible = true;
                            metroLabel1.Text = "支付失败！请查询！";
                            labDetails.Text = String.IsNullOrEmpty(message) ? "" : (message);
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                            payCode.ReadOnly = false;

                        }

                        // This return only leaves the lambda; Pay continues to the reset lines
                        // afterwards.
                        return;
                    }));
                }
                else if (_sign == 1) //微信
                {
                    // WeChat takes the amount in integer cents, so pay 12.34 is sent as 1234.
                    String json = PosApi.WxPayScan(tradeNo, Convert.ToInt32(pay * 100), _paycode);

                    // BeginInvoke queues the handler without waiting, unlike the Alipay branch, so
                    // the worker does not pause for the UI update.
                    BeginInvoke(new ThreadStart(() =>
                    {
                        JObject jobjInfo = PosApi.JsonToJobject(json);
                        if ("SUCCESS".Equals((string)jobjInfo["result"])||"SUCCESS".Equals((string)jobjInfo["Result"]))
                        {
                            WXLog.Debug("微信支付，成功");
                            _isSuccess = true;
                            PosCalculate.timestr = CurrentDateTime.Now.ToString("HHmmss");
                            TmpPayInfo.OutTradeNo = tradeNo;
                            TmpPayInfo.PayTotal = pay;
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {

                            WXLog.Debug("微信支付，失败");
                            String currentMs = (string)jobjInfo["error"];
                            message = (string)jobjInfo["message"];
                            if (currentMs == "ILLEGAL_SIGN")
                            {
                                message = "微信收款参数设置错误，请检查后台参数";
                                payCode.ReadOnly = false;
                                metroLabel1.Visible = true;
                                labDetails.Visible = true;
                                metroLabel1.Text = "支付失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isCancel = true;
                                return;
                            }
                            btnOk.Text = "查询";
                            btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                            btnOk.Enabled = true;
                            if (message != null)
                            {
                                // Every digit is removed from the message; "error 1001 x" becomes
                                // "error  x".
                                message = System.Text.RegularExpressions.Regex.Replace(message, @"\d", "");
                            }
                            else
                            {
                                message = "支付失败！请查询！";
                            }
                            labDetails.Visible = true;
                            metroLabel1.Text = "支付失败";
                            labDetails.Text = message;
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                            _isSuccess = false;

                            payCode.ReadOnly = false;
                        }

                        return;
                    }));
                }
                else if (_sign == 2) //惠支付
                {
                    // Builds the goods list from the current sale, skipping deleted lines and
                    // package-retail lines.
                    goodsmsgList.Clear();
                    foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                    {
                        if (item.IsDel == true)
                        {
                            continue;
                        }
                        GoodsMsg goodsmsg = new GoodsMsg();
                        if (!item.IsPackageRetail)
                        {
                            /**
                             * 技术部要求:拼接消费清单时，商品码采用组合包或普通商品的最小计量单元的条码。
                             * （组合包的最小计量单元为：组合包＞外箱＞内箱＞单品 / 普通商品的最小计量单元为：箱＞单品）
                             */
                            if (item.IsPackage)
                            {
                                // For package items the barcode comes from the first package whose
                                // id matches GoodsId. A missing package or a null barcode gives an
                                // empty goodsId.
                                var objpackage = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id == item.GoodsId).FirstOrDefault();
                                if (objpackage != null)
                                {
                                    goodsmsg.goodsId = (string.IsNullOrEmpty(objpackage.barCode) ? "" : objpackage.barCode);
                                }
                                else
                                {
                                    goodsmsg.goodsId = "";
                                }
                            }
                            else
                            {
                                goodsmsg.goodsId = (string.IsNullOrEmpty(item.BarCode) ? "" : item.BarCode);
                            }
                            goodsmsg.goodsName = item.GoodsName;
                            goodsmsg.price = item.SalePriceActual.ToString();
                            goodsmsg.quantity = item.Quantity.ToString();
                            goodsmsgList.Add(goodsmsg);
                        }
                    }
                    // The goods list is serialised to JSON and sent with the amount in cents
                    // (12.34 becomes "1234"), together with the literal description "tradeDesc"
                    // and an empty fourth argument.
                    String goodsJson = PosApi.ObjectToJson(goodsmsgList);
                    String json = PosApi.HZFScanPay(tradeNo, 
                        "tradeDesc", 
                        Convert.ToInt32(pay * 100).ToString(),
                        "",
                        _paycode,
                        goodsJson); //惠支付付款码条码支付
                    WXLog.Debug("惠支付支付，结果返回：" + json);
                    // The action is called directly, not through Invoke, so its handler runs on
                    // the worker thread. AutoCheck's polling loop and its two-second sleeps
                    // therefore also run there.
                    Action action = () =>
                    {
                        btnCancelHZF.Visible = true;
                        JObject jobjInfo = PosApi.JsonToJobject(json);
                        // HZF signals success with an isSuccess value of "True" or "true", not
                        // with a result key.
                        if ("True".Equals((string)jobjInfo["isSuccess"]) || "true".Equals((string)jobjInfo["isSuccess"]))
                        {
                            WXLog.Debug("惠支付支付，成功");
                            PosCalculate.timestr = CurrentDateTime.Now.ToString("HHmmss");
                            _isSuccess = true;
                            TmpPayInfo.OutTradeNo = tradeNo;
                            TmpPayInfo.PayTotal = pay;
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {

                            // A non-success reply is not treated as final. The dialog shows a
                            // querying state and AutoCheck polls for the real outcome; the failure
                            // text and query mode appear only if AutoCheck returns false.
                            payCode.ReadOnly = true;
                            btnOk.BackColor = System.Drawing.Color.Gray;
                            btnOk.Enabled = false;
                            metroLabel1.Visible = true;
                            metroLabel1.Text = "正在查询。。。";
                            metroLabel1.ForeColor = System.Drawing.Color.YellowGreen;

                            if (!AutoCheck())
                            {
                                WXLog.Debug("惠支付支付，失败");
                                String currentMs = (string)jobjInfo["error"];
                                btnOk.Text = "查询";
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                btnOk.Enabled = true;
                                _isSuccess = false;
                                message = currentMs;
                                // A missing or empty error text is reported as a timeout that asks
                                // the operator to click 查询.
                                if (message == null || String.IsNullOrEmpty(message))
                                {
                                    message = "请求超时，请点击“查询”，确认支付结果";
                                }
                                metroLabel1.Text = message;
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                payCode.ReadOnly = false;
                                // Focusing and selecting the code means the next scan replaces it,
                                // and the resulting TextChanged switches the button back to "确定".
                                payCode.Focus();//聚焦输入条码框
                                payCode.SelectAll();
                            }

                        }
                        return;
                    };
                    action();
                }
            }
            // Reached after every channel branch; clearing ispaying allows the next Pay and lets
            // Escape close the form again.
            _isCagoon = true;
            ispaying = false;
            SetBtn(true);
        }

        /// <summary>
        /// 回车按enter查询
        /// 无法聚焦到支付按钮，不生效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void payCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        //手动查询按钮
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Manual status check behind metroButton1, run on the UI thread. Each channel maps its
            // trade state to keeping the order open, closing with OK, or reporting a closed trade.
            // Any exception, such as a missing JSON key, is logged and leads to OrderCancel.
            try
            {
                if (_sign == 0)
                {
                    String jsonResult = "";
                    // Without TmpPayInfo the query uses storeNo instead of tradeNo; the WeChat
                    // branch below makes the same choice.
                    if (TmpPayInfo != null) {
                        jsonResult = PosApi.AlipayQueryRetry(tradeNo);
                    } else {
                        jsonResult = PosApi.AlipayQueryRetry(storeNo);
                    }
                    JObject jObjectinfo = PosApi.JsonToJobject(jsonResult);
                    if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                    {
                        String data = (string)jObjectinfo["data"];
                        // Here "data" holds a JSON string that is parsed a second time, and
                        // trade_status sits under alipay_trade_query_response.
                        JObject jonobject = (JObject)PosApi.JsonToJobject((string)jObjectinfo["data"])["alipay_trade_query_response"];
                        String currentTransState = (string)jonobject["trade_status"];

                        // WAIT_BUYER_PAY keeps the order open. TRADE_SUCCESS closes with OK.
                        // TRADE_CLOSED informs the operator and calls OrderCancel, which closes
                        // with Cancel. Any other status changes nothing.
                        if (currentTransState == "WAIT_BUYER_PAY")
                        {
                            metroLabel1.Text = "当前订单正等待支付！";
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                            _isCancel = true;
                        }
                        else if (currentTransState == "TRADE_SUCCESS")
                        {
                            _isCancel = false;
                            if (TmpPayInfo != null)
                            {
                                TmpPayInfo.PayTotal = pay;
                            }
                            DialogResult = DialogResult.OK;
                        }
                        else if (currentTransState == "TRADE_CLOSED")
                        {
                            metroLabel1.Text = "支付失败，即将撤销本次订单！";
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                            String userMessage = "支付失败，即将撤销本次订单";
                            FrmConfirmDialog dlg = new FrmConfirmDialog();
                            dlg.SetInit(userMessage, false);
                            dlg.ShowDialog();
                            _isCancel = true;
                            OrderCancel();
                        }
                    }
                    else
                    {
                        String currentMs = (string)jObjectinfo["message"];
                        FrmConfirmDialog dlg = new FrmConfirmDialog();
                        dlg.SetInit(currentMs, false);
                        dlg.ShowDialog();
                    }
                }
                else if (_sign == 1)
                {
                    String message = "";
                    String jsoninfo = "";
                    if (TmpPayInfo != null) {
                        jsoninfo =  PosApi.wxAlipayQueryRetry(tradeNo);
                    } else {
                        jsoninfo = PosApi.wxAlipayQueryRetry(storeNo);
                    }
                    // Invoke is called from the UI thread here, where it runs the delegate
                    // immediately.
                    Invoke(new ThreadStart(() =>
                    {
                        JObject jObjectinfo = PosApi.JsonToJobject(jsoninfo);
                        if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                        {
                            // For WeChat, "data" is already a JSON object, not a string as in the
                            // Alipay reply.
                            JObject jonobject = (JObject)jObjectinfo["data"];
                            string transState = jonobject["trade_state"].ToString();
                            if (transState == "USERPAYING")
                            {
                                metroLabel1.Visible = true;
                                metroLabel1.Text = "当前订单正等待支付";
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isCancel = true;
                                _isSuccess = false;
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                payCode.ReadOnly = false;
                                btnOk.Enabled = true;
                            }
                            else if (transState == "SUCCESS")
                            {
                                _isCancel = false;
                                if (TmpPayInfo != null)
                                {
                                    TmpPayInfo.PayTotal = pay;
                                }
                                DialogResult = DialogResult.OK;
                                _isSuccess = true;
                            }
                            else if (transState == "NOTPAY")
                            {
                                // NOTPAY means the buyer cancelled. The button goes back to "确定"
                                // so the same dialog can take a fresh barcode.
                                message = "用户取消本次支付，请重新支付";
                                _isCancel = true;
                                payCode.ReadOnly = false;
                                metroLabel1.Visible = true;
                                labDetails.Visible = true;
                                metroLabel1.Text = "支付失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isSuccess = false;
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                btnOk.Text = "确定";
                                btnOk.Enabled = true;
                            }
                            else if (transState == "PAYERROR")
                            {
                                // PAYERROR shows the channel's description with every digit
                                // removed, and also returns the button to "确定".
                                message = jonobject["trade_state_desc"].ToString();
                                _isCancel = true;
                                payCode.ReadOnly = false;
                                metroLabel1.Visible = true;
                                labDetails.Visible = true;
                                if (message != null)
                                {
                                    message = System.Text.RegularExpressions.Regex.Replace(message, @"\d", "");
                                }
                                metroLabel1.Text = "支付失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isSuccess = false;
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                btnOk.Text = "确定";
                                btnOk.Enabled = true;
                            }

                        }
                        else
                        {
                            message = (string)jObjectinfo["message"] == null ? (string)jObjectinfo["Message"] : (string)jObjectinfo["message"];
                            _isCancel = true;
                            metroLabel1.Visible = true;
                            _isSuccess = false;
                            btnOk.Enabled = true;
                            payCode.ReadOnly = false;
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                        }

                        return;
                    }));

                }
                else if (_sign == 2)//惠支付
                {
                    String jsonResult = "";
                    // The sign 2 manual query goes through AlipayQueryRetry and reads trade_state
                    // from a "data" object. Its TRADE_CLOSED branch informs the operator and sets
                    // _isCancel without calling OrderCancel.
                    jsonResult = PosApi.AlipayQueryRetry(tradeNo);
                    JObject jObjectinfo = PosApi.JsonToJobject(jsonResult);
                    if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                    {
                        JObject jonobject = (JObject)jObjectinfo["data"];
                        string currentTransState = jonobject["trade_state"].ToString();
                        if (currentTransState == "WAIT_BUYER_PAY")
                        {
                            metroLabel1.Text = "当前订单正等待支付";
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                            _isCancel = true;
                        }
                        else if (currentTransState == "TRADE_SUCCESS")
                        {
                            _isCancel = false;
                            if (TmpPayInfo != null)
                            {
                                TmpPayInfo.PayTotal = pay;
                            }
                            DialogResult = DialogResult.OK;
                        }
                        else if (currentTransState == "TRADE_CLOSED")
                        {
                            metroLabel1.Text = "支付失败，即将撤销本次订单";
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                            String userMessage = "支付失败，即将撤销本次订单";
                            FrmConfirmDialog dlg = new FrmConfirmDialog();
                            dlg.SetInit(userMessage, false);
                            dlg.ShowDialog();
                            _isCancel = true;
                        }
                    }
                    else
                    {
                        String currentMs = (string)jObjectinfo["message"];
                        FrmConfirmDialog dlg = new FrmConfirmDialog();
                        dlg.SetInit(currentMs, false);
                        dlg.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("刷新状态发生错误", ex);
                String userMessage = "刷新失败，即将撤销本次订单";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(userMessage, false);
                dlg.ShowDialog();
                _isCancel = true;
                OrderCancel();
            }

        }


        /// <summary>
        /// Polls HZFPayQuery for tradeNo after a sign 2 failure and returns true once a reply has
        /// result SUCCESS. It examines at most 21 replies, sleeping 2 s after each (about 42 s in
        /// all), and stops early with false when btnCancelHZF has been clicked. One query is made
        /// before the loop, so each pass handles the previous reply and then fetches the next.
        /// </summary>
        private bool AutoCheck()
        {
            String message = "";
            String jsonResult = "";
            WXLog.Info("开始自动查询惠支付查询本次订单" + tradeNo);
            int i = 0;
            bool Flag = false;
            jsonResult = PosApi.HZFPayQuery(tradeNo);
            JObject jObjectinfo = PosApi.JsonToJobject(jsonResult);
            while (!Flag && i < 21)
            {
                // An interrupt clears the flag so the next AutoCheck is not stopped at once. It
                // hides the interrupt button and returns false, which makes Pay show the failure
                // and switch to query mode.
                if (isCancelHZF)
                {
                    i = 22;
                    isCancelHZF = false;
                    btnCancelHZF.Visible = false;
                    Flag = false;
                    payCode.Focus();//聚焦输入条码框
                    return Flag;
                }
                i++;
                // Invoke waits for the handler, so a Flag set to true inside it is seen by the
                // while condition, and i shows the current pass number.
                Invoke(new ThreadStart(() =>
                {
                    WXLog.Debug("第" + i + "次自动查询惠支付结果：" + jObjectinfo.ToString());
                    if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                    {
                        // Any SUCCESS result counts as paid: TmpPayInfo is filled, timestr
                        // refreshed, and the dialog closed with OK.
                        JObject jonobject = (JObject)JsonConvert.DeserializeObject(jObjectinfo["data"].ToString());
                        string currentTransState = jonobject["trade_state"] != null ? jonobject["trade_state"].ToString().Trim() : "";

                        _isCancel = false;
                        TmpPayInfo.PayTotal = pay;
                        TmpPayInfo.OutTradeNo = tradeNo;
                        PosCalculate.timestr = CurrentDateTime.Now.ToString("HHmmss");
                        DialogResult = DialogResult.OK;
                        _isSuccess = true;
                        btnCancelHZF.Visible = false;
                        Flag = true;
                    }
                    else
                    {
                        message = (string)jObjectinfo["message"] == null ? (string)jObjectinfo["Message"] : (string)jObjectinfo["message"];
                        _isCancel = true;
                        metroLabel1.Visible = true;
                        labDetails.Visible = true;
                        _isSuccess = false;
                        // When the reply carries a message, the label shows the pass number (for
                        // example "第3次查询支付信息失败！") and labDetails shows the message.
                        metroLabel1.Text = String.IsNullOrEmpty(message) ? "正在自动查询支付结果..." : "第" + i + "次查询支付信息失败！";
                        labDetails.Text = (String.IsNullOrEmpty(message) ? "" : message);
                        metroLabel1.ForeColor = System.Drawing.Color.Red;
                    }
                }));
                Thread.Sleep(2000);//2s自动查询一次
                // After the 21st pass polling ends, so the interrupt button is hidden.
                if (i == 21) {
                    btnCancelHZF.Visible = false;
                }
                jsonResult = PosApi.HZFPayQuery(tradeNo);
                jObjectinfo = PosApi.JsonToJobject(jsonResult);
            }
            return Flag;
        }

        /// <summary>
        /// Query worker started by the "查询" button. Alipay and WeChat are queried up to 5 times 500
        /// ms apart, HZF up to 5 times 2 s apart, and sign 3 once through UploadVipGlide. Each
        /// reply is handled on the UI thread, and a success closes the dialog with OK.
        /// </summary>
        private void check()
        {
            String message = "";
            if (_sign == 0)
            {
                WXLog.Info("开始查询本次订单" + tradeNo);
                // i runs from 1 to 5. Only a failed reply on pass 5 re-enables the button in query
                // mode; earlier failures just update the labels.
                for (int i = 1; i < 6; i++)
                {
                    String jsoninfo = PosApi.AlipayQueryRetry(tradeNo);
                    Invoke(new ThreadStart(() =>
                    {
                        JObject jObjectinfo = PosApi.JsonToJobject(jsoninfo);
                        if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                        {
                            JObject jObject = (JObject)JsonConvert.DeserializeObject(jObjectinfo["data"].ToString());
                            // A missing trade_status becomes "" and is handled as an unconfirmed
                            // payment that the operator must check on the customer's phone.
                            string columns_status = jObject["alipay_trade_query_response"]["trade_status"] == null ? "" : jObject["alipay_trade_query_response"]["trade_status"].ToString();
                            if (columns_status == "")
                            {
                                payCode.ReadOnly = false;
                                _isCancel = true;
                                _isSuccess = false;
                                btnOk.Enabled = true;
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                metroLabel1.Text = "支付失败，请查证客户手机支付信息！";
                            }
                            else if (columns_status == "WAIT_BUYER_PAY")
                            {
                                metroLabel1.Visible = true;
                                metroLabel1.Text = "当前订单正等待支付";
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isCancel = true;
                                _isSuccess = false;
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                payCode.ReadOnly = false;
                                btnOk.Enabled = true;
                            }
                            else if (columns_status == "TRADE_SUCCESS")
                            {
                                _isCancel = false;
                                TmpPayInfo.PayTotal = pay;
                                TmpPayInfo.OutTradeNo = tradeNo;
                                DialogResult = DialogResult.OK;
                                _isSuccess = true;
                            }
                            else if (columns_status == "TRADE_CLOSED")
                            {
                                message = "支付失败，请与客户核实交易";
                                String userMessage = "支付失败，请与客户核实交易";
                                FrmConfirmDialog dlg = new FrmConfirmDialog();
                                dlg.SetInit(userMessage, false);
                                dlg.ShowDialog();
                                _isCancel = true;
                                payCode.ReadOnly = false;
                                metroLabel1.Visible = true;
                                labDetails.Visible = true;
                                metroLabel1.Text = "支付失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                metroLabel1.ForeColor = System.Drawing.Color.Red;
                                _isSuccess = false;
                            }
                        }
                        else
                        {
                            message = (string)jObjectinfo["message"] == null ? (string)jObjectinfo["Message"] : (string)jObjectinfo["message"];
                            _isCancel = true;
                            metroLabel1.Visible = true;
                            labDetails.Visible = true;
                            _isSuccess = false;
                            if (i == 5)
                            {
                                metroLabel1.Text = "查询支付信息失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "第" + i + "次查询支付信息失败:请查证客户手机支付信息！");
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                btnOk.Text = "查询";
                                btnOk.Enabled = true;
                                payCode.ReadOnly = false;
                            }
                            else
                            {
                                metroLabel1.Text = "查询支付信息失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "第" + i + "次查询支付信息失败:请查证客户手机支付信息！");
                            }
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                        }
                    }));
                    // No sleep after the fifth pass, since no query follows it.
                    if (i != 5)
                    {
                        Thread.Sleep(500);
                    }
                }

            }
            else if (_sign == 1)
            {
                for (int i = 1; i < 6; i++)
                {
                    String jsoninfo = PosApi.wxAlipayQueryRetry(tradeNo);
                    Invoke(new ThreadStart(() =>
                     {
                         JObject jObjectinfo = PosApi.JsonToJobject(jsoninfo);
                         if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                         {
                             // A null "data" becomes an empty object, so trade_state reads as ""
                             // and falls into the unconfirmed branch.
                             JObject jObject = jObjectinfo["data"] == null ? new JObject() : (JObject)jObjectinfo["data"];
                             string trade_state = jObject["trade_state"] == null ? "" : jObject["trade_state"].ToString();
                             if (trade_state == "")
                             {
                                 payCode.ReadOnly = false;
                                 _isCancel = true;
                                 btnOk.Enabled = true;
                                 btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                 metroLabel1.Text = "支付失败，请查证客户手机支付信息！";
                             }
                             else if (trade_state == "USERPAYING")
                             {
                                 metroLabel1.Visible = true;
                                 metroLabel1.Text = "当前订单正等待支付";
                                 metroLabel1.ForeColor = System.Drawing.Color.Red;
                                 _isCancel = true;
                                 _isSuccess = false;
                                 btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                 payCode.ReadOnly = false;
                                 btnOk.Enabled = true;
                             }
                             else if (trade_state == "SUCCESS")
                             {
                                 _isCancel = false;
                                 TmpPayInfo.OutTradeNo = tradeNo;
                                 TmpPayInfo.PayTotal = pay;
                                 TmpPayInfo.OutTradeNo = tradeNo;
                                 DialogResult = DialogResult.OK;
                                 _isSuccess = true;
                             }
                             else if (trade_state == "NOTPAY")
                             {
                                 message = "用户取消本次支付，请重新支付";
                                 _isCancel = true;
                                 payCode.ReadOnly = false;
                                 metroLabel1.Visible = true;
                                 labDetails.Visible = true;
                                 metroLabel1.Text = "支付失败！";
                                 labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                 metroLabel1.ForeColor = System.Drawing.Color.Red;
                                 _isSuccess = false;
                                 btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                 btnOk.Text = "确定";
                                 btnOk.Enabled = true;
                             }
                             else if (trade_state == "PAYERROR")
                             {
                                 message = jObject["trade_state_desc"] == null ? "" : jObject["trade_state_desc"].ToString();
                                 _isCancel = true;
                                 payCode.ReadOnly = false;
                                 metroLabel1.Visible = true;
                                 labDetails.Visible = true;
                                 if (message != null)
                                 {
                                     message = System.Text.RegularExpressions.Regex.Replace(message, @"\d", "");
                                 }
                                 metroLabel1.Text = "支付失败！";
                                 labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "支付失败:" + message);
                                 metroLabel1.ForeColor = System.Drawing.Color.Red;
                                 _isSuccess = false;
                                 btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                 btnOk.Enabled = true;
                             }
                         }
                         else
                         {
                             message = (string)jObjectinfo["message"] == null ? (string)jObjectinfo["Message"] : (string)jObjectinfo["message"];
                             _isCancel = true;
                             metroLabel1.Visible = true;
                             labDetails.Visible = true;
                             _isSuccess = false;
                             if (i == 5)
                             {
                                 metroLabel1.Text = "查询支付信息失败！";
                                 labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "第" + i + "次查询支付信息失败:请查证客户手机支付信息！");
                                 btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                 btnOk.Text = "查询";
                                 btnOk.Enabled = true;
                                 payCode.ReadOnly = false;
                             }
                             else
                             {
                                 metroLabel1.Text = "查询支付信息失败！";
                                 labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "第" + i + "次查询支付信息失败:请查证客户手机支付信息！");
                             }
                             metroLabel1.ForeColor = System.Drawing.Color.Red;
                         }

                         return;
                    }));
                    if (i != 5)
                    {
                        Thread.Sleep(500);
                    }

                }

            }
            else if (_sign == 2)
            {
                WXLog.Info("开始惠支付查询本次订单" + tradeNo);
                for (int i = 1; i < 6; i++)
                {
                    String jsoninfo = PosApi.HZFPayQuery(tradeNo);
                    Invoke(new ThreadStart(() =>
                    {
                        JObject jObjectinfo = PosApi.JsonToJobject(jsoninfo);
                        WXLog.Debug("第" + i + "次惠支付查询结果：" + jObjectinfo.ToString());
                        if ("SUCCESS".Equals((string)jObjectinfo["result"]))
                        {
                            _isCancel = false;
                            TmpPayInfo.PayTotal = pay;
                            TmpPayInfo.OutTradeNo = tradeNo;
                            DialogResult = DialogResult.OK;
                            _isSuccess = true;
                        }
                        else
                        {
                            // HZF error text is read from "Message" first and from "message" only
                            // when the former is absent, the reverse of the other channels.
                            message = (string)jObjectinfo["Message"] == null ? (string)jObjectinfo["message"] : (string)jObjectinfo["Message"];//订单超时则返回：订单不存在
                            _isCancel = true;
                            metroLabel1.Visible = true;
                            labDetails.Visible = true;
                            _isSuccess = false;
                            if (i == 5)
                            {
                                metroLabel1.Text = "查询支付信息失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "第" + i + "次查询支付信息失败" + message);
                                btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                                btnOk.Text = "查询";
                                btnOk.Enabled = true;
                                payCode.ReadOnly = false;
                            }
                            else
                            {
                                metroLabel1.Text = "查询支付信息失败！";
                                labDetails.Text = (String.IsNullOrEmpty(message) ? "" : "第" + i + "次查询支付信息失败" + message);
                            }
                            metroLabel1.ForeColor = System.Drawing.Color.Red;
                        }
                    }));
                    if (i != 5)
                    {
                        Thread.Sleep(2000);
                    }
                }

            }
            else if (_sign == 3)
            {
                // Sign 3 makes a single UploadVipGlide call with lsno and json. SUCCESS tells the
                // operator the member has paid and closes with OK; any other reply re-enables the
                // button for another query.
                WXLog.Info("开始会员储值支付查询本次订单" + lsno);
                String checkInfo = PosApi.UploadVipGlide(lsno, json);
                Invoke(new ThreadStart(delegate
                {
                    metroLabel1.Text = "";
                    JObject jObjectInfo = PosApi.JsonToJobject(checkInfo);
                    if ("SUCCESS".Equals((string)jObjectInfo["result"]))
                    {

                        btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                        btnOk.Enabled = true;
                        string userMessage = "当前会员已支付。";
                        FrmConfirmDialog dlg = new FrmConfirmDialog();
                        dlg.SetInit(userMessage, false);
                        dlg.ShowDialog();
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        metroLabel1.Text = "查询支付信息失败，请再次查询，或手动查看消费记录。";
                        btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                        btnOk.Enabled = true;
                    }
                }));

            }
        }

        /// <summary>
        /// 订单取消
        /// </summary>
        private void OrderCancel()
        {
            if (_isCancel)
            {
                String info = "";
                if (_sign == 0)
                {
                    if (TmpPayInfo != null) {
                        info = PosApi.AlipayCancel(tradeNo);
                    } else {
                        info = PosApi.AlipayCancel(storeNo);
                    }
                    WXLog.Info("本次支付宝撤销结果" + info);
                }
                else if (_sign == 2)
                {
                    // HZF cancel receives the amount as decimal's default string, not as cents.
                    info = PosApi.HZFCancel(tradeNo, pay.ToString());
                    WXLog.Info("本次惠支付撤销结果" + info);
                }
                else
                {
                    if (TmpPayInfo != null) {
                        info = PosApi.WxPayScanReverse(tradeNo);
                    } else {
                        info = PosApi.WxPayScanReverse(storeNo);
                    }
                    WXLog.Info("本次微信撤销结果" + info);
                }
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 支付查询页面取消按钮
        /// 对支付结果进行查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            WXLog.Info("点击支付页面取消按钮");
            String userMessage = "是否确定取消！";
            FrmConfirmDialog dlg = new FrmConfirmDialog();
            dlg.SetInit(userMessage, "确定", "取消");
            dlg.StartPosition = FormStartPosition.CenterScreen;
            DialogResult dr = dlg.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// 窗体关闭事件
        /// 释放当前线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaymentInfoDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Thread thread in _threads)
            {
                if (thread.IsAlive)
                {
                    thread.Abort();
                }
            }
        }

        /// <summary>
        /// 支付和取消绑定为回车或者esc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaymentInfoDialog_KeyDown(object sender, KeyEventArgs e)
        {
            MetroFramework.Controls.MetroButton okButton = new MetroFramework.Controls.MetroButton();
            if (e.KeyCode == Keys.Escape && !ispaying)
            {
                DialogResult = DialogResult.Cancel;
            }
            if (e.KeyCode == Keys.Return)
            {
                okButton.Text = "确定";
                btnOk_Click(okButton, EventArgs.Empty);
            }


        }

        /// <summary>
        /// Shows or hides btnCancel. When called from a worker thread it re-invokes itself on the
        /// UI thread through SetBtnVisible and returns.
        /// </summary>
        private void SetBtn(bool value)
        {
            if (InvokeRequired)
            {
                SetBtnVisible dr = new SetBtnVisible(SetBtn);
                Object[] o = { (Object)(value) };
                this.Invoke(dr, o);
                return;
            }
            this.btnCancel.Visible = value;
        }

        /// <summary>
        /// Only raises the flag; AutoCheck notices it at the start of its next pass, up to about 2
        /// s later.
        /// </summary>
        private void btnCancelHZF_Click(object sender, EventArgs e)
        {
            isCancelHZF = true;
        }

        /// <summary>
        /// Typing a new barcode after a failure turns the button back to payment mode and clears
        /// both message labels.
        /// </summary>
        private void payCode_TextChanged(object sender, EventArgs e)
        {
            if (btnOk.Text == "查询") {
                btnOk.Text = "确定";
                metroLabel1.Text = "";
                labDetails.Text = "";
            }
        }

        /// <summary>
        /// Records an operator-confirmed sign 2 payment: fills TmpPayInfo, marks it IsByHand and
        /// closes with OK. It is called from the UI thread, where Invoke runs the delegate at once;
        /// for other signs it does nothing.
        /// </summary>
        private void dealByHand() {
            if (_sign == 2)
            {
                Invoke(new ThreadStart(() =>
                {
                    _isCancel = false;
                    TmpPayInfo.PayTotal = pay;
                    TmpPayInfo.OutTradeNo = tradeNo;
                    TmpPayInfo.IsByHand = true;
                    DialogResult = DialogResult.OK;
                    _isSuccess = true;
                }));

            }
        }

    }
}
