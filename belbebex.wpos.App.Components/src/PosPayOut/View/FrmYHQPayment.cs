/*
 * Lets a cashier enter a coupon code, by keyboard or the on-screen number pad, and redeems it on
 * the server on a worker thread. A successful redemption writes the code, coupon type and deducted
 * amount into TmpPayInfo and closes the dialog with OK. Server results are applied to the controls
 * on the UI thread through Invoke. The ispaying flag and the 确定 text on btnOk decide whether a new
 * attempt can start. The form also holds an online-payment status query, run once by the refresh
 * button or polled up to five times by check(), and a cancel path that closes the dialog with
 * Cancel. SetInit must run before the form handles keys, submits or closes, because all three read
 * the thread list it creates.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;
using System.Threading;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Common.PosPublic;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosWeb;

#endregion

namespace belbebex.wpos.App.Components.PosPayOut.View
{
      /// <summary>
      /// Coupon redemption dialog. It also holds the online-payment status query and cancel used by
      /// the refresh button and by check().
      /// </summary>
      public class FrmYHQPayment : MetroForm
    {
        #region 全局变量
        /// <summary>
        /// Supplied by the caller. A successful redemption writes the code, type and amount into
        /// it, so it must be non-null by then.
        /// </summary>
        public HistLsPayDetailEntityInfo TmpPayInfo;

        /// <summary>
        /// Trimmed code captured on the UI thread by btnOk_Click and read by the worker in Pay. The
        /// same value goes into TmpPayInfo.YHQCode and into the rollback call.
        /// </summary>
        private string _paycode;
        /// <summary>
        /// Tells OrderCancel whether to send the cancel request. It is set true when a redemption
        /// or query ends unfinished and false on success.
        /// </summary>
        private bool _isCancel;
        /// <summary>
        /// Holds every worker started by btnOk_Click. The Escape handler refuses to close while any
        /// of them is alive, and FormClosing aborts the ones still running. Entries are never
        /// removed, so finished threads stay here with IsAlive false.
        /// </summary>
        private List<Thread> _threads;
        /// <summary>
        /// Records the outcome of the last redemption or status query. Success sets it true and the
        /// failure branches set it false.
        /// </summary>
        private bool _isSuccess;

        /// <summary>
        /// Written to TmpPayInfo.PayTotal when a status query reports TRADE_SUCCESS. A coupon
        /// redemption stores the computed deduction instead.
        /// </summary>
        public decimal pay { get; set; }
        /// <summary>
        /// Query and cancel key used in place of tradeNo when TmpPayInfo is null.
        /// </summary>
        public string storeNo { get; set; }
        /// <summary>
        /// Order number that check() queries. The refresh handler and OrderCancel also use it when
        /// TmpPayInfo is set.
        /// </summary>
        private string tradeNo;
        public string lsno;
        public string json;
        /// <summary>
        /// Sent to the server together with the code in the redemption call. It does not become
        /// PayTotal, which is computed from the card data.
        /// </summary>
        public decimal YHQamount { get; set; }
        #endregion
        private bool _isCagoon = true;
        /// <summary>
        /// Guards Pay against overlapping runs. It is cleared at the end of Pay on every path that
        /// returns normally.
        /// </summary>
        private bool ispaying = false;
 
        public FrmYHQPayment()
        {
            this.InitializeComponent();
            // Starts with no cancel pending, so OrderCancel before any attempt only closes the
            // dialog.
            _isCancel = false;
        }
     
        /// <summary>
        /// Call before the form is used. It creates _threads, which btnOk_Click and FormClosing
        /// iterate, so both need it to have run first.
        /// </summary>
        public void SetInit()
        {
            // Each call makes a new list. Calling SetInit again forgets the earlier threads, and
            // FormClosing will no longer abort them.
            _threads = new List<Thread>();
          
            // Puts the caret in the code box so typed input and the keypad's synthetic keystrokes
            // land there from the start.
            payCode.Focus();
        }

        #region 按钮事件
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Acts only while the button reads 确定. After check() relabels it 查询, clicks here do
            // nothing.
            if (btnOk.Text.Equals("确定"))
            {
                // Trimmed, so a code made only of spaces counts as empty and is rejected below.
                _paycode = payCode.Text.Trim();
                if (string.IsNullOrEmpty(_paycode))
                {
                    metroLabel1.Visible = true;
                    metroLabel1.Text = "优惠券条码不能为空！";
                    metroLabel1.ForeColor = Color.Red;
                    return;
                }
                // Locks the code box and the button while the worker runs. The failure paths in
                // Pay unlock payCode again but leave btnOk disabled.
                payCode.ReadOnly = true;
                btnOk.BackColor = Color.Gray;
                btnOk.Enabled = false;
                metroLabel1.Visible = true;
                metroLabel1.Text = "正在核销...";
                // The thread is added to _threads before Start, so the Escape check and
                // FormClosing can see it even if it finishes quickly.
                Thread sevThread = new Thread(Pay);
                _threads.Add(sevThread);
                sevThread.Start();
            }
        }
        /// <summary>
        /// 优惠券核销
        /// </summary>
        private void Pay()
        {
            // Re-entry guard. A second call while one is running returns at once and leaves the
            // buttons as they are.
            if (ispaying)
            {
                // Returns without touching ispaying, so the call already running still owns the
                // flag and clears it when it ends.
                return;
            }
            ispaying = true;

            // Hides the cancel button for the length of the server call. SetBtn moves the change
            // to the UI thread. Escape is refused as well, because this thread is alive.
            SetBtn(false);
            // When the code is empty, no request is made and control goes straight to clearing
            // ispaying and re-showing the cancel button.
            if (!string.IsNullOrEmpty(_paycode))
            {
                // Reset, so a cancel flag left by an earlier failed attempt does not carry over to
                // this one.
                _isCancel = false;
                string message = "";
                // Runs on the worker thread so the UI stays responsive during the network call.
                // Everything that touches controls goes through Invoke below.
                string json = PosApi.useCardForCt(_paycode, YHQamount);
                // The lambda captures json and message. Invoke runs it on the UI thread and waits
                // for it to finish. A return inside the lambda leaves only the lambda, not Pay.
                this.Invoke(new ThreadStart(() =>
                {
                    JObject result = PosApi.JsonToJobject(json);
                    // Json.NET turns a JSON true into the string "True", so this matches a boolean
                    // true. A missing field or false means failure.
                    if ("True".Equals((string)result["isSuccess"]))
                    {

                        WXLog.Debug("卡券核销成功");
                        _isSuccess = true;
                        TmpPayInfo.YHQCode = _paycode;
                        // The data object carries cardType, plus faceValue for type 1 or discount
                        // for type 3.
                        JObject cardInfo = (JObject)result["data"];
                        string cardType = (string)cardInfo["cardType"];
                        // Stays 0 for any card type other than 1 or 3, and that 0 becomes
                        // PayTotal.
                        decimal Total = 0;
                        if (cardType == "1")
                        {
                            TmpPayInfo.YHQType = "1";
                            string faceValue = (string)cardInfo["faceValue"];
                            // Fixed-amount coupon. The face value is the amount taken off.
                            Total = Convert.ToDecimal(faceValue);
                        }
                        else if (cardType == "3")
                        {
                            // Only one percentage coupon may apply per sale. If one is already
                            // recorded, the coupon just redeemed is rolled back on the server and
                            // the dialog stays open. The rollback result is only logged either
                            // way.
                            List<HistLsPayDetailEntityInfo> hislist = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.PayType == "YHQ" && p.YHQType == "3");
                            // Checks only the payment lines already recorded on CurrUserLogin for
                            // a YHQ line of type 3. At this point TmpPayInfo already holds the new
                            // code, but its YHQType has not been set.
                            if (hislist.Count > 0)
                            {
                                // The rollback call runs inside Invoke, so the UI thread is
                                // blocked until it returns.
                                string jsonback = PosApi.backupCard(_paycode);
                                JObject rollbackResult = PosApi.JsonToJobject(jsonback);
                                if ("True".Equals((string)rollbackResult["isSuccess"]))
                                {
                                    WXLog.Debug(string.Concat("卡券回退成功，券号为：", _paycode));
                                }
                                else
                                {
                                    WXLog.Debug(string.Concat("卡券回退失败，券号为：", _paycode));
                                }

                                // DialogResult is left unset, so the form stays open. TmpPayInfo
                                // keeps the YHQCode written above.
                                payCode.ReadOnly = false;
                                metroLabel1.Visible = true;
                                metroLabel1.Text = "检测到当前存在生效的折扣券，无法同时生效多张！";
                                metroLabel1.ForeColor = Color.Red;
                                _isCancel = true;
                                return;
                            }
                            else
                            {
                                TmpPayInfo.YHQType = "3";
                                string discount = (string)cardInfo["discount"];
                                // Percentage coupon. The discount field is the percent still paid,
                                // so the amount taken off is the rest. For example, a sale total
                                // of 200 with discount 80 gives 200 * (100 - 80) / 100 = 40.
                                Total = CurrUserLogin.CurrSaleTradeInfo.Total * ((100 - Convert.ToDecimal(discount)) / 100);
                            }
                        }
                        // Holds the deduction, not the amount paid. Type 1 with faceValue 20
                        // stores 20. The type 3 amount is not rounded here, so a total of 99.99 at
                        // discount 85 stores 14.9985.
                        TmpPayInfo.PayTotal = Total;//核销卡券的金额
                        // Setting DialogResult on a modal form closes it. The caller then reads
                        // TmpPayInfo.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        WXLog.Debug("卡券核销失败");
                        string error = (string)result["error"];
                        // message is still empty at this point. The label therefore shows the
                        // server's message field with a reason prefix, or the error field when
                        // message is absent.
                        if (string.IsNullOrEmpty(message))
                        {
                            error = (string)result["message"];
                            message = (string)result["error"];
                        }

                        payCode.ReadOnly = false;
                        metroLabel1.Visible = true;
                        metroLabel1.Text = string.IsNullOrEmpty(error) ? message : string.Concat("失败原因:", error);
                        metroLabel1.ForeColor = Color.Red;
                        // Marks the attempt for cancel. The cancel button comes back afterwards
                        // through SetBtn(true) at the end of Pay.
                        _isCancel = true;
                    }
                }));

            }
            // Invoke is synchronous, so these lines run only after the UI-thread handling above
            // has finished.
            _isCagoon = true;
            ispaying = false;
            // Re-shows the cancel button on every path that returns normally, including the
            // rollback and failure branches, since those return only from the lambda.
            SetBtn(true);
        }
        #endregion

        #region 界面事件
        private void payCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs one status query on the UI thread, so the form stays blocked until AlipayQueryRetry
        /// returns. Only three trade states are handled, and any other status leaves the dialog as
        /// it is.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string json = "";
                // The query key is tradeNo when a payment record exists, otherwise storeNo.
                // OrderCancel uses the same rule.
                if (TmpPayInfo != null)
                    json = PosApi.AlipayQueryRetry(tradeNo);
                else
                    json = PosApi.AlipayQueryRetry(storeNo);
                JObject result = PosApi.JsonToJobject(json);
                // SUCCESS here means the query call itself worked. The payment's own state is the
                // trade_status inside data.
                if ("SUCCESS".Equals((string)result["result"]))
                {
                    string dataStr = (string)result["data"];
                    // The data field is itself a JSON string, so it is parsed a second time.
                    JObject data = PosApi.JsonToJobject((string)result["data"]);
                    // If the response object is missing, the next line throws, and the catch below
                    // cancels the order and closes the dialog.
                    JObject alipay_trade_query_response = (JObject)data["alipay_trade_query_response"];
                    string trade_status = (string)alipay_trade_query_response["trade_status"];
                    // Waiting keeps the dialog open and marks the order for cancel if the cashier
                    // gives up.
                    if (trade_status == "WAIT_BUYER_PAY")
                    {
                        metroLabel1.Text = "当前订单正等待支付";
                        metroLabel1.ForeColor = Color.Red;
                        _isCancel = true;
                    }
                    else if (trade_status == "TRADE_SUCCESS")
                    {
                        _isCancel = false;
                        if (TmpPayInfo != null)
                        {
                            // When TmpPayInfo is null, the dialog still closes with OK but no
                            // amount is recorded.
                            TmpPayInfo.PayTotal = pay;
                        }
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else if (trade_status == "TRADE_CLOSED")
                    {
                        metroLabel1.Text = "支付失败，即将撤销本次订单";
                        metroLabel1.ForeColor = Color.Red;
                        string message = "支付失败，即将撤销本次订单";
                        // The confirm dialog is modal, so the cancel request goes out only after
                        // the cashier dismisses it.
                        FrmConfirmDialog frmconfirm = new FrmConfirmDialog();
                        frmconfirm.SetInit(message, false);
                        frmconfirm.ShowDialog();
                        // Set before OrderCancel so that the cancel request is actually sent
                        // rather than skipped.
                        _isCancel = true;
                        OrderCancel();
                    }

                }
                else
                {
                    // A failed query only shows the server message. _isCancel, the label and the
                    // dialog state stay unchanged.
                    string msg = (string)result["message"];
                    FrmConfirmDialog frmconfirminfo = new FrmConfirmDialog();
                    frmconfirminfo.SetInit(msg, false);
                    frmconfirminfo.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure while refreshing ends in cancelling the order and closing the
                // dialog.
                WXLog.Error("刷新状态发生错误", ex);
                string message = "刷新失败，即将撤销本次订单";
                FrmConfirmDialog frmconfirm = new FrmConfirmDialog();
                frmconfirm.SetInit(message, false);
                frmconfirm.ShowDialog();
                _isCancel = true;
                OrderCancel();
            }
        }

        /// <summary>
        /// 检查支付结果
        /// </summary>
        private void check()
        {
            string message = "";
            // The AlipayQueryRetry calls and the sleeps run on the thread that calls check(), and
            // only the UI updates go through Invoke. Called from the UI thread, the form would
            // stall for all the queries plus up to 2 s.
            WXLog.Info("开始查询本次订单" + tradeNo);
            // Polls at most 5 times, i = 1 to 5, sleeping 500 ms between rounds and not after the
            // last. Worst case adds 2 s on top of the query time. Each round blocks on Invoke
            // until the UI has been updated.
            for (int i = 1; i < 6; i++)
            {
                string jsoninfo = PosApi.AlipayQueryRetry(tradeNo);
                this.Invoke(new ThreadStart(() =>
                {
                    JObject result = PosApi.JsonToJobject(jsoninfo);
                    if ("SUCCESS".Equals((string)result["result"]))
                    {
                        // As in the refresh handler, data holds JSON text and is parsed a second
                        // time, here with JsonConvert.
                        JObject data = (JObject)JsonConvert.DeserializeObject(result["data"].ToString());
                        // A missing trade_status is treated as empty. The code field and the
                        // submit button are then re-enabled for another try.
                        string trade_status = data["alipay_trade_query_response"]["trade_status"] == null ? "" :  data["alipay_trade_query_response"]["trade_status"].ToString();
                        if (trade_status == "")
                        {
                            payCode.ReadOnly = false;
                            _isCancel = true;
                            _isSuccess = false;
                            //再次提交
                            btnOk.Enabled = true;
                            btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                            metroLabel1.Text = "支付失败，请查证客户手机支付信息！";
                            return;
                        }
                        else if (trade_status == "WAIT_BUYER_PAY")
                        {
                            metroLabel1.Visible = true;
                            metroLabel1.Text = "当前订单正等待支付";
                            metroLabel1.ForeColor = Color.Red;
                            _isCancel = true;
                            _isSuccess = false;
                            btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                            payCode.ReadOnly = false;
                            btnOk.Enabled = true;
                        }
                        else if (trade_status == "TRADE_SUCCESS")
                        {
                            _isCancel = false;
                            // Needs TmpPayInfo to be non-null, unlike the refresh handler, which
                            // checks it first.
                            TmpPayInfo.PayTotal = pay;
                            TmpPayInfo.OutTradeNo = tradeNo;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            _isSuccess = true;
                        }
                        else if (trade_status == "TRADE_CLOSED")
                        {
                            // message is filled just before the label is built, so the label
                            // always takes the form 支付失败: followed by this text.
                            message = "支付失败，请与客户核实交易";
                            string content = "支付失败，请与客户核实交易";
                            // Shown modally inside Invoke, so the polling loop is held until the
                            // cashier closes the dialog.
                            FrmConfirmDialog frmconfirm = new FrmConfirmDialog();
                            frmconfirm.SetInit(content, false);
                            frmconfirm.ShowDialog();
                            _isCancel = true;
                            payCode.ReadOnly = false;
                            metroLabel1.Visible = true;
                            metroLabel1.Text = string.IsNullOrEmpty(message) ? "支付失败" : string.Concat("支付失败:", message);
                            metroLabel1.ForeColor = Color.Red;
                            _isSuccess = false;
                        }
                    }
                    else
                    {
                        // Falls back to the capitalised Message key when the lower-case message
                        // field is absent.
                        message = (string)result["message"] == null ? (string)result["Message"] : (string)result["message"];
                        _isCancel = true;
                        metroLabel1.Visible = true;
                        _isSuccess = false;
                        // After the fifth failed query the button becomes 查询. From then on
                        // btnOk_Click ignores it.
                        if (i == 5)
                        {
                            // On the fifth round, an empty message gives the generic text. A
                            // non-empty message is replaced by the fixed fifth-attempt text, and
                            // the server's own text is dropped.
                            metroLabel1.Text = string.IsNullOrEmpty(message) ? "查询支付信息失败:" : "第" + i + "次查询支付信息失败:请查证客户手机支付信息！";
                            btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                            btnOk.Text = "查询";
                            btnOk.Enabled = true;
                            payCode.ReadOnly = false;
                        }
                        else
                        {
                            // For example, round 2 with message "timeout" shows
                            // 第2次查询支付信息失败:timeout.
                            metroLabel1.Text = string.IsNullOrEmpty(message) ? "查询支付信息失败:" : "第" + i + "次查询支付信息失败:" + message;

                        }

                        metroLabel1.ForeColor = Color.Red;
                    }
                }));
                // Only i reaching 5 ends the loop. The returns and the DialogResult set inside the
                // lambda do not stop it, so every round runs its query.
                if (i == 5)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                }

            }
        }

        /// <summary>
        /// 订单撤销
        /// </summary>
        private void OrderCancel()
        {
            // The cancel call is sent only when _isCancel is set. The dialog closes with Cancel
            // either way.
            if (_isCancel)
            {
                string json = "";
                if (TmpPayInfo != null)
                    json = PosApi.AlipayCancel(tradeNo);
                else
                    json = PosApi.AlipayCancel(storeNo);

                // The cancel result is only logged. Whatever it says, the dialog still closes with
                // Cancel below.
                WXLog.Info("本次支付宝撤销结果" + json);
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }



        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            WXLog.Info("点击支付页面取消按钮");
            // Closes without calling OrderCancel, so no cancel request is sent from this button.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Aborts worker threads still running when the form closes, so they do not keep calling
        /// back into a disposed form.
        /// </summary>
        private void FrmYHQPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Finished threads stay in the list, so the IsAlive check is what limits Abort to
            // threads still running.
            foreach (Thread item in this._threads)
            {
                if (item.IsAlive)
                {
                    item.Abort();
                }
            }
        }

        private void FrmYHQPayment_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter and Escape reach the form even while payCode has focus.
            // btnOk_Click checks btnOk.Text, not the sender.
            MetroButton okclick = new MetroButton();
            // Escape is refused while any redemption thread is alive, just as the cancel button is
            // hidden during that time.
            if (e.KeyCode == Keys.Escape && !_threads.Exists(t => t.IsAlive))
            {
                this.DialogResult = DialogResult.Cancel;
            }
            // Enter reaches btnOk_Click even while btnOk is disabled, since the handler is called
            // directly and tests only btnOk's text.
            if (e.KeyCode == Keys.Enter)
            {
                okclick.Text = "确定";
                btnOk_Click(okclick, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Delegate with SetBtn's signature, needed to hand the method to Control.Invoke with an
        /// argument array.
        /// </summary>
        private delegate void SetBtnVisible(bool value);

        /// <summary>
        /// Can be called from the worker thread. In that case it re-invokes itself on the UI thread
        /// before touching the control.
        /// </summary>
        private void SetBtn(bool value)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has applied the change, so Pay's
                // next step runs only after the button has changed.
                SetBtnVisible setBtn = new SetBtnVisible(SetBtn);
                object[] arr = new object[1];
                arr[0] = value;
                this.Invoke(setBtn, arr);
            }
            else
            {
                // Only the cancel button's visibility changes. It is hidden during a redemption
                // and shown again afterwards.
                btnCancel.Visible = value;
            }
        }

        /// <summary>
        /// 数字键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numbutton_Click(object sender, EventArgs e)
        {
            // Guards the cast below. Only MetroButton senders carry a key code in Tag.
            if (!(sender is MetroButton))
            {
                return;
            }
            // Focus first so the synthetic keystroke lands in payCode.
            payCode.Focus();
            // Tag holds the virtual-key code to send, for example "48" on the 0 key and "8" on ←.
            // The second call with flag 2 is the key release.
            var key = Convert.ToInt32((sender as MetroButton).Tag.ToString());
            // The key code is cast to byte, so only values from 0 to 255 are sent unchanged.
            // btnClear has an empty Tag and is wired to btnClear_Click instead.
            PosPub.keybd_event((byte)key, 0, 0, 0);
            PosPub.keybd_event((byte)key, 0, PosPub.KEYEVENTF_KEYUP, 0);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the whole code. ← sends a single backspace instead.
            payCode.Text = null;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items that are not child controls. The controls
            // themselves are disposed through the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the code box, a keypad of 3 columns by 4 rows and the cancel/OK panel.
        /// metroButton1 and metroLabel1 start hidden, and metroButton1 has the same location and
        /// size as payCode. KeyPreview is set on the form here.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.payCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnClear = new MetroFramework.Controls.MetroButton();
            this.metroButton13 = new MetroFramework.Controls.MetroButton();
            this.metroButton12 = new MetroFramework.Controls.MetroButton();
            this.metroButton10 = new MetroFramework.Controls.MetroButton();
            this.metroButton9 = new MetroFramework.Controls.MetroButton();
            this.metroButton8 = new MetroFramework.Controls.MetroButton();
            this.metroButton6 = new MetroFramework.Controls.MetroButton();
            this.metroButton5 = new MetroFramework.Controls.MetroButton();
            this.metroButton4 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.btn7 = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(19, 91);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(112, 27);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "优惠券条码";
            // 
            // payCode
            // 
            this.payCode.BackColor = System.Drawing.Color.White;
            this.payCode.IsShowBorder = true;
            this.payCode.Lines = new string[0];
            this.payCode.Location = new System.Drawing.Point(137, 84);
            this.payCode.MaxLength = 32767;
            this.payCode.Multiline = true;
            this.payCode.Name = "payCode";
            this.payCode.PasswordChar = '\0';
            this.payCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.payCode.SelectedText = "";
            this.payCode.SelectionLength = 0;
            this.payCode.SelectionStart = 0;
            this.payCode.Size = new System.Drawing.Size(288, 36);
            this.payCode.TabIndex = 0;
            this.payCode.UseCustomBackColor = true;
            this.payCode.UseSelectable = true;
            this.payCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.payCode_KeyDown);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOk);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(19, 384);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(410, 39);
            this.metroPanel1.TabIndex = 5;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(205, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(205, 39);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(205, 39);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // metroButton1
            // 
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.IsChecked = false;
            this.metroButton1.IsShowBottomLine = false;
            this.metroButton1.Location = new System.Drawing.Point(137, 84);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(288, 36);
            this.metroButton1.TabIndex = 7;
            this.metroButton1.Text = "点击刷新当前订单状态";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Visible = false;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px12;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.YellowGreen;
            this.metroLabel1.Location = new System.Drawing.Point(137, 15);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(288, 55);
            this.metroLabel1.TabIndex = 8;
            this.metroLabel1.Text = "支付进行中，请手动刷新查询订单状态\r\n也可以点击取消按钮撤销本次支付";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.Visible = false;
            this.metroLabel1.WrapToLine = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton13, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton12, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.metroButton10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButton6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButton3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn7, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(43, 136);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(372, 230);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnClear.BackgroundImageDown = null;
            this.btnClear.BackgroundImageUp = null;
            this.btnClear.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnClear.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.IsChecked = false;
            this.btnClear.IsShowBottomLine = false;
            this.btnClear.Location = new System.Drawing.Point(248, 171);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(123, 58);
            this.btnClear.TabIndex = 24;
            this.btnClear.Tag = "";
            this.btnClear.Text = "X";
            this.btnClear.UseCustomBackColor = true;
            this.btnClear.UseCustomForeColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // metroButton13
            // 
            this.metroButton13.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton13.BackgroundImageDown = null;
            this.metroButton13.BackgroundImageUp = null;
            this.metroButton13.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton13.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton13.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton13.ForeColor = System.Drawing.Color.Black;
            this.metroButton13.IsChecked = false;
            this.metroButton13.IsShowBottomLine = false;
            this.metroButton13.Location = new System.Drawing.Point(124, 171);
            this.metroButton13.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton13.Name = "metroButton13";
            this.metroButton13.Size = new System.Drawing.Size(123, 58);
            this.metroButton13.TabIndex = 23;
            this.metroButton13.Tag = "48";
            this.metroButton13.Text = "0";
            this.metroButton13.UseCustomBackColor = true;
            this.metroButton13.UseCustomForeColor = true;
            this.metroButton13.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton12
            // 
            this.metroButton12.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton12.BackgroundImageDown = null;
            this.metroButton12.BackgroundImageUp = null;
            this.metroButton12.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton12.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton12.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton12.ForeColor = System.Drawing.Color.Black;
            this.metroButton12.IsChecked = false;
            this.metroButton12.IsShowBottomLine = false;
            this.metroButton12.Location = new System.Drawing.Point(1, 171);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(122, 58);
            this.metroButton12.TabIndex = 22;
            this.metroButton12.Tag = "8";
            this.metroButton12.Text = "←";
            this.metroButton12.UseCustomBackColor = true;
            this.metroButton12.UseCustomForeColor = true;
            this.metroButton12.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton10
            // 
            this.metroButton10.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton10.BackgroundImageDown = null;
            this.metroButton10.BackgroundImageUp = null;
            this.metroButton10.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton10.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton10.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton10.ForeColor = System.Drawing.Color.Black;
            this.metroButton10.IsChecked = false;
            this.metroButton10.IsShowBottomLine = false;
            this.metroButton10.Location = new System.Drawing.Point(248, 114);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(123, 56);
            this.metroButton10.TabIndex = 20;
            this.metroButton10.Tag = "51";
            this.metroButton10.Text = "3";
            this.metroButton10.UseCustomBackColor = true;
            this.metroButton10.UseCustomForeColor = true;
            this.metroButton10.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton9
            // 
            this.metroButton9.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton9.BackgroundImageDown = null;
            this.metroButton9.BackgroundImageUp = null;
            this.metroButton9.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton9.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton9.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton9.ForeColor = System.Drawing.Color.Black;
            this.metroButton9.IsChecked = false;
            this.metroButton9.IsShowBottomLine = false;
            this.metroButton9.Location = new System.Drawing.Point(124, 114);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(123, 56);
            this.metroButton9.TabIndex = 19;
            this.metroButton9.Tag = "50";
            this.metroButton9.Text = "2";
            this.metroButton9.UseCustomBackColor = true;
            this.metroButton9.UseCustomForeColor = true;
            this.metroButton9.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton8
            // 
            this.metroButton8.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton8.BackgroundImageDown = null;
            this.metroButton8.BackgroundImageUp = null;
            this.metroButton8.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton8.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton8.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton8.ForeColor = System.Drawing.Color.Black;
            this.metroButton8.IsChecked = false;
            this.metroButton8.IsShowBottomLine = false;
            this.metroButton8.Location = new System.Drawing.Point(1, 114);
            this.metroButton8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton8.Name = "metroButton8";
            this.metroButton8.Size = new System.Drawing.Size(122, 56);
            this.metroButton8.TabIndex = 18;
            this.metroButton8.Tag = "49";
            this.metroButton8.Text = "1";
            this.metroButton8.UseCustomBackColor = true;
            this.metroButton8.UseCustomForeColor = true;
            this.metroButton8.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton6.BackgroundImageDown = null;
            this.metroButton6.BackgroundImageUp = null;
            this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton6.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton6.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton6.ForeColor = System.Drawing.Color.Black;
            this.metroButton6.IsChecked = false;
            this.metroButton6.IsShowBottomLine = false;
            this.metroButton6.Location = new System.Drawing.Point(248, 57);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(123, 56);
            this.metroButton6.TabIndex = 16;
            this.metroButton6.Tag = "54";
            this.metroButton6.Text = "6";
            this.metroButton6.UseCustomBackColor = true;
            this.metroButton6.UseCustomForeColor = true;
            this.metroButton6.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton5
            // 
            this.metroButton5.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton5.BackgroundImageDown = null;
            this.metroButton5.BackgroundImageUp = null;
            this.metroButton5.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton5.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton5.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton5.ForeColor = System.Drawing.Color.Black;
            this.metroButton5.IsChecked = false;
            this.metroButton5.IsShowBottomLine = false;
            this.metroButton5.Location = new System.Drawing.Point(124, 57);
            this.metroButton5.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(123, 56);
            this.metroButton5.TabIndex = 14;
            this.metroButton5.Tag = "53";
            this.metroButton5.Text = "5";
            this.metroButton5.UseCustomBackColor = true;
            this.metroButton5.UseCustomForeColor = true;
            this.metroButton5.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton4
            // 
            this.metroButton4.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton4.BackgroundImageDown = null;
            this.metroButton4.BackgroundImageUp = null;
            this.metroButton4.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton4.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton4.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton4.ForeColor = System.Drawing.Color.Black;
            this.metroButton4.IsChecked = false;
            this.metroButton4.IsShowBottomLine = false;
            this.metroButton4.Location = new System.Drawing.Point(1, 57);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(122, 56);
            this.metroButton4.TabIndex = 13;
            this.metroButton4.Tag = "52";
            this.metroButton4.Text = "4";
            this.metroButton4.UseCustomBackColor = true;
            this.metroButton4.UseCustomForeColor = true;
            this.metroButton4.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.Black;
            this.metroButton2.IsChecked = false;
            this.metroButton2.IsShowBottomLine = false;
            this.metroButton2.Location = new System.Drawing.Point(248, 1);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(123, 55);
            this.metroButton2.TabIndex = 12;
            this.metroButton2.Tag = "57";
            this.metroButton2.Text = "9";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton3.ForeColor = System.Drawing.Color.Black;
            this.metroButton3.IsChecked = false;
            this.metroButton3.IsShowBottomLine = false;
            this.metroButton3.Location = new System.Drawing.Point(124, 1);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(123, 55);
            this.metroButton3.TabIndex = 11;
            this.metroButton3.Tag = "56";
            this.metroButton3.Text = "8";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btn7.BackgroundImageDown = null;
            this.btn7.BackgroundImageUp = null;
            this.btn7.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btn7.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btn7.ForeColor = System.Drawing.Color.Black;
            this.btn7.IsChecked = false;
            this.btn7.IsShowBottomLine = false;
            this.btn7.Location = new System.Drawing.Point(1, 1);
            this.btn7.Margin = new System.Windows.Forms.Padding(1);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(122, 55);
            this.btn7.TabIndex = 10;
            this.btn7.Tag = "55";
            this.btn7.Text = "7";
            this.btn7.UseCustomBackColor = true;
            this.btn7.UseCustomForeColor = true;
            this.btn7.Click += new System.EventHandler(this.numbutton_Click);
            // 
            // FrmYHQPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 441);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.payCode);
            this.Controls.Add(this.metroLabel3);
            this.KeyPreview = true;
            this.Name = "FrmYHQPayment";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "优惠券";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmYHQPayment_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmYHQPayment_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel3;
        /// <summary>
        /// The project's own MetroTextBox type from its UserDefined controls namespace, not the
        /// MetroFramework one used for the other controls.
        /// </summary>
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox payCode;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnOk;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        /// <summary>
        /// tableLayoutPanel1 and btnClear are public, so code outside the form can reach the keypad
        /// and the clear button.
        /// </summary>
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public MetroFramework.Controls.MetroButton btnClear;
        private MetroFramework.Controls.MetroButton metroButton13;
        private MetroFramework.Controls.MetroButton metroButton12;
        private MetroFramework.Controls.MetroButton metroButton10;
        private MetroFramework.Controls.MetroButton metroButton9;
        private MetroFramework.Controls.MetroButton metroButton8;
        private MetroFramework.Controls.MetroButton metroButton6;
        private MetroFramework.Controls.MetroButton metroButton5;
        private MetroFramework.Controls.MetroButton metroButton4;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroButton btn7;
        #endregion
    }
}
