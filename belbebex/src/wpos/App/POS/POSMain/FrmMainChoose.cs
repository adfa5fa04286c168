/*
 * Hosts the till's main window: a slide-out left menu and a content panel into which each screen
 * is created once and then brought forward. The screens are the cashier or table screen, orders,
 * bills, settings, reports, sold-out, stock, card business and messages. Callers construct the
 * form and then call SetInit, which builds the PosMainChooseController that every menu handler and
 * shortcut uses. ShowState records the visible screen and decides how FrmMainChoose_KeyDown routes
 * keys. Timers run network, cloud and message polls, sale uploads, a one-time update check,
 * auto-printing and a second-monitor check. Closing is the shift-handover path: it writes the
 * takeaway totals and the cashier's logout record, prints the handover report, and ends helper
 * processes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using belbebex.wpos.App.Util;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Util.Utility;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.POSMain.Controller;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View.Common;
using belbebex.wpos.App.Components.ShareInfo;
using static belbebex.wpos.App.Components.ShareInfo.Data;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.POS.PosTableView;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosReport;
using belbebex.wpos.App.POS.PosStack;
using belbebex.wpos.App.POS.POSMain;
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosWeb.Util;
using DbLinq.Data.Linq;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

namespace belbebex.wpos.App.POS.POSMain
{
    public class FrmMainChoose : Form
    {
        /// <summary>
        /// Handlers set it to "收银", "桌台", "订单", "库存", "设置", "账单", "沽清", "报表", "卡务" or "通知". Only
        /// "收银" gets the full cashier key handling in FrmMainChoose_KeyDown. button2_Click returns
        /// early while it is "订单".
        /// </summary>
        private string ShowState = "收银";  // 收银、订单、沽清、销售、账单、报表、配置等界面的状态
        #region 钩子方法键盘的快捷监听

        /// <summary>
        /// Created in FrmMainChoose_Load, where SetHook is followed at once by UnHook.
        /// </summary>
        private KeyboardHook kh;

        #endregion

        #region 函数变量定义区  xx

        /// <summary>
        /// Rebuilt for each message fetched in CheckNotice and serialized as the receipt sent back
        /// through PosApi.GetRespones.
        /// </summary>
        private ResponseMessage mResponseMessage;
        /// <summary>
        /// True while the left menu panel is shown. pnlFill_Click toggles it, and ChangeBackGround,
        /// pnlLeft_MouseCaptureChanged and getMousePosition_Tick clear it.
        /// </summary>
        public bool isopen = false;
        /// <summary>
        /// Also supplies the unread message count (GetMsgCnt) and the shortcut lookup used by
        /// ShotcutClick.
        /// </summary>
        public TradeProdBC _tradeProdBC; //商品表中数据
        /// <summary>
        /// Set when the user visits settings, sold-out, bills, card business or messages.
        /// btnshouyin_Click then reloads the cashier or table data once and clears it, so an
        /// ordinary return to the till does not reload.
        /// </summary>
        private bool _isNeedFresh;
        /// <summary>
        /// Second-monitor window. SetInit creates it only when IsDoubleScreen is 1 and more than
        /// one screen is attached; handover closes it, and ReciveSettingTimer_Tick checks it.
        /// </summary>
        public DoubleScreen screen;
        /// <summary>
        /// Set by btnjiaoban_Click. FrmMainChoose_FormClosing runs the handover writes, printing
        /// and process cleanup only while it is true, then clears it.
        /// </summary>
        private bool _isJiaoJie;
        /// <summary>
        /// Reads and writes the "isOpenOutCatering" option that decides whether the external order
        /// program is started.
        /// </summary>
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Bit flags tested against the value InternetGetConnectedState returns in
        /// LocalConnectionStatus.
        /// </summary>
        private const int InternetConnectionModem = 0x1;
        private const int InternetConnectionLan = 0x2;
        /// <summary>
        /// FrmMainChoose_FormClosed_1 aborts every thread in this list that is still alive.
        /// </summary>
        private List<Thread> _threads;
        /// <summary>
        /// Created in SetInit. ControlView brings one screen forward, and MainClose gathers the
        /// handover payment data, so SetInit must run before any menu click or shortcut.
        /// </summary>
        private PosMainChooseController _posMainChooseController;
        /// <summary>
        /// This field and the screen fields below are each created at most once, on first use,
        /// added to pnlControl, and reused on later visits.
        /// </summary>
        private TableMain _tableMain;
        private PosTableBc _posTableBc;
        private FormMain _formMain;
        private OrderMain _orderMain;
        private FrmPosBill _frmPosBill;
        private FrmConfigMain _frmConfigMain;
        private FrmPosReport _frmPosReport;
        private FrmOutOfStock _frmOutOfStock;
        private FrmMessage _forMeassge;
        private belbebex.wpos.App.POS.PosInventory.InventoryMain _frmInventoryMain;
        private FrmMemberManage _frmMemManage;
        /// <summary>
        /// Holds the current guide while excuteLuodan temporarily replaces it; the finally block
        /// there restores it.
        /// </summary>
        private PosEmployee temGuide;
        /// <summary>
        /// Pad byte CodeBytes writes after the encoded text; 32 is the ASCII space.
        /// </summary>
        protected byte _fillChar = 32;
        /// <summary>
        /// WinINet call that returns whether a connection exists and fills dwFlag with its kind;
        /// LocalConnectionStatus uses it only on Windows.
        /// </summary>
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        //非当前选择机器的一些信息 共享数据
        private belbebex.wpos.App.Components.ShareInfo.Share share = new belbebex.wpos.App.Components.ShareInfo.Share();
        /// <summary>
        /// The external order process last started by SendPosInfoToOutsideCaterExe.
        /// </summary>
        private Process p;
        Share shareOrder = new Share();
        private Share shareIsOpen = new Share();
        /// <summary>
        /// FrmMainChoose_FormClosing cancels every close while this is false. Only btnjiaoban_Click
        /// sets it true, right before calling Close.
        /// </summary>
        private bool isclose = false;      ///判断是否彻底关闭

        #endregion

        #region 界面控件

        /// <summary>
        /// Owns the timers so Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel pnl3;
        private MetroPanel metroPanel1;
        private MetroButton btnshouyin;
        private MetroButton btnjiaoban;
        private MetroButton btnguqing;
        private MetroButton btnConfig;
        private MetroButton btnzhangdan;
        private MetroButton btnOrder;
        private MetroButton btnReport;
        private MetroButton btnsuoping;
        private MetroPanel pnlLeft;
        private MetroPanel pnlFill;
        private MetroPanel metroPanel2;
        private PosTopView posTopView1;
        private MetroPanel pnlControl;
        /// <summary>
        /// Starts with a 1-second interval; the first tick raises it to 60 seconds, so the first
        /// network check comes about a second after construction.
        /// </summary>
        private System.Windows.Forms.Timer checkWeb;
        /// <summary>
        /// Runs at the WinForms default interval of 100 ms and closes the left menu when the user
        /// clicks outside it.
        /// </summary>
        private System.Windows.Forms.Timer getMousePosition;
        /// <summary>
        /// Every 120 seconds starts a sale upload; enabled in FrmMainChoose_Load and disabled at
        /// handover.
        /// </summary>
        private System.Windows.Forms.Timer Upload;
        /// <summary>
        /// Ticks once, 20 seconds after Load, because its handler disables it before starting the
        /// version check.
        /// </summary>
        private System.Windows.Forms.Timer CheckUpdate;
        /// <summary>
        /// Enabled from the designer; every 20 seconds it auto-prints orders or plays the new-order
        /// sound.
        /// </summary>
        private System.Windows.Forms.Timer CheckOrder;
        private MetroButton btnInventory;
        /// <summary>
        /// Ticks every 10 seconds; handover disables it before the helper processes are ended.
        /// </summary>
        private System.Windows.Forms.Timer CheckAppOrder;
        /// <summary>
        /// SetInit enables it only when CheckNeedOpenOutCatering returns true.
        /// </summary>
        private System.Windows.Forms.Timer CheckOrderPrint;
        private System.Windows.Forms.Timer UploadFile;
        /// <summary>
        /// Ticks every second to notice that a configured second monitor has gone.
        /// </summary>
        private System.Windows.Forms.Timer ReciveSettingTimer;
        private MetroButton btn_min;
        private MetroButton btnCardBusiness;
        private MetroButton mbtnSystemMessage;

        #endregion

        /// <summary>
        /// Builds the controls and starts the network poll. Layout, the controller and the first
        /// screen wait for SetInit.
        /// </summary>
        public FrmMainChoose()
        {
            _tradeProdBC = new TradeProdBC();
            InitializeComponent();
            // Registers this form as the shared main window so other components can reach it.
            Components.Util.WindowsControl.Main = this;
            checkWeb.Enabled = true;
            getMousePosition.Enabled = true;
            checkWeb.Start();

            _posConfigBc = new PosConfigBC();
            //初始化线程池
            _threads = new List<Thread>();
            // Double buffering cuts flicker when screens are swapped inside the panels.
            SetStyle(ControlStyles.DoubleBuffer, true);
            //不安全方式调用
            Control.CheckForIllegalCrossThreadCalls = false;

            // The client events are hooked only in LaunchMode 1 and only while isfirst is still
            // set. Clearing it stops a second FrmMainChoose in the same process from subscribing
            // again, which would run each handler twice per event.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1 && CurrUserLogin.CurrReadAllOpt.clientls.isfirst)
            {
                CurrUserLogin.CurrReadAllOpt.clientls.LuodanClick += excuteLuodan;
                CurrUserLogin.CurrReadAllOpt.clientls.RefreshTable += refreshTable;
                CurrUserLogin.CurrReadAllOpt.clientls.PrePrintClick += executePrePrint;
                CurrUserLogin.CurrReadAllOpt.clientls.isfirst = false;
            }

            // A LOGO.jpg in the data folder replaces the designer image. If the file exists but
            // cannot be read, the embedded image is used; if it is absent, nothing changes here.
            string logo = SystemFilePath.DirData + "\\LOGO.jpg";
            if (File.Exists(logo))
            {
                Image logoImage = null;
                try
                {
                    logoImage = Image.FromFile(logo);
                }
                catch (Exception)
                {
                    logoImage = belbebex.wpos.App.POS.Properties.Resources._20150706173225;
                }
                // The panel colour changes only when a logo file was found, matching the brown the
                // form and menu grid already use.
                this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(152, 72, 7);
                this.metroPanel1.BackgroundImage = logoImage;
            }
        }
        /// <summary>
        /// 收银系统最小化
        /// </summary>
        private void WindowsMin(object sender, EventArgs e)
        {
            // Pops a small TopControlView just below the name label in the top bar, carrying the
            // change-password and minimize buttons.
            belbebex.wpos.App.Components.PosMain.TopControlView top = new belbebex.wpos.App.Components.PosMain.TopControlView();
            top.Location = new System.Drawing.Point(this.posTopView1.labname.Left, this.posTopView1.Height);
            top.btnChangePWD.Click += ChangePWD;
            top.btnMin.Click += MinClick;
            top.Show();
            top.BringToFront();
        }

        /// <summary>
        /// Handles the popup's minimize button. The button's grandparent is the popup, so disposing
        /// it closes the popup first.
        /// </summary>
        private void MinClick(object sender, EventArgs e)
        {
            MetroButton b = sender as MetroButton;
            if (b != null)
            {
                Control p = b.Parent;
                Control p1 = p.Parent;
                p1.Dispose();
            }
            // The worker thread only marshals back with Invoke. The UI thread runs the minimize
            // after this click handler returns.
            new Thread(() =>
            {
                this.Invoke(new ThreadStart(() =>
                {
                    this.WindowState = FormWindowState.Minimized;
                }));
            }).Start();
        }

        /// <summary>
        /// 修改密码方法
        /// </summary>
        private void ChangePWD(object sender, EventArgs e)
        {
            // Closes the popup the same way as MinClick, then opens the password dialog modally on
            // the UI thread through a short-lived worker thread.
            MetroButton b = sender as MetroButton;
            if (b != null)
            {
                Control p = b.Parent;
                Control p1 = p.Parent;
                p1.Dispose();
            }
            new Thread(() =>
            {
                this.Invoke(new ThreadStart(() =>
                {
                    FrmChangePwd c = new FrmChangePwd();
                    c.setInit();
                    c.ShowDialog();
                }));
            }).Start();
        }

        /// <summary>
        /// 点击订单按钮
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Returning early when the orders screen is already shown avoids repeating the
            // permission check and re-highlighting.
            if (ShowState == "订单")
            {
                return;
            }

            // Without the orders right, a message window is shown and the screen stays as it is.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.dingdan, true))
            {
                belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("无此权限无法进行操作");
                return;
            }
            // The orders screen is built once and docked to fill pnlControl; later clicks only
            // bring it forward.
            if (_orderMain == null)
            {
                _orderMain = new OrderMain();
                _orderMain.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_orderMain);
            }
            _posMainChooseController.ControlView(_orderMain);
            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            ShowState = "订单";
        }

        /// <summary>
        /// 菜单背景图的变化
        /// </summary>
        private void ChangeBackGround(object sender)
        {

            #region 菜单按钮的变化
            // Only a MetroButton sender is highlighted. Shortcut paths pass the form itself, so
            // the old highlight stays, but the menu below still closes.
            if (sender is MetroButton)
            {
                // Clears the image on every MetroButton in the menu grid so exactly one button
                // carries the current-page image afterwards.
                foreach (var item in pnl3.Controls)
                {
                    if (item is MetroButton)
                    {
                        MetroButton v1 = item as MetroButton;
                        v1.BackgroundImage = null;
                        v1.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                }
                MetroButton b = sender as MetroButton;
                b.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.菜单当前页;
            }
            #endregion
            // Every screen change closes the slide-out menu and moves the content panel back to
            // the left edge.
            pnlLeft.Visible = false;
            pnlFill.Left = 0;
            isopen = false;
        }
        /// <summary>
        /// Opens the stock screen. Unlike orders, sold-out and reports, it checks no cashier right.
        /// </summary>
        private void btnInventory_Click(object sender, EventArgs e)
        {
            if (_frmInventoryMain == null)
            {
                _frmInventoryMain = new belbebex.wpos.App.POS.PosInventory.InventoryMain();
                _frmInventoryMain.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmInventoryMain);
            }
            _posMainChooseController.ControlView(_frmInventoryMain);

            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            ShowState = "库存";
        }
        private void btnVIP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 配置菜单
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            //设置界面的配置
            if (_frmConfigMain == null)
            {
                // The settings screen is created once and reused.
                _frmConfigMain = new FrmConfigMain();
                _frmConfigMain.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmConfigMain);

            }
            _posMainChooseController.ControlView(_frmConfigMain);

            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            ShowState = "设置";
            // Leaving settings may change data the till shows, so the next return to the till
            // reloads it.
            _isNeedFresh = true;
        }

        /// <summary>
        /// 交班
        /// </summary>
        private void btnjiaoban_Click(object sender, EventArgs e)
        {

            // Handover. It checks the right, warns about sales not yet uploaded, and either goes
            // to the bill screen to upload or closes the form, which runs the handover in
            // FrmMainChoose_FormClosing.
            WXLog.Debug("点击了【交班】按钮");



            // Users without the handover right get a message, and nothing else changes.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jiaoban, true))
            {
                belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("无此权限无法进行操作");
                return;
            }

            try
            {
                // If this form was shown with ShowDialog, setting DialogResult starts a close,
                // which FrmMainChoose_FormClosing cancels while isclose is still false.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Set before either branch. If the user goes back to upload, the flag stays true,
                // and the next permitted close still performs the handover.
                _isJiaoJie = true;

                HistLsBC hislbc = new HistLsBC();
                // Counts sales up to now that have not yet been uploaded; zero goes straight to
                // closing.
                int salescount = hislbc.GetPosSalesNotUploadCount(CurrentDateTime.Now);
                WXLog.Debug($"当前交班时间：{CurrentDateTime.Now.ToString()}；存在未上传流水记录条数:{salescount}");
                if (salescount > 0)
                {
                    FrmConfirmDialog frmconfiregBut = new FrmConfirmDialog();
                    frmconfiregBut.StartPosition = FormStartPosition.CenterScreen;
                    frmconfiregBut.SetInit($"当前存在{salescount.ToString()}条未上传的流水，直接交班会导致后台流水不完整，设备流水仅保留三个月，请尽快上传。", "返回上传", "继续交班");
                    DialogResult conBut = frmconfiregBut.ShowDialog();
                    // OK is the "返回上传" choice and sends the user to the bill screen. The other
                    // button continues the handover.
                    if (conBut == DialogResult.OK)
                    {
                        //跳转到账单界面
                        if (_frmPosBill == null)
                        {
                            // The bill screen gets its events bound once, when first created,
                            // exactly as in btnzhangdan_Click.
                            _frmPosBill = new FrmPosBill();
                            _frmPosBill.BindEvent();
                            _frmPosBill.Dock = DockStyle.Fill;
                            pnlControl.Controls.Add(_frmPosBill);

                        }
                        _posMainChooseController.ControlView(_frmPosBill);
                        //修改左右两侧菜单的颜色属性
                        ChangeBackGround(sender);
                        ShowState = "账单";
                        // Keeping isclose false makes any close attempt from this state cancel in
                        // FrmMainChoose_FormClosing.
                        isclose = false;
                    }
                    else
                    {
                        // Close raises FormClosing synchronously; with isclose true, the handover
                        // steps run there.
                        isclose = true;
                        Close();
                    }
                }
                else
                {
                    isclose = true;
                    Close();
                }

                // Runs after Close returns on either path, including the one that went back to the
                // bill screen. Any exception while closing open settings windows is ignored.
                try
                {
                    //交班时,关闭已经打开过的设置窗口
                    if (_frmConfigMain != null && !_frmConfigMain.IsDisposed)
                    {
                        _frmConfigMain.CloseOtherSettingForm("all");
                    }
                }
                catch (Exception)
                {
                    //交班操作与交班相应没关系，不进行处理
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("点击【交班】按钮后发生异常", ex);
            }

        }
        /// <summary>
        /// 收银菜单
        /// </summary>
        private void btnshouyin_Click(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("点击了收银按钮");
                // In table mode the till button shows the table screen, otherwise the cashier
                // screen. SetInit created exactly one of the two, matching the same option.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    _posMainChooseController.ControlView(_tableMain);

                    // The reload happens only after a screen that set _isNeedFresh; the flag is
                    // cleared so the next visit is a plain switch.
                    if (_isNeedFresh)
                    {
                        _tableMain.InitDateBody();
                        _isNeedFresh = false;
                    }
                    ShowState = "桌台";
                }
                else
                {
                    _posMainChooseController.ControlView(_formMain);
                    if (_isNeedFresh)
                    {
                        _formMain._frmMainController.RefeshBodyDate();
                        _isNeedFresh = false;
                    }
                    ShowState = "收银";
                }
                ChangeBackGround(sender);
                ChangeBackGround(sender);
            }
            catch (Exception ex)
            {
                WXLog.Error("点击收银按钮出错", ex);
            }
        }

        /// <summary>
        /// 沽清功能
        /// </summary>
        private void btnguqing_Click(object sender, EventArgs e)
        {
            // Without the sold-out right, a message window is shown and the screen stays as it is.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.guqing, true))
            {
                belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("无此权限无法进行操作");
                return;
            }

            // Before the first instance is added, any FrmOutOfStock already inside pnlControl is
            // removed, matched by its full type name, so the panel holds one.
            if (_frmOutOfStock == null)
            {
                _frmOutOfStock = null;
                _frmOutOfStock = new FrmOutOfStock();
                _frmOutOfStock.Dock = DockStyle.Fill;

                for (int i = 0; i < pnlControl.Controls.Count; i++)
                {
                    if (pnlControl.Controls[i].GetType().FullName.Equals("belbebex.wpos.App.POS.PosStack.FrmOutOfStock"))
                    {
                        pnlControl.Controls.RemoveAt(i);
                    }
                }

                pnlControl.Controls.Add(_frmOutOfStock);

            }
            _posMainChooseController.ControlView(_frmOutOfStock);

            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            // Sold-out changes affect what the till offers, so the next return to the till reloads
            // its data.
            _isNeedFresh = true;
            ShowState = "沽清";
        }

        /// <summary>
        /// 报表
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            // Without the report right, a message window is shown and the screen stays as it is.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.baobiao, true))
            {
                belbebex.wpos.App.Components.Util.WindowsControl.ShowTextWindows("无此权限无法进行操作");
                return;
            }

            if (_frmPosReport == null)
            {
                _frmPosReport = new FrmPosReport();
                _frmPosReport.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmPosReport);
            }
            _posMainChooseController.ControlView(_frmPosReport);

            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            ShowState = "报表";
        }
        /// <summary>
        /// 账单
        /// </summary>

        private void btnzhangdan_Click(object sender, EventArgs e)
        {
            // Creates and binds the bill screen on first use, the same way the handover path does,
            // so both paths share one instance.
            if (_frmPosBill == null)
            {
                _frmPosBill = new FrmPosBill();
                _frmPosBill.BindEvent();
                _frmPosBill.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmPosBill);

            }
            _posMainChooseController.ControlView(_frmPosBill);

            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            ShowState = "账单";
            // A later return to the till reloads its data.
            _isNeedFresh = true;
        }

        private void btnsuoping_Click(object sender, EventArgs e)
        {

            // The sale checks apply only in cashier mode. A sale with rows (RowIndex above 0)
            // blocks the lock screen with a message, and PosCalculate.CanOtherFun can also refuse.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (CurrUserLogin.CurrRetailListProdView.RowIndex > 0)
                {
                    string pOErrMsgDetail = "交易没有结束，不能暂离！";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(pOErrMsgDetail, false);
                    frm.ShowDialog();
                    return;
                }

                if (!PosCalculate.CanOtherFun())
                {
                    return;
                }
            }

            // The leave screen is modal and owned by this form; the finally block disposes it even
            // if SetInit or ShowDialog throws.
            PosTrade.FrmTLeave Leave = null;
            try
            {
                Leave = new PosTrade.FrmTLeave();
                Leave.SetInit();
                Leave.Owner = this;
                Leave.ShowDialog();
            }
            finally
            {
                if (Leave != null)
                {
                    Leave.Dispose();
                    Leave = null;
                }
            }
        }
        private void pnlFill_Click(object sender, EventArgs e)
        {
            // Toggles the slide-out menu. Opening is allowed only in table mode (_formMain is
            // null) or when the cashier screen reports it can be left.
            if (isopen)
            {
                pnlLeft.Visible = false;
                pnlFill.Left = 0;
                isopen = false;
            }
            else
            {
                if (_formMain == null || _formMain._canCloseFlg)
                {
                    pnlLeft.Visible = true;
                    // 200 is the width of pnlLeft, so the content slides right exactly by the
                    // menu's width.
                    pnlFill.Left = 200;
                    isopen = true;
                    // With management on, the card button shows beside the bill button, which
                    // spans one column. Otherwise the bill button spans both columns and fills the
                    // card button's cell.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1)
                    {
                        btnCardBusiness.Visible = true;
                        pnl3.SetColumnSpan(btnzhangdan, 1);
                    }
                    else
                    {
                        btnCardBusiness.Visible = false;
                        pnl3.SetColumnSpan(btnzhangdan, 2);
                    }

                }

            }
        }
        /// <summary>
        /// Must run once after construction and before the form is used. It sizes the form to its
        /// screen, builds the controller, adds the first screen, and sets up the second monitor and
        /// the external order program.
        /// </summary>
        public void SetInit()
        {
            //基础数据，以备后用
            Rectangle r = new Rectangle();
            // Bounds of the screen holding the form; the content panel is sized to it below.
            r = System.Windows.Forms.Screen.GetBounds(this);
            this.Bounds = r; // the whole screen also where nothing maximises the form (Mono without a window manager)
            int Width = r.Width;
            int Height = r.Height;

            pnlLeft.Visible = false;
            pnlFill.Left = 0;

            pnlFill.Size = new Size(Width, Height);

            // User painting, no background erase and double buffering together reduce flicker;
            // UpdateStyles applies them.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);// 禁止擦除背景.
            this.SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲

            this.UpdateStyles();

            // Everything below that shows a screen goes through this controller, which knows
            // pnlControl and the top bar.
            _posMainChooseController = new PosMainChooseController(pnlControl, posTopView1);

            // The top bar's return button toggles the menu, the name label opens the small
            // minimize popup, and the notice button opens the orders screen.
            posTopView1.btnReturn.Click += pnlFill_Click;//侧面菜单的重构事件
            posTopView1.labname.Click += WindowsMin;  //最小化事件
            posTopView1.btnOrderNotice.Click += button2_Click;//消息通知

            #region 外部程序共享内存初始化
            // Sets up a 12000-byte (3000 * 4) shared block named "BRANCHINFO"; the result is only
            // logged.
            int a = Share.Init("BRANCHINFO", 3000 * 4);
            WXLog.Debug("外部程序初始化BRANCHINFO结果为：" + a);
            #endregion

            // The first screen follows IsLaunchTable: the cashier screen in till mode, the table
            // screen in table mode, each created, docked, initialised and brought forward.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                if (_formMain == null)
                {
                    _formMain = new FormMain();
                }

                pnlControl.Controls.Add(_formMain);
                _formMain.Dock = DockStyle.Fill;
                // The cashier screen's More button is routed to MoreClick here, which builds the
                // popup of extra actions.
                _formMain.SetInit(0);
                _formMain.MoreClick += MoreClick;
                _formMain.BindEvent();
                _posMainChooseController.ControlView(_formMain);
            }
            else
            {
                if (_tableMain == null)
                {
                    _tableMain = new TableMain();
                }
                pnlControl.Controls.Add(_tableMain);
                _tableMain.Dock = DockStyle.Fill;
                _tableMain.SetInit();
                _tableMain.BindEvent();
                _posMainChooseController.ControlView(_tableMain);
                // In table mode, "桌台" stops FrmMainChoose_KeyDown from treating keys as cashier
                // input.
                ShowState = "桌台";
            }

            //卡务界面需求
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1)
            {
                // With management on, the card screen is shown last, so it becomes the first
                // visible screen and ShowState becomes "卡务", replacing the choice above.
                if (_frmMemManage == null)
                {
                    _frmMemManage = new FrmMemberManage();
                    _frmMemManage.setInt();
                    _frmMemManage.Dock = DockStyle.Fill;
                    pnlControl.Controls.Add(_frmMemManage);
                }
                _posMainChooseController.ControlView(_frmMemManage);
                ShowState = "卡务";
            }

            //窗口分布
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
            {
                // The second window takes the second screen's size and location. With one screen
                // attached, no DoubleScreen is made, even when configured.
                Screen[] screens = Screen.AllScreens;
                if (screens.Length > 1)
                {
                    screen = new DoubleScreen();
                    Rectangle r1 = screens[1].Bounds;
                    screen.SetInit(r1.Width, r1.Height);
                    screen.StartPosition = FormStartPosition.Manual;
                    screen.Location = r1.Location;
                    Components.Util.WindowsControl.DoubleMain = screen;
                    screen.Show();
                }
            }

            //开启定时打印线程
            if (CheckNeedOpenOutCatering())
            {
                //开启相应打印定时器
                CheckOrderPrint.Enabled = true;
                // On a first login with business "1", the option is saved as "true" and the helper
                // starts. With "5", it is saved as "false" and the helper is not started. Any
                // other case just starts the helper.
                if (CurrUserLogin.Bussiness == "1" && CurrUserLogin.CurrReadAllOpt.isFristLogin)
                {
                    //第一次  餐饮模式
                    //餐饮状态并非轻餐饮
                    _posConfigBc.SaveOpt("isOpenOutCatering", "true");
                    SendPosInfoToOutsideCaterExe();
                }
                else if (CurrUserLogin.Bussiness == "5" && CurrUserLogin.CurrReadAllOpt.isFristLogin)
                {
                    //第一次  轻餐饮模式
                    //轻餐饮
                    _posConfigBc.SaveOpt("isOpenOutCatering", "false");
                }
                else
                {
                    //不是友第一次登录 没什么限制相关
                    SendPosInfoToOutsideCaterExe();
                }
            }
            else
            {
                // Without external ordering, its timer stays off.
                CheckOrderPrint.Enabled = false;
            }


            #region 外部程序共享内存初始化
            // Sets up a 24576-byte (8 * 1024 * 3) shared block named "ORDER", after any helper
            // launch and its Share.Write above; the result is only logged.
            int b = Share.Init("ORDER", 8 * 1024 * 3);
            WXLog.Debug("主程序初始化ORDER结果为：" + b);
            #endregion
        }
        private void SendPosInfoToOutsideCaterExe()
        {
            // Packs the login, branch and tenant details into fixed-width INITINFO fields, 50
            // bytes each and 500 for the URL, writes them to shared memory, then starts the
            // helper.
            INITINFO initInfo = new INITINFO();
            initInfo.isFrist = CodeBytes(CurrUserLogin.CurrReadAllOpt.isFristLogin ? "true" : "false", 50);
            initInfo.mainType = CodeBytes("0", 50);

            initInfo.tenantId = CodeBytes(CurrUserLogin.PosTenantId, 50);
            initInfo.branchId = CodeBytes(CurrUserLogin.BranchId.ToString(), 50);
            initInfo.branchCode = CodeBytes(CurrUserLogin.BranchCode, 50);
            initInfo.branchName = CodeBytes(CurrUserLogin.BranchName, 50);
            initInfo.isPrintKs = CodeBytes("true", 50);
            initInfo.posId = CodeBytes(CurrUserLogin.PosCode.ToString(), 50);
            initInfo.shopName = CodeBytes(CurrUserLogin.BranchName, 50);
            initInfo.tenantCode = CodeBytes(CurrUserLogin.PosTenant, 50);
            initInfo.clientId = CodeBytes(TakenInfo.PosRegisterEd.client_id, 50);
            initInfo.clientSecret = CodeBytes(TakenInfo.PosRegisterEd.client_secret, 50);
            // The URL is PosHome followed directly by PosServicePort, with nothing inserted
            // between them.
            initInfo.url = CodeBytes((PosServiceConfig.PosHome + PosServiceConfig.PosServicePort), 500);
            // Writes exactly the marshalled size of the structure, so the helper reads the same
            // fixed layout.
            Share.Write(initInfo, Marshal.SizeOf(initInfo));

            try
            {
                // Starts wpos-OutsideCatering.exe from the current directory with no window. A
                // missing file or a failed start is logged and otherwise ignored.
                p = new Process();
                p.StartInfo.FileName = Environment.CurrentDirectory + "\\wpos-OutsideCatering.exe";
                p.StartInfo.CreateNoWindow = true; //不显示dos命令行窗体.
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
            }
            catch (Exception ex)
            {
                WXLog.Debug("未找到需要启动的外部接单程序" + ex.ToString());
            }
        }

        /// <summary>
        /// Turns text into exactly len bytes: UTF-8 bytes first, then padding with _fillChar, cut
        /// off at len. For example, "ab" with len 5 gives 61 62 20 20 20, "收银" with len 50 gives 6
        /// bytes plus 44 spaces, and null or empty gives all spaces.
        /// </summary>
        private byte[] CodeBytes(string str, int len)
        {
            if (string.IsNullOrEmpty(str))
            {
                str = string.Empty;
            }
            byte[] bytes = new byte[len];
            byte[] bytes1 = System.Text.Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < len; i++)
            {
                bytes[i] = i < bytes1.Length ? bytes1[i] : _fillChar;
            }
            return bytes;
        }
        /// <summary>
        /// Builds the More popup above the cashier screen's More button and routes each action to
        /// the matching FormMain handler through the small wrappers below.
        /// </summary>
        private void MoreClick(object obj)
        {
            BottomControlMore more = new BottomControlMore();
            more.Owner = this;
            more.Left = _formMain.bottomControllView1.btnMore.Left;
            // Puts the popup's bottom half a bottom bar above the form's bottom edge. With Height
            // 768, a 100-pixel bar and a 200-pixel popup, Top is 768 - 50 - 200 = 518.
            more.Top = this.Height - _formMain.bottomControllView1.Height / 2 - more.Height;
            more.btntuicai.Click += btnReturnProd_Click;
            more.btnOpenCash.Click += OpenCash_Click;
            more.btnDis.Click += BtnBeiZhuClick;
            more.btnReshi.Click += GetNewData_Click;
            more.btnVipChoose.Click += btnVipPutIn_Click;
            more.btnPointAdjust.Click += btnPointAdjust_Click;
            more.btnMemberRefundCard.Click += btnMemberRefundCard_Click;//增加会员退卡功能

            more.guideButton.Click += btnEnterGuide_Click;
            // VipSysType 0 labels the member button "授权" and 1 labels it "会员"; other values keep
            // the popup's own text.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                more.btnVipChoose.Text = "授权";
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                more.btnVipChoose.Text = "会员";
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0)
            {
                more.btnOpenCash.Text = "开钱箱";
            }
            // Business "2" blanks the desk-number button and never wires it, and the return button
            // reads "退货". Elsewhere the desk button is wired, and the return label follows Mstep.
            if (CurrUserLogin.Bussiness == "2")
            {
                more.btnDeskNum.Text = "";
                more.btntuicai.Text = "退货";
            }
            else
            {
                more.btnDeskNum.Click += btnDeskNum_Click;
                if (CurrUserLogin.Mstep == "交易") { more.btntuicai.Text = "退货"; }
                if (CurrUserLogin.Mstep == "退货") { more.btntuicai.Text = "退出退菜"; }
            }
            // Any business other than "1" blanks and disables the desk button, so it is usable
            // only for business "1".
            if (CurrUserLogin.Bussiness != "1")
            {
                more.btnDeskNum.Text = "";
                more.btnDeskNum.Enabled = false;
                more.ForeColor = Color.White;
            }
            more.Show();
            more.BringToFront();
        }

        /// <summary>
        /// Forwards the desk-number click to the cashier screen.
        /// </summary>
        private void btnDeskNum_Click(object sender, EventArgs e)
        {
            _formMain.btnDeskNum_Click(sender, e);
        }

        private void btnReturnProd_Click(object sender, EventArgs e)
        {
            // The log line reads the button text, so these wrappers expect a MetroButton sender,
            // which is what the More popup passes.
            WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            _formMain.btnReturnProd_Click(sender, e);
        }

        private void btnVipPutIn_Click(object sender, EventArgs e)
        {
            WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            _formMain.btnVipPutIn_Click(sender, e);
        }

        private void btnPointAdjust_Click(object sender, EventArgs e)
        {
            WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            _formMain.btnPointAdjust_Click(sender, e);
        }

        private void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
            // Guards the log because FrmMainChoose_KeyDown and ShotcutClick call this with the
            // form itself as sender.
            if (sender is MetroButton)
            {
                WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            }
            _formMain.btnMemberRefundCard_Click(sender, e);
        }

        private void GetNewData_Click(object sender, EventArgs e)
        {
            WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            _formMain.GetNewData_Click(sender, e);
        }

        //备注按钮事件处理方法
        private void BtnBeiZhuClick(object sender, EventArgs e)
        {
            WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            _formMain.BtnBeiZhuClick(sender, e);
        }
        private void OpenCash_Click(object sender, EventArgs e)
        {
            WXLog.Debug($"点击了【{(sender as MetroButton).Text}】按钮");
            _formMain.OpenCash_Click(sender, e);
        }

        /// <summary>
        /// Gatekeeper for closing. Only a handover close gets past it. The payment data is
        /// gathered, unfinished takeaways block the close, and then, on the handover path, totals
        /// and logout data are written, the report printed, and the second screen and helper
        /// processes shut down.
        /// </summary>
        private void FrmMainChoose_FormClosing(object sender, FormClosingEventArgs e)
        {
            string posErrMsg = "";

            #region 交班所需执行函数(已经全部完成)  收银员信息登记

            // Every close not started by btnjiaoban_Click is cancelled, including ones raised by
            // setting DialogResult.
            if (!isclose)
            {
                e.Cancel = true;
                return;
            }
            List<PosPrintPayment> posList = new List<PosPrintPayment>();
            List<PosPrintPayment> tuikuanposList = new List<PosPrintPayment>();
            List<VipTradeHistory> mposList = new List<VipTradeHistory>();
            // MainClose supplies the payment list, the summary text shown in the confirm dialog,
            // and the other lists the handover printout uses; a false result keeps the form open.
            if (!_posMainChooseController.MainClose(out posList, out posErrMsg, out tuikuanposList, out mposList))
            {
                e.Cancel = true;
                return;
            }
               
            //外卖未完成的订单提醒
            if (CheckThirdOrder(ServiceLocator.CurrentUser.LoginTime, CurrentDateTime.Now))
            {
                e.Cancel = true;
                Components.Util.WindowsControl.ShowTextWindows("您有未处理的第三方外卖，请处理");
                return;
            }

            if (_isJiaoJie)
            {
                List<TransferPaymentPrintRecord> tePrintRecords = new List<TransferPaymentPrintRecord>();
                // With IsReplay 0, the user confirms the summary text. Otherwise TranferInputView
                // collects records, returned through its Tag, and cancelling it cancels the close.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 0)
                {
                    FrmConfirmDialog frmconfiregBut = new FrmConfirmDialog();
                    frmconfiregBut.SetInit(posErrMsg, "交班", "确定", "取消");
                    DialogResult conBut = frmconfiregBut.ShowDialog();
                    if (DialogResult.OK != conBut)
                    {
                        e.Cancel = true;
                        return;
                    }


                }
                else
                {
                    TranferInputView transferInput = new TranferInputView();
                    transferInput.SetInit();
                    DialogResult transferResult = transferInput.ShowDialog();
                    if (transferResult == DialogResult.OK)
                    {
                        tePrintRecords = transferInput.Tag as List<TransferPaymentPrintRecord>;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                //写入子库外卖订单汇总数据
                Upload.Enabled = false;
                try
                {
                    // Both queries use the same window, from the cashier's login time to now.
                    List<OrderDal.PosOrderInfo> thirdPartOrders = GetThirdOrder(ServiceLocator.CurrentUser.LoginTime, CurrentDateTime.Now);//获取在收银登录至交班期间已完成的第三方订单信息
                    List<OrderDal.PosOrderInfo> withDrawPOrders = GetUsersWithdrawOrders(ServiceLocator.CurrentUser.LoginTime, CurrentDateTime.Now);//获取在收银登录至交班期间退款的订单

                    #region 计算退款信息和退款数据

                    // These totals stay at zero when the refund query returns null or nothing.
                    int mtrefundnum = 0;
                    decimal mtrefundamount = 0;
                    decimal mtwithdrawincome = 0;
                    int elerefundnum = 0;
                    decimal eleWithdrawAmount = 0;
                    decimal eleWithdrawIncome = 0;

                    if (withDrawPOrders != null && withDrawPOrders.Count > 0)
                    {
                        mtrefundnum = withDrawPOrders.FindAll(p => p.ordermode == 6).Count();
                        mtrefundamount = Convert.ToDecimal(withDrawPOrders.FindAll(p => p.ordermode == 6).Sum(p => p.receivedamount));
                        mtwithdrawincome = Convert.ToDecimal(withDrawPOrders.FindAll(p => p.ordermode == 6).Sum(p => p.income));
                        elerefundnum = withDrawPOrders.FindAll(p => p.ordermode == 7).Count();
                        eleWithdrawAmount = Convert.ToDecimal(withDrawPOrders.FindAll(p => p.ordermode == 7).Sum(p => p.receivedamount));
                        eleWithdrawIncome = Convert.ToDecimal(withDrawPOrders.FindAll(p => p.ordermode == 7).Sum(p => p.income));
                    }

                    // Counts add refunds, while amounts and incomes subtract them. For example, 5
                    // completed ordermode 6 orders totalling 200 and 1 refund of 30 give nMtNum 6
                    // and dMtAmount 170.
                    int nMtNum = ((thirdPartOrders == null ? 0 : thirdPartOrders.Count(p => p.ordermode == 6)) + mtrefundnum);
                    decimal dMtAmount = (thirdPartOrders == null ? 0 : Convert.ToDecimal(thirdPartOrders.FindAll(p => p.ordermode == 6).Sum(p => p.receivedamount))) - mtrefundamount;
                    decimal meituanIncome = (thirdPartOrders == null ? 0 : Convert.ToDecimal(thirdPartOrders.FindAll(p => p.ordermode == 6).Sum(p => p.income))) - mtwithdrawincome;
                    int nElmNum = (thirdPartOrders == null ? 0 : thirdPartOrders.Count(p => p.ordermode == 7)) + elerefundnum;
                    decimal dElmAmount = (thirdPartOrders == null ? 0 : Convert.ToDecimal(thirdPartOrders.FindAll(p => p.ordermode == 7).Sum(p => p.receivedamount))) - eleWithdrawAmount;
                    decimal elemeIncome = (thirdPartOrders == null ? 0 : Convert.ToDecimal(thirdPartOrders.FindAll(p => p.ordermode == 7).Sum(p => p.income))) - eleWithdrawIncome;

                    #endregion
                    // A failure anywhere in this block is logged, and the handover goes on.
                    SaveOrderInfo(nMtNum, dMtAmount, nElmNum, dElmAmount, meituanIncome, elemeIncome);
                }
                catch (Exception er)
                {
                    WXLog.Debug("将外卖数据汇总数据写入主库过程中产生异常，异常信息：" + er.ToString());
                }

                WXLog.Debug("准备执行交班写库函数");
                // Writes the logout time and per-payment totals into the cashier's work record.
                CashierLogoutInfo(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay, posList, tePrintRecords);
                WXLog.Debug("交班卡顿12,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                #region 打印交班对账报表
                try
                {
                    // Prints when there is no replay step, or when the replay step returned at
                    // least one record.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 0 || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsReplay == 1 && tePrintRecords.Count > 0))
                    {
                        
                        PosPrintController printController = new PosPrintController();
                        try
                        {
                            // Opening the cash drawer is attempted first, and any failure is
                            // ignored.
                            printController.OpenTheBox();
                        }
                        catch
                        {
                        }
                        // Printing runs on its own thread so the close does not wait for the
                        // printer.
                        new Thread(() =>
                        {
                            printController.TransferPrint(1, posList,  tePrintRecords, tuikuanposList, mposList);
                        }).Start();
                        WXLog.Debug("交班卡顿13,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    }

                }
                catch (Exception ex)
                {
                    WXLog.Error("交班对账报表打印时出现异常：" + ex.ToString());
                }

                WXLog.Debug("交班卡顿14,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                #endregion

                #region 关闭双屏相关内容
                try
                {
                    WXLog.Debug("双屏判断");
                    // The second-monitor window exists only if SetInit created it.
                    if (screen != null)
                    {
                        WXLog.Debug("双屏判断不为null");
                        screen.Close();
                        screen.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    WXLog.Debug("关闭双屏相关内容时出现异常，异常信息：" + ex.ToString());
                }
                #endregion

                #region 关闭外卖第三方程序

                CheckAppOrder.Enabled = false;
                // Ends every process whose name contains "wpos-Outside" or "liveupdate"; the
                // existing comment says the helper must be closed first.
                Process[] myProcesses = Process.GetProcesses();
                for (int i = 0; i < myProcesses.Count(); i++)
                {
                    // Mono reads each name when first asked (then keeps it): a process that has ended since the
                    // list was taken throws there and is skipped; under .NET the names come with the list.
                    try { _ = myProcesses[i].ProcessName; } catch (InvalidOperationException) { continue; }
                    bool isAppCheck = myProcesses[i].ProcessName.Contains("wpos-Outside") || myProcesses[i].ProcessName.Contains("liveupdate");
                    if (isAppCheck)
                    {
                        //此程序必须先关闭 否则 缓存泄露
                        myProcesses[i].Kill();
                    }
                }

                #endregion

                // Cleared so a later close does not repeat the handover steps.
                _isJiaoJie = false;
            }

            #endregion
        }

        /// <summary>
        /// 获取美团、饿了么第三方已完成订单数据
        /// </summary>
        /// <param name="start">登录收银系统时间</param>
        /// <param name="end">当前时间</param>
        /// <returns></returns>
        public List<OrderDal.PosOrderInfo> GetThirdOrder(DateTime start, DateTime end)
        {
            // Returns third-party orders (ordermode 6 or 7) created within start..end inclusive,
            // excluding unpaid, refunded and withdrawn ones, oldest first. Query errors reach the
            // caller, and the finally block always closes and disposes the connection.
            IDbConnection con = ReadAllOpt.GetConnectionNew(1);
            OrderDal.BasicInfor baseCon = new OrderDal.BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();
            }
            try
            {

                #region 查询数据库获取第三方订单

                var result = baseCon.PosOrderInfo.Where(ps => ps.createat >= start && ps.createat <= end
                                                     && (ps.ordermode == 6 || ps.ordermode == 7) && ps.orderstatus != (int)PosOrderState.Unpaid && ps.orderstatus != (int)PosOrderState.HasRefunded && ps.orderstatus != (int)PosOrderState.HasWithdraw)
                                                          .OrderBy(ps => ps.createat);

                return result.ToList();

                #endregion

            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
        }

        /// <summary>
        /// Holds the full result of the last GetUsersWithdrawOrders query, before its time filter.
        /// </summary>
        List<OrderDal.PosOrderInfo> mOrderDal = new List<OrderDal.PosOrderInfo>();
        /// <summary>
        /// 获取在交班周期内退款完成的订单（退款的订单）
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<OrderDal.PosOrderInfo> GetUsersWithdrawOrders(DateTime start, DateTime end)
        {
            // Reads withdrawn or refunded third-party orders created at or before start, then
            // keeps those last updated after start. These are orders from before login that were
            // refunded during this shift. Any error returns null, which the handover totals treat
            // as no refunds.
            IDbConnection con = ReadAllOpt.GetConnectionNew(1);
            OrderDal.BasicInfor baseCon = new OrderDal.BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();
            }
            try
            {
                var result = baseCon.PosOrderInfo.Where(ps => ps.createat <= start
                                                     && (ps.ordermode == 6 || ps.ordermode == 7) && (ps.orderstatus == (int)PosOrderState.HasWithdraw || ps.orderstatus == (int)PosOrderState.HasRefunded))
                                                          .OrderBy(ps => ps.createat);
                mOrderDal = result.ToList();
                return mOrderDal.FindAll(p => Convert.ToDateTime(p.lastupdateat) > start);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
        }

        /// <summary>
        /// 交班写入数据
        /// </summary>
        public void SaveOrderInfo(int nMtNum, decimal dMtAmount, int nElmNum, decimal dElmAmount, decimal meituanIncome, decimal elemeIncome)
        {
            // Writes the six takeaway figures, as strings, into the cashier work row matching the
            // login name and login time. Errors are logged and not rethrown.
            IDbConnection con = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor baseCon = new belbebex.wpos.App.DAL.CSPos.BasicInfor(con);
            try
            {

                #region 查询数据库做更新操作

                if (baseCon.Connection.State == ConnectionState.Closed)
                {
                    baseCon.Connection.Open();
                }
                var name = ServiceLocator.CurrentUser.LoginName;
                var time = ServiceLocator.CurrentUser.LoginTime;
                // The match is on employee code and exact login time, the same key
                // CashierLogoutInfo uses.
                var result = baseCon.PosCashierWork
                    .Where(cw => cw.empcode == name && cw.loginat == time).ToList();
                if (result != null)
                {
                    result.FirstOrDefault().meituannum = nMtNum.ToString();
                    result.FirstOrDefault().meituanamount = dMtAmount.ToString();
                    result.FirstOrDefault().meituanincome = meituanIncome.ToString();
                    result.FirstOrDefault().elemenum = nElmNum.ToString();
                    result.FirstOrDefault().elemeamount = dElmAmount.ToString();
                    result.FirstOrDefault().elemeincome = elemeIncome.ToString();
                    baseCon.SubmitChanges();
                }

                #endregion

            }
            catch (Exception ex)
            {
                WXLog.Debug("保存美团,饿了么数据账单数据出错：" + ex.ToString());
            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
        }

        /// <summary>
        /// 交班结账后  写入相应数据
        /// </summary>
        private void CashierLogoutInfo(int sReplay, List<PosPrintPayment> posList, List<TransferPaymentPrintRecord> tePrintRecords)
        {
            // Finds the cashier's work row by login name and login time, fills the logout time,
            // each payment total and the JSON of both print lists, then submits. If no row is
            // found, an error dialog is shown instead.
            WXLog.Debug("进入交班对账报表写库函数CashierLogoutInfo");
            IDbConnection con = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor baseCon = new belbebex.wpos.App.DAL.CSPos.BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();
                WXLog.Debug($"重新打开数据库连接");
            }
            WXLog.Debug($"完成创建数据库连接");
            try
            {

                #region 查询数据库做更新操作

                WXLog.Debug($"开始寻找收银员登录记录");
                var sEmpCode = ServiceLocator.CurrentUser.LoginName;
                var tLoginTime = ServiceLocator.CurrentUser.LoginTime;
                PosCashierWork PosCashierWork = baseCon.PosCashierWork.Where(cw => cw.empcode == sEmpCode && cw.loginat == tLoginTime).ToList().FirstOrDefault();
                WXLog.Debug($"已执行数据库查询语句");
                //找到是否有这个人登录信息 存在则更新
                if (PosCashierWork != null)
                {
                    WXLog.Debug($"找到收银员登录信息");
                    PosCashierWork.logoutat = DateTime.Now;
                    // Each GetOnePaymentTotal call opens and closes its own database connection.
                    PosCashierWork.moneyck = GetOnePaymentTotal("CK", posList);
                    PosCashierWork.moneycsh = GetOnePaymentTotal("CSH", posList);
                    PosCashierWork.moneydjq = GetOnePaymentTotal("DJQ", posList);
                    PosCashierWork.moneyhyqb = GetOnePaymentTotal("HYQB", posList);
                    PosCashierWork.moneywx = GetOnePaymentTotal("WX", posList);
                    PosCashierWork.moneyzfb = GetOnePaymentTotal("ZFB", posList);
                    PosCashierWork.chuzhitotal = GetOnePaymentTotal("ChuZhi", posList);

                    //非必传项  值为空 这两项
                    PosCashierWork.sReplay = sReplay;
                    // Both lists are stored as JSON text so the handover detail is kept with the
                    // work row.
                    PosCashierWork.posList = PosApi.ObjectToJson(posList);
                    PosCashierWork.tePrintRecords = PosApi.ObjectToJson(tePrintRecords);
                    WXLog.Debug($"准备提交收银员交班信息");
                    baseCon.SubmitChanges();
                    WXLog.Debug($"成功提交收银员交班信息");
                }
                else
                {
                    WXLog.Error("未找到收银员登录信息，无法写入收银员下班信息！");
                    string pOErrMsgDetail = "未找到收银员登录信息，无法写入收银员下班信息！";
                    FrmConfirmDialog frm = new FrmConfirmDialog();
                    frm.SetInit(pOErrMsgDetail, false);
                    frm.ShowDialog();
                }

                #endregion
            }
            catch (Exception ex)
            {
                WXLog.Error("收银员登录信息写入数据库出现异常。", ex);
            }
            finally
            {
                // The transaction is cleared before the connection is closed and disposed.
                baseCon.Transaction = null;
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }

        }

        /// <summary>
        /// 取出 在交班信息中各个支付方式的汇总值
        /// </summary>
        /// <param name="sCode"></param>
        /// <param name="posList"></param>           
        /// <returns></returns>
        private decimal GetOnePaymentTotal(string sCode, List<PosPrintPayment> posList)
        {
            // Sums one payment type from the handover list. "ChuZhi" takes the stored ChuzhiTotal
            // and ignores the list; "CK" takes the first entry with Id -1; "DJQ" and any other
            // code join the list to PosPayment by id and sum the matching entries. An empty list
            // gives 0.
            IDbConnection con = ReadAllOpt.GetConnectionNew(0);
            BasicInfor baseCon = new BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();

            }
            try
            {

                decimal val = 0;

                #region 储值
                //不算储值加金的金额
                if (sCode.Equals("ChuZhi"))
                {
                    val = CurrUserLogin.CurrReadAllOpt.ChuzhiTotal;
                }
                #endregion
                #region 抵用券
                else if (sCode.Equals("DJQ"))
                {
                    // The join runs in memory over posList and reads the PosPayment table.
                    // Vouchers count by code "DJQ" or by isvoucher 1.
                    var voucherRecord =
                        from p in posList
                        join pay in baseCon.PosPayment on p.Id equals pay.id
                        select new { p, pay };

                    List<PosPrintPayment> payList = voucherRecord.Where(a => a.pay.paymentcode == "DJQ" || a.pay.isvoucher == 1).Select(a => a.p).ToList<PosPrintPayment>();

                    if (payList.Count > 0)
                    {
                        foreach (PosPrintPayment pay in payList)
                        {
                            val += pay.Value;
                        }
                    }
                }
                #endregion
                #region 银行卡
                else if (sCode.Equals("CK"))
                {
                    // Entries with Id -1 hold the bank-card total, and only the first such entry
                    // counts.
                    PosPrintPayment pay = posList.FindAll(p => p.Id == -1).FirstOrDefault(); //信用卡
                    if (pay != null)
                    {
                        val += pay.Value;
                    }

                }
                #endregion
                else
                {
                    // For example, entries {Id 3, Value 50} and {Id 5, Value 20}, with PosPayment
                    // id 3 coded "WX" and id 5 coded "ZFB", give 50 for "WX".
                    var record =
                        from p in posList
                        join pay in baseCon.PosPayment on p.Id equals pay.id
                        select new { p, pay };

                    List<PosPrintPayment> payList = record.Where(a => a.pay.paymentcode == sCode).Select(a => a.p).ToList<PosPrintPayment>();
                    if (payList.Count > 0)
                    {
                        foreach (PosPrintPayment pay in payList)
                        {
                            val += pay.Value;
                        }
                    }
                }

                return val;
            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
        }

        /// <summary>
        /// Closes the menu whenever the left panel's mouse capture changes.
        /// </summary>
        private void pnlLeft_MouseCaptureChanged(object sender, EventArgs e)
        {
            pnlLeft.Visible = false;
            pnlFill.Left = 0;
            isopen = false;
        }
        /// <summary>
        /// Each tick starts three new threads for the network check, the cloud status check and the
        /// message fetch. Each runs to completion on its own, and the tick does not wait for them.
        /// </summary>
        private void checkWeb_Tick(object sender, EventArgs e)
        {
            //60秒检查一次网络 检查云后台状态
            checkWeb.Interval = 60 * 1000;
            //检查网络线程
            Thread checkWebTd = new Thread(CheckWebServeStatus);
            checkWebTd.Start();

            //云端服务状态
            Thread yunWebTd = new Thread(CheckYunServeStatus);
            yunWebTd.Start();
            //消息通知与获取
            Thread checkN = new Thread(CheckNotice);
            checkN.Start();


        }
        /// <summary>
        /// With the menu open, a left button held anywhere to the right of screen x 200 (the menu
        /// width) closes it.
        /// </summary>
        private void getMousePosition_Tick(object sender, EventArgs e)
        {
            if (isopen)
            {
                if ((Control.MouseButtons == System.Windows.Forms.MouseButtons.Left))
                {
                    if (Control.MousePosition.X > 200)
                    {
                        pnlLeft.Visible = false;
                        pnlFill.Left = 0;
                        isopen = false;
                    }
                }
            }
        }
        /// <summary>
        /// 检测网络状态
        /// </summary>
        public void CheckWebServeStatus()
        {
            // Writes the result into ConnectConfig: a status text and IsWebConnect. No local
            // network, or a failed ping, leaves IsWebConnect false.
            int a;
            long time;
            string url = "www.baidu.com";
            // the app setting NetCheckHost names another host to ping (README: where the outside one can't be reached)
            url = System.Configuration.ConfigurationManager.AppSettings["NetCheckHost"] ?? url;
            // A missing local connection skips the ping.
            if (!LocalConnectionStatus())
            {
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网络异常~无连接";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                return;
            }
            if (!MyPing(url, out a, out time))
            {
                // MyPing's errorCount is 1 for a reply that is not Success, and the host name's
                // length when Send throws. A failure reaches this branch whenever that count is 1
                // or more, since 1 >= 0.3.
                if (a / 1.0 >= 0.3)
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网络异常~连接多次无响应";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
                    return;
                }
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网络不稳定";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = false;
            }
            else
            {
                // The text carries the round-trip time, such as "网络正常 延迟23ms".
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.WebConnect = "网络正常 延迟" + time + "ms";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsWebConnect = true;
            }
        }
        /// <summary>
        /// 云后台服务状态
        /// </summary>
        public void CheckYunServeStatus()
        {
            // Asks the cloud for its status and marks IsYunConnect true only when Result equals
            // "SUCCESS". Any failure, including a missing Result, marks it unreachable. It can
            // also correct the local clock and start a log upload.
            try
            {
                string statusResult = PosApi.Status();
                JObject jo = PosApi.JsonToJobject(statusResult);

                string Reg = (string)jo["Result"];
                try
                {
                    string time = (string)jo["timestamp"];
                    // A missing or empty isPullLog counts as false; a value of 1 means the server
                    // asks for logs or the database.
                    bool isPullLog = (!String.IsNullOrEmpty((string)jo["isPullLog"])) ? (int)jo["isPullLog"] == 1 : false;

                    SYSTEMTIME sy = new SYSTEMTIME();
                    DateTime currTime = Convert.ToDateTime(time);
                    // The clock is reset only when server time differs from local time by more
                    // than 10 minutes. For example, local 10:00 and server 10:15 qualifies, but
                    // 10:08 does not.
                    if (currTime > CurrentDateTime.Now.AddMinutes(10) || currTime < CurrentDateTime.Now.AddMinutes(-10))
                    {
                        //确定时间重调
                        if (currTime > CurrUserLogin.CurrReadAllOpt.dRevisionTime.AddMinutes(-5))
                        {
                            CurrUserLogin.CurrReadAllOpt.dRevisionTime = currTime;
                            sy.FromDateTime(currTime);
                            Win32.SetLocalTime(ref sy);
                        }
                    }
                    #region 自动上送日志或者数据库

                    if (isPullLog)
                    {
                        // Runs the upload and the disable-auto-pull request off this thread.
                        Task task = new Task(UploadLogOrDbFileAndClose);
                        task.Start();
                    }
                    #endregion
                }
                catch (Exception)
                {

                }

                if (Reg.Equals("SUCCESS"))
                {
                    //判断服务器是否连接上
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云后台连接正常";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;//服务器开了
                }
                else
                {
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云后台不通";
                    CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
                }
            }
            catch (Exception)
            {
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.YunConnect = "云后台不通";
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = false;
            }
        }

        /// <summary>
        /// Refreshes the unread count, then fetches new messages. Each one is stored with status 0,
        /// a "02" receipt is sent carrying the cashier, branch and tenant, and the count goes up by
        /// one. Any exception ends the loop silently, keeping messages already stored.
        /// </summary>
        public void CheckNotice()
        {
            #region 获取消息

            CurrUserLogin.CurrReadAllOpt.MsgCnt = _tradeProdBC.GetMsgCnt();


            IDbConnection con = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor baseCon = new belbebex.wpos.App.DAL.CSPos.BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();
            }
            try
            {
                WXLog.Debug("开始轮循获取消息");
                string getMessage = PosApi.GetMessage();
                JObject json = PosApi.JsonToJobject(getMessage);
                string bResult = (string)json["result"];
                if (bResult.Equals("SUCCESS"))
                {
                    DateTime time = (DateTime)json["message"];
                    // A missing or empty data field means there are no messages to store.
                    JArray array = ((json["data"]) != null && (json["data"]).ToString() != "") ? (JArray)json["data"] : null;
                    if (array != null)
                    {
                        for (int i = 0; i < array.Count; i++)
                        {
                            // Each array element is itself a JSON string that holds a "message"
                            // object.
                            string messageJson = (string)array[i];

                            JObject messageItem = PosApi.JsonToJobject(messageJson);
                            JObject message = (JObject)messageItem["message"];
                            int id = (int)message["id"];
                            string title = (string)message["title"];
                            string content = (string)message["content"];
                            DateTime sendDate = (DateTime)message["send_date"];
                            var messagelist = new messagenotification();
                            messagelist.id = id;
                          
                            messagelist.sendtime = sendDate;
                            messagelist.title = title;
                            messagelist.content = content;
                            messagelist.status = 0;
                            baseCon.messagenotification.InsertOnSubmit(messagelist);
                            // Each message is submitted on its own, so messages stored before a
                            // failure stay stored.
                            baseCon.SubmitChanges();

                            mResponseMessage = new ResponseMessage();
                            mResponseMessage.code = "02";
                            mResponseMessage.message.id = id.ToString();
                            mResponseMessage.message.employeeId = CurrUserLogin.CurrentUserRight.CashierID.ToString();
                            mResponseMessage.message.employeeName = CurrUserLogin.CurrentUserRight.CashierName;
                            mResponseMessage.message.employeeCode = CurrUserLogin.CurrentUserRight.CashierCode;
                            mResponseMessage.message.branchId = CurrUserLogin.BranchId.ToString();
                            mResponseMessage.message.branchName = CurrUserLogin.BranchName;
                            mResponseMessage.message.branchCode = CurrUserLogin.BranchCode;
                            mResponseMessage.message.tenantId = CurrUserLogin.PosTenantId;
                            mResponseMessage.message.tenantName = CurrUserLogin.PosTenant;
                            mResponseMessage.message.tenantCode = CurrUserLogin.PosTenant;
                            mResponseMessage.message.updateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                            string ressonseMessage = JsonConvert.SerializeObject(mResponseMessage);
                            string back_data = PosApi.GetRespones(ressonseMessage);
                            // The receipt counts as accepted only when the reply contains that
                            // exact text; either way the result is only logged.
                            if (back_data.Contains("放入消息回执队列成功！"))
                            {
                                WXLog.Debug("收到消息回执成功：：" + ressonseMessage);
                            }
                            else
                            {
                                WXLog.Debug("收到消息回执失败：：" + ressonseMessage);
                            }
                            CurrUserLogin.CurrReadAllOpt.MsgCnt = CurrUserLogin.CurrReadAllOpt.MsgCnt + 1;
                        }
                    }

                }
                #endregion
            }
            catch (Exception)
            {
            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
        }
        /// <summary>
        /// 计算机是否连接有网络
        /// </summary>
        /// <returns></returns>
        private bool LocalConnectionStatus()
        {
            // True only when WinINet reports a connection through a modem or LAN. Any other flag
            // combination, or a failed call, counts as offline.
            // Mono off Windows has no WinINet; there the system's own view of the network answers.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return NetworkInterface.GetIsNetworkAvailable();
            // Filled by the call with the connection flags tested below.
            int connectDescription = 0;
            if (InternetGetConnectedState(ref connectDescription, 0))
            {
                if ((connectDescription & InternetConnectionModem) != 0)
                {
                    return true;
                }
                else if ((connectDescription & InternetConnectionLan) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 连接有网没有网络检测
        /// </summary>
        /// <param name="urls">检测网址</param>
        /// <param name="errorCount">中间的断链次数，上层做出判定依据</param>
        /// <param name="time">延迟时间</param>
        /// <returns>外网是否可以访问</returns>
        public bool MyPing(string urls, out int errorCount, out long time)
        {
            // Returns true with the round-trip time when the reply is Success. A non-Success reply
            // gives false with errorCount 1, and a thrown exception gives false, errorCount set to
            // the host name's length, and time 99999. A null reply returns true with time 0.
            bool pingResult = true;
            time = 0;
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            errorCount = 0;
            //进行网络探测
            try
            {
                PingReply reply = pingSender.Send(urls);
                if (reply != null && reply.Status != IPStatus.Success)
                {
                    pingResult = false;
                    errorCount++;
                }
                else if (reply != null)
                {
                    time = reply.RoundtripTime;
                }
            }
            catch
            {
                pingResult = false;
                errorCount = urls.Length;
                time = 99999;
            }
            return pingResult;
        }
        /// <summary>
        /// Clears the member code, name and id from the current trade, then restarts the
        /// application.
        /// </summary>
        private void FrmMainChoose_FormClosed(object sender, FormClosedEventArgs e)
        {
            //清除会员信息
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            Application.Restart();
        }

        /// <summary>
        /// 主界面快捷键处理
        /// </summary>
        private void FrmMainChoose_KeyDown(object sender, KeyEventArgs e)
        {
            // Cleared on every key. checkResult sets it again when a cashier shortcut fires, and
            // the input code later clears the code box instead of appending.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = false;
            // True unless exactly one of Alt, Shift or Control is held. Ctrl+Alt equals none of
            // them, so it counts as a base key.
            bool isBaseKey = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;
            //简洁快捷键判定 或者 基础快捷键判定
            Func<ShortCutUtil, bool> isHit = stcut => (stcut.KeyValue == e.KeyValue && isBaseKey && !stcut.IsBaseKey) || (stcut.IsBaseKey && e.Modifiers == stcut.BaseKey && stcut.KeyValue == e.KeyValue);

            // Full handling runs only on the cashier screen. Elsewhere, in till mode, just the
            // navigation shortcuts and F1 are handled.
            if ("收银".Equals(ShowState))
            {
                bool canHandle = true;
                // Shortcuts are considered only while _isKeyOpen is 0. Values 1 and 2 send keys
                // straight to the code input below.
                if (_formMain._isKeyOpen == 0)
                {
                    //大写锁定时字母键不作为快捷键
                    if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control && e.KeyValue >= 65 && e.KeyValue <= 90 && ShortCutList.CapsLockStatus)
                    {
                        // With Caps Lock on, plain letter keys (65..90) are kept for typing rather
                        // than used as shortcuts.
                        canHandle = false;
                    }
                    if (canHandle)
                    {
                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {
                            // Navigation shortcuts are tried in this order; the first hit runs its
                            // handler and ends the key handling.
                            if (isHit(CurrUserLogin.shortCutList().qiehuanshouyinShortCut))
                            {
                                btnshouyin_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().suopingShortCut))
                            {
                                // A throwaway button carries the "锁屏" text into btnsuoping_Click.
                                MetroButton lockButton = new MetroButton();
                                lockButton.Text = "锁屏";
                                btnsuoping_Click(lockButton, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().jiaobanShortCut))
                            {
                                btnjiaoban_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().qiehuandaodingdanShortCut))
                            {
                                button2_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().qiehuanzhizhangdanShortCut))
                            {
                                btnzhangdan_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().qiehuanzhishezhiShortCut))
                            {
                                btnConfig_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().qiehuanzhibaobiaoShortCut))
                            {
                                btnReport_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().qiehuanzhiguqingShortCut))
                            {
                                btnguqing_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (isHit(CurrUserLogin.shortCutList().huiyuantuikaShortCut))
                            {
                                btnMemberRefundCard_Click(this, EventArgs.Empty);
                                return;
                            }
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1)
                            {
                                if (isHit(CurrUserLogin.shortCutList().qiehuandaokawuShortCut))
                                {
                                    btnCardBusiness_Click(btnCardBusiness, EventArgs.Empty);
                                    return;
                                }
                            }
                            // F1 with no single modifier shows the shortcut list and then
                            // continues to the checks below.
                            if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control && e.KeyCode == Keys.F1)
                            {
                                FrmShortcutKeys shortcutKeys = new FrmShortcutKeys();
                                shortcutKeys.ShowDialog();
                            }
                            // Every cashier shortcut is tested and none returns early. Each hit
                            // calls FormMain.ShotcutClick and sets isClen.
                            checkResult(CurrUserLogin.shortCutList().qingkongShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().guadanqudanShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().maluruShortCut, e);
                            // Only the checkout shortcut marks the key as handled.
                            if (checkResult(CurrUserLogin.shortCutList().jiezhangShortCut, e))
                            {
                                e.Handled = true;
                            }
                            checkResult(CurrUserLogin.shortCutList().tuihuoShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().kaiqianxiangShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().shujugengxinShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().zhengdanbeizhuShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().caipinzengsongShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().danpinzhekouShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().gaijiaShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().luruxiugaishuliangShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().diancanshuliangjiaShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().diancanshuliangjianShortCut, e);
                            checkResult(CurrUserLogin.shortCutList().caipinshanchuShortCut, e);
                        }
                    }
                }

                //输入框的键盘录入
                if (_formMain._isKeyOpen == 1 || _formMain._isKeyOpen == 2 || (_formMain._isKeyOpen == 0 && e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.KeyData != Keys.F1 && e.Modifiers != Keys.Control))
                {
                    // Entered for input modes 1 and 2, or mode 0 with no single modifier held and
                    // no F1.
                    _formMain._frmMainController.NoVisibleChange();
                    // Input keys are letters (only when IsAidSale), the two period keys 190 and
                    // 110, backspace 8, the digits 48..57 and the numpad digits 96..105.
                    bool isInputKey = e.KeyValue >= 65 && e.KeyValue <= 90 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAidSale;
                    isInputKey = isInputKey || e.KeyValue == 190 || e.KeyValue == 110 || e.KeyValue == 8 || (e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105);
                    // Paging and arrow keys move focus to the product list.
                    if (e.KeyCode == Keys.PageDown || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        _formMain.myretailListProdView.Focus();
                        return;
                    }
                    var codeTextBox = _formMain.keyCodeSaleView1.metroTextBox1;
                    // Enter with text in the code box submits it and clears the box; Enter with an
                    // empty box does nothing here.
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (codeTextBox.Text != "")
                        {
                            WXLog.Debug("_formMain.keyCodeSaleView1.metroTextBox1.Text：" + codeTextBox.Text.ToString());
                            _formMain._frmMainController.CodeSaleClick();
                            codeTextBox.Text = "";
                            return;
                        }
                    }
                    else if (isInputKey)
                    {
                        int keyValue = e.KeyValue;
                        // Numpad codes 96..105 minus 48 give the character codes of '0'..'9'.
                        // Numpad 7 is 103, which becomes 55, '7'. Letters 65..90 map to 'A'..'Z'
                        // directly.
                        if (e.KeyValue >= 96 && e.KeyValue <= 105)
                        {
                            keyValue -= 48;
                        }
                        char keyChar = Convert.ToChar(keyValue);
                        // The key is added by hand only when the box is not focused; a focused box
                        // takes the key itself.
                        if (!codeTextBox.Focused)
                        {
                            if (e.KeyValue == 190 || e.KeyValue == 110)
                            {
                                codeTextBox.Text = codeTextBox.Text + ".";
                            }
                            else if (e.KeyValue == 8)
                            {
                                if (!string.IsNullOrEmpty(codeTextBox.Text))
                                {
                                    string text = codeTextBox.Text;
                                    // Backspace removes the last character and does nothing on an
                                    // empty box.
                                    codeTextBox.Text = text.Substring(0, text.Length - 1);
                                }
                            }
                            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen)
                            {
                                codeTextBox.Text = string.Empty;
                            }
                            else
                            {
                                codeTextBox.Text = codeTextBox.Text + keyChar.ToString();
                            }
                            // Focusing the box with the caret at the end lets the following keys
                            // go straight into it.
                            codeTextBox.Focus();
                            codeTextBox.SelectionStart = codeTextBox.Text.Length;
                            return;
                        }
                    }
                }
            }
            else if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // These navigation checks match the cashier-screen set, apart from the member
                // refund-card shortcut.
                if (isHit(CurrUserLogin.shortCutList().qiehuanshouyinShortCut))
                {
                    btnshouyin_Click(this, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().suopingShortCut))
                {
                    MetroButton lockButton = new MetroButton();
                    lockButton.Text = "锁屏";
                    btnsuoping_Click(lockButton, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().jiaobanShortCut))
                {
                    btnjiaoban_Click(this, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().qiehuandaodingdanShortCut))
                {
                    button2_Click(this, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().qiehuanzhizhangdanShortCut))
                {
                    btnzhangdan_Click(this, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().qiehuanzhishezhiShortCut))
                {
                    btnConfig_Click(this, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().qiehuanzhibaobiaoShortCut))
                {
                    btnReport_Click(this, EventArgs.Empty);
                    return;
                }
                if (isHit(CurrUserLogin.shortCutList().qiehuanzhiguqingShortCut))
                {
                    btnguqing_Click(this, EventArgs.Empty);
                    return;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.isManagement == 1)
                {
                    if (isHit(CurrUserLogin.shortCutList().qiehuandaokawuShortCut))
                    {
                        btnCardBusiness_Click(btnCardBusiness, EventArgs.Empty);
                        return;
                    }
                }
                // Control returns at once; F1 shows the shortcut list only when no single modifier
                // is held.
                if (e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        return;
                    }
                    if (e.KeyCode == Keys.F1)
                    {
                        FrmShortcutKeys shortcutKeys = new FrmShortcutKeys();
                        shortcutKeys.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 快捷键切换界面
        /// </summary>
        public void ShotcutClick(string code, int qiehuan, string primarykey)
        {
            // Looks up the shortcut stored for the converted key code. Named shortcuts act only
            // when qiehuan is 3 and primarykey is "shift".
            ShortcutKey shortcutKey = _tradeProdBC.GetShortcutKey(PosConvert.ConvertKeyCode(code));
            if (shortcutKey != null)
            {
                MetroButton button = new MetroButton();
                if (qiehuan == 3 && primarykey == "shift")
                {
                    // Each stored key name is tied to the handler called for it. An unknown name,
                    // or no stored shortcut, does nothing.
                    switch (shortcutKey.keyname)
                    {
                        case "切换到收银界面":
                            btnshouyin_Click(this, EventArgs.Empty);
                            break;
                        case "锁屏":
                            button.Text = "锁屏";
                            btnsuoping_Click(button, EventArgs.Empty);
                            break;
                        case "交班":
                            btnjiaoban_Click(this, EventArgs.Empty);
                            break;
                        case "切换到订单界面":
                            button2_Click(this, EventArgs.Empty);
                            break;
                        case "整单备注":
                            btnzhangdan_Click(this, EventArgs.Empty);
                            break;
                        case "数据更新":
                            btnConfig_Click(this, EventArgs.Empty);
                            break;
                        case "切换到报表界面":
                            btnReport_Click(this, EventArgs.Empty);
                            break;
                        case "挂单":
                            btnguqing_Click(this, EventArgs.Empty);
                            break;
                    }
                }
            }
            // qiehuan 1 with "ctrl" and code "T" opens member refund-card, whether or not a stored
            // shortcut was found.
            if (qiehuan == 1 && primarykey == "ctrl")
            {
                if (code == "T")
                {
                    btnMemberRefundCard_Click(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 判断是否有外卖订单
        /// </summary>
        /// <returns></returns>
        public bool CheckThirdOrder(DateTime start, DateTime end)
        {
            // Counts unpaid third-party orders (ordermode 6 or 7) created within start..end
            // inclusive and returns true when there is at least one. Query errors reach the
            // caller, and the finally block always closes the connection.
            int count = 0;
            IDbConnection con = ReadAllOpt.GetConnectionNew(1);
            OrderDal.BasicInfor baseCon = new OrderDal.BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();
            }
            try
            {

                #region 查询数据库获取第三方未完成订单

                var result = baseCon.PosOrderInfo.Where(ps => ps.createat >= start && ps.createat <= end
                                                     && (ps.ordermode == 6 || ps.ordermode == 7) && ps.orderstatus == (int)PosOrderState.Unpaid)
                                                          .OrderBy(ps => ps.createat);

                count = result.Count();

                #endregion

            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
            return (count > 0) ? true : false;
        }
        /// <summary>
        /// Uses the same matching rule as isHit in FrmMainChoose_KeyDown. A shortcut without a base
        /// key hits on its key with no single modifier: its key alone matches, but Shift with it
        /// does not. A shortcut with base key Control and key 83 hits on Ctrl+S but not on S.
        /// </summary>
        bool checkResult(ShortCutUtil stcut, KeyEventArgs e)
        {
            bool flag = false;
            bool flagIsBaseKey = !(e.Modifiers == Keys.Alt || e.Modifiers == Keys.Shift || e.Modifiers == Keys.Control);
            //简洁快捷键判定 或者 基础快捷键判定
            if ((stcut.KeyValue == e.KeyValue && flagIsBaseKey != false && !stcut.IsBaseKey) || (stcut.IsBaseKey && e.Modifiers == stcut.BaseKey && stcut.KeyValue == e.KeyValue))
            {
                flag = true;
                // On a hit the cashier screen runs the named action, and isClen makes the
                // following input key clear the code box.
                _formMain.ShotcutClick(stcut.Name);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.isClen = true;
            }
            return flag;
        }
        /// <summary>
        /// Places an order for a table when the client's LuodanClick event fires. It checks the
        /// table, then adds the products to the table's existing order or starts a new one. The
        /// sale is saved in mode 3, printed on a worker thread, and the tables refreshed. Errors go
        /// back to the raiser.
        /// </summary>
        public void excuteLuodan(object sender, object currTableobj)
        {
            // The current guide is swapped for an empty employee while the order is saved; the
            // finally block puts it back.
            temGuide = CurrUserLogin.CurrReadAllOpt.CurrGuide;
            CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
            try
            {
                List<RetailProdInfo> prods = sender as List<RetailProdInfo>;
                CurrTable currTable = currTableobj as CurrTable;

                CurrUserLogin.CurrSaleTradeInfo.TableId = currTable.tableId;
                CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = currTable.peopleAmount;
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = currTable.deskNo;

                PosTableControl currTableInfo = null;
                PosSaleOrder posSaleOrder = null;
            
                //验证要落单桌台的信息
                currTableInfo = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Where(p => p.Id == currTable.tableId).FirstOrDefault();
                // A table id not in the loaded table list ends the call with an exception.
                if (currTableInfo == null)
                {
                    WXLog.Debug("要落单的桌台该桌台不存在");
                    throw new Exception("要落单的桌台该桌台不存在");
                }
                CurrUserLogin.CurrReadAllOpt.IsDianCan = true;
                CurrUserLogin.CurrSaleTradeInfo.IsInXudan = false;


                //全单落单
                if (!String.IsNullOrEmpty(currTable.posSaleOrdercode))
                {
                    //订单存在
                    posSaleOrder = _posTableBc.GetPosSaleOrderBySalecode(currTable.posSaleOrdercode, CurrUserLogin.CurrSaleTradeInfo.TableId);
                    // A missing or already settled order ends the call with an exception.
                    if (posSaleOrder == null)
                    {
                        WXLog.Debug("该桌台不存在该订单或该订单已经结账");
                        throw new Exception("该桌台不存在该订单或该订单已经结账或获取saleOrder信息过程中产生异常");
                    }

                    #region making TableopenAt's value

                    CurrUserLogin.CurrSaleTradeInfo.TableopenAt = currTableInfo.OpenTableAt;
                    #endregion


                    List<PosSaleOrderDetail> posSaleOrderDetails = _posTableBc.FindDetailListById(posSaleOrder.id);
                    #region 属性赋值

                    //如果 销售订单 主键id存在
                    CurrUserLogin.CurrSaleTradeInfo.PosOrderId = posSaleOrder.id;

                    PosCalculate.BindingData(posSaleOrder, posSaleOrderDetails);

                    #endregion
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                    foreach (RetailProdInfo retail in prods)
                    {
                        CurrUserLogin.CurrRetailProdInfo.Add(retail);//小键盘前购商品的值 追加订单明细中 待入库数据添加
                    }
                    PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, IsAllow:true,IsPayed:true);
                    //外卖
                    CurrUserLogin.IsLaunchWaiMai = false;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;

                    CurrUserLogin.CurrReadAllOpt.IsDianCan = false;

                    //数据入库
                    bool saved = PosCalculate.SaveSaleInfo(3, prods, false);
                    if (!saved)
                    {
                        WXLog.Error("落单失败：数据保存失败");
                        throw new Exception("落单失败：数据保存失败");
                    }
                }
                else//单点落单
                {
                    //订单不存在
                    CurrUserLogin.CurrSaleTradeInfo.TableopenAt = CurrentDateTime.Now; CurrUserLogin.CurrSaleTradeInfo.currCount = prods.Sum(u => u.Quantity);
                    CurrUserLogin.CurrSaleTradeInfo.currTotal = prods.Sum(u => u.Total);
                    CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.currTotal;
                    //外卖
                    CurrUserLogin.IsLaunchWaiMai = false;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = false;
                    CurrUserLogin.CurrReadAllOpt.IsDianCan = true;

                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                    CurrUserLogin.CurrRetailProdInfo = prods;//小键盘前购商品的值 追加订单明细中 待入库数据添加

                    bool saved = PosCalculate.SaveSaleInfo(3, prods, false);
                    if (!saved)
                    {
                        WXLog.Error("落单失败：数据保存失败");
                        throw new Exception("落单失败：数据保存失败");
                    }
                }
                // Once the sale is saved, a print failure or a refresh failure is only logged;
                // neither one fails the call.
                try
                {
                    CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                    Thread print = new Thread(printLD);
                    print.Start();
                }
                catch (Exception)
                {
                    WXLog.Error("落单成功，打印异常,返回从机");
                }
                //再次刷新桌台信息
                try
                {
                    CurrUserLogin.CurrReadAllOpt.RefreshTable();
                    // The table screen is redrawn on its own UI thread.
                    _tableMain.Invoke(new Action(() => { _tableMain.RefreshTable(); }));
                }
                catch (Exception)
                {
                    WXLog.Error("落单成功,刷新页面不成功");
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CurrUserLogin.CurrReadAllOpt.CurrGuide = temGuide;
            }
        }
        /// <summary>
        /// 落单后执行
        /// </summary>
        /// <param name="sender"></param>
        public void refreshTable(object sender)
        {
            // Reloads the table data, then redraws the table screen on its UI thread, since the
            // event may arrive from elsewhere.
            CurrUserLogin.CurrReadAllOpt.RefreshTable();
            _tableMain.Invoke(new Action(() => { _tableMain.RefreshTable(); }));
        }

        public void executePrePrint(object sender)
        {
            // Passes the table id, order id and sale code from the event to the table screen's
            // pre-print.
            PrePrintClass prePrintClass = sender as PrePrintClass;
            _tableMain.executePreprint(prePrintClass.tableId, prePrintClass.posSaleOrderId, prePrintClass.posSaleCode);
        }

        private void printLD()
        {
            try
            {

                // Builds the print models from the prepared print trade info, items and payments,
                // then prints the table order. Any error is only logged.
                PosPrintController printController = new PosPrintController();
                // flavorTotal is the sum of flavor_price * Quantity over rows not deleted. Example:
                // rows with flavor_price 2 and quantities 3 and 1 give 8.
                decimal flavorTotal = CurrUserLogin.CurrReadAllOpt._printRetails.Where(p => p.IsDel == false).ToList().Sum(p => p.flavor_price * p.Quantity);
                // The sale header is built with the flavour total, so flavour charges appear on
                // the slip.
                PosSale hs = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, flavorTotal);
                List<PosSaleGoodsSpec> hsItemSpecs = new List<PosSaleGoodsSpec>();
                List<PosSaleDetail> hsItems = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out hsItemSpecs);//产生打印使用的数据

                List<PosSalePayment> hsPayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
                CurrTradeInfo tradeInfoCopy = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
                printController.TablePrint(hs, hsItems, hsPayments, hsItemSpecs, tradeInfoCopy, CurrUserLogin.CurrReadAllOpt._printRetails, ""); //打印数据
            }
            catch (Exception ex)
            {
                try
                {
                    WXLog.Error("FormMain窗体printLD发生异常", ex);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 预结单打印
        /// </summary>
        private void prePrint()
        {
            // Builds the same print models as printLD but prints a pre-settlement slip; exceptions
            // reach the caller.
            PosPrintController printController = new PosPrintController();
            decimal flavorTotal = CurrUserLogin.CurrReadAllOpt._printRetails.Where(p => p.IsDel == false).ToList().Sum(p => p.flavor_price * p.Quantity);
            PosSale hs = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, flavorTotal);
            List<PosSaleGoodsSpec> hsItemSpecs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> hsItems = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out hsItemSpecs);//产生打印使用的数据

            List<PosSalePayment> hsPayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);

            printController.PrePrint(hs, hsItems, hsPayments, hsItemSpecs);
        }

        #region 最小化
        private void btn_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        /// <summary>
        /// 卡务
        /// </summary>
        private void btnCardBusiness_Click(object sender, EventArgs e)
        {
            // The card screen is created once. Focus goes to it after it is shown so keys reach
            // it.
            if (_frmMemManage == null)
            {
                _frmMemManage = new FrmMemberManage();
                _frmMemManage.setInt();
                _frmMemManage.Dock = DockStyle.Fill;
                pnlControl.Controls.Add(_frmMemManage);
            }
            _posMainChooseController.ControlView(_frmMemManage);
            _frmMemManage.Focus();

            //修改左右两侧菜单的颜色属性
            ChangeBackGround(sender);
            ShowState = "卡务";
            _isNeedFresh = true;
        }

        /// <summary>
        /// 通知
        /// </summary>
        private void mbtnSystemMessage_Click(object sender, EventArgs e)
        {
            try
            {
                // The message screen is created once; any error is logged and the screen stays as
                // it was.
                if (_forMeassge == null)
                {
                    _forMeassge = new FrmMessage();
                    _forMeassge.Dock = DockStyle.Fill;
                    pnlControl.Controls.Add(_forMeassge);
                }
                _posMainChooseController.ControlView(_forMeassge);

                //修改左右两侧菜单的颜色属性
                ChangeBackGround(sender);
                ShowState = "通知";
                _isNeedFresh = true;
            }
            catch (Exception ex)
            {
                WXLog.Debug("FormMain窗体点击通知发生异常" + ex);
            }
        }

        private void btnEnterGuide_Click(object sender, EventArgs e)
        {
            // Forwards the guide button from the More popup to the cashier screen.
            _formMain.btnEnterGuide_Click(sender, e);
        }

        private void FrmMainChoose_Shown(object sender, EventArgs e)
        {

            // Runs only when the top bar title is "收银台". It shows the unread count and pops the
            // message window when any are unread.
            if ("收银台".Equals(this.posTopView1.toptitle.Text))
            {
                #region 消息管理
                CurrUserLogin.CurrReadAllOpt.MsgCnt = _tradeProdBC.GetMsgCnt();
                posTopView1.metroButton4.Text = CurrUserLogin.CurrReadAllOpt.MsgCnt.ToString();
                if (CurrUserLogin.CurrReadAllOpt.MsgCnt > 0)
                {
                    belbebex.wpos.App.Components.PosTrade.View.FrmPopMsg frm = null;
                    try
                    {
                        frm = new belbebex.wpos.App.Components.PosTrade.View.FrmPopMsg();
                        frm.ShowDialog();
                    }
                    finally
                    {
                        if (frm != null)
                        {
                            frm.Dispose();
                            frm = null;
                        }
                    }
                }
                #endregion
                if (_formMain != null)
                {
                    // Puts the caret in the cashier code box so scanning or typing can start at
                    // once.
                    _formMain.keyCodeSaleView1.metroTextBox1.Focus();
                }
            }
        }

        private bool CheckNeedOpenOutCatering()
        {
            // Only an empty value or exactly "false" turns external ordering off. "true" turns it
            // on, and so does "False", since the comparison is case-sensitive.
            string openOutCatering = _posConfigBc.GetOptValue("isOpenOutCatering");
            //当前版本如果是轻餐饮相关内容不在进行示范
            if (string.IsNullOrEmpty(openOutCatering) || openOutCatering.Equals("false"))
            {
                return false;
            }
            return true;
        }

        #region 自动打印
        /// <summary>
        /// 自动打印定时器
        /// </summary>
        private void CheckOrder_Tick(object sender, EventArgs e)
        {
            // Each 20-second tick runs the auto-print step; errors are logged so the timer keeps
            // running.
            try
            {
                #region 自动打印
                AutoPrintOrder();
                #endregion
            }
            catch (Exception ex)
            {
                WXLog.Error("在frmMainChoose.cs  CheckOrder_Tick方法中发生异常：", ex);
            }
        }

        private void AutoPrintOrder()
        {
            // With auto-print on and receiving allowed, OrderAutoPrint runs against an opened
            // connection, which is closed again afterwards, and the new-order sound is skipped.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint == 1 && CurrUserLogin.CurrReadAllOpt.CanContinuReceiveAppOrder)
            {
                OrderAutoPrint PrintOrder = new OrderAutoPrint();
                var con = ReadAllOpt.GetConnectionNew(0);
                BasicInfor conn = new BasicInfor(con);
                if (conn.Connection.State == ConnectionState.Closed)
                {
                    conn.Connection.Open();
                }
                try
                {
                    PrintOrder.SetInit(conn);
                }
                finally
                {
                    conn.Connection.Close();
                    conn.Dispose();
                    con.Dispose();
                }
                //防止连续抓取订单 导致堵塞 没有连续ping之前  禁止继续收取方式
                CurrUserLogin.CurrReadAllOpt.CanContinuReceiveAppOrder = true;
                return;
            }
            //主机播放订单音乐
            if (CurrUserLogin.PosOrderInfos != null)
            {
                // Otherwise, if any cached order is unpaid, the order sound plays once per tick,
                // every 20 seconds while unpaid orders remain.
                List<PosOrderInfo> posOrderInfos = CurrUserLogin.PosOrderInfos.Where(o => o.orderstatus == (int)PosOrderState.Unpaid).ToList<PosOrderInfo>();
                if (posOrderInfos != null && posOrderInfos.Count > 0)
                {
                    try
                    {
                        //播放一次
                        PlayMp3.PlayMusic(Configuration.SystemFilePath.DirBin + "\\" + "Order_Voice.mp3");
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 窗体关闭时终止线程
        /// </summary>
        private void FrmMainChoose_FormClosed_1(object sender, FormClosedEventArgs e)
        {
            // Aborts each thread in _threads that is still running.
            foreach (Thread thread in _threads)
            {
                if (thread.IsAlive)
                    thread.Abort();
            }
        }

        /// <summary>
        /// 自动获取APP点单定时器
        /// </summary>
        private void CheckAppOrder_Tick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 自动打印APP点单定时器
        /// </summary>
        private void AutoPrintAppOrder()
        {

        }
        #endregion
        /// <summary>
        /// 自动日志和文件上传
        /// </summary>
        private void UploadFile_Tick(object sender, EventArgs e)
        {
            // Starts the log or database upload on the thread pool and returns; the two log lines
            // bracket only the start.
            try
            {
                WXLog.Debug("开始日志或数据库自动上传定时任务");
                Task task = new Task(UploadLogOrDbFile);
                task.Start();
                WXLog.Debug("结束日志或数据库自动上传定时任务");
            }
            catch (AggregateException ae)
            {
                WXLog.Debug("日志或数据库自动上传定时任务出现异常");
                ae.Handle(inner =>
                {
                    if (inner is OperationCanceledException)
                    {
                        WXLog.Debug("日志或数据库自动上传定时任务出现异常属于OperationCanceledException");
                        return false;
                    }

                    WXLog.Debug("日志或数据库自动上传定时任务出现异常不属于OperationCanceledException");
                    return false;
                });
            }
        }
        public void UploadLogOrDbFile()
        {
            HistLsBC histlsbc = new HistLsBC();
            histlsbc.UploadFile();
        }

        public void UploadLogOrDbFileAndClose()
        {
            HistLsBC histlsbc = new HistLsBC();
            // After a successful upload, the server is asked to stop automatic pulls. If it does
            // not report isSuccess, the request is sent once more without checking the answer.
            if(histlsbc.UploadFile())
            {
                #region 取消自动上传
                    string url = PosApi.DisableAutoPull();
                    JObject AutorPullResult = PosApi.JsonToJobject(url);
                    bool isSuccess = (bool)AutorPullResult["isSuccess"];
                    if (isSuccess)
                    {
                        return;
                    }
                    else
                    {
                        PosApi.DisableAutoPull();
                    }
                    #endregion
            }
            
        }
        private void ReciveSettingTimer_Tick(object sender, EventArgs e)
        {

            try
            {
                // Alerts when a second monitor is configured and its window exists, but only one
                // screen is attached now.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    //双屏是否有效判定
                    Screen[] screens = Screen.AllScreens;

                    //只有一个屏幕  出现异常
                    if (screens.Length <= 1 && screen != null)
                    {
                        string pOErrMsgDetail = "请连接并重启收银软件使用双屏！";
                        // The timer stops while the modal dialog is open so one-second ticks do
                        // not stack dialogs; the finally block restarts it.
                        ReciveSettingTimer.Stop();
                        try
                        {
                            FrmConfirmDialog frm = new FrmConfirmDialog();
                            frm.SetInit(pOErrMsgDetail, false);
                            frm.ShowDialog();
                        }
                        finally
                        {
                            ReciveSettingTimer.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("双屏显示异常:" + ex.ToString());
            }
        }

        private void FrmMainChoose_Load(object sender, EventArgs e)
        {
            kh = new KeyboardHook();
            kh.SetHook();
            kh.UnHook();
            // Upload and the one-time update check start here, after the form has loaded.
            Upload.Enabled = true;
            CheckUpdate.Enabled = true;
            // The table service is created here; excuteLuodan needs it when it loads an existing
            // order.
            _posTableBc = new PosTableBc();

        }

        /// <summary>
        /// 定时上传
        /// </summary>
        private void Upload_Tick(object sender, EventArgs e)
        {

            // Starts a sale upload on the thread pool every 120 seconds and returns at once.
            try
            {
                WXLog.Debug("开始流水自动上传定时任务");
                Task UploadTask = new Task(UploadData);
                UploadTask.Start();
                WXLog.Debug("结束流水自动上传定时任务");
            }
            catch (AggregateException ae)
            {
                WXLog.Debug("流水自动上传定时任务出现异常");
                ae.Handle(inner =>
                {
                    if (inner is OperationCanceledException)
                    {
                        WXLog.Debug("流水自动上传定时任务出现异常属于OperationCanceledException");
                        return false;
                    }

                    WXLog.Debug("流水自动上传定时任务出现异常不属于OperationCanceledException");
                    return false;
                });
            }
        }
        public void UploadData()
        {
            HistLsBC histlsbc = new HistLsBC();
            // Uploads the sale records that are still pending.
            histlsbc.UploadSale();
        }
        /// <summary>
        /// 自动检测升级
        /// </summary>
        private void CheckUpdate_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the version check run once per session.
            CheckUpdate.Enabled = false;
            Task task = new Task(CheckVersion);
            task.Start();
        }

        private void CheckVersion()
        {

            // Asks the server for the latest version. Any difference from the running assembly's
            // version sets IsNeedUpdate to 1, which is stored and then reported. A reply that
            // cannot be parsed leaves Version empty, and it falls back to the current version.
            string result = PosApi.CheckVersion();
            string bResult = string.Empty;
            string Md5 = "";
            string Version = "";
            string Download = "";
            string Message = "";
            string ForceUpdate = "";
            JObject json;
            try
            {
                json = PosApi.JsonToJobject(result);
                bResult = (string)json["Result"];
                Md5 = (string)json["MD5"];
                Version = (string)json["Version"];
                Download = (string)json["Download"];
                Message = (string)json["Message"];
                ForceUpdate = (string)json["ForceUpdate"];
            }
            catch (Exception)
            {
                Version = "";
            }

            WXLog.Info("LiveUpdate check Start2.");
            string currentVersion = PosApi.ConvertToCommonVersion(System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString());
            if (string.IsNullOrEmpty(Version) == true)
            {
                Version = currentVersion;
                WXLog.Debug("Version3 is null");
            }

            if (string.IsNullOrEmpty(currentVersion) == true)
            {
                WXLog.Debug("currentVersion3 is null");
            }

            //能否自动播报升级
            if (!string.IsNullOrEmpty(Version) && !string.IsNullOrEmpty(currentVersion) && !currentVersion.Equals(Version))
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate = 1;
            }
            else
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate = 0;
            }
            SavePosOptPrm();
            //上传版本
            WXLog.Info("上报版本信息");
            // A failure while reporting the version is logged and does not undo the saved flag.
            try
            {
                PosApi.Version();
            }
            catch (Exception ex)
            {
                WXLog.Error("上报版本信息出错", ex);
            }
        }

        private void SavePosOptPrm()
        {
            IDbConnection con = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor baseCon = new belbebex.wpos.App.DAL.CSPos.BasicInfor(con);
            if (baseCon.Connection.State == ConnectionState.Closed)
            {
                baseCon.Connection.Open();
            }
            try
            {
                // Updates the "IsNeedUpdate" option row, or inserts it with Ftype "0" when it is
                // missing, then submits.
                var r = baseCon.PosOpt.Where(oo => oo.OptName == "IsNeedUpdate").ToList().FirstOrDefault();
                if (r != null)
                {
                    r.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate.ToString();
                }
                else
                {
                    var w = new PosOpt();
                    w.Ftype = "0";
                    w.OptName = "IsNeedUpdate";
                    w.OptValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedUpdate.ToString();
                    baseCon.PosOpt.InsertOnSubmit(w);
                }
                baseCon.SubmitChanges();
            }
            finally
            {
                baseCon.Connection.Close();
                baseCon.Dispose();
                con.Dispose();
            }
        }

        public void PlayMusic()
        {
            // Plays the order sound on the thread pool; the 5-second sleep keeps that task busy
            // afterwards without blocking the caller.
            Task task = new Task(() =>
            {

                string sPath = belbebex.wpos.App.Configuration.SystemFilePath.DirBin + "\\" + "Order_Voice.mp3";
                PlayBeepSound.PlaySoundOrder(sPath);

                Thread.Sleep(5000);
            });
            task.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the timers it owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu grid, the content panel and the top bar, and wires the timers and form
        /// events. Buttons sit in pnl3's two columns, and SetColumnSpan makes wide buttons cover
        /// both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainChoose));
            this.checkWeb = new System.Windows.Forms.Timer(this.components);
            this.getMousePosition = new System.Windows.Forms.Timer(this.components);
            this.Upload = new System.Windows.Forms.Timer(this.components);
            this.CheckUpdate = new System.Windows.Forms.Timer(this.components);
            this.CheckOrder = new System.Windows.Forms.Timer(this.components);
            this.CheckAppOrder = new System.Windows.Forms.Timer(this.components);
            this.CheckOrderPrint = new System.Windows.Forms.Timer(this.components);
            this.UploadFile = new System.Windows.Forms.Timer(this.components);
            this.ReciveSettingTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlFill = new MetroFramework.Controls.MetroPanel();
            this.pnlControl = new MetroFramework.Controls.MetroPanel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.pnlLeft = new MetroFramework.Controls.MetroPanel();
            this.pnl3 = new System.Windows.Forms.TableLayoutPanel();
            this.mbtnSystemMessage = new MetroFramework.Controls.MetroButton();
            this.btnCardBusiness = new MetroFramework.Controls.MetroButton();
            this.btn_min = new MetroFramework.Controls.MetroButton();
            this.btnOrder = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnshouyin = new MetroFramework.Controls.MetroButton();
            this.btnzhangdan = new MetroFramework.Controls.MetroButton();
            this.btnConfig = new MetroFramework.Controls.MetroButton();
            this.btnguqing = new MetroFramework.Controls.MetroButton();
            this.btnReport = new MetroFramework.Controls.MetroButton();
            this.btnsuoping = new MetroFramework.Controls.MetroButton();
            this.btnInventory = new MetroFramework.Controls.MetroButton();
            this.btnjiaoban = new MetroFramework.Controls.MetroButton();
            this.pnlFill.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkWeb
            // 
            this.checkWeb.Interval = 1000;
            this.checkWeb.Tick += new System.EventHandler(this.checkWeb_Tick);
            // 
            // getMousePosition
            // 
            this.getMousePosition.Tick += new System.EventHandler(this.getMousePosition_Tick);
            // 
            // Upload
            // 
            this.Upload.Interval = 120000;
            this.Upload.Tick += new System.EventHandler(this.Upload_Tick);
            // 
            // CheckUpdate
            // 
            this.CheckUpdate.Interval = 20000;
            this.CheckUpdate.Tick += new System.EventHandler(this.CheckUpdate_Tick);
            // 
            // CheckOrder
            // 
            this.CheckOrder.Enabled = true;
            this.CheckOrder.Interval = 20000;
            this.CheckOrder.Tick += new System.EventHandler(this.CheckOrder_Tick);
            // 
            // CheckAppOrder
            // 
            this.CheckAppOrder.Interval = 10000;
            this.CheckAppOrder.Tick += new System.EventHandler(this.CheckAppOrder_Tick);
            // 
            // CheckOrderPrint
            // 
            this.CheckOrderPrint.Interval = 300;
            // 
            // UploadFile
            // 
            this.UploadFile.Interval = 600000;
            this.UploadFile.Tick += new System.EventHandler(this.UploadFile_Tick);
            // 
            // ReciveSettingTimer
            // 
            this.ReciveSettingTimer.Enabled = true;
            this.ReciveSettingTimer.Interval = 1000;
            this.ReciveSettingTimer.Tick += new System.EventHandler(this.ReciveSettingTimer_Tick);
            // 
            // pnlFill
            // 
            this.pnlFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlFill.Controls.Add(this.pnlControl);
            this.pnlFill.Controls.Add(this.metroPanel2);
            this.pnlFill.HorizontalScrollbarBarColor = true;
            this.pnlFill.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFill.HorizontalScrollbarSize = 10;
            this.pnlFill.Location = new System.Drawing.Point(200, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(824, 768);
            this.pnlFill.TabIndex = 3;
            this.pnlFill.VerticalScrollbarBarColor = true;
            this.pnlFill.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFill.VerticalScrollbarSize = 10;
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.HorizontalScrollbarBarColor = true;
            this.pnlControl.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlControl.HorizontalScrollbarSize = 10;
            this.pnlControl.Location = new System.Drawing.Point(0, 55);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(824, 713);
            this.pnlControl.TabIndex = 3;
            this.pnlControl.VerticalScrollbarBarColor = true;
            this.pnlControl.VerticalScrollbarHighlightOnWheel = false;
            this.pnlControl.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.posTopView1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(824, 55);
            this.metroPanel2.TabIndex = 2;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(824, 55);
            this.posTopView1.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnl3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.HorizontalScrollbarBarColor = true;
            this.pnlLeft.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlLeft.HorizontalScrollbarSize = 10;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlLeft.Size = new System.Drawing.Size(200, 768);
            this.pnlLeft.TabIndex = 2;
            this.pnlLeft.UseCustomBackColor = true;
            this.pnlLeft.VerticalScrollbarBarColor = true;
            this.pnlLeft.VerticalScrollbarHighlightOnWheel = false;
            this.pnlLeft.VerticalScrollbarSize = 10;
            this.pnlLeft.MouseCaptureChanged += new System.EventHandler(this.pnlLeft_MouseCaptureChanged);
            // 
            // pnl3
            // 
            this.pnl3.BackColor = System.Drawing.Color.FromArgb(152, 72, 7);
            this.pnl3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl3.ColumnCount = 2;
            this.pnl3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnl3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnl3.Controls.Add(this.mbtnSystemMessage, 0, 3);
            this.pnl3.Controls.Add(this.btnCardBusiness, 1, 4);
            this.pnl3.Controls.Add(this.btn_min, 1, 7);
            this.pnl3.Controls.Add(this.btnOrder, 0, 2);
            this.pnl3.Controls.Add(this.metroPanel1, 0, 0);
            this.pnl3.Controls.Add(this.btnshouyin, 0, 1);
            this.pnl3.Controls.Add(this.btnzhangdan, 0, 4);
            this.pnl3.Controls.Add(this.btnConfig, 0, 5);
            this.pnl3.Controls.Add(this.btnguqing, 1, 5);
            this.pnl3.Controls.Add(this.btnReport, 0, 6);
            this.pnl3.Controls.Add(this.btnsuoping, 0, 7);
            this.pnl3.Controls.Add(this.btnInventory, 0, 8);
            this.pnl3.Controls.Add(this.btnjiaoban, 1, 6);
            this.pnl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3.Location = new System.Drawing.Point(20, 0);
            this.pnl3.Margin = new System.Windows.Forms.Padding(0);
            this.pnl3.Name = "pnl3";
            this.pnl3.RowCount = 9;
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.182F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091001F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091001F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091001F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091001F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091001F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091001F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090091F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnl3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnl3.Size = new System.Drawing.Size(160, 768);
            this.pnl3.TabIndex = 0;
            // 
            // mbtnSystemMessage
            // 
            this.mbtnSystemMessage.BackColor = System.Drawing.Color.FromArgb(244, 134, 123);
            this.mbtnSystemMessage.BackgroundImageDown = null;
            this.mbtnSystemMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mbtnSystemMessage.BackgroundImageUp = null;
            this.mbtnSystemMessage.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnl3.SetColumnSpan(this.mbtnSystemMessage, 2);
            this.mbtnSystemMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mbtnSystemMessage.FontSize = (MetroFramework.MetroButtonSize)7;
            this.mbtnSystemMessage.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.mbtnSystemMessage.ForeColor = System.Drawing.Color.White;
            this.mbtnSystemMessage.IsChecked = false;
            this.mbtnSystemMessage.IsShowBottomLine = false;
            this.mbtnSystemMessage.Location = new System.Drawing.Point(0, 337);
            this.mbtnSystemMessage.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mbtnSystemMessage.Name = "mbtnSystemMessage";
            this.mbtnSystemMessage.Size = new System.Drawing.Size(160, 73);
            this.mbtnSystemMessage.TabIndex = 14;
            this.mbtnSystemMessage.Text = "通知";
            this.mbtnSystemMessage.UseCustomBackColor = true;
            this.mbtnSystemMessage.UseCustomForeColor = true;
            this.mbtnSystemMessage.Click += new System.EventHandler(this.mbtnSystemMessage_Click);
            // 
            // btnCardBusiness
            // 
            this.btnCardBusiness.BackColor = System.Drawing.Color.FromArgb(54, 183, 111);
            this.btnCardBusiness.BackgroundImageDown = null;
            this.btnCardBusiness.BackgroundImageUp = null;
            this.btnCardBusiness.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCardBusiness.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCardBusiness.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnCardBusiness.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnCardBusiness.ForeColor = System.Drawing.Color.White;
            this.btnCardBusiness.IsChecked = false;
            this.btnCardBusiness.IsShowBottomLine = false;
            this.btnCardBusiness.Location = new System.Drawing.Point(83, 420);
            this.btnCardBusiness.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnCardBusiness.Name = "btnCardBusiness";
            this.btnCardBusiness.Size = new System.Drawing.Size(77, 73);
            this.btnCardBusiness.TabIndex = 13;
            this.btnCardBusiness.Text = "卡务";
            this.btnCardBusiness.UseCustomBackColor = true;
            this.btnCardBusiness.UseCustomForeColor = true;
            this.btnCardBusiness.UseSelectable = true;
            this.btnCardBusiness.Click += new System.EventHandler(this.btnCardBusiness_Click);
            // 
            // btn_min
            // 
            this.btn_min.BackColor = System.Drawing.Color.FromArgb(244, 134, 123);
            this.btn_min.BackgroundImageDown = null;
            this.btn_min.BackgroundImageUp = null;
            this.btn_min.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_min.FontSize = (MetroFramework.MetroButtonSize)4;
            this.btn_min.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btn_min.ForeColor = System.Drawing.Color.White;
            this.btn_min.IsChecked = false;
            this.btn_min.IsShowBottomLine = false;
            this.btn_min.Location = new System.Drawing.Point(83, 669);
            this.btn_min.Margin = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(77, 73);
            this.btn_min.TabIndex = 12;
            this.btn_min.Text = "最小化";
            this.btn_min.UseCustomBackColor = true;
            this.btn_min.UseCustomForeColor = true;
            this.btn_min.UseSelectable = true;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.btnOrder.BackgroundImageDown = null;
            this.btnOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOrder.BackgroundImageUp = null;
            this.btnOrder.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnl3.SetColumnSpan(this.btnOrder, 2);
            this.btnOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrder.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnOrder.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnOrder.ForeColor = System.Drawing.Color.White;
            this.btnOrder.IsChecked = false;
            this.btnOrder.IsShowBottomLine = false;
            this.btnOrder.Location = new System.Drawing.Point(0, 254);
            this.btnOrder.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(160, 73);
            this.btnOrder.TabIndex = 2;
            this.btnOrder.Text = "订单";
            this.btnOrder.UseCustomBackColor = true;
            this.btnOrder.UseCustomForeColor = true;
            this.btnOrder.UseSelectable = true;
            this.btnOrder.Click += new System.EventHandler(this.button2_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(228, 192, 0);
            this.metroPanel1.BackgroundImage = belbebex.wpos.App.POS.Properties.Resources.About_New;
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl3.SetColumnSpan(this.metroPanel1, 2);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(160, 146);
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnshouyin
            // 
            this.btnshouyin.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnshouyin.BackgroundImageDown = null;
            this.btnshouyin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnshouyin.BackgroundImageUp = null;
            this.btnshouyin.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnl3.SetColumnSpan(this.btnshouyin, 2);
            this.btnshouyin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnshouyin.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnshouyin.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnshouyin.ForeColor = System.Drawing.Color.White;
            this.btnshouyin.IsChecked = false;
            this.btnshouyin.IsShowBottomLine = false;
            this.btnshouyin.Location = new System.Drawing.Point(0, 171);
            this.btnshouyin.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnshouyin.Name = "btnshouyin";
            this.btnshouyin.Size = new System.Drawing.Size(160, 73);
            this.btnshouyin.TabIndex = 1;
            this.btnshouyin.Text = "收银";
            this.btnshouyin.UseCustomBackColor = true;
            this.btnshouyin.UseCustomForeColor = true;
            this.btnshouyin.Click += new System.EventHandler(this.btnshouyin_Click);
            // 
            // btnzhangdan
            // 
            this.btnzhangdan.BackColor = System.Drawing.Color.FromArgb(67, 195, 235);
            this.btnzhangdan.BackgroundImageDown = null;
            this.btnzhangdan.BackgroundImageUp = null;
            this.btnzhangdan.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnzhangdan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnzhangdan.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnzhangdan.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnzhangdan.ForeColor = System.Drawing.Color.White;
            this.btnzhangdan.IsChecked = false;
            this.btnzhangdan.IsShowBottomLine = false;
            this.btnzhangdan.Location = new System.Drawing.Point(0, 420);
            this.btnzhangdan.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnzhangdan.Name = "btnzhangdan";
            this.btnzhangdan.Size = new System.Drawing.Size(80, 73);
            this.btnzhangdan.TabIndex = 4;
            this.btnzhangdan.Text = "账单";
            this.btnzhangdan.UseCustomBackColor = true;
            this.btnzhangdan.UseCustomForeColor = true;
            this.btnzhangdan.UseSelectable = true;
            this.btnzhangdan.Click += new System.EventHandler(this.btnzhangdan_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = System.Drawing.Color.FromArgb(179, 162, 199);
            this.btnConfig.BackgroundImageDown = null;
            this.btnConfig.BackgroundImageUp = null;
            this.btnConfig.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfig.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnConfig.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnConfig.ForeColor = System.Drawing.Color.White;
            this.btnConfig.IsChecked = false;
            this.btnConfig.IsShowBottomLine = false;
            this.btnConfig.Location = new System.Drawing.Point(0, 503);
            this.btnConfig.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(80, 73);
            this.btnConfig.TabIndex = 5;
            this.btnConfig.Text = "设置";
            this.btnConfig.UseCustomBackColor = true;
            this.btnConfig.UseCustomForeColor = true;
            this.btnConfig.UseSelectable = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnguqing
            // 
            this.btnguqing.BackColor = System.Drawing.Color.FromArgb(163, 112, 225);
            this.btnguqing.BackgroundImageDown = null;
            this.btnguqing.BackgroundImageUp = null;
            this.btnguqing.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnguqing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnguqing.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnguqing.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnguqing.ForeColor = System.Drawing.Color.White;
            this.btnguqing.IsChecked = false;
            this.btnguqing.IsShowBottomLine = false;
            this.btnguqing.Location = new System.Drawing.Point(83, 503);
            this.btnguqing.Margin = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.btnguqing.Name = "btnguqing";
            this.btnguqing.Size = new System.Drawing.Size(77, 73);
            this.btnguqing.TabIndex = 7;
            this.btnguqing.Text = "沽清";
            this.btnguqing.UseCustomBackColor = true;
            this.btnguqing.UseCustomForeColor = true;
            this.btnguqing.UseSelectable = true;
            this.btnguqing.Click += new System.EventHandler(this.btnguqing_Click);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = System.Drawing.Color.FromArgb(67, 195, 235);
            this.btnReport.BackgroundImageDown = null;
            this.btnReport.BackgroundImageUp = null;
            this.btnReport.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReport.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnReport.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnReport.ForeColor = System.Drawing.Color.White;
            this.btnReport.IsChecked = false;
            this.btnReport.IsShowBottomLine = false;
            this.btnReport.Location = new System.Drawing.Point(0, 586);
            this.btnReport.Margin = new System.Windows.Forms.Padding(0, 5, 3, 5);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(77, 73);
            this.btnReport.TabIndex = 9;
            this.btnReport.Text = "报表";
            this.btnReport.UseCustomBackColor = true;
            this.btnReport.UseCustomForeColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnsuoping
            // 
            this.btnsuoping.BackColor = System.Drawing.Color.FromArgb(54, 183, 111);
            this.btnsuoping.BackgroundImageDown = null;
            this.btnsuoping.BackgroundImageUp = null;
            this.btnsuoping.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnsuoping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnsuoping.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnsuoping.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnsuoping.ForeColor = System.Drawing.Color.White;
            this.btnsuoping.IsChecked = false;
            this.btnsuoping.IsShowBottomLine = false;
            this.btnsuoping.Location = new System.Drawing.Point(0, 669);
            this.btnsuoping.Margin = new System.Windows.Forms.Padding(0, 5, 3, 5);
            this.btnsuoping.Name = "btnsuoping";
            this.btnsuoping.Size = new System.Drawing.Size(77, 73);
            this.btnsuoping.TabIndex = 10;
            this.btnsuoping.Text = "锁屏";
            this.btnsuoping.UseCustomBackColor = true;
            this.btnsuoping.UseCustomForeColor = true;
            this.btnsuoping.UseSelectable = true;
            this.btnsuoping.Click += new System.EventHandler(this.btnsuoping_Click);
            // 
            // btnInventory
            // 
            this.btnInventory.BackColor = System.Drawing.Color.FromArgb(244, 134, 123);
            this.btnInventory.BackgroundImageDown = null;
            this.btnInventory.BackgroundImageUp = null;
            this.btnInventory.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.pnl3.SetColumnSpan(this.btnInventory, 2);
            this.btnInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInventory.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnInventory.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnInventory.ForeColor = System.Drawing.Color.White;
            this.btnInventory.IsChecked = false;
            this.btnInventory.IsShowBottomLine = false;
            this.btnInventory.Location = new System.Drawing.Point(0, 752);
            this.btnInventory.Margin = new System.Windows.Forms.Padding(0, 5, 3, 5);
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Size = new System.Drawing.Size(157, 11);
            this.btnInventory.TabIndex = 11;
            this.btnInventory.Text = "库存";
            this.btnInventory.UseCustomBackColor = true;
            this.btnInventory.UseCustomForeColor = true;
            this.btnInventory.UseSelectable = true;
            this.btnInventory.Visible = false;
            this.btnInventory.Click += new System.EventHandler(this.btnInventory_Click);
            // 
            // btnjiaoban
            // 
            this.btnjiaoban.BackColor = System.Drawing.Color.FromArgb(146, 208, 80);
            this.btnjiaoban.BackgroundImageDown = null;
            this.btnjiaoban.BackgroundImageUp = null;
            this.btnjiaoban.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnjiaoban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnjiaoban.FontSize = (MetroFramework.MetroButtonSize)7;
            this.btnjiaoban.FontWeight = (MetroFramework.MetroButtonWeight)1;
            this.btnjiaoban.ForeColor = System.Drawing.Color.White;
            this.btnjiaoban.IsChecked = false;
            this.btnjiaoban.IsShowBottomLine = false;
            this.btnjiaoban.Location = new System.Drawing.Point(83, 586);
            this.btnjiaoban.Margin = new System.Windows.Forms.Padding(3, 5, 0, 5);
            this.btnjiaoban.Name = "btnjiaoban";
            this.btnjiaoban.Size = new System.Drawing.Size(77, 73);
            this.btnjiaoban.TabIndex = 8;
            this.btnjiaoban.Text = "交班";
            this.btnjiaoban.UseCustomBackColor = true;
            this.btnjiaoban.UseCustomForeColor = true;
            this.btnjiaoban.UseSelectable = true;
            this.btnjiaoban.Click += new System.EventHandler(this.btnjiaoban_Click);
            // 
            // FrmMainChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(152, 72, 7);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlLeft);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMainChoose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "示例云收银";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainChoose_FormClosing);
            this.Load += new System.EventHandler(this.FrmMainChoose_Load);
            this.Shown += new System.EventHandler(this.FrmMainChoose_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMainChoose_KeyDown);
            this.pnlFill.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Serialization binder that ignores the assembly name and looks the type name up in the
        /// executing assembly.
        /// </summary>
        public class UBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // Assembly.GetType returns null for a name it does not find.
                return currentAssembly.GetType(typeName);
            }
        }
    }
}
