/*
 * Handles the till's menu and checkout actions: opening the drawer, choosing the desk, toggling
 * supplementary entry, refreshing data from the server, routing key presses into the code-entry
 * box, and settling the current cart. All of these read and write the shared session state on
 * CurrUserLogin, such as the cart lines, the sale header, the option flags and the business mode,
 * so settling a sale works on the same cart the other handlers build. The menu-button handlers
 * first dispose the button's grandparent control before doing their work. The _sign field selects
 * the checkout path: 0 and 2 pay now (takeaway or dine-in), and 1 saves the order without payment.
 * The data download and the drawer opening start on worker threads, and any UI work is marshalled
 * back through Invoke.
 */
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.POS.PosOrder;
using System;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {
        /// <summary>
        /// 点击店台按钮时会检测是否有业务数据，是的话提示并不允许操作，不是的话跳转到输入桌台号码的界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnDeskNum_Click(object sender, EventArgs e)
        {
            // In takeaway mode no desk applies, so the handler only shows a notice and leaves the
            // current desk number unchanged.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                // Business mode "1" and every other mode get different wording for the same
                // notice; this split recurs throughout the file.
                if (CurrUserLogin.Bussiness == "1")
                    WindowsControl.ShowTextWindows("外卖状态无需输入桌台");
                else
                    WindowsControl.ShowTextWindows("外送状态无需输入桌台");
                return;
            }
            // The sender is a MetroButton only when the handler is raised from a menu button; any
            // other caller skips the dispose step.
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                // Disposing the button's grandparent removes the container that hosts the menu, so
                // it does not stay on screen behind the dialog that follows.
                Control popControl = btn.Parent;
                Control pControl = popControl.Parent;
                pControl.Dispose();
            }
            // The argument 4 is passed unchanged to the number-entry form, and the same value is
            // used again in the checkout's desk prompt.
            FrmNumPutIn frm = new FrmNumPutIn(4);//桌台输入框
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The entered value comes back through the form's Tag; if Tag does not hold a
                // string, code is null, and that null is what gets stored and shown.
                string code = frm.Tag as string;
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = code;
                // The desk number is also written on the dine-in button, which checkout resets to
                // its mode label after payment.
                btntangshi.Text = code;
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GetNewData_Click(object sender, EventArgs e)
        {
            // Connectivity is checked before the menu is disposed, so on failure the menu stays
            // open and no download thread is started.
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows("服务器连接异常，请稍后再试");
                return;
            }
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                Control popControl = btn.Parent;
                Control pControl = popControl.Parent;
                pControl.Dispose();
            }
            ShowDowload();
        }
        /// <summary>
        /// 点击补录功能后的事件，如果已经进入补录状态，则提示反馈，否则进行录入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Supply(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                Control popControl = btn.Parent;
                Control pControl = popControl.Parent;
                pControl.Dispose();
            }
            // The handler toggles the flag. Leaving supplementary mode takes effect at once, while
            // entering it needs the operator to confirm.
            if (CurrUserLogin.IsSupply)//若已经进入补录状态则点击按钮之后进行转换回正常录入的状态
            {
                WindowsControl.ShowTextWindows("进入非补录状态");
                CurrUserLogin.IsSupply = false;
            }
            else//若第一次进来则进行提示，确认后转换为补录状态
            {
                FrmConfirmDialog frmConfirm = new FrmConfirmDialog();
                frmConfirm.SetInit("补录功能录入的商品将不进行厨打，是否继续操作?");
                DialogResult result = frmConfirm.ShowDialog();
                // Any result other than OK leaves IsSupply false.
                if (result == DialogResult.OK)
                {
                    CurrUserLogin.IsSupply = true;
                    WindowsControl.ShowTextWindows("进入补录状态");
                }
                if (frmConfirm != null)
                    frmConfirm.Dispose();
                // Passing true makes GetTotalMemory force a full garbage collection before it
                // returns, right after the dialog is released.
                GC.GetTotalMemory(true);
            }
        }
        private void ShowDowload()
        {
            // A download is treated as running while the status label shows anything other than
            // empty or the exact completion text, including its three trailing spaces, so a second
            // click during a download does nothing.
            if ("数据更新完成   " != labUpdateText.Text && !string.IsNullOrEmpty(labUpdateText.Text))
                return;
            // The download runs on a new thread, so the UI stays responsive; Refresh and
            // RefeshGoodAll are marshalled back with Invoke because they touch controls.
            new Thread(() =>
            {
                PosTradeMessageController posTradeMessage = new PosTradeMessageController();
                // Only a "0" result from syncTradeCode triggers the full data download, config
                // download and offline write; every step after this block runs whatever that
                // result is.
                if ("0" == posTradeMessage.syncTradeCode())
                {
                    this.Invoke(new Action(this.DialogRefresh));
                    posTradeMessage.SetPosLabeText(labUpdateText);
                    posTradeMessage.DownloadData(null);//数据下载
                    posTradeMessage.DownloadconfigByCondition();
                    posTradeMessage.WriteOffline();
                }
                posTradeMessage.DownloadLogs();
                posTradeMessage.DownloadHintData();
                posTradeMessage.posTradeMessageBC.UpLoadAllCommandStatus();
                posTradeMessage.posTradeMessageBC.WriteCommandStatus();
                posTradeMessage.posTradeMessageBC.updateControlTime();
                posTradeMessage.DownloadSaleLimit();
                posTradeMessage.DownloadBriback();
                posTradeMessage.DownloadTable();
                posTradeMessage.DownloadTableTeam();
                posTradeMessage.DownloadTableObj();
                posTradeMessage.DownloadDutyLog();
                // The status label is reset by this call before the tiles are rebuilt, so the
                // check at the top of ShowDowload lets a new download start from here on.
                posTradeMessage.SetPosNULLText(labUpdateText);
                // The tiles are rebuilt from the downloaded goods and prices.
                this.Invoke(new Action(this.RefeshGoodAll));
                // Pre-posted orders are fetched last, after the goods tiles have been rebuilt, and
                // only when that option is on.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsStartPrePostingOrder)
                {
                    posTradeMessage.DownloadOrder();
                }
            }).Start();
        }
        private void DialogRefresh()
        {
            this.Refresh();
        }
        /// <summary>
        /// 点击打开现金按钮之后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OpenCash_Click(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                Control popControl = btn.Parent;
                Control pControl = popControl.Parent;
                pControl.Dispose();
            }
            ShowYinlian();
        }

        /// <summary>
        /// The worker thread at once invokes its body back onto the UI thread and blocks until it
        /// ends, so the drawer or bank-terminal call itself runs on the UI thread.
        /// </summary>
        private void ShowYinlian()
        {
            new Thread(() =>
            {
                this.Invoke(new ThreadStart(() =>
                {
                    // BankPosType 0 opens the cash box through the print controller; any other
                    // value goes through the main controller's OpenYinlian call.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 0)
                    {
                        PosPrintController posPrintController = new PosPrintController();
                        posPrintController.OpenTheBox();
                    }
                    else
                    {
                        _frmMainController.OpenYinlian();
                    }
                }));
            }).Start();
        }

        /// <summary>
        /// 码录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeSaleView_Click(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("点击了【码录入】按钮");
                this.keyCodeSaleView1.Focus();
                // The code-entry panel is opened by growing it to 280 pixels high; _isKeyOpen is
                // set to 2 to record that it is open, and btnCancelClick resets it to 0.
                this.keyCodeSaleView1.Height = 280;
                this.keyCodeSaleView1.Refresh();
                this.keyCodeSaleView1.metroTextBox1.Focus();
                _isKeyOpen = 2;
            }
            catch (Exception ex)
            {
                WXLog.Error("点击【码录入】后发生异常", ex);
            }
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // NoVisibleChange runs on every key, before the key is classified.
            _frmMainController.NoVisibleChange();
            // Key values 65–90 are the letter keys A–Z, and they count as code input only when the
            // IsAidSale option is on.
            bool isCodeKey = (e.KeyValue >= 65 && e.KeyValue <= 90) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAidSale;
            // Digits count in any mode: 48–57 are the main-row digits, 96–105 the keypad digits,
            // and 190 and 110 the period and keypad decimal keys.
            isCodeKey = isCodeKey || (e.KeyValue == 190 || e.KeyValue == 110 || (e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105));
            // Paging and arrow keys move focus to the product list so that the list handles the
            // scrolling; nothing else in this handler runs for them.
            if (e.KeyCode == Keys.PageDown || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)//向上向下翻页
            {
                myretailListProdView.Focus();
                return;
            }
            else if (e.KeyCode == Keys.Enter)//回车
            {
                // Enter submits the code only when the entry box holds text, so an empty Enter
                // does nothing.
                if (keyCodeSaleView1.metroTextBox1.Text != "")
                {
                    _frmMainController.CodeSaleClick();
                }
            }
            else if (isCodeKey)
            {
                int v = e.KeyValue;
                if (e.KeyValue >= 96 && e.KeyValue <= 105)
                {
                    // Keypad digit values are shifted down by 48 onto the main-row digit values;
                    // for example NumPad7 is 103, and 103 − 48 = 55, the value of '7'.
                    v = v - 48;
                }
                char c = Convert.ToChar(v);
                // Only when the box is not yet focused does this handler move focus and the caret
                // to the end of the text; if it already has focus, the key is left to the box
                // itself.
                if (!keyCodeSaleView1.metroTextBox1.Focused)
                {
                    // Period keys append a "." here before focus moves into the box.
                    if (e.KeyValue == 190 || e.KeyValue == 110)
                    {
                        keyCodeSaleView1.metroTextBox1.Text += ".";
                    }
                    keyCodeSaleView1.metroTextBox1.Focus();
                    keyCodeSaleView1.metroTextBox1.SelectionStart = keyCodeSaleView1.metroTextBox1.Text.Length;

                }
            }
        }

        private void txtCountSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops any character from being typed into the
            // count box.
            e.Handled = true;
        }
        private void btnCancelClick(object obj)
        {
            _isKeyOpen = 0;
        }
        private void btnPayOut_Click(object sender, EventArgs e)
        {
            #region 账单切换
            // The log label depends on _sign: 1 is the order-only button, and every other value is
            // the settle button.
            string mark;
            if (_sign == 1)
                mark = "落单";
            else
                mark = "结账";
            WXLog.Debug($"点击了【{mark}】按钮");
            try
            {
                // The cashier must hold the jiesuan right, or nothing further happens.
                if (!_frmMainController._currCashier.GetCashierRight(AuthorityRight.jiesuan, true))
                {
                    WindowsControl.ShowTextWindows("无此权限无法进行操作");
                    return;
                }
                _frmMainController.NoVisibleChange();
                // Lines in the cart while the list view's RowIndex is 0 or less is treated as an
                // inconsistent state: the trade is cancelled instead of settled.
                if (CurrUserLogin.CurrRetailProdInfo.Count > 0 && myretailListProdView.RowIndex <= 0) //没有进入菜品消费就按收银键
                {
                    PosCalculate.TradeCancle();
                    return;
                }
                // An empty cart with no list rows has nothing to settle, so the click is ignored.
                if (CurrUserLogin.CurrRetailProdInfo.Count <= 0 && myretailListProdView.RowIndex <= 0)
                {
                    return;
                }
                // Payment details from any earlier trade are cleared before a new settlement
                // starts.
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                if (_sign == 0 || //兑现支付按收银按钮
                     _sign == 2) //未开桌支付按结账（兑现支付）按钮
                {
                    //外卖/外买切换
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                    {
                        //判断购物车是否有折扣或促销信息，是的话则提示，不继续结算
                        bool hasDiscountOrPromotion = CheckOrderDetail();
                        // Takeaway orders refuse any discounted or promoted line; CheckOrderDetail
                        // defines which lines count.
                        if (hasDiscountOrPromotion)
                        {
                            WindowsControl.ShowTextWindows("当前下单明细中存在折扣或促销，当前订单不支持该功能");
                            return;
                        }
                        // A customer name on the sale means the delivery details were already
                        // entered, so the order is saved straight away without prompting.
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.CustName))
                        {
                            if (_tradeProdBC.SaveOrder(CurrUserLogin.CurrSaleTradeInfo.CustName, CurrUserLogin.CurrSaleTradeInfo.MobilePhone, CurrUserLogin.CurrSaleTradeInfo.Address, CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime))
                            {
                                _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                                // LsNo and LastLsNo are kept in locals across TradeDataReset and
                                // written back afterwards, so the reset does not lose them.
                                string remberNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                string remberlastNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                                // Print data is prepared before the reset, and the label printing
                                // then runs on its own thread.
                                CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                new Thread(printLable).Start();
                                PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
                                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = remberlastNo;
                                CurrUserLogin.CurrSaleTradeInfo.LsNo = remberNo;
                                if (CurrUserLogin.Bussiness == "1")
                                    WindowsControl.ShowTextWindows("已生成外卖订单");
                                else
                                    WindowsControl.ShowTextWindows("已生成外送订单");
                                WaiMaiFinish();
                            }
                            else
                            {
                                // When SaveOrder fails, an error dialog is shown and the handler
                                // returns with the cart left as it was.
                                if (CurrUserLogin.Bussiness == "1")
                                {
                                    string strErrMsg = @"当前外卖订单创建失败！";
                                    FrmConfirmDialog confirmFrm = new FrmConfirmDialog();
                                    confirmFrm.SetInit(strErrMsg, false);
                                    confirmFrm.ShowDialog();
                                }
                                else
                                {
                                    string strErrMsg = @"当前外送订单创建失败！";
                                    FrmConfirmDialog confirmFrm = new FrmConfirmDialog();
                                    confirmFrm.SetInit(strErrMsg, false);
                                    confirmFrm.ShowDialog();
                                }
                                return;
                            }
                        }
                        else
                        {
                            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                            if (CurrUserLogin.Bussiness == "1")
                                frmConfirmDialog.SetInit("您尚未录入顾客外卖信息，请问该单是顾客自提不需外送的吗", "是的，直接结账", "不是，去录入信息");
                            else
                                frmConfirmDialog.SetInit("您尚未录入顾客外送信息，请问该单是顾客自提不需外送的吗", "是的，直接结账", "不是，去录入信息");
                            DialogResult result = frmConfirmDialog.ShowDialog();
                            // OK means the customer collects the order in person, so it is paid at
                            // once through the payment form with no delivery order saved.
                            if (result == DialogResult.OK)//选择直接结账
                            {
                                for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                                {
                                    // Lines still at status 0 are moved to status 1 before
                                    // payment; lines with any other status are left alone.
                                    if (CurrUserLogin.CurrRetailProdInfo[i].Status == 0)
                                        CurrUserLogin.CurrRetailProdInfo[i].Status = 1;//本应该有的属性
                                }
                                _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                                FrmPayOutNew frmOut = null;
                                try
                                {
                                    // The argument 2 is passed to the payment form unchanged; OK
                                    // or Yes from it counts as a completed payment.
                                    frmOut = new FrmPayOutNew(2);
                                    frmOut.Owner = WindowsControl.Main;
                                    frmOut.SetConPosition();
                                    DialogResult res = frmOut.ShowDialog();
                                    if (res == DialogResult.OK || res == DialogResult.Yes)
                                    {
                                        WaiMaiFinish();
                                    }
                                }
                                finally
                                {
                                    if (frmOut != null)
                                    {
                                        frmOut.Dispose();
                                        // Whatever the payment result, the delivery name, phone
                                        // and address are cleared once the payment form is
                                        // disposed.
                                        CurrUserLogin.CurrSaleTradeInfo.Address = null;
                                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = null;
                                        CurrUserLogin.CurrSaleTradeInfo.CustName = null;
                                        frmOut = null;
                                        frmConfirmDialog.Close();
                                    }
                                }

                            }
                            else
                            {
                                // Otherwise the delivery-details form opens, and on OK the order
                                // is saved the same way as the pre-filled path above.
                                FrmTakeOutInfo frmTakeOut = new FrmTakeOutInfo(this);
                                frmTakeOut.SetInit();
                                DialogResult resDia = frmTakeOut.ShowDialog();
                                if (resDia == DialogResult.OK)
                                {
                                    if (_tradeProdBC.SaveOrder(CurrUserLogin.CurrSaleTradeInfo.CustName, CurrUserLogin.CurrSaleTradeInfo.MobilePhone, CurrUserLogin.CurrSaleTradeInfo.Address, CurrUserLogin.CurrSaleTradeInfo.TakeAwayTime))
                                    {
                                        _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                                        string remberNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                                        string remberlastNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                                        CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                                        new Thread(printLable).Start();
                                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
                                        CurrUserLogin.CurrSaleTradeInfo.LastLsNo = remberlastNo;
                                        CurrUserLogin.CurrSaleTradeInfo.LsNo = remberNo;
                                        // The customer name is blanked after the save, so the next
                                        // takeaway sale goes through the prompt again.
                                        CurrUserLogin.CurrSaleTradeInfo.CustName = "";
                                        if (CurrUserLogin.Bussiness == "1")
                                            WindowsControl.ShowTextWindows("已生成外卖订单");
                                        else
                                            WindowsControl.ShowTextWindows("已生成外送订单");
                                        frmTakeOut.Close();
                                        WaiMaiFinish();
                                    }
                                    else
                                    {
                                        if (CurrUserLogin.Bussiness == "1")
                                        {
                                            string strErrMsg = @"当前外卖订单创建失败！";
                                            FrmConfirmDialog confirmFrm = new FrmConfirmDialog();
                                            confirmFrm.SetInit(strErrMsg, false);
                                            confirmFrm.ShowDialog();
                                        }
                                        else
                                        {
                                            string strErrMsg = @"当前外送订单创建失败！";
                                            FrmConfirmDialog confirmFrm = new FrmConfirmDialog();
                                            confirmFrm.SetInit(strErrMsg, false);
                                            confirmFrm.ShowDialog();
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        // After any takeaway outcome that reaches here, the goods tiles are
                        // rebuilt unless the table-launch option is on.
                        if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                        {//非开台状态；
                            RefeshGoodAll();
                        }
                        // With _sign 2 the caller is closed with OK, and the takeaway path ends
                        // here in every case.
                        if (_sign == 2) //未开桌支付按结账（兑现支付）按钮 
                        {
                            CloseClick.Invoke(DialogResult.OK);
                        }
                        return;
                    }
                    //堂吃切换
                    bool isPassPrompt = false;
                    // When the guide option is on, a guide with a positive id is required: the
                    // picker opens if none is set, and checkout stops if the operator still has
                    // not chosen one.
                    if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide))
                    {
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                            {
                                btnEnterGuide_Click(sender, e);
                            }
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide == null || CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                                return;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // A desk prompt appears only when desk numbers are required, no desk is set
                    // and the business mode is "1"; cancelling that prompt leaves isPassPrompt
                    // false, and the click then does nothing more.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum != 0 && (String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.Bussiness == "1"))
                    {
                        FrmNumPutIn frm = new FrmNumPutIn(4);//桌台输入框
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            string code = frm.Tag as string;
                            CurrUserLogin.CurrSaleTradeInfo.DeskNo = code;
                            isPassPrompt = true;
                        }
                    }
                    else
                    {
                        isPassPrompt = true;
                    }
                    if (isPassPrompt)
                    {
                        // Whether a member was attached is captured before payment, because the
                        // member code is cleared after a completed payment.
                        _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                        FrmPayOutNew frm = null;
                        try
                        {
                            // The payment form is laid over the pnlPos panel, taking its size and
                            // position, and it receives the same member helper as this form.
                            frm = new FrmPayOutNew(false, -999);
                            //获取会员
                            frm.posMemberUtil = posMemberUtil;
                            frm.Owner = belbebex.wpos.App.Components.Util.WindowsControl.Main;
                            frm.Width = pnlPos.Width;
                            frm.Height = pnlPos.Height;
                            frm.Top = pnlPos.Top;
                            frm.Left = pnlPos.Left;
                            frm.SetConPosition();
                            for (int i = 0; i < CurrUserLogin.CurrRetailProdInfo.Count; i++)
                            {
                                if (CurrUserLogin.CurrRetailProdInfo[i].Status == 0)
                                    CurrUserLogin.CurrRetailProdInfo[i].Status = 1;//本应该有的属性
                            }
                            foreach (RetailProdInfo prod in CurrUserLogin.CurrRetailProdInfo)
                            {
                                WXLog.Info($"FormMain页面btnPayOut_Click方法{prod.GoodsName}gg.Amount::{prod.Quantity}行数1795");
                            }
                            DialogResult res = frm.ShowDialog();

                            // A cancelled payment that still empties the cart is handled as
                            // completed, like OK or Yes, and the member display and dine-in label
                            // are reset.
                            if (res == DialogResult.OK || res == DialogResult.Yes || (res == DialogResult.Cancel && CurrUserLogin.CurrRetailProdInfo.Count == 0))
                            {
                                lblVip.Visible = false;
                                btnVip.Visible = true;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = null;
                                CurrUserLogin.CurrSaleTradeInfo.VipName = null;

                                btnwaimai.Enabled = true;
                                btntangshi.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";

                                // A member sale refreshes the body data after it completes, using
                                // the flag captured before the dialog opened.
                                if (_isPreVip)
                                {
                                    RefeshDodyData();
                                }
                            }

                            // The change amount is passed on only when it is nonzero, the trade
                            // was not cancelled, and the cart is now empty.
                            if (frm.changeTotal.CompareTo(0) != 0 && !frm.IsTranCancle && CurrUserLogin.CurrRetailProdInfo.Count == 0)
                            {
                                _frmMainController.SetChangeCap(frm.total, frm.payTotal, frm.changeTotal);
                            }
                        }
                        finally
                        {
                            if (frm != null)
                            {
                                frm.Dispose();
                                frm = null;
                            }
                        }

                        // The hold button reads 挂单 while rows remain and 取单 once the list is
                        // empty.
                        if (myretailListProdView.RowIndex > 0)
                        {
                            bottomControllView1.btnguadan.Text = "挂单";
                        }
                        else
                        {
                            bottomControllView1.btnguadan.Text = "取单";
                        }
                    }
                }
                else if (_sign == 1)//开桌支付按钮 或 直接落单按落单按钮
                {
                    //把已挂单的商品信息保存到数据库
                    bool result = _tradeProdBC.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo);
                    // Status 3 is passed with the whole cart; if the save fails, the cart is kept
                    // and the user is told to retry.
                    if (!result)
                    {
                        WindowsControl.ShowTextWindows("落单保存失败，请重试");
                        return;
                    }
                    // With bPlayStart on, the customer display is switched to its music type and
                    // shows an amount of 0.00.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
                    {
                        CustomerDisplay.DispiayType = CustomerDispiayType.放音乐;
                        CustomerDisplay.DisplayData("0.00", true);
                    }
                    // Print data is prepared from the cart before TradeDataReset clears it, and
                    // the order printout then runs on a separate thread.
                    CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                    if (result)
                    {
                        Thread thread = new Thread(printLD);
                        thread.Start();
                    }
                    // The cart is reset once the sale has been saved.
                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
                    // The second-screen result is shown only when the double-screen option is 1
                    // and the second main window exists.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                    {
                        belbebex.wpos.App.Components.DoubleShow.Screen.View.DoubleScreen.ShowReult(true);
                    }
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
                    {
                        try
                        {
                            // When the scale reads weight automatically, the last weight is set to
                            // zero, so the next sale starts from a zero reading.
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0m;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    CloseClick.Invoke(DialogResult.OK);
                }
            }
            catch (Exception ex)
            {
                WXLog.Error($"点击了【{mark}】按钮后发生异常", ex);
            }
            #endregion
        }
        /// <summary>
        /// Returns true at the first non-deleted line with a discount rate below 100, promotion
        /// type 4, 6, 7 or 11, or a free-goods id above 0; for example a line at rate 95 returns
        /// true. An empty cart, or one with only deleted lines, returns false.
        /// </summary>
        private bool CheckOrderDetail()
        {
            bool hasDiscountOrPromotion = false;//是否有折扣或者促销活动
            try
            {
                foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
                {
                    if (!item.IsDel)
                    {
                        if (item.DscRate < 100 /*商品折扣率*/
                           || item.PromotionType == 4 /*营销活动*/
                           || item.PromotionType == 6 /*适用于阶梯数量整笔折扣*/
                           || item.PromotionType == 7 /*多品覆盖折扣*/
                           || item.PromotionType == 11 /*购物返券*/
                           || item.FreeGoodsId > 0     /*赠送免费货品*/  )
                        {
                            hasDiscountOrPromotion = true;
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // If iterating the lines throws, the error is logged and the value found so far is
                // returned.
                WXLog.Debug("排查当前订单明细是否允许下单过程中产生异常，异常信息：" + ex.ToString());
            }
            return hasDiscountOrPromotion;
        }
    }
}
