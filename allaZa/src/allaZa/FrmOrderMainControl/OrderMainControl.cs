/*
 * Drives an order-list screen whose controls, timers and binding source are all created by
 * FrmOrderMain and handed to the constructor, which then reads the saved isSendOrder option, binds
 * every event and loads the grid once. Three tab buttons set nType and call ShowResult, which
 * reloads the grid from _orderDataBc for the window dtStart to dtEnd; a search sets a one-shot
 * flag so that only the next reload looks up an order code. A double-click finds the order under
 * the mouse and opens a dialog chosen by its status, pay status and mode, while the button columns
 * reprint tickets on background threads. One timer reloads the grid, one polls the server on a
 * worker thread and updates the status label and shared connection flags, and one keeps a clock
 * label current. _canClose is shared between the double-click handler and the form's Deactivate
 * handler, so the form stays up while a dialog it opened has focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using OrderDal;
using belbebex.wpos.App.Components.UserDefined.Controls;
using MetroFramework.Controls;
using System.Drawing;
using allaZa.View;
using System.Threading;
using System.Runtime.InteropServices; 

namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// Owns no controls of its own: every control it touches arrives through the constructor, so it
    /// can only be built after FrmOrderMain has created them, and it must be used on that form's UI
    /// thread.
    /// </summary>
    public class OrderMainControl
    {
        #region  检测网络连接
        /// <summary>
        /// Bit in the dwFlag value filled by InternetGetConnectedState; LocalConnectionStatus tests
        /// it with a bitwise AND.
        /// </summary>
        private const int InternetConnectionModem = 0x1;
        /// <summary>
        /// Second bit tested the same way; a dwFlag of 0x3 has both bits set and passes the first
        /// test.
        /// </summary>
        private const int InternetConnectionLan = 0x2;
        /// <summary>
        /// WinInet call that returns whether any connection is reported and writes the connection
        /// kind bits into dwFlag; dwReserved is passed as 0.
        /// </summary>
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        #endregion 检测网络连接

        //菜总设置按钮
        private MetroButton metroSetting;
        /// <summary>
        /// Recomputed on every read, so the end of the query window follows the clock, while
        /// dtStart is fixed once when the object is created; if the screen stays open past midnight
        /// the window grows to cover both days.
        /// </summary>
        private DateTime dtEnd
        {
            get
            {
                // Formats today's date, appends the last second of the day and parses the text
                // back into a DateTime.
                return System.Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            }
        }

        #region 界面初始化
        /// <summary>
        /// Order grid bound to OrderGridBs; ShowResult hides columns 5 and 6 by index and
        /// GetCurrentPosOrder reads the order id from cell 1, so the column order matters.
        /// </summary>
        private MetroGrid metroGridOrderInfos = null;

        /// <summary>
        /// Tab for unprinted orders; it maps to OrderQueryType.UnPrintOrder.
        /// </summary>
        private MetroButton metroBtnWjd = null;

        /// <summary>
        /// Tab that maps to OrderQueryType.PrintedOrder.
        /// </summary>
        private MetroButton metroBtnKps = null;

        /// <summary>
        /// Tab that maps to OrderQueryType.ALLOrder.
        /// </summary>
        private MetroButton metroBtnYps = null;

        private MetroCircularButton metroBtnHide = null;

        private MetroButton metroBtnSearch = null;

        private MetroLabel metroLblClear = null;

        private MetroTextBox metroTbCode = null;

        /// <summary>
        /// Rebuilt from scratch on each ShowResult call; the grid is detached from it before
        /// clearing and reattached after filling.
        /// </summary>
        private BindingSource OrderGridBs = null;

        private MetroLabel metroLblWeb = null;

        /// <summary>
        /// Clock label, passed in as timeLab and rewritten by SetTimer_Tick.
        /// </summary>
        private MetroLabel metrolblSetting = null;

        /// <summary>
        /// Reload timer; its handler stops it during a reload so the next tick counts a full
        /// interval after the reload finishes.
        /// </summary>
        private System.Windows.Forms.Timer ReflushTimer = null;

        /// <summary>
        /// Server check timer; its handler sets the interval to 30000 ms after the first tick.
        /// </summary>
        private System.Windows.Forms.Timer CheckWebTimer = null;

        private System.Windows.Forms.Timer SetTimer = null;

        /// <summary>
        /// Owning form, used for Invoke, for hide and show, and as the source of the Deactivate
        /// event.
        /// </summary>
        private FrmOrderMain frmOrderMain = null;

        /// <summary>
        /// Query type passed to GetAllOrderInfos; only the three tab handlers change it, and a
        /// search leaves it as it is.
        /// </summary>
        private int nType = (int)OrderQueryType.UnPrintOrder;//订单类型，初始化为：未打印订单

        /// <summary>
        /// One-shot flag: set by a non-empty search and cleared inside ShowResult after one lookup
        /// by code, so the next timer reload goes back to the nType list.
        /// </summary>
        private bool isNeedSearch = false;

        /// <summary>
        /// Last searched code; it is kept after the search, but it is read only while isNeedSearch
        /// is true.
        /// </summary>
        private string sSearchCode = "";

        private MetroButton btnisSendOrder = null;

        /// <summary>
        /// Local order store used for every list, detail and option read or write here; it is
        /// created in the constructor before anything else reads it.
        /// </summary>
        private OrderDataBc _orderDataBc = null;

        /// <summary>
        /// Evaluated once, when the field is initialised, as today's date at 00:00:00.
        /// </summary>
        private DateTime dtStart = System.Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
       
        /// <summary>
        /// True unless the double-click handler is working on an order; frmOrderMain_Deactivate
        /// hides the form only while it is true.
        /// </summary>
        private bool _canClose = true;
        /// <summary>
        /// The order of the steps matters: controls are stored first, then the option is read, then
        /// events are bound, then ShowResult loads the grid, which needs both the stored controls
        /// and _orderDataBc.
        /// </summary>
        public OrderMainControl(MetroGrid dataGrid, MetroButton btnWjd, MetroButton btnKps, MetroButton btnYps, MetroCircularButton btnHide, 
                                MetroButton btnSearch, MetroLabel lblClear, MetroTextBox tbCode, MetroLabel WebLab,MetroLabel timeLab,BindingSource dataBs,
                                System.Windows.Forms.Timer timer, System.Windows.Forms.Timer Webtimer, System.Windows.Forms.Timer Settimer, MetroButton issendorder, MetroButton setting,FrmOrderMain orderMain)
        {
            metroGridOrderInfos = dataGrid;
            metroBtnWjd = btnWjd;
            metroBtnKps = btnKps;
            metroBtnYps = btnYps;
            metroBtnSearch = btnSearch;
            metroLblClear = lblClear;
            metroBtnHide = btnHide;
            metroTbCode = tbCode;
            OrderGridBs = dataBs;
            metroLblWeb = WebLab;
            metrolblSetting = timeLab;
            ReflushTimer = timer;
            CheckWebTimer = Webtimer;
            SetTimer = Settimer;
            frmOrderMain = orderMain;
            btnisSendOrder = issendorder;
            metroSetting = setting;

            // Created before the option read below and before ShowResult, both of which use it.
            this._orderDataBc = new OrderDataBc();
            // Reads the value that btnisSendOrder_Click saves as "1" or "0"; a missing, empty or
            // any other value counts as off.
            string _isSendOrder = this._orderDataBc.GetPosOptInfoByKey("isSendOrder");
            if (!string.IsNullOrEmpty(_isSendOrder) && _isSendOrder.Equals("1"))
            {
                // The button image and the shared isSendOrder flag are kept in step here and again
                // in btnisSendOrder_Click.
                btnisSendOrder.BackgroundImage = allaZa.Properties.Resources.数量修改_23;
                CurrUserLogin.CurrReadAllOpt.isSendOrder = true;
            }
            else
            {
                btnisSendOrder.BackgroundImage = allaZa.Properties.Resources.数量修改_25;
                CurrUserLogin.CurrReadAllOpt.isSendOrder = false;
            }

            // Handlers are attached before the first load, so timer ticks and clicks after
            // construction already reach this object.
            BindEvent();                //绑定控件事件
            ShowResult();               //界面初始化
        }

        /// <summary>
        /// Called once by the constructor; each call adds a further subscription to every event, so
        /// a second call would make each handler run twice.
        /// </summary>
        public void BindEvent()
        {
            frmOrderMain.Deactivate += new EventHandler(frmOrderMain_Deactivate);

            this.metroBtnWjd.Click += new EventHandler(metroBtnWjd_Click);
            this.metroBtnKps.Click += new EventHandler(metroBtnKps_Click);
            this.metroBtnYps.Click += new EventHandler(metroBtnYps_Click);
            this.metroBtnSearch.Click += new EventHandler(metroBtnSearch_Click);
            this.metroLblClear.Click += new EventHandler(metroBtnClear_Click);
            this.metroBtnHide.Click += new EventHandler(metroBtnHide_Click);
            this.btnisSendOrder.Click += new EventHandler(btnisSendOrder_Click);
            this.metroSetting.Click += new EventHandler(metroSetting_Click);

            this.metroGridOrderInfos.CellDoubleClick += new DataGridViewCellEventHandler(this.metroGridOrderInfos_CellDoubleClick);
            this.metroGridOrderInfos.CellContentClick += new DataGridViewCellEventHandler(metroGridOrderInfo_CellContentClick);

            this.ReflushTimer.Tick += new EventHandler(ReflushTimer_Tick);
            this.CheckWebTimer.Tick += new EventHandler(CheckWebTimer_Tick);
            this.SetTimer.Tick += new EventHandler(SetTimer_Tick);
        }

        /// <summary>
        /// Losing focus hides this form and shows FrmMain, unless a double-click dialog is being
        /// handled, because opening that dialog also deactivates this form.
        /// </summary>
        private void frmOrderMain_Deactivate(object sender, EventArgs e)
        {
            if (this._canClose == true)
            {
                //当前窗口失去焦点，关闭当前界面（UAT-877）
                this.frmOrderMain.Hide();
                this.frmOrderMain.FrmMain.Show();
            }
        }
        #endregion 界面初始化

        #region 列表订单销售明细按钮事件
        /// <summary>
        /// Handles only data rows (RowIndex of 0 or more) in button columns; the column name then
        /// picks which ticket to reprint.
        /// </summary>
        private void metroGridOrderInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewColumn dataGridViewColumn = metroGridOrderInfos.Columns[e.ColumnIndex];
                if (dataGridViewColumn is DataGridViewButtonColumn)
                {
                    // Finds the order from the mouse position. This can return null, for example
                    // over the header, and then nothing is printed.
                    var currPosOrder = GetCurrentPosOrder();
                    if (currPosOrder == null) return;
                    // Details come from the local store first; only when it holds none are they
                    // fetched from the server and saved locally.
                    var orderDetails = _orderDataBc.GetOrderDetailByOrderId(currPosOrder.id);
                    if (orderDetails.Count == 0)
                    {
                        // A failure in the server fetch is swallowed, and printing then goes ahead
                        // with whatever detail list is in hand.
                        try
                        {
                            WXLog.Debug("外卖订单无明细，重新请求");
                            var jsonDetail = PosWeb.PosApi.GetOrderDetailByOrderId(currPosOrder.id);
                            WXLog.Debug("外卖订单无明细，重新请求 jsonDetail=" + jsonDetail);
                            orderDetails = PosWeb.DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                            var returnDetails = _orderDataBc.SaveOrderDetailOrderData(orderDetails, currPosOrder.id);
                            System.Threading.Thread.Sleep(100);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                  
                    // One controller is shared by whichever print thread is started below; the
                    // thread closures capture currPosOrder and orderDetails.
                    var posPrintController = new OrderPrint.PosPrintController.PosPrintController();
                    if (dataGridViewColumn.Name.Equals("ColRePrintChu"))
                    {
                      ThreadStart  ts1 = null;
                      // The IsPrintLabel option defaults to "0"; label mode applies only when the
                      // value parses to IsPrintLabelMode.Yes.
                      string sIsPrintLabel = posPrintController.ReadPosOptValue("IsPrintLabel", "0");
                      bool IsPrintLabel = !string.IsNullOrEmpty(sIsPrintLabel) && Convert.ToInt32(sIsPrintLabel) == (int)IsPrintLabelMode.Yes;
                        // In label mode the kitchen reprint goes to LabelOrder instead of
                        // ChudaOrder, both with OrderPrintType.Chudadan.
                        if (IsPrintLabel)
                        {
                            if (ts1 == null) ts1 = delegate()
                            {
                                WXLog.Debug("开始重打标签-（厨打单）");
                                posPrintController.LabelOrder(currPosOrder, orderDetails, (int)OrderPrintType.Chudadan, IsPrintLabel);
                                WXLog.Debug("完成重打标签-（厨打单）");
                            };
                            // Printing runs on its own thread so the UI thread is not blocked
                            // while the print job runs.
                            new Thread(ts1).Start();
                        }
                        else
                        {
                            ThreadStart ts = null;
                            if (ts == null) ts = delegate()
                            {
                                WXLog.Debug("开始重打厨打单");
                                posPrintController.ChudaOrder(currPosOrder, orderDetails, (int)OrderPrintType.Chudadan, "厨打单");
                                WXLog.Debug("完成重打厨打单");
                            };
                            new Thread(ts).Start();
                        }
                    }
                    // A separate check rather than an else; the two column names differ, so at
                    // most one branch runs per click.
                    if (dataGridViewColumn.Name.Equals("ColRePrintPeiSong"))
                    {
                        ThreadStart ts = null;
                        if (ts == null) ts = delegate()
                        {
                            WXLog.Debug("开始重打配送单");
                                posPrintController.OrderPrint(currPosOrder, orderDetails);
                            WXLog.Debug("结束重打配送单");
                        };
                        new Thread(ts).Start();
                    }
                }
            }
        }
        #endregion 列表订单销售明细按钮事件

        #region 界面按钮事件
        /// <summary>
        /// Flips the shared flag, swaps the button image and saves "0" or "1" under the same key
        /// the constructor reads, so the choice survives a restart.
        /// </summary>
        private void btnisSendOrder_Click(object sender, EventArgs e)
        {
            MetroButton metroButton = sender as MetroButton;
            if (CurrUserLogin.CurrReadAllOpt.isSendOrder)
            {
                metroButton.BackgroundImage = allaZa.Properties.Resources.数量修改_25;
                CurrUserLogin.CurrReadAllOpt.isSendOrder = false;
                _orderDataBc.SavePosOptInfo("isSendOrder","0");
            }
            else
            {
                metroButton.BackgroundImage = allaZa.Properties.Resources.数量修改_23;
                CurrUserLogin.CurrReadAllOpt.isSendOrder = true;
                _orderDataBc.SavePosOptInfo("isSendOrder","1");
            }
        }

        /// <summary>
        /// Sets nType before ShowResult so the reload uses the new tab; called from the UI thread,
        /// Invoke runs the restyle straight away.
        /// </summary>
        private void metroBtnWjd_Click(object sender, EventArgs e)
        {
            nType = (int)OrderQueryType.UnPrintOrder;
            frmOrderMain.Invoke((MethodInvoker)delegate()
            {
                frmOrderMain.SuspendLayout();
                // The active tab gets orange text and underline; the other two get black text and
                // a grey underline.
                this.metroBtnWjd.BottomLineColor = this.metroBtnWjd.ForeColor = Color.FromArgb(255, 153, 0);
                this.metroBtnKps.ForeColor = this.metroBtnYps.ForeColor = Color.FromArgb(0, 0, 0);
                this.metroBtnKps.BottomLineColor = this.metroBtnYps.BottomLineColor = Color.FromArgb(204, 204, 204);
                frmOrderMain.ResumeLayout();
            });
            ShowResult();
        }

        private void metroBtnKps_Click(object sender, EventArgs e)
        {
            nType = (int)OrderQueryType.PrintedOrder;
            frmOrderMain.Invoke((MethodInvoker)delegate()
            {
                frmOrderMain.SuspendLayout();
                this.metroBtnKps.BottomLineColor = this.metroBtnKps.ForeColor = Color.FromArgb(255, 153, 0);
                this.metroBtnWjd.ForeColor = this.metroBtnYps.ForeColor = Color.FromArgb(0, 0, 0);
                this.metroBtnWjd.BottomLineColor = this.metroBtnYps.BottomLineColor = Color.FromArgb(204, 204, 204);
                frmOrderMain.ResumeLayout();
            });
            ShowResult();
        }

        /// <summary>
        /// This tab maps to ALLOrder and, unlike the other two, also repaints the grid after
        /// reloading.
        /// </summary>
        private void metroBtnYps_Click(object sender, EventArgs e)
        {
            nType = (int)OrderQueryType.ALLOrder;
            frmOrderMain.Invoke((MethodInvoker)delegate()
            {
                frmOrderMain.SuspendLayout();
                this.metroBtnYps.BottomLineColor = this.metroBtnYps.ForeColor = Color.FromArgb(255, 153, 0);
                this.metroBtnWjd.ForeColor = this.metroBtnKps.ForeColor = Color.FromArgb(0, 0, 0);
                this.metroBtnWjd.BottomLineColor = this.metroBtnKps.BottomLineColor = Color.FromArgb(204, 204, 204);
                frmOrderMain.ResumeLayout();
            });
            ShowResult();

            metroGridOrderInfos.Invoke((Action)(() =>
                {
                    this.metroGridOrderInfos.Refresh();
                }));

        }

        /// <summary>
        /// Empty or blank input cancels any pending search and reloads the current tab; otherwise
        /// the trimmed text is stored and a one-shot lookup runs.
        /// </summary>
        private void metroBtnSearch_Click(object sender, EventArgs e)
        {
            string sOrderCode = metroTbCode.Text.Trim();
            if (string.IsNullOrEmpty(sOrderCode))
            {
                isNeedSearch = false;
                ShowResult();
            }
            else
            {
                sSearchCode = sOrderCode;
                isNeedSearch = true;
                ShowResult();
                // The orange set here is overwritten by the next two lines, so after a search all
                // three tabs show black text and a grey underline while nType keeps the previous
                // tab for later reloads.
                this.metroBtnYps.BottomLineColor = this.metroBtnYps.ForeColor = Color.FromArgb(255, 153, 0);
                this.metroBtnYps.ForeColor = this.metroBtnWjd.ForeColor = this.metroBtnKps.ForeColor = Color.FromArgb(0, 0, 0);
                this.metroBtnYps.BottomLineColor = this.metroBtnWjd.BottomLineColor = this.metroBtnKps.BottomLineColor = Color.FromArgb(204, 204, 204);
            }
        }

		/// <summary>
		/// 清空输入框
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件</param>
        private void metroBtnClear_Click(object sender, EventArgs e)
        {
            // Only clears the box; the grid keeps showing search results until the next search,
            // tab click or timer reload.
            this.metroTbCode.Text = "";
        }

        /// <summary>
        /// Same hide-and-show as the Deactivate handler, but without the _canClose check.
        /// </summary>
        private void metroBtnHide_Click(object sender, EventArgs e)
        {
            frmOrderMain.Hide();
            frmOrderMain.FrmMain.Show();
        }

        //订单状态
        private const int OrderStatusWaiting = 1;
        private const int OrderStatusConfirmed = 2;
        private const int OrderStatusDistributing = 3;
        private const int OrderStatusWaitingDelivery = 4;
        private const int OrderStatusAccepted = 9;
        private const int OrderStatusSelfLift = 10;
        private const int OrderStatusRiderAccepted = 11;
        private const int OrderStatusRiderConfirmed = 12;
        //支付状态
        private const int PayStatusUnConfirmed = 1;
        private const int PayStatusHaveReceived = 3;
        private const int PayStatusNoReceived = 4;
        //订单方式：自提
        private const int OrderModeSelfLift = 6;

        /// <summary>
        /// Checks the branches in order and the first match wins; a status with no matching branch
        /// does nothing. For example, status 10 with pay status 4 and IsSend "false" skips the
        /// sent-order branch and reaches the last one, which opens FrmOrderSend only when ordermode
        /// is 6.
        /// </summary>
        private void metroGridOrderInfos_CellDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Cleared before any dialog opens, so the Deactivate event that the dialog causes
                // leaves this form shown.
                _canClose = false;
                // The order is found from the current mouse position rather than from the event
                // arguments.
                OrderDal.PosOrderInfo currPosOrder = GetCurrentPosOrder();
                if (currPosOrder == null)
                {
                    // Restored before the early return, so a double-click on the header does not
                    // block later hiding.
                    _canClose = true;
                    return;
                }
                WXLog.Debug("当前订单状态：" + currPosOrder.orderstatus);

                //订单状态为9--弹出拒单
                if (currPosOrder.orderstatus == OrderStatusAccepted)
                {
                    //弹出拒单界面
                    FrmRefusalOrder frmRefusalOrder = new FrmRefusalOrder();
                    frmRefusalOrder.SetInit(currPosOrder);
                    frmRefusalOrder.ShowDialog();
                    frmRefusalOrder.Dispose();
                }
                //订单已确认--弹出自接单发送界面（弹窗）
                else if (currPosOrder.orderstatus == OrderStatusConfirmed)
                {
                    // A confirmed order in any other mode opens nothing.
                    if (currPosOrder.ordermode == OrderModeSelfLift)
                    {
                        //弹出确认界面
                        FrmOrderSend frmOutsideCateringOrders = new FrmOrderSend(0);
                        frmOutsideCateringOrders.orderInfo = currPosOrder;
                        frmOutsideCateringOrders.SetInit(currPosOrder.ordermode == OrderModeSelfLift);
                        frmOutsideCateringOrders.ShowDialog();
                        frmOutsideCateringOrders.Dispose();
                        ShowResult();
                    }
                }
                //骑手接单（状态11、12）且支付状态为1--弹出异常通知界面
                else if ((currPosOrder.orderstatus == OrderStatusRiderAccepted || currPosOrder.orderstatus == OrderStatusRiderConfirmed) && currPosOrder.paystatus == PayStatusUnConfirmed)
                {
                    // Status 11 with pay status 1 matches this branch but opens nothing; only
                    // status 12 shows the notice.
                    if (currPosOrder.orderstatus != OrderStatusRiderAccepted)
                    {
                        var orderDetails = GetPosOrderDetailInfoByOrderId(currPosOrder.id);
                        //弹出异常通知界面
                        FrmAbnormalNotice frmNewsNotice = new FrmAbnormalNotice();
                        frmNewsNotice.SetInit(true, true, currPosOrder, orderDetails);
                        // Shown without ShowDialog, so this call returns at once and _canClose
                        // becomes true while the notice may still be open.
                        frmNewsNotice.Show();
                        if (frmNewsNotice.IsDisposed)
                        {
                            frmNewsNotice = null;
                        }
                    }
                }
                //待配送||配送中||自提未结单且已发送
                else if (currPosOrder.orderstatus == OrderStatusWaitingDelivery
                    || currPosOrder.orderstatus == OrderStatusDistributing
                    || (currPosOrder.orderstatus == OrderStatusSelfLift && currPosOrder.paystatus == PayStatusNoReceived && currPosOrder.IsSend == "true"))
                {
                    // The helper falls back to the server when the local store has no details; a
                    // server error is thrown to the catch below.
                    var orderDetails = GetPosOrderDetailInfoByOrderId(currPosOrder.id);
                    FrmOrderHaveSend frmOutsideCateringOrdersHaveSend = new FrmOrderHaveSend();
                    frmOutsideCateringOrdersHaveSend.StartPosition = FormStartPosition.CenterScreen;
                    frmOutsideCateringOrdersHaveSend.SetInit(currPosOrder, orderDetails);
                    // No reload follows this dialog, unlike the send and new-order branches.
                    frmOutsideCateringOrdersHaveSend.ShowDialog();
                }
                //外卖新订单，待接单状态（点击弹出界面）
                else if (currPosOrder.orderstatus == OrderStatusWaiting)
                {
                    var orderDetails = GetPosOrderDetailInfoByOrderId(currPosOrder.id);
                    FrmNewsNotice frmNewsNotice = new FrmNewsNotice();
                    frmNewsNotice.SetInit(true, false, currPosOrder, orderDetails);
                    frmNewsNotice.ShowDialog();
                    // Reloads so that an order acted on in the notice shows its new status.
                    this.ShowResult();
                }
                //自提订单已结单--弹出拒绝界面（取消订单）
                else if (currPosOrder.orderstatus == OrderStatusSelfLift && currPosOrder.paystatus == PayStatusHaveReceived)
                {
                    FrmRefusalOrder frmRefusalOrder = new FrmRefusalOrder();
                    frmRefusalOrder.SetInit(currPosOrder);
                    frmRefusalOrder.ShowDialog();
                    frmRefusalOrder.Dispose();
                }
                //外卖自提的订单：未结单
                else if (currPosOrder.orderstatus == OrderStatusSelfLift && currPosOrder.paystatus == PayStatusNoReceived)
                {
                    if (currPosOrder.ordermode == OrderModeSelfLift)
                    {
                        //弹出确认界面
                        FrmOrderSend frmOutsideCateringOrders = new FrmOrderSend(0);
                        frmOutsideCateringOrders.orderInfo = currPosOrder;
                        frmOutsideCateringOrders.SetInit(currPosOrder.ordermode == OrderModeSelfLift);
                        frmOutsideCateringOrders.ShowDialog();
                        frmOutsideCateringOrders.Dispose();
                        ShowResult();
                    }
                }
                // Reached only on the normal path; if an exception is thrown, the catch logs it
                // without touching this flag.
                _canClose = true;
            }
            catch (Exception ex)
            {
                WXLog.Error("重打按钮异常", ex);
            }
        }

        /// <summary>
        /// Stopping and restarting the timer around the reload makes the next tick wait a full
        /// interval after ShowResult returns.
        /// </summary>
        private void ReflushTimer_Tick(object sender, EventArgs e)
        {
            ReflushTimer.Enabled = false;
            ShowResult();
            ReflushTimer.Enabled = true;
        }

        private void CheckWebTimer_Tick(object sender, EventArgs e)
        {
            // The server call runs on a worker thread; CheckWebServeStatus marshals its label
            // updates back through Invoke.
            Thread thread = new Thread(CheckWebServeStatus);
            thread.Start();
            // The first check uses the interval the timer was built with; every later check waits
            // 30000 ms.
            CheckWebTimer.Interval = 30000;
        }

        private void SetTimer_Tick(object sender, EventArgs e)
        {
            // "tt" puts the AM or PM designator before a 12-hour "hh" hour; the label is written
            // only when this minute text differs from what it already shows.
            string nowTime = CurrentDateTime.Now.ToString("yyyy-MM-dd tthh:mm");
            string txtTime = metrolblSetting.Text.Trim();
            if (txtTime.Equals(nowTime))
            {
                return;
            }
            else
            metrolblSetting.Text = nowTime;
        }
        #endregion 界面按钮事件

        #region 订单功能函数
        /// <summary>
        /// 展示界面
        /// </summary>
        private void ShowResult()
        {
            // Columns 5 and 6 are chosen by index; they are hidden on the unprinted tab and shown
            // on the other two.
            if (nType == (int)OrderQueryType.UnPrintOrder)
            {
                metroGridOrderInfos.Columns[5].Visible = false;
                metroGridOrderInfos.Columns[6].Visible = false;
            }
            else
            {
                metroGridOrderInfos.Columns[5].Visible = true;
                metroGridOrderInfos.Columns[6].Visible = true;
            }


            List<allaZa.GridData.ORDERINFO> data = new List<allaZa.GridData.ORDERINFO>();
            if (isNeedSearch)
            {
                // A search looks up the code within dtStart to dtEnd and clears the flag, so only
                // this single reload uses it.
                data = _orderDataBc.GetOrderInfosByOrderCode(sSearchCode, dtStart, dtEnd);
                isNeedSearch = false;
            }
            else
                data = _orderDataBc.GetAllOrderInfos(nType, dtStart, dtEnd);

            // The binding source is emptied and the grid detached before new rows are added, so
            // old rows never mix with new ones.
            OrderGridBs.Clear();
            metroGridOrderInfos.DataSource = null;
            // A null result leaves the grid detached and empty.
            if (data == null)
            {
            }
            else
            {
                // Setting a type as the DataSource gives the binding source the OrderInfoGridClass
                // item schema before any item is added.
                OrderGridBs.DataSource = typeof(allaZa.GridData.OrderInfoGridClass);
                foreach (allaZa.GridData.ORDERINFO item in data)
                {
                    // Each ORDERINFO is copied into a grid row object with five of its fields: No,
                    // nOrderId, sOrderCode, dtCreateTime and sStatus.
                    OrderGridBs.Add(new allaZa.GridData.OrderInfoGridClass(item.No, item.nOrderId, item.sOrderCode, item.dtCreateTime, item.sStatus));
                }
                metroGridOrderInfos.DataSource = OrderGridBs;

                if (metroGridOrderInfos.Rows.Count > 0)
                {
                    int count = metroGridOrderInfos.Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Rows alternate shades by index: row 0 gets 231, row 1 gets 217, row 2
                        // gets 231 again, and so on.
                        if ((i % 2) == 1) { metroGridOrderInfos.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(217, 217, 217); }
                        else { metroGridOrderInfos.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(231, 231, 231); }
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前选中的行数数据
        /// </summary>
        /// <returns></returns>
        public PosOrderInfo GetCurrentPosOrder()
        {
            //获取鼠标在列表中的位置
            Point position = metroGridOrderInfos.PointToClient(Control.MousePosition);
            // Hit-tests the mouse position at the time of the call, so it depends on being called
            // from a mouse event on the grid.
            DataGridView.HitTestInfo info = metroGridOrderInfos.HitTest(position.X, position.Y);
            // A header hit returns null, and the callers then do nothing.
            if (info.Type == DataGridViewHitTestType.ColumnHeader)
            {
                return null;
            }
            else
            {
                // Elsewhere it uses the current row, not the row under the mouse, and treats cell
                // 1 as the order id for the local lookup.
                if (metroGridOrderInfos.RowCount > 0 && metroGridOrderInfos.CurrentRow != null)
                {
                    string scode = metroGridOrderInfos.Rows[metroGridOrderInfos.CurrentRow.Index].Cells[1].Value.ToString();
                    return _orderDataBc.GetOrderInfosByOrderId(scode);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 获得订单的明细
        /// </summary>
        /// <param name="orderId">订单objectid</param>
        /// <returns>订单销售明细列表</returns>
        public List<OrderDal.PosOrderDetail> GetPosOrderDetailInfoByOrderId(string orderId)
        {
            // This empty list is replaced at once by the local lookup.
            List<PosOrderDetail> posOrderDetails = new List<PosOrderDetail>();
            posOrderDetails = _orderDataBc.GetOrderDetailByOrderId(orderId);
            // Fetches from the server and stores the result only when the local store has no
            // details; the server result is returned even if the save fails to keep it.
            if (posOrderDetails == null || posOrderDetails.Count == 0)
            {
                string jsonDetail = PosWeb.PosApi.GetOrderDetailByOrderId(orderId);
                posOrderDetails = PosWeb.DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                _orderDataBc.SaveOrderDetailOrderData(posOrderDetails, orderId);
            }

            return posOrderDetails;
        }

        /// <summary>
        /// 检查当前服务端是否正常
        /// </summary>
        public void CheckWebServeStatus()
        {
            // Runs on a worker thread started by CheckWebTimer_Tick; every path ends by setting
            // the label and both shared connection fields.
            try
            {
                //确认当前连接是否正常
                string Str = PosWeb.PosApi.Status();
                Newtonsoft.Json.Linq.JObject jo = PosWeb.PosApi.JsonToJobject(Str);
                // If the response has no Result field, result is null and the Equals call below
                // throws, which lands in the outer catch and reports the server as down.
                string result = (string)jo["Result"];

                string timestamp = "";
                try
                {
                    timestamp = (string)jo["timestamp"];
                }
                catch (Exception ex)
                {

                }

                // Only the exact text "SUCCESS" counts as connected; any other Result value is
                // treated as a failure.
                if (result.Equals("SUCCESS"))
                {
                    // Invoke blocks this worker until the UI thread has run the label update, so
                    // the shared flags are set after the label changes.
                    frmOrderMain.Invoke((MethodInvoker)delegate()
                    {
                        frmOrderMain.SuspendLayout();
                        metroLblWeb.Text = "云后台连接正常";
                        frmOrderMain.ResumeLayout();
                    });
                    CurrUserLogin.CurrReadAllOpt.YunConnect = "云后台连接正常";
                    CurrUserLogin.CurrReadAllOpt.IsYunConnect = true;
                }
                else
                {
                    frmOrderMain.Invoke((MethodInvoker)delegate()
                    {
                        frmOrderMain.SuspendLayout();
                        metroLblWeb.Text = "云后台不通";
                        frmOrderMain.ResumeLayout();
                    });
                    CurrUserLogin.CurrReadAllOpt.YunConnect = "云后台不通";
                    CurrUserLogin.CurrReadAllOpt.IsYunConnect = false;
               }
            }
            catch (Exception ex)
            {
                frmOrderMain.Invoke((MethodInvoker)delegate()
                {
                    frmOrderMain.SuspendLayout();
                    metroLblWeb.Text = "云后台不通";
                    frmOrderMain.ResumeLayout();
                });
                CurrUserLogin.CurrReadAllOpt.YunConnect = "云后台不通";
                CurrUserLogin.CurrReadAllOpt.IsYunConnect = false;
            }
        }

        /// <summary>
        /// 检测本地网络是否连接
        /// </summary>
        /// <returns>返回真，可以上网；返回假，无法上网</returns>
        private bool LocalConnectionStatus()
        {
            // dwFlag starts at 0 and receives the connection kind bits from the API.
            int dwFlag = new int();
            // If the API reports no connection, the flag bits are not checked.
            if (!InternetGetConnectedState(ref dwFlag, 0))
            {
                return false;
            }
            else
            {
                // Either bit is enough: a dwFlag of 0x2 fails this test and passes the LAN test; a
                // connection with neither bit set returns false.
                if ((dwFlag & InternetConnectionModem) != 0)
                {
                    return true;
                }
                else if ((dwFlag & InternetConnectionLan) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 判断Ping是否可以正常请求接口
        /// </summary>
        /// <param name="urls">ping ip地址</param>
        /// <param name="errorCount">失败的数量</param>
        /// <param name="time">ping 响应数据</param>
        /// <returns></returns>
        private bool MyPing(string urls, out int errorCount, out long time)
        {
            // Sends one ping; a reply with a status other than Success gives false with errorCount
            // 1, and a success gives true with time set to the round trip in milliseconds.
            bool result = true;
            time = 0;
            System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
            errorCount = 0;
            try
            {
                System.Net.NetworkInformation.PingReply pr = p.Send(urls);
                if (pr != null && pr.Status != System.Net.NetworkInformation.IPStatus.Success)
                {
                    result = false;
                    errorCount++;
                }
                else
                {
                    if (pr != null) time = pr.RoundtripTime;
                }
            }
            catch
            {
                result = false;
                errorCount = urls.Length;
                time = 99999;
            }

            return result;
        }

        /// <summary>
        /// 点击【设置】按钮，获取绑定状态
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void metroSetting_Click(object sender, EventArgs e)
        {
            //弹出配置界面
            FrmOrderConfig frmOrderconfig = new FrmOrderConfig();
            frmOrderconfig.SetInit();
            // The modal dialog blocks here; the bind status is refreshed only when it closes with
            // OK.
            DialogResult result = frmOrderconfig.ShowDialog();

            //点击保存关闭
            if (result == DialogResult.OK)
            {
                ThreadStart ts = null;

                // The status check makes server calls, so it runs on a new thread; its result goes
                // to CurrUserLogin.nBindingStatus and the nBindStatus option, and errors are only
                // logged.
                if (ts == null) ts = delegate()
                {
                    try
                    {
                        int nBindStatus=GetShopBindStatus();
                        CurrUserLogin.nBindingStatus = nBindStatus;
                        _orderDataBc.SavePosOptInfo("nBindStatus", nBindStatus.ToString());
                    }
                    catch (Exception ex)
                    {
                        WXLog.Error("获取绑定状态异常", ex);
                    }
                };

                new Thread(ts).Start();
            }
        }

        /// <summary>
        /// 获取绑定状态
        /// </summary>
        /// <returns>连接状态 0未连接，1美团连接，2饿了么连接，3美团饿了么连接</returns>
        private int GetShopBindStatus()
        {
            // Combines two checks into one code: the first gives 0 or 1, and a positive second
            // check turns 0 into 2 and 1 into 3. For example, a failed first check and an isBind
            // of "true" give 2.
            int nStatus=0;

            #region 美团获取绑定状态
            // GetNewData runs first and can update meituan_Business before it is compared, and the
            // business value is checked only when GetNewData returns true.
            if (GetNewData() && (CurrUserLogin.CurrReadAllOpt.meituan_Business == "2" || CurrUserLogin.CurrReadAllOpt.meituan_Business == "3"))
            {
                nStatus = 1;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定成功");
            }
            else
            {
                nStatus = 0;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定失败");
            }
            #endregion

            #region 饿了么获取绑定状态
            // This call has no try block here, so a failure goes to the catch in
            // metroSetting_Click.
            var JoSimuDownloadData = PosWeb.PosApi.JsonToJobject(PosWeb.PosApi.cheaktenentBindELM());
            if ("SUCCESS".Equals((string)JoSimuDownloadData["result"]))
            {
                string isBind = (string)JoSimuDownloadData["data"]["isBind"];
                // Only "True" or "true" counts as bound; any other value keeps the code from the
                // first check.
                if (isBind.Equals("True") || isBind.Equals("true"))
                {
                    if (nStatus == 0) nStatus = 2;
                    else if (nStatus == 1) nStatus = 3;
                    WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定成功");
                }
                else
                {
                    WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定失败;当前返回SUCCESS");
                }
            }
            else
            {
                WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定失败");
            }
            #endregion

            return nStatus;
        }

        /// <summary>
        /// 查询当前绑定的是那个 门店 ：美团.饿了么
        /// </summary>
        /// <returns>返回一个最新的NewData，和餐厅的连接状态（美团）</returns>
        public bool GetNewData()
        {
            // Returns true only when a token or business value is found and saved; it stays false
            // on a non-SUCCESS result, a NewData value other than "true", a missing table name, an
            // empty Data array or an exception.
            bool nStatus = false;
            try
            {
                // A fixed Branch timestamp is sent as the only request parameter.
                string lastBranch = "1900-01-01 00:00:00";
                string Parameter = "{\"Branch\":\"" + lastBranch + "\"}";
                string reStr = PosWeb.PosApi.SimuDownloadData(Parameter);
                // Every occurrence of the text null in the response, including inside strings, is
                // replaced with 0 before parsing.
                Newtonsoft.Json.Linq.JObject jo = PosWeb.PosApi.JsonToJobject(reStr.Replace("null", "0"));
                //获取副表实时数据记录
                if ("SUCCESS".Equals((string)jo["Result"]) && "true".Equals((string)jo["NewData"]))
                {
                    string strTableName = (string)jo["TableName"];
                    if (String.IsNullOrEmpty(strTableName))
                    {
                        WXLog.Info("未获取到表名，当前数据：" + Parameter);
                        return nStatus;
                    }
                    string Timestamp = (string)jo["Timestamp"];
                    Newtonsoft.Json.Linq.JArray arrayData = (Newtonsoft.Json.Linq.JArray)jo["Data"];
                    // Only the first element of Data is read; any others are ignored.
                    if (arrayData.Count > 0)
                    {
                        Newtonsoft.Json.Linq.JObject o = (Newtonsoft.Json.Linq.JObject)arrayData[0];
                        //保存当前连接状态
                        string tenant_id = "";
                        // Type 0 reads only tenantId; other types fall back to tenant_id when
                        // tenantId is empty, and the result is saved even if it is empty.
                        if (CurrUserLogin.CurrReadAllOpt.nMainSoftType == 0)
                        {
                            tenant_id = (string)o["tenantId"];
                        }
                        else
                        {
                            tenant_id = (string)o["tenantId"];
                            if (string.IsNullOrEmpty(tenant_id)) tenant_id = (string)o["tenant_id"];
                        }
                        _orderDataBc.SavePosOptInfo("tenantId", tenant_id);
                        CurrUserLogin.PosTenantId = tenant_id;
                        CurrUserLogin.CurrReadAllOpt.sTenantId = tenant_id;


                        //获取美团token
                        string meituantoken = (string)o["meituanToken"];
                        string business = (string)o["meituanBusiness"];

                        // Each value is taken from the camelCase key first and from the snake_case
                        // key only when that is empty.
                        if (string.IsNullOrEmpty(meituantoken)) meituantoken = (string)o["meituan_token"];
                        if (string.IsNullOrEmpty(business)) business = (string)o["meituan_business"];

                        if (!string.IsNullOrEmpty(meituantoken))
                        {
                            _orderDataBc.SavePosOptInfo("meituan_token", meituantoken);
                            CurrUserLogin.CurrReadAllOpt.meituan_Token = meituantoken;
                            nStatus = true;
                        }

                        // The business code saved here is the value GetShopBindStatus compares
                        // with "2" and "3".
                        if(!string.IsNullOrEmpty(business))
                        {
                            _orderDataBc.SavePosOptInfo("meituanBusiness", business);
                            CurrUserLogin.CurrReadAllOpt.meituan_Business = business;
                            nStatus = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception after the token or business was saved still returns true, because
                // nStatus was already set.
                WXLog.Error("获取branch数据时发生异常", ex);
            }
            return nStatus;
        }
        #endregion 订单功能函数
    }
}
