/*
 * Runs a small round, borderless, always-on-top widget that polls for takeaway orders, accepts and
 * prints them, and raises notice windows for them. Two UI timers drive it. Every 20 s the check
 * timer runs LoadOrderInfo, which downloads orders, starts a ReciveOrder thread for each order
 * waiting to be accepted, saves the batch and feeds the orders the store reports into the shared
 * CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList. Every 10 s the notice timer takes the earliest
 * pending order from the local store, plays a sound, fetches its details and opens a notice form,
 * gated by the isExistDealOrder flag. Double-clicking runs shop binding while nBindingStatus is 0
 * and then swaps to FrmOrderMain, and dragging with the left button moves the widget.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using allaZa.FrmOrderMainControl;
using allaZa.PosWeb;
using belbebex.wpos.App.Common;
using Newtonsoft.Json.Linq;
using allaZa.Management;
using OrderDal;
using System.Runtime.InteropServices;
using belbebex.wpos.App.Configuration;
using allaZa.View;

namespace allaZa
{
    public  partial class FrmMain : Form
    {
        /// <summary>
        /// Builds only the designer controls and timers. The timers stay off, and the order store
        /// is created later, in FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        //记录鼠标的按下去的点
        private Point ptMouseCurrrnetPos;
        //记录鼠标移动后的点
        private Point ptMouseNewPos;
        //记录窗体的原始点
        private Point ptFormPos;
        //记录窗体移动后的点
        private Point ptFormNewPos;

        /// <summary>
        /// Order-list window. SwitchToMain creates it on first use and reuses it afterwards, and
        /// the second constructor can hand in an existing one so that none is created.
        /// </summary>
        private FrmOrderMain frmOrderMain = null;
        private Form frmMain = null;


        /// <summary>
        /// Called once from FrmMain_Load, on this form's own handle, next to the designer's TopMost
        /// setting.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Rebuilt on every read from the current day's date, so it follows the clock: read at
        /// 14:05 it gives 23:59:59 of that same day, and read just after midnight it gives the end
        /// of the new day.
        /// </summary>
        private DateTime dtEnd
        {
            get { return Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59"); }
        }

        /// <summary>
        /// Unlike dtEnd, this is fixed once at construction as midnight of the start-up day. If the
        /// widget keeps running past midnight, the dtStart to dtEnd range used by GetPosOrderList
        /// and GetEarlyOrder covers every day since start-up.
        /// </summary>
        private DateTime dtStart = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");

        //外卖退单订单编号
        List<string> tuidanordercodelist;

        /// <summary>
        /// Created in InitializeComponent with a 20 000 ms interval and bound to
        /// _checkOrdrTimer_Tick; it is enabled near the end of FrmMain_Load.
        /// </summary>
        private System.Windows.Forms.Timer CheckOrderInfoTimer;
        /// <summary>
        /// Created in InitializeComponent with a 10 000 ms interval and bound to
        /// _showLastOrderTimer_Tick; it is enabled in FrmMain_Load together with the check timer.
        /// </summary>
        private System.Windows.Forms.Timer ShowNewNoticetimer;
        /// <summary>
        /// Order matters here: _orderDataBc has to exist before isSendOrder is read, and before
        /// either tick handler runs, because both handlers call it.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 3);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Height is still the designer's 101 at this point, so on a 1080-pixel-high screen Top
            // becomes 1080 - 101 - 50 = 929. Both coordinates are replaced by the centring further
            // down in this method, before the form is first shown.
            this.Top = Screen.PrimaryScreen.Bounds.Height - this.Height-50;
            this.Left = Screen.PrimaryScreen.Bounds.Width - 150;

            // Resizes the form to 120 × 120 after the bottom-right position was worked out from
            // the old size. FrmMain_Paint later cuts this square down to a 112 × 112 ellipse.
            this.Width = 120;
            this.Height = 120;
            _orderDataBc = new OrderDataBc();
            // Only the exact text "1" turns isSendOrder on; a null or empty value, "true", "0" or
            // any other text leaves it off. With it off, LoadOrderInfo skips downloads and the
            // notice tick plays no sound.
            string bIsSendOrder = _orderDataBc.GetPosOptInfoByKey("isSendOrder");
            if (!string.IsNullOrEmpty(bIsSendOrder))
            {
                if (bIsSendOrder.Equals("1"))
                {
                    CurrUserLogin.CurrReadAllOpt.isSendOrder = true;
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.isSendOrder = false;
                }
            
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.isSendOrder = false;
            }
            mainControl = new MainControl(this);

            //检查数据库定时器 打开
            CheckOrderInfoTimer.Enabled = true;
            ShowNewNoticetimer.Enabled = true;

            // Centres the 120 × 120 widget on the primary monitor's maximized-window size: for
            // 1936 × 1056 this gives Left = (1936 - 120) / 2 = 908 and Top = (1056 - 120) / 2 =
            // 468, overriding the bottom-right values set above.
            this.Left = (SystemInformation.PrimaryMonitorMaximizedWindowSize.Width - this.Width) / 2;
            this.Top = (SystemInformation.PrimaryMonitorMaximizedWindowSize.Height - this.Height) / 2;

            // Loads the codes of cancellations already handled, so LoadOrderInfo skips any
            // cancelled order whose code is already in this list.
            tuidanordercodelist = _orderDataBc.GetOrderCodeList();
            // The order list is made now, hidden: its cloud check sets IsYunConnect, which the new-order pop-ups read.
            SwitchToMain(false);
        }

       
        /// <summary>
        /// Runs on every paint and replaces the window Region with an ellipse inset by 2 pixels and
        /// 8 pixels smaller than the form: at 120 × 120 the visible, clickable disc spans 2 to 114
        /// on each axis. Anything outside the ellipse is not part of the window, and the designer's
        /// TransparencyKey also hides black pixels of the background image.
        /// </summary>
        private void FrmMain_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddEllipse(2, 2, Width - 8, Height - 8);
            Region = new Region(path);
        }

        /// <summary>
        /// Drags incrementally: each move adds the screen-space mouse delta since the last event to
        /// the form position, then makes the new points the reference. Example: pressed at (500,
        /// 300) with the form at (400, 200), a move to (510, 295) puts the form at (410, 195), and
        /// the next delta is measured from (510, 295). Control.MousePosition gives screen
        /// coordinates, which stay stable while the form moves under the cursor, unlike the event's
        /// form-relative ones.
        /// </summary>
        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (blnMouseDown)
            {
                ptMouseNewPos = Control.MousePosition;
                ptFormNewPos.X = ptMouseNewPos.X - ptMouseCurrrnetPos.X + ptFormPos.X;
                ptFormNewPos.Y = ptMouseNewPos.Y - ptMouseCurrrnetPos.Y + ptFormPos.Y;
                Location = ptFormNewPos;
                ptFormPos = ptFormNewPos;
                ptMouseCurrrnetPos = ptMouseNewPos;
            }
        }

        /// <summary>
        /// True only between a left-button press and a left-button release; while it is set,
        /// MouseMove drags the form. Presses and releases of other buttons leave it as it is.
        /// </summary>
        private bool blnMouseDown = false;
        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                blnMouseDown = true;
                ptMouseCurrrnetPos = Control.MousePosition;
                // Records both reference points at the press, so the first MouseMove delta is
                // measured from here.
                ptFormPos = Location;
            }
        }

        private void FrmMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) blnMouseDown = false;
        }
        /// <summary>
        /// Binding setup runs only while CurrUserLogin.nBindingStatus is 0. Cancelling the confirm
        /// dialog ends the whole process through Environment.Exit(0), and an OK from FrmOrderConfig
        /// starts the binding query. Every other path, including an exception from either dialog
        /// that the empty catch swallows, falls through to SwitchToMain.
        /// </summary>
        private void FrmMain_DoubleClick(object sender, EventArgs e)
        {
            if (CurrUserLogin.nBindingStatus == 0)
            {
                belbebex.wpos.App.Components.PosTrade.View.FrmCateringConfirmDialog frmConfirmDialog = null;
                View.FrmOrderConfig frmOrderConfig = null;
                try
                {
                    frmConfirmDialog = new belbebex.wpos.App.Components.PosTrade.View.FrmCateringConfirmDialog();
                    DialogResult rst = frmConfirmDialog.ShowDialog();
                    if (rst == DialogResult.Cancel)
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        frmOrderConfig = new View.FrmOrderConfig();
                        frmOrderConfig.SetInit();
                        DialogResult rstConfig = frmOrderConfig.ShowDialog();
                        if (rstConfig == DialogResult.OK)
                        {
                            // Runs on a separate thread so the server calls in GetShopBindStatus
                            // and GetNewData do not freeze the UI. SwitchToMain below does not
                            // wait for it, so the order window can open before the new
                            // nBindingStatus and the saved nBindStatus option are written. A
                            // failed query is only logged and leaves the status at 0, so the next
                            // double-click runs the setup again.
                            new Thread(() =>
                            {
                                try
                                {
                                    int nBindTagus = GetShopBindStatus();
                                    CurrUserLogin.nBindingStatus = nBindTagus;
                                    _orderDataBc.SavePosOptInfo("nBindStatus", nBindTagus.ToString());
                                }
                                catch (Exception ex)
                                {
                                    WXLog.Error("查询绑定状态时发生异常", ex);
                                }
                            }).Start();
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Closes and releases the config dialog however the try block ends, including
                    // after an exception.
                    if (frmOrderConfig != null)
                    {

                        frmOrderConfig.Close();
                        frmOrderConfig = null;
                    }
                }
            }
            SwitchToMain();
        }
        /// <summary>
        /// Creates FrmOrderMain on the first call only, centred by the size of the screen that
        /// holds this widget: a 1920 × 1080 screen and an 800 × 600 window give (560, 240). With
        /// show false, as in FrmMain_Load, it stops after creation. Otherwise it shows the order
        /// window and hides the widget, whose timers keep running while it is hidden.
        /// </summary>
        private void SwitchToMain(bool show = true)
        {
            if (frmOrderMain == null)
            {
                frmOrderMain = new FrmOrderMain(this);
                Rectangle bounds;
                bounds = Screen.GetBounds(this);
                frmOrderMain.Location = new System.Drawing.Point((bounds.Width - frmOrderMain.Width) / 2, (bounds.Height - frmOrderMain.Height) / 2);
            }
            if (!show) return;

            frmOrderMain.Show();
            Hide();
        }


        /// <summary>
        /// Alternative constructor that takes an existing FrmOrderMain, so SwitchToMain shows that
        /// window instead of creating a new one.
        /// </summary>
        public FrmMain(FrmOrderMain pMain)
        {
            InitializeComponent();
            frmOrderMain = pMain;
        }

        //检查订单定时器 定时查询本地数据中是否有新订单 如果有立刻弹框 检查订单定时器 每20秒执行一次
        private  void _checkOrdrTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("20s轮循获取订单");
                // The check timer is switched off while LoadOrderInfo runs, because a poll can
                // take several seconds and pumps messages during its sound waits; a tick arriving
                // then must not start a second poll inside the first. LoadOrderInfo catches its
                // own errors, but if anything here still throws before the next line, the catch
                // only logs and the timer stays off.
                CheckOrderInfoTimer.Enabled = false;
                 LoadOrderInfo();
                CheckOrderInfoTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                WXLog.Error("获取订单的定时任务过程中发生错误，错误原因：" + ex.ToString());
            }

        }

        //查询刚才存储数据库明消息后 立刻播放并弹框 每10秒执行一次
        private void _showLastOrderTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("showLastOrderTimer1");
                // Quick exit when every entry in the shared list is already dealt, or when the
                // list is empty; this path leaves the timer running.
                UnDealOrderInfo orderinfo = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => !p.isDeal).FirstOrDefault();
                if (orderinfo == null)
                {
                    return;
                }
                // Rebuilds orderinfoList as a snapshot of the shared list: each order goes through
                // PosApi.CopyToT with a new PosOrderInfo as the target and keeps its isDeal flag.
                // The selection below reads the local store through GetEarlyOrder, not this
                // snapshot.
                orderinfoList = new List<UnDealOrderInfo>();
                // From here on the tick runs with its timer off. Each return below and the normal
                // end switch it back on, but an exception that reaches the outer catch leaves it
                // off.
                ShowNewNoticetimer.Enabled = false;
                //对原始数据进行clone
                foreach (UnDealOrderInfo _unDealinfo in CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList)
                {
                    UnDealOrderInfo info = new UnDealOrderInfo();
                    info.order = PosApi.CopyToT<OrderDal.PosOrderInfo>(_unDealinfo.order, new OrderDal.PosOrderInfo());
                    info.isDeal = _unDealinfo.isDeal;
                    orderinfoList.Add(info);
                }
                WXLog.Debug("showLastOrderTimer2");

                UnDealOrderInfo nextOrder = null;
                // Chooses which GetEarlyOrder category to ask first. If the shared list holds an
                // undealt order that is Paid with status Wangjidan, category 2 is tried and then
                // 1; otherwise the order is 1, then 3, then 2. For example, with no such order and
                // nothing in category 1, a hit in category 3 is taken and category 2 is never
                // asked.
                UnDealOrderInfo unDealOrderInfo = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.paystatus == (int)PayStatusTypeMode.Paid && p.order.orderstatus == (int)OrderStatusMode.Wangjidan && !p.isDeal).FirstOrDefault();
                if (unDealOrderInfo != null)
                {
                    nextOrder = GetEarlyOrder(2);
                    // GetEarlyOrder always returns a wrapper, never null. An empty result shows up
                    // as a null order field, which is what these checks test.
                    if (nextOrder.order == null)
                        nextOrder = GetEarlyOrder(1);
                }
                else
                {
                    nextOrder = GetEarlyOrder(1);
                    if (nextOrder.order == null)
                    {
                        nextOrder = GetEarlyOrder(3);
                    }
                    if (nextOrder.order == null)
                    {
                        nextOrder = GetEarlyOrder(2);
                    }

                }
                WXLog.Debug("showLastOrderTimer3");
                // No order was found in any category asked: switch the timer back on and try again
                // on the next tick.
                if (nextOrder.order == null)
                {
                    ShowNewNoticetimer.Enabled = true;
                    return;
                }
                //外卖非手动接单状态，播放美团或者饿了么铃声
                if (nextOrder.order.ordermode == (int)PosOrderMode.MeiTuan && CurrUserLogin.CurrReadAllOpt.isSendOrder && (!CurrUserLogin.CurrReadAllOpt.isExistDealOrder))
                {
                    // Choice of sound: a MeiTuan order plays meituan.mp3, and any other order
                    // plays eleme.mp3 unless its status is 11 or 12. Either sound plays only while
                    // isSendOrder is on and no notice is open.
                    try
                    {
                        // The sound is posted to this (UI) thread: an Invoke would wait for it while it waits in the Join below.
                        Thread work = new Thread(delegate ()
                        {
                            this.BeginInvoke(new ThreadStart(delegate ()
                            {
                                var fistBeep = SystemFilePath.DirBin + "\\meituan.mp3";
                                PlayBeepSound.PlaySoundOrder(fistBeep);
                            }));
                        });
                        work.Start();
                        // The worker only posts the sound and exits, so this Join normally returns
                        // at once; the 7 000 ms value only caps the wait. The sound itself plays
                        // after this tick hands control back to the message loop.
                        work.Join(7000);//线程数值是毫秒
                    }
                    catch (Exception ex)
                    {
                        WXLog.Error("播放meituan.mp3异常", ex);
                    }
                }
                else
                {
                    if ((nextOrder.order.orderstatus != 11 && nextOrder.order.orderstatus != 12) && CurrUserLogin.CurrReadAllOpt.isSendOrder && (!CurrUserLogin.CurrReadAllOpt.isExistDealOrder))
                    {
                        try
                        {
                            // Unlike the MeiTuan branch, this worker uses Invoke and is not
                            // joined. It blocks until the UI thread, free again after this tick,
                            // runs the sound, and then ends.
                            Thread work = new Thread(delegate ()
                            {
                                this.Invoke(new ThreadStart(delegate ()
                                {
                                    var fistBeep = SystemFilePath.DirBin + "\\eleme.mp3";
                                    PlayBeepSound.PlaySoundOrder(fistBeep);
                                }));
                            });
                            work.Start();
                        }
                        catch (Exception ex)
                        {
                            WXLog.Error("播放eleme.mp3异常", ex);
                        }
                    }
                }
                WXLog.Debug("showLastOrderTimer4");
                try
                {
                    // isExistDealOrder gates the notice step. It is set to true below before any
                    // network call, so a later tick takes the else branch even if fetching details
                    // fails. Nothing in this class sets it back to false.
                    if (!CurrUserLogin.CurrReadAllOpt.isExistDealOrder)
                    {
                        WXLog.Debug("showLastOrderTimer5");
                        // Marks the chosen order as dealt in the shared list, matched by id, so
                        // the quick check at the top of the tick skips it. An order found in the
                        // store but absent from the list has no entry to mark.
                        UnDealOrderInfo info = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == nextOrder.order.id).FirstOrDefault();
                        if (info != null)
                            info.isDeal = true;
                        CurrUserLogin.CurrReadAllOpt.isExistDealOrder = true;
                        // Fetches the chosen order's details from the server, keeps them in
                        // LastOrderDetailInfo for the notice forms and saves them locally under
                        // the order id. The save result is only logged.
                        string jsonDetail = PosApi.GetOrderDetailByOrderId(nextOrder.order.id);
                        CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo = DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                        bool detailsSaved = _orderDataBc.SaveOrderDetailOrderData(CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo, nextOrder.order.id);

                        WXLog.Debug("保存订单明细" + detailsSaved);

                        //退单功能
                        if (nextOrder.order.orderstatus == (int)OrderStatusMode.Wangjidan && nextOrder.order.paystatus == (int)PayStatusTypeMode.Paid)
                        {
                            // A Paid order in status Wangjidan gets the refund form. After Show, a
                            // form that has already disposed itself is dropped, so the field keeps
                            // no dead reference.
                            frmRefundOrder = new FrmRefundOrder();
                            frmRefundOrder.SetInit(true, true, nextOrder.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                            frmRefundOrder.Show();
                            if (frmRefundOrder.IsDisposed)
                                frmRefundOrder = null;
                        }
                        else if ((nextOrder.order.orderstatus == 11 || nextOrder.order.orderstatus == 12) && nextOrder.order.paystatus == 1)
                        {
                            // Orders in status 11 or 12 with paystatus 1 take this branch. Only
                            // status 12 opens FrmAbnormalNotice; status 11 opens nothing here.
                            if (nextOrder.order.orderstatus != 11)
                            {
                                try
                                {
                                    frmAbnormalNotice = new FrmAbnormalNotice();
                                    frmAbnormalNotice.SetInit(true, true, nextOrder.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                    frmAbnormalNotice.Show();
                                    if (frmAbnormalNotice.IsDisposed)
                                        frmAbnormalNotice = null;
                                }
                                catch (Exception ex)
                                {
                                    WXLog.Error("手动接单弹出窗口异常", ex);
                                }
                            }
                        }
                        else
                        {
                            try
                            {

                                // Every other order opens FrmNewsNotice, set TopMost so it can
                                // appear over the widget, which is itself always on top.
                                frmNewsNotice = new FrmNewsNotice();
                                frmNewsNotice.SetInit(true, true, nextOrder.order, CurrUserLogin.CurrReadAllOpt.LastOrderDetailInfo);
                                frmNewsNotice.TopMost = true;
                                frmNewsNotice.Show();
                                if (frmNewsNotice.IsDisposed)
                                    frmNewsNotice = null;

                            }
                            catch (Exception ex)
                            {
                                WXLog.Error("手动接单弹出窗口异常", ex);
                            }
                        }
                    }
                    else
                    {
                        // A notice is still open: switch the timer back on and leave this order
                        // for a later tick. It has not been marked as dealt.
                        WXLog.Debug("showLastOrderTimer6");
                        ShowNewNoticetimer.Enabled = true;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Failures while opening the notice are logged without their details, and the
                    // timer is still switched back on below.
                    WXLog.Debug("弹框提示过程中发生错误");
                }


                ShowNewNoticetimer.Enabled = true;
                WXLog.Debug("showLastOrderTimer7");
            }

            catch (Exception ex)
            {
                WXLog.Error("小程序FrmMain.cs文件中_showLastOrderTimer_Tick方法出错", ex);
            }
        }
        /// <summary>
        /// 获取图片中不透明的区域
        /// </summary>
        /// <param name="img">原始图</param>
        /// <param name="alpha">透明值</param>
        /// <returns>不透明区域组成的路径</returns>
        public static System.Drawing.Drawing2D.GraphicsPath GetNoneTransparentRegion(Bitmap img, byte alpha)
        {
            // Scans the bitmap row by row and adds one rectangle, 1 pixel high, for each run of
            // pixels whose alpha is above the given value. Example: a row with alphas 0, 255, 255,
            // 0 and alpha 0 skips index 0, starts at 1 and stops at 3, adding a rectangle at x = 1
            // with width 2. The for loop's own increment then steps past the transparent pixel at
            // 3.
            int height = img.Height;
            int width = img.Width;
            int startX;  //记录开始x坐标

            int endX;    //记录结束x坐标

            //初始化图像路径
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            //扫描
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    //设置开始点
                    while (j < width && img.GetPixel(j, i).A <= alpha)
                    {
                        j++;
                    }

                    startX = j;  //记录结果

                    //设置结束点
                    while (j < width && img.GetPixel(j, i).A > alpha)
                    {
                        j++;
                    }

                    endX = j;  //记录结果

                    //这样如果最后一列为透明，就不会把这个透明点也算进去
                    if ((img.GetPixel(j - 1, i).A) > alpha)
                    {
                        //添加矩形区域，他会把之前的区域合并起来，形成一个大的封闭区域
                        path.AddRectangle(new Rectangle(startX, i, endX - startX, 1));
                    }
                }
            }
            return path;
        }

        public delegate void Play(string sUrl, bool isMt);
        /// <summary>
        /// 向服务器请求新订单数据，并将新订单数据保存到数据库
        /// </summary>
        private void LoadOrderInfo()
        {
            // One poll: download, auto-accept with sound, at most one cancellation, then save the
            // batch and update the shared pending list. It runs on the UI thread from the check
            // timer, and an exception anywhere is only logged by the outer catch.
            WXLog.Debug("LoadOrderInfo开始的时间为"+ CurrentDateTime.Now.ToString());
            try
            {
                // With true, GC.GetTotalMemory forces a full collection before it returns. Only
                // that side effect is used; the returned size is discarded.
                GC.GetTotalMemory(true);
                if (!CurrUserLogin.CurrReadAllOpt.isSendOrder)
                {
                    WXLog.Debug("CurrUserLogin.CurrReadAllOpt.isSendOrder为false,return");
                    CanRecive = true;
                    return;
                }
                tempOrderInfos = new List<PosOrderInfo>();
                string posOrderList = "";
                // The first poll after start-up reads today's full list page by page. Every later
                // poll passes DownLoadAllOrder the time 10 minutes before now. isFirstDownOrder is
                // cleared before the download, so a first poll that fails or finds nothing is not
                // repeated.
                if (CurrUserLogin.CurrReadAllOpt.isFirstDownOrder)//首次下载订单
                {
                    WXLog.Debug("CurrUserLogin.CurrReadAllOpt.isFirstDownOrder为true");
                    CurrUserLogin.CurrReadAllOpt.isFirstDownOrder = false;
                    GetPosOrderList(0);
                    if (tempOrderInfos.Count == 0)
                    {
                        WXLog.Debug("2tempOrderInfos.Count==0,return");
                        CanRecive = true;
                        return;
                    }
                    else
                    {
                        // A first page of exactly 100 orders triggers the page-2 fetch, and
                        // GetPosOrderList carries on from there. With 99 or fewer orders, the
                        // first download ends at page 1.
                        if (tempOrderInfos.Count == 100)
                            GetPosOrderList(1);
                    }
                }
                else
                {
                    WXLog.Debug("小程序向后台请求数据开始时间为" + CurrentDateTime.Now.ToString());
                    posOrderList = PosApi.DownLoadAllOrder(CurrentDateTime.Now.AddMinutes(-10));

                    WXLog.Debug("【当前新接口调试返回】："+ CurrentDateTime.Now.ToString() + posOrderList);
                    tempOrderInfos = DownloadPosOrder.ConvertToPosOrder(posOrderList);
                    WXLog.Debug("执行结束时间" + CurrentDateTime.Now.ToString());
                }
                if (tempOrderInfos.Count == 0)
                {
                    CanRecive = true;
                    WXLog.Debug("1tempOrderInfos.Count==0,return");
                    return;
                }
                //外卖处理
                List<PosOrderInfo> MTOrderInfos = tempOrderInfos.FindAll(p => p.ordermode == (int)PosOrderMode.MeiTuan || p.ordermode == (int)PosOrderMode.Delicacy);
                // Only orders in modes MeiTuan and Delicacy go further; orders in any other mode
                // from this download are dropped. The null check and the Count check test the same
                // thing.
                var firstOrder = MTOrderInfos.FirstOrDefault();
                if (firstOrder != null&& MTOrderInfos.Count() > 0)
                {
                    WXLog.Debug("进入外卖处理01" + "MTOrderInfos.Count()=" + MTOrderInfos.Count() + "CurrUserLogin.sendIsByHand="+ CurrUserLogin.sendIsByHand);
                    // With sendIsByHand false, each order in status Yixiadan is accepted on its
                    // own ReciveOrder thread. The threads are started without waiting, so several
                    // accepts, saves and prints can run in parallel while this poll goes on.
                    if (!CurrUserLogin.sendIsByHand)
                    {
                        var listmt = MTOrderInfos.FindAll(p => p.orderstatus == (int)OrderStatusMode.Yixiadan);
                        // FindAll returns an empty list rather than null, so this count is always
                        // logged.
                        if (listmt != null)
                        {
                            WXLog.Debug("NeedReciveOrder.count()=" + listmt.Count());
                        }

                        // Only the first order to be accepted decides which sound this poll plays,
                        // however many threads were started above.
                        var NeedReciveOrder = listmt.FirstOrDefault();
                        if (NeedReciveOrder != null)
                        {
                            WXLog.Debug("进入外卖处理02");
                            foreach (PosOrderInfo order in listmt)
                            {
                                try
                                {
                                    WXLog.Debug("进入外卖处理03");
                                    Thread work = new Thread(new ParameterizedThreadStart(ReciveOrder));
                                    work.Start(order);
                                    WXLog.Debug("进入外卖处理03-3");
                                }
                                catch (Exception ex)
                                {
                                    WXLog.Error("自动接单异常", ex);
                                }
                            }
                            //美团，饿了么语音播报
                            WXLog.Debug("进入外卖处理04");
                            try
                            {
                                // A MeiTuan first order plays meituan.mp3 through an Invoke from a
                                // worker; the worker blocks until the UI thread handles the sound
                                // in the wait loop below. Other modes play eleme.mp3 unless the
                                // status is 11 or 12.
                                if (NeedReciveOrder.ordermode == (int)PosOrderMode.MeiTuan && CurrUserLogin.CurrReadAllOpt.isSendOrder)//自动接单
                                {
                                    WXLog.Debug("进入外卖处理05");
                                    Thread work = new Thread(delegate ()
                                    {
                                        this.Invoke(new ThreadStart(delegate ()
                                        {
                                            var fistBeep = SystemFilePath.DirBin + "\\meituan.mp3";
                                            PlayBeepSound.PlaySoundOrder(fistBeep);
                                        }));
                                    });
                                    work.Start();
                                    // The 6 s pause runs on this (UI) thread, so it keeps handling the widget's messages: the
                                    // sound handed to it above plays now and the widget answers, as the poll waits.
                                    for (int wait = 0; wait < 60; wait++)
                                    {
                                        // While this loop pumps messages, the notice timer's tick
                                        // can also run and open a notice in the middle of the
                                        // poll. The check timer cannot, because its tick handler
                                        // disabled it.
                                        Application.DoEvents();
                                        Thread.Sleep(100);
                                    }
                                    WXLog.Debug("进入外卖处理06");
                                }
                                else
                                {
                                    WXLog.Debug("进入外卖处理07");
                                    if ((NeedReciveOrder.orderstatus != 11 && NeedReciveOrder.orderstatus != 12) && CurrUserLogin.CurrReadAllOpt.isSendOrder)
                                    {
                                        WXLog.Debug("进入外卖处理播放饿了么声音");
                                        Thread work = new Thread(delegate ()
                                        {
                                            this.Invoke(new ThreadStart(delegate ()
                                             {
                                                 var fistBeep = SystemFilePath.DirBin + "\\eleme.mp3";
                                                 PlayBeepSound.PlaySoundOrder(fistBeep);
                                             }));
                                        });
                                        // A background worker does not keep the process alive if
                                        // the application exits while the worker is blocked in
                                        // Invoke.
                                        work.IsBackground = true;
                                        work.Start();
                                        for (int wait = 0; wait < 60; wait++)
                                        {
                                            Application.DoEvents();
                                            Thread.Sleep(100);
                                        }
                                    }
                                    WXLog.Debug("进入外卖处理08");
                                }
                            }
                            catch (Exception ex)
                            {
                                WXLog.Error("外卖播放声音异常", ex);
                            }
                        }
                    }
                   
                    WXLog.Debug("进入外卖处理09");
                    List<PosOrderInfo> newOrders = new List<PosOrderInfo>();
                    // Handles at most one cancellation per poll: the first YiQuxiao order whose
                    // code is not yet in tuidanordercodelist. Any further cancellations in the
                    // same download wait for a later poll that still returns them.
                    var orderInfo = MTOrderInfos.Where(u => u.orderstatus == (int)OrderStatusMode.YiQuxiao && !tuidanordercodelist.Contains(u.ordercode)).FirstOrDefault();
                    if (orderInfo != null)
                    {
                        List<PosOrderDetail> tuiDanDetailInfos = new List<PosOrderDetail>();
                        // Printing and the refund notice happen only when this check returns
                        // false. The ref list may come back filled with details; if it is empty,
                        // they are fetched from the server, and a failure there leaves it empty.
                        bool existsLocally = _orderDataBc.CheckOrderByOrderCode(orderInfo.ordercode, ref tuiDanDetailInfos);
                        if (!existsLocally)
                        {
                            try
                            {
                                PrintInfo loInfo = new PrintInfo();
                                loInfo.order = orderInfo;
                                if (tuiDanDetailInfos.Count == 0)
                                {
                                    try
                                    {
                                        string jsonDetail = PosApi.GetOrderDetailByOrderId(orderInfo.id);
                                        tuiDanDetailInfos = DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                                    }
                                    catch(Exception ex)
                                    { }
                                }
                                loInfo.orderDetails = tuiDanDetailInfos;
                                // The code is recorded before printing and before the form opens.
                                // Even if either one throws into the empty catch below, this
                                // cancellation is not picked again during this run.
                                tuidanordercodelist.Add(loInfo.order.ordercode);
                                // Prints on the UI thread here, unlike the accept path, which
                                // starts printKs on its own thread. With no details, printKs
                                // fetches them itself and pauses for 500 ms.
                                printKs(loInfo);

                                frmNewsNoticeRefund = new FrmNewsNoticeRefund();
                                frmNewsNoticeRefund.SetInit(true, true, orderInfo, tuiDanDetailInfos);
                                frmNewsNoticeRefund.Show();
                                if (frmNewsNoticeRefund.IsDisposed)
                                    frmNewsNoticeRefund = null;

                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                   
                    // Saves the whole filtered batch and returns, through newOrders, the orders
                    // the store reports back. Only those orders are merged into the shared pending
                    // list below.
                    _orderDataBc.SaveDownLoadOrderData(MTOrderInfos, ref newOrders);
                    if (newOrders != null && newOrders.Count > 0)
                    {
                        List<UnDealOrderInfo> orderinfoLists = null;
                        WXLog.Debug("orderinfoList.Count=" + newOrders.Count);
                        foreach (PosOrderInfo order in newOrders)
                        {
                            // Merge rule: an order not yet in the shared list is appended as an
                            // undealt entry built with CopyToT. An order already there is replaced
                            // by such an entry only when both its orderstatus and its paystatus
                            // changed and the new state is Paid with status Wangjidan. For
                            // example, an entry stored as Yixiadan and unpaid that arrives as
                            // Wangjidan and Paid is replaced; one whose payment state stayed the
                            // same is kept as it was.
                            UnDealOrderInfo info = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == order.id).FirstOrDefault();
                            if (info != null)
                            {
                                if (info.order.orderstatus != order.orderstatus &&
                                   info.order.paystatus != order.paystatus)
                                {
                                    if ((order.orderstatus == (int)OrderStatusMode.Wangjidan && order.paystatus == (int)PayStatusTypeMode.Paid))
                                    {
                                        CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Remove(info);
                                        UnDealOrderInfo unDealOrderInfo = new UnDealOrderInfo();
                                        unDealOrderInfo.isDeal = false;
                                        unDealOrderInfo.order = PosApi.CopyToT<PosOrderInfo>(order, new PosOrderInfo());
                                        CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Add(unDealOrderInfo);
                                    }
                                }
                            }
                            else
                            {
                                UnDealOrderInfo unDealOrderInfo = new UnDealOrderInfo();
                                unDealOrderInfo.order = PosApi.CopyToT<PosOrderInfo>(order, new PosOrderInfo());
                                unDealOrderInfo.isDeal = false;
                                CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Add(unDealOrderInfo);
                            }
                        }
                        WXLog.Debug("进入外卖处理---002");
                        CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.OrderBy(p => p.order.createat);
                        // Second pass over a snapshot, so that removing and adding entries of the
                        // shared list does not disturb the index loop. Every dealt entry leaves
                        // the list, and a dealt entry that is Paid with status Wangjidan is put
                        // back at the end as undealt, so the notice tick's quick check no longer
                        // skips it.
                        orderinfoLists = new List<UnDealOrderInfo>();
                        int ncount = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Count();
                        for (int i = 0; i < ncount; i++)
                        {
                            UnDealOrderInfo info = new UnDealOrderInfo();
                            info.order = PosApi.CopyToT<PosOrderInfo>(CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList[i].order, new PosOrderInfo());
                            info.isDeal = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList[i].isDeal;
                            orderinfoLists.Add(info);
                        }
                        int ncount2 = orderinfoLists.Count();
                        WXLog.Debug("进入外卖处理---003  orderinfoLists.Count()" + ncount2);
                        for (int num = 0; num < ncount2; num++)
                        {
                            UnDealOrderInfo info = CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.FindAll(p => p.order.id == orderinfoLists[num].order.id).FirstOrDefault();
                            if (info != null)
                            {
                                if (info.isDeal)
                                {
                                    CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Remove(info);
                                    if (orderinfoLists[num].order.orderstatus == (int)OrderStatusMode.Wangjidan && orderinfoLists[num].order.paystatus == (int)PayStatusTypeMode.Paid)
                                    {
                                        orderinfoLists[num].isDeal = false;
                                        CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Add(orderinfoLists[num]);
                                    }


                                }
                            }
                        }
                        WXLog.Debug("进入外卖处理---004  orderinfoLists.Count()" + ncount2);
                    }
                    else
                    {
                        WXLog.Debug("orderinfoList.Count=0");
                    }
                }

                // CanRecive is set only on normal exits; the catch below leaves it as it was.
                CanRecive = true;
                WXLog.Debug("CanRecive的值为：" + CanRecive);
                WXLog.Debug("LoadOrderInfo结束的时间为" + CurrentDateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                WXLog.Error("小程序LoadOrderInfo方法出错", ex);
            }
        }

        /// <summary>
        /// Fetches one page of today's orders and appends it to tempOrderInfos, which the caller
        /// must already have created. The argument is the last page already read and is increased
        /// first, so GetPosOrderList(0) reads page 1. Trace for pages of 100, 100 and 30: page 1
        /// stops after 100 orders, because recursion only starts from page 2. The caller then asks
        /// for page 2, which gives 100 and recurses to page 3, which gives 30 and stops, leaving
        /// 230 orders.
        /// </summary>
        private void GetPosOrderList(int i)
        {
            i++;
            string posOrderList = PosApi.GetAllOrder(dtStart, dtEnd, i);
            WXLog.Debug("json=" + posOrderList);
            List<PosOrderInfo> poList = DownloadPosOrder.ConvertToPosOrder(posOrderList);
            WXLog.Debug("poList.count=" + poList.Count);
            if (poList.Count > 0)
            {
                WXLog.Debug("poList.Count > 0");
                tempOrderInfos.AddRange(poList);
            }
            if (i > 1 && poList.Count == 100)
            {
                WXLog.Debug("i > 1 && poList.Count == 100");
                GetPosOrderList(i);
            }
            WXLog.Debug("tempOrderInfos.count=" + tempOrderInfos.Count);
        }

        /// <summary>
        /// Wraps, in a new UnDealOrderInfo with isDeal false, the earliest order of the given
        /// category between dtStart and dtEnd in the local store. It never returns null: when there
        /// is no match, or the query throws (only logged), order stays as the new wrapper left it,
        /// and callers test it for null.
        /// </summary>
        private UnDealOrderInfo GetEarlyOrder(int type)
        {
            UnDealOrderInfo info = new UnDealOrderInfo();
            try
            {
                info.isDeal = false;
                PosOrderInfo earlyOrder = _orderDataBc.GetEarlyOrderInfo(type, dtStart, dtEnd);
                if (earlyOrder != null)
                    info.order = earlyOrder;
                return info;
            }
            catch (Exception ex)
            {
                WXLog.Debug("获取数据库中时间最早的订单处理过程中产生错误" + ex);
            }
            return info;
        }

        /// <summary>
        /// 用于接单的方法，用线程调用
        /// </summary>
        /// <param name="orderInfo"></param>
        private void ReciveOrder(object orderInfo)
        {
            // Runs on its own thread, one per order to accept, started by LoadOrderInfo. MeiTuan
            // orders are confirmed with ConfirmOrderForMT, and every other mode, Delicacy
            // included, with ConfirOrderForELM. Everything after that runs only when the reply's
            // isSuccess reads as "True".
            PosOrderInfo posOrderInfo = (PosOrderInfo)orderInfo;
            try
            {
                try
                {
                    WXLog.Debug("当前订单号开始,ordercode：" + posOrderInfo .ordercode+ ",orderstatus："+ posOrderInfo .orderstatus);
                }
                catch (Exception ex)
                { }
                string json = "";
                if (posOrderInfo.ordermode == (int)PosOrderMode.MeiTuan)
                    json = PosApi.ConfirmOrderForMT(posOrderInfo.id);
                else
                    json = PosApi.ConfirOrderForELM(posOrderInfo.id);
                JObject jContent = PosApi.JsonToJobject(json);
                WXLog.Debug("ReciveOrder json=" + json);

                // Comparing with "True" matches a JSON boolean true, which Newtonsoft turns into
                // "True" when it is cast to string. A missing isSuccess gives null and counts as a
                // failure.
                bool isSuccess = "True".Equals((string)jContent["isSuccess"]);//判断确认订单请求是否成功
                if (isSuccess) //确认订单成功
                {
                    try
                    {
                        string jsonDetail = PosApi.GetOrderDetailByOrderId(posOrderInfo.id);

                        WXLog.Debug("进入ConvertPosOrderDetails开始jsonDetail=" + jsonDetail);
                        List<PosOrderDetail> orDetailInfos = DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                        WXLog.Debug("进入ConvertPosOrderDetails结束");
                        // With details present, the order is marked status 2, unsent and received
                        // now, then saved together with its details. If the save fails, only the
                        // in-memory status goes back to Yixiadan; printing and dispatch below
                        // still run.
                        if (orDetailInfos.Count > 0)
                        {
                            try
                            {
                                WXLog.Debug("修改订单并保存订单明细开始");
                                posOrderInfo.orderstatus = 2;
                                posOrderInfo.IsSend = "false";
                                posOrderInfo.receiveat = CurrentDateTime.Now;
                                bool isSave = _orderDataBc.UpdateOrderAndSaveOrderDetails(posOrderInfo, orDetailInfos);
                                if (!isSave)
                                {
                                    posOrderInfo.orderstatus = (int)OrderStatusMode.Yixiadan;
                                }
                                Thread.Sleep(500);
                                if (!isSave)
                                {
                                    posOrderInfo.orderstatus = (int)OrderStatusMode.Yixiadan;
                                }
                                WXLog.Debug("_orderDataBc.UpdateOrderAndSaveOrderDetails方法范围结果为：" + isSave);
                                WXLog.Debug("保存订单明细结束");
                            }
                            catch (Exception ex)
                            {
                                // An exception while saving ends the whole method, so this order
                                // is neither printed nor dispatched.
                                WXLog.Error("保存订单明细出错,重试", ex);
                                return;
                            }
                        }
                        else
                        {
                            try
                            {
                                WXLog.Debug("小程序订单明细为空从服务器重新获取数据");
                                // Parses the jsonDetail fetched above a second time, then saves
                                // the order with the same status changes as the other branch.
                                // Short pauses of 200 ms come before and after the result check.
                                orDetailInfos = DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                                posOrderInfo.orderstatus = 2;
                                posOrderInfo.IsSend = "false";
                                posOrderInfo.receiveat = CurrentDateTime.Now;
                                bool isSave = _orderDataBc.UpdateOrderAndSaveOrderDetails(posOrderInfo, orDetailInfos);
                                Thread.Sleep(200);
                                if (!isSave)
                                {
                                    posOrderInfo.orderstatus = (int)OrderStatusMode.Yixiadan;
                                }
                                Thread.Sleep(200);
                                WXLog.Debug("_orderDataBc.UpdateOrderAndSaveOrderDetails方法范围结果为：" + isSave);
                            }
                            catch (Exception ex)
                            {
                                WXLog.Error("小程序订单明细为空从服务器重新获取数据异常", ex);
                                return;
                            }

                        }

                        // Printing runs on yet another thread and is not awaited. If the detail
                        // list is still empty, printKs fetches it again from the server.
                        PrintInfo info = new PrintInfo();
                        info.order = posOrderInfo;
                        info.orderDetails = orDetailInfos;
                        WXLog.Debug("开始打印厨打单");
                        Thread work2 = new Thread(new ParameterizedThreadStart(printKs));
                        WXLog.Debug("打印厨打单结束");
                        work2.Start(info);

                     
                    }
                    catch (Exception ex)
                    {
                        WXLog.Error("小程序出错001", ex);
                    }
                    // With IsAutoSend on, the accepted order is dispatched at once; otherwise only
                    // receiveat is refreshed, and dispatch is left to staff.
                    if (CurrUserLogin.CurrReadAllOpt.IsAutoSend)
                    {
                        if (posOrderInfo.ordermode == (int)PosOrderMode.MeiTuan)
                        {
                            // SendWay defaults to "1" when the option is empty. Text that is not a
                            // number makes Convert.ToInt32 throw; the outer catch logs it, and the
                            // order stays accepted but not dispatched.
                            string sendWay = _orderDataBc.GetPosOptInfoByKey("SendWay");
                            if (string.IsNullOrEmpty(sendWay))
                            {
                                sendWay = "1";
                            }
                            if (!string.IsNullOrEmpty(sendWay))
                            {
                                int nSendWay = Convert.ToInt32(sendWay);
                                if (nSendWay == (int)SendWayMode.Myself)
                                {
                                    string senderName = _orderDataBc.GetPosOptInfoByKey("SenderName");
                                    string senderTel = _orderDataBc.GetPosOptInfoByKey("SenderTel");
                                    json = PosApi.SendByMyself(posOrderInfo.id, senderName, senderTel);
                                    posOrderInfo.mtOrMySend = (int)SendWayMode.Myself;
                                }
                                else
                                {
                                    json = PosApi.SendByMT(posOrderInfo.id);
                                    posOrderInfo.mtOrMySend = (int)SendWayMode.SendMT;
                                    string jsonS = PosApi.SendByMT(posOrderInfo.id);
                                }

                                // As in the send dialog, the order is marked as dispatched only when the
                                // platform accepted the dispatch; otherwise it stays accepted and unsent,
                                // for staff to send by hand.
                                JObject sendJson = PosApi.JsonToJobject(json);
                                // A "success" or an "isSuccess" field reading "True" counts as an
                                // accepted dispatch. A reply with neither leaves status and IsSend
                                // as they were set after confirmation.
                                if ("True".Equals((string)sendJson["success"]) || "True".Equals((string)sendJson["isSuccess"]))
                                {
                                    posOrderInfo.orderstatus = (int)OrderStatusMode.Yipeisong;
                                    posOrderInfo.IsSend = "true";
                                    _orderDataBc.UpdateOrderData(posOrderInfo);
                                    // mtOrMySend is written back as SendWay, so the next mode-6 order
                                    // is dispatched the same way.
                                    _orderDataBc.SavePosOptInfo("SendWay", posOrderInfo.mtOrMySend.ToString());
                                }
                            }
                        }
                        else
                        {
                            // Only the order is marked; SendWay, which only Meituan orders use, is left as set.
                            posOrderInfo.mtOrMySend = (int)SendWayMode.NoUse;
                            posOrderInfo.orderstatus = (int)OrderStatusMode.Yipeisong;
                            posOrderInfo.IsSend = "true";
                            _orderDataBc.UpdateOrderData(posOrderInfo);
                        }
                    }
                    else //手工配送
                    {
                        // Only the in-memory order gets a new receiveat; nothing is saved on this
                        // path.
                        posOrderInfo.receiveat = CurrentDateTime.Now;
                    }

                }
                else
                {
                    // A failed confirmation is only logged, with the server's message or a default
                    // text. The order is left untouched, and a later poll starts another accept if
                    // its download still shows the order in status Yixiadan.
                    string msg = (string)jContent["message"];
                    if (string.IsNullOrEmpty(msg))
                        msg = "订单确认失败，具体原因：请检查相关配置是否正常";
                    else
                        msg = "订单确认失败，具体原因：" + msg;
                    WXLog.Debug("当前订单ID：" + posOrderInfo.id.ToString() + "自动接单失败，失败原因：" + msg);
                }
                try
                {
                    WXLog.Debug("当前订单号结束" + posOrderInfo.ordercode);
                }
                catch (Exception ex)
                { }
            }
            catch (Exception ex)
            {
                WXLog.Error("小程序接单方法（ReciveOrder）异常", ex);
            }
        }

        /// <summary>
        /// 检测当前绑定状态。   外卖： 判断是否绑定过当前收银点。  返回1；  。 饿了么，判断当前状态为绑定成功   返回  2// 
        /// </summary>
        /// <returns>入0： 美团绑定失败，饿了么绑定失败；  1： 美团绑定成功，饿了么绑定失败； 2： 美团绑定失败，饿了么绑定成功； 3： 美团绑定成功，饿了么绑定成功</returns>
        private int GetShopBindStatus()
        {
            // Builds a two-part code: the MeiTuan part gives 1, and the ELM part then raises 0 to
            // 2 and 1 to 3, so both bound gives 3 and MeiTuan alone gives 1. MeiTuan counts as
            // bound only when GetNewData found binding data and meituan_Business is "2" or "3";
            // GetNewData may have just refreshed that value.
            int nBindTagus = 0;
            /*以下判别美团是否绑定 */
            bool bHasPosData = GetNewData();		//获取数据库中是否绑定到美团后台的数据。   当前为，如果获取到数据，表示绑定成功。
            if (bHasPosData && (CurrUserLogin.CurrReadAllOpt.meituan_Business == "2" || CurrUserLogin.CurrReadAllOpt.meituan_Business == "3"))
            {
                //获取到2 或者3状态 确定为绑定成功
                nBindTagus = 1;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定成功");
            }
            else
            {
                nBindTagus = 0;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定失败");
            }

            /*判断饿了么是否绑定成功 或者入网成功 */
            JObject jobj_ELMSucc = PosApi.JsonToJobject(PosApi.cheaktenentBindELM());
            if ("SUCCESS".Equals((string)jobj_ELMSucc["result"]))		//判断返回结果是否为成功
            {
                // A reply without data.isBind leaves sIsBindCur null, and the Equals call then
                // throws out of this method. The binding thread in FrmMain_DoubleClick catches and
                // logs it, leaving nBindingStatus unchanged.
                string sIsBindCur = (string)jobj_ELMSucc["data"]["isBind"];		//特殊字段获取
                if (sIsBindCur.Equals("True") || sIsBindCur.Equals("true"))				//判断进网是否成功
                {
                    if (nBindTagus == 0)
                        nBindTagus = 2;
                    else if (nBindTagus == 1)
                        nBindTagus = 3;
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
            return nBindTagus;
        }

        public bool GetNewData()
        {
            bool bbcSuccess = false;
            //查询branch表更新时间。         每次只取一条数据。

            try
            {
                // The fixed, very early timestamp asks for the Branch table regardless of any
                // earlier sync time.
                string sUpdateTime = "1900-01-01 00:00:00";
                string sJson = "{\"Branch\":\"" + sUpdateTime + "\"}";     //不传使用原来的时间是为了排除网络对3.0数据更新时间的影响
                string branchJson = PosApi.SimuDownloadData(sJson);
                // Every occurrence of the text null anywhere in the reply, including inside string
                // values, becomes 0 before parsing.
                JObject jObjBranch = PosApi.JsonToJobject(branchJson.Replace("null", "0"));
                if ("SUCCESS".Equals((string)jObjBranch["Result"]))
                {
                    string sNewData = (string)jObjBranch["NewData"];
                    if ("true".Equals(sNewData))     //判断是否获取到绑定后台数据
                    {
                        string sTableName = (string)jObjBranch["TableName"];
                        if (string.IsNullOrEmpty(sTableName))
                        {
                            WXLog.Info("未获取到表名，当前数据：" + sJson);
                            return bbcSuccess; //数据异常
                        }

                        string sTimestamp = (string)jObjBranch["Timestamp"];
                        JArray branchArray = (JArray)jObjBranch["Data"];
                        // Only the first Data row is read. A missing Data field makes the cast
                        // yield null and Count throw; the catch logs that, and the method returns
                        // false.
                        if (branchArray.Count > 0)
                        {
                            JObject jsonObj = (JObject)branchArray[0];
                            string sTenantIdCur = "";			//租户id
                            // For nMainSoftType 0, tenantId is read as it is; other types fall
                            // back to tenant_id when tenantId is empty. The result is saved and
                            // copied to CurrUserLogin even when it is empty.
                            if (CurrUserLogin.CurrReadAllOpt.nMainSoftType == 0)
                                sTenantIdCur = (string)jsonObj["tenantId"];
                            else
                            {
                                sTenantIdCur = (string)jsonObj["tenantId"];
                                if (string.IsNullOrEmpty(sTenantIdCur))
                                    sTenantIdCur = (string)jsonObj["tenant_id"];
                            }
                            _orderDataBc.SavePosOptInfo("tenantId", sTenantIdCur);		//更新tenantId
                            CurrUserLogin.PosTenantId = sTenantIdCur;
                            CurrUserLogin.CurrReadAllOpt.sTenantId = sTenantIdCur;
                            string sMeituanToken = (string)jsonObj["meituanToken"];				//token字段名称待定
                            string sMeituanBusiness = (string)jsonObj["meituanBusiness"];		//绑定状态字段名称待定
                            if (string.IsNullOrEmpty(sMeituanToken))
                                sMeituanToken = (string)jsonObj["meituan_token"];				//3.0 和3.1 token字段名称待定
                            if (string.IsNullOrEmpty(sMeituanBusiness))
                                sMeituanBusiness = (string)jsonObj["meituan_business"];		//绑定状态字段名称待定
                            // The method returns true when either the token or the business value
                            // is present. Each value that is present is saved, under the key
                            // meituan_token or meituanBusiness, and copied to CurrReadAllOpt.
                            if (!string.IsNullOrEmpty(sMeituanToken))
                            {
                                _orderDataBc.SavePosOptInfo("meituan_token", sMeituanToken);			//meituan_token 起始位置字符串 美团token  错误码 201006 token错误，需要重新绑定
                                CurrUserLogin.CurrReadAllOpt.meituan_Token = sMeituanToken;
                                bbcSuccess = true;
                            }
                            if (!string.IsNullOrEmpty(sMeituanBusiness))
                            {
                                _orderDataBc.SavePosOptInfo("meituanBusiness", sMeituanBusiness);			//meituan_business 起始位置字符串  是否绑定
                                CurrUserLogin.CurrReadAllOpt.meituan_Business = sMeituanBusiness;
                                bbcSuccess = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                WXLog.Error("获取branch数据时发生异常", ex);
            }
            return bbcSuccess;
        }
        /// <summary>
        /// 打印厨打单（或标签）及订单
        /// </summary>
        /// <param name="obj"></param>
        private void printKs(object obj)
        {
            // Prints kitchen tickets, or labels instead when the IsPrintLabel option (default "0")
            // equals IsPrintLabelMode.Yes, and may print an order copy too. It takes object so it
            // can be a thread's start method, and LoadOrderInfo also calls it directly for
            // cancellations.
            PrintInfo info = (PrintInfo)obj;
            var pos = new OrderPrint.PosPrintController.PosPrintController();
            string isPrintLabel = pos.ReadPosOptValue("IsPrintLabel", "0");
            bool bisPrintLabel = !string.IsNullOrEmpty(isPrintLabel) && Convert.ToInt32(isPrintLabel) == (int)IsPrintLabelMode.Yes;
            // When the PrintInfo has no details, they are fetched from the server and saved if any
            // arrive. Printing then goes ahead after a 500 ms pause with whatever came back, even
            // an empty list.
            if (info.orderDetails.Count > 0)
            {
                WXLog.Debug("if开始打厨打订单编号：" + CurrUserLogin.CurrReadAllOpt._printOrderInfo.ordercode + ",以及订单明细数量：" + CurrUserLogin.CurrReadAllOpt._printOrderDetailInfo.Count());
                try
                {
                    if (bisPrintLabel)
                    {
                        // Cancelled orders (YiQuxiao) get the cancellation marker text, as the
                        // label suffix or as the ticket title. Any other status gets an empty
                        // label suffix or the normal ticket title.
                        if (info.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                        {
                            pos.LabelOrder(info.order, info.orderDetails, (int)OrderPrintType.Chudadan, bisPrintLabel, "(退)");
                        }
                        else
                        {
                            pos.LabelOrder(info.order, info.orderDetails, (int)OrderPrintType.Chudadan, bisPrintLabel,"");
                        }
                    }
                    else
                    {
                        if (info.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                        {
                            pos.ChudaOrder(info.order, info.orderDetails, (int)OrderPrintType.Chudadan,"退单");
                        }
                        else
                        {
                            pos.ChudaOrder(info.order, info.orderDetails, (int)OrderPrintType.Chudadan, "厨打单");
                        }
                    }

                }
                catch (Exception ex)
                { }
                // Print failures are swallowed one step at a time, so a failed ticket does not
                // stop the order copy below.
                WXLog.Debug("完成打厨打if");
                // The extra order copy prints when this order has ordermode 7 or
                // isPrintAfterRecive is set.
                if (info.order.ordermode == (int)PosOrderMode.Delicacy || CurrUserLogin.isPrintAfterRecive)
                {
                    try
                    {
                        if (info.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                        {
                            pos.OrderPrint(info.order, info.orderDetails, "退单");
                        }
                        else
                        {
                            pos.OrderPrint(info.order, info.orderDetails, "");
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
            else
            {
                string jsonDetail = PosApi.GetOrderDetailByOrderId(info.order.id);
                List<PosOrderDetail> orDetailInfos = DownloadPosOrder.ConvertPosOrderDetails(jsonDetail);
                if (orDetailInfos.Count > 0)
                {
                    _orderDataBc.SaveOrderDetailOrderData(orDetailInfos, info.order.id);
                }
                Thread.Sleep(500);
                WXLog.Debug("else开始打厨打订单编号：" + CurrUserLogin.CurrReadAllOpt._printOrderInfo.ordercode + ",以及订单明细数量：" + CurrUserLogin.CurrReadAllOpt._printOrderDetailInfo.Count());
                try
                {
                    if (bisPrintLabel)
                    {
                        if (info.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                        {
                            pos.LabelOrder(info.order, orDetailInfos, (int)OrderPrintType.Chudadan, bisPrintLabel, "(退)");
                        }
                        else
                        {
                            pos.LabelOrder(info.order, orDetailInfos, (int)OrderPrintType.Chudadan, bisPrintLabel, "");
                        }
                    }
                    else
                    {
                        if (info.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                        {
                            pos.ChudaOrder(info.order, orDetailInfos, (int)OrderPrintType.Chudadan, "退单");
                        }
                        else
                        {
                            pos.ChudaOrder(info.order, orDetailInfos, (int)OrderPrintType.Chudadan, "厨打单");
                        }
                    }
                }
                catch (Exception ex)
                { }
                WXLog.Debug("完成打厨打else");
                if (info.order.ordermode == (int)PosOrderMode.Delicacy || CurrUserLogin.isPrintAfterRecive)
                {
                    try
                    {
                        if (info.order.orderstatus == (int)OrderStatusMode.YiQuxiao)
                        {
                            pos.OrderPrint(info.order, orDetailInfos, "退单");
                        }
                        else
                        {
                            pos.OrderPrint(info.order, orDetailInfos, "");
                        }
                    }
                    catch (Exception ex)
                    { }
                }

            }
        }

        /// <summary>
        /// Prints only the order copy, with an empty title, for a PrintInfo passed as object, the
        /// form a thread's start argument takes.
        /// </summary>
        private void printPd(object obj)
        {
            PrintInfo info = (PrintInfo)obj;
            var pos = new OrderPrint.PosPrintController.PosPrintController();
            pos.OrderPrint(info.order, info.orderDetails, "");
        }


        /// <summary>
        /// Each notice field holds the last form of its kind that was shown, or null when that form
        /// was already disposed right after Show.
        /// </summary>
        private FrmNewsNotice frmNewsNotice = null;
        private FrmRefundOrder frmRefundOrder = null;
        private FrmAbnormalNotice frmAbnormalNotice = null;
        /// <summary>
        /// Created in FrmMain_Load and used from the UI thread as well as from the ReciveOrder and
        /// printKs threads, so calls on it can overlap.
        /// </summary>
        private OrderDataBc _orderDataBc = null;
        /// <summary>
        /// Recreated at the start of each download in LoadOrderInfo. GetPosOrderList appends to it,
        /// so it must be assigned before that call.
        /// </summary>
        List<PosOrderInfo> tempOrderInfos = null;
        private MainControl mainControl = null;
        /// <summary>
        /// Last snapshot of the shared pending list, taken by the notice tick.
        /// </summary>
        List<UnDealOrderInfo> orderinfoList = null;
        protected byte _fillChar = 32;

        private bool canRecive = true;

        /// <summary>
        /// 判断是否可以接收新订单，只有前一订单接收完毕后才修改该值为TRUE
        /// </summary>
        private bool CanRecive
        {
            get { return canRecive; }
            set { canRecive = value; }
        }
        private Play handler = null;

        private IAsyncResult result = null;
        /// <summary>
        /// Cancellation notice opened by LoadOrderInfo, kept like the other notice fields and set
        /// to null when the form is already disposed right after Show.
        /// </summary>
        private FrmNewsNoticeRefund frmNewsNoticeRefund = null;
    }
}
