/*
 * Runs the payment screen for a sale or a refund. It builds the payment-method buttons on
 * FrmPayOutNew and pages through them, then checks each click before handing it to the form's
 * GetPayInfo and BtnFinishClick. EnterTranOverDeal takes one entry through the method dialogs, the
 * amount limits and the bank-terminal and member-card calls, then through PayChange. PayChange
 * compares the running paid sum with the trade total and appends payment rows through AddPayInfo,
 * and ShowPayLst redraws those rows. Nearly all state is shared through the static CurrUserLogin
 * objects, and amounts are also read back from the form's labels and text boxes, so those must
 * hold current numbers whenever these methods run. TranDscNew, TranDscZhengDan and recalculate
 * rewrite product lines and totals, and the payment checks read those totals afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;
using MetroFramework.Interfaces;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;

using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosConfig;
using System.Diagnostics;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using System.Threading;
using System.Drawing;
using System.Data;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosPrintUtil;


namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    /// <summary>
    /// Keeps one form and one business object for its lifetime. Its paging fields are private, but
    /// every payment and discount method reads and writes the shared CurrUserLogin trade, product
    /// lines and payment rows, so two controllers working at once would see each other's changes.
    /// </summary>
    public class PayOutNewController
    {
        /// <summary>
        /// Holds the tag of the last button that passed PaymentButtonClick's checks.
        /// EnterTranOverDeal reads it to decide whether to drive the bank terminal (CRD) or the
        /// member wallet (HYQB), and clears it before a card swipe so the swipe is not sent twice.
        /// </summary>
        private string payCodeNew = "";

        private int _prodBtnH = 100;
        private int ProdBtnW = 120;
        private int FontCount = 4;
        private int TextSpaceW = 25;
        private int TextSpaceH = 29;
        /// <summary>
        /// Holds the non-cash methods that survive IniBasePage's filters, in PayInfoList order,
        /// starting with the ones placed on page one. The page handlers cut it into slices of six,
        /// so its order fixes which button shows on which page.
        /// </summary>
        private List<PosPayment> ValidPosPayment = new List<PosPayment>();
        /// <summary>
        /// Used only to turn a member's grade id into the trade's VipType when a wallet payment
        /// attaches a member to a trade that had none.
        /// </summary>
        private PosMemberBC _posMemberBc = new PosMemberBC();
        private FrmPayOutNew _frmPayOutNew;
        /// <summary>
        /// Holds the methods picked by InitPages for the current mode. IniBasePage filters them
        /// further before any button is built.
        /// </summary>
        private List<PosPayment> posPayments = new List<PosPayment>();
        /// <summary>
        /// Business object passed in by the form. It saves the finished sale and looks up the
        /// original points and card sequence numbers from an old sale number during a refund.
        /// </summary>
        private PosPayOutNewBC _posPayOutNewBc;
        private int _bigPageSize;
        private int _bigNMax;
        private int _bigPageCount;
        private int _bigPageCurrent;
        private int _bigNCurrent;
        /// <summary>
        /// Holds the change from the last payment that got through PayChange. It is set to 0 before
        /// each entry's checks and copied from the trade only after the payment is recorded, so a
        /// refused entry leaves 0.
        /// </summary>
        public decimal changeTotal;
        /// <summary>
        /// A copy of the direct-bill trade taken just before printing starts. The print thread
        /// reads this copy because the live trade is reset on the calling thread straight after the
        /// thread starts.
        /// </summary>
        public CurrTradeInfo directBillTradeInfocopy;
        
        /// <summary>
        /// Stores the form whose panels and labels the controller fills and the business object
        /// used for saving. Neither argument is checked, and every later method relies on both
        /// being set.
        /// </summary>
        public PayOutNewController(FrmPayOutNew frmPayOutNew, PosPayOutNewBC posPayOutBc)
        {
            _frmPayOutNew = frmPayOutNew;
            _posPayOutNewBc = posPayOutBc;
        }

        /// <summary>
        /// In 退货 only cash and ZDY methods are listed, without the three ZDY methods named here.
        /// </summary>
        public void InitPages()
        {
            // Both branches keep only methods whose paymentstatus is 0. In 退货 mode the list is cut
            // down further by code and by the three display names, and those names are compared
            // exactly.
            if (CurrUserLogin.Mstep.Equals("退货"))
                posPayments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p =>(p.paymentstatus == 0
                                                                                    &&(p.paymentcode.Equals("CSH")||(p.paymentcode.Contains("ZDY")&&!p.paymentname.Equals("惠支付")&&!p.paymentname.Equals("美团支付")&&!p.paymentname.Equals("美团团购")))));
            else
                posPayments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0);


            // With no methods left, nothing is built and the payment panel is emptied. The page
            // buttons are not touched in that case and keep whatever state they had.
            if (posPayments.Count > 0)
            {
                InitPageDate();
            }
            else
            {
                _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Clear();
            }
        }

        /// <summary>
        /// 初始化页
        /// </summary>
        private void InitPageDate()
        {
            IniBasePage();
        }

       /// <summary>
       /// The current page number, counted from 1. IniBasePage resets it to 1, and the page-button
       /// handler moves it up or down by one before rebuilding the buttons.
       /// </summary>
       private int nCurrentPageNum;
       /// <summary>
       /// The number of six-item pages over ValidPosPayment. SetPayControls compares
       /// nCurrentPageNum with it to hide the next-page button on the last page.
       /// </summary>
       private int nPageCount;

       /// <summary>
       /// Set from bDirectBill only after a successful save, so the print thread knows whether to
       /// print the direct-bill tickets before the ordinary receipt.
       /// </summary>
       private bool _isDictBill = false;

        /// <summary>
        /// Page one holds up to 6 other methods in two columns, with cash fixed on the bottom of
        /// four rows. ValidPosPayment keeps every method, page one included, so page n shows items
        /// 6(n-1) to 6n-1.
        /// </summary>
        private void IniBasePage()
        {
            // Counts the non-cash buttons already placed on page one. Its value sets each button's
            // row (iCount / 2) and column (even or odd), and once it passes 5, further methods go
            // to the paging list only.
            int iCount = 0;

            // Methods are tested against the filters in the order below. A method skipped by any
            // filter gets no button on page one and is not added to ValidPosPayment, so it cannot
            // show up on a later page either.
            foreach (PosPayment posPayment in posPayments)
            {
                // CKZF is skipped in every mode, before any of the refund or option checks run.
                if ("CKZF".Equals(posPayment.paymentcode)) //查看储值卡不在pos端应用支付
                {
                    continue;
                }
                // In 退货 mode ZFB and WX are dropped here. The later refund test repeats ZFB and
                // also drops a method whose code is the literal 微信.
                if (CurrUserLogin.Mstep =="退货" &&  ("ZFB".Equals(posPayment.paymentcode) || "WX".Equals(posPayment.paymentcode)))
                {//退货付款方式去掉物流末端支付
                    continue;
                }

                // DJQ is offered only when the BankPosType option is 0. Any other value hides it
                // in both sales and refunds.
                if ("DJQ".Equals(posPayment.paymentcode) && 0 != CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType)//判断是否启用“兑奖券支付”功能
                {
                    continue;
                }
                if(CurrUserLogin.Mstep =="退货" && ("ZFB".Equals(posPayment.paymentcode) || "微信".Equals(posPayment.paymentcode))) //退货时不允许微信和支付宝退现金
                {
                    continue;
                }
                

                //生成除现金前的其他支付方式
                if (iCount > 5 && posPayment.paymentcode != "CSH")
                {
                    // From the seventh non-cash method on, the method is kept only for later pages
                    // and gets no button now. The cash test below is not reached for it, but cash
                    // is excluded from this branch by its own code test.
                    ValidPosPayment.Add(posPayment);
                    continue;
                }

                // Cash never increments iCount and is never added to ValidPosPayment. It therefore
                // takes none of the six page-one places, and it is the one button SetPayControls
                // keeps on every page.
                if (posPayment.paymentcode == "CSH")
                {

                    //生成现金支付方式
                    MetroButton button = new MetroButton();
                    // Cash spans the panel width less 20 pixels on each side, and every row is a
                    // quarter of the panel height less 10. With a 400-pixel-high panel, rows are
                    // 90 high and cash sits at Top 3 × 95 + 5 = 290.
                    button.Width = _frmPayOutNew.payOutKeyView1.paymentPanel.Width - 40;
                    button.Left = 20;
                    button.Height = _frmPayOutNew.payOutKeyView1.paymentPanel.Height / 4 - 10;
                    // Cash takes the full width of row index 3, below three rows of paired
                    // buttons.
                    button.Top = (3) * (button.Height + 5) + 5;
                    button.UseCustomForeColor = true;
                    button.UseCustomBackColor = true;
                    button.BackColor = Color.FromArgb(252, 127, 0);
                    button.ForeColor = Color.White;
                    button.FontSize = MetroButtonSize.Px22;

                    Rectangle rectangle;
                    rectangle = Screen.PrimaryScreen.Bounds;
                    // Screens whose primary display is narrower than 950 pixels get the 16-pixel
                    // font instead of 22, so longer method names still fit on the button.
                    if (rectangle.Width < 950)
                    {
                        button.FontSize = MetroButtonSize.Px16;
                    }
                    button.FontWeight = MetroButtonWeight.Regular;
                    button.Text = posPayment.paymentname;
                    button.Name = posPayment.paymentcode;
                    // The fixed Tag "CSH" is what SetPayControls tests to keep this button.
                    // PaymentButtonClick also passes the Tag, not the Name, to every later check.
                    button.Tag = "CSH";
                    button.Click += PaymentButtonClick;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Add(button);
                }
                else
                {
                    //生成其他支付方式
                    MetroButton button = new MetroButton();
                    // Two buttons share a row, each half the inner width less 10. With a
                    // 400-pixel-wide panel, each is 360 / 2 - 10 = 170 wide, placed at Left 20 or
                    // at 400 - 20 - 170 = 210.
                    button.Width = (_frmPayOutNew.payOutKeyView1.paymentPanel.Width - 40) / 2 - 10;
                    button.Height = _frmPayOutNew.payOutKeyView1.paymentPanel.Height / 4 - 10;
                    // iCount / 2 gives the row. Buttons 0 and 1 go on row 0, 2 and 3 on row 1, and
                    // 4 and 5 on row 2, which is directly above the cash row at index 3.
                    button.Top = (iCount / 2) * (button.Height + 5) + 5;
                    if (iCount % 2 == 0) //偶数位
                    {
                        button.Left = 20;
                    }
                    else
                    {
                        button.Left = _frmPayOutNew.payOutKeyView1.paymentPanel.Width - 20 - button.Width;
                    }
                    button.UseCustomForeColor = true;
                    button.UseCustomBackColor = true;
                    button.BackColor = Color.FromArgb(163, 172, 178);
                    button.ForeColor = Color.White;
                    button.FontSize = MetroButtonSize.Px22;
                    if (Screen.PrimaryScreen.Bounds.Width < 950)
                    {
                        button.FontSize = MetroButtonSize.Px16;
                    }
                    button.FontWeight = MetroButtonWeight.Regular;
                    button.Text = posPayment.paymentname;
                    button.Name = posPayment.paymentcode;
                    button.Tag = posPayment.paymentcode;
                    button.Click += PaymentButtonClick;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Add(button);
                    // Page-one methods are added too, so slice 0 to 5 of ValidPosPayment matches
                    // the buttons built here, and page 1 can be rebuilt from the list after going
                    // back.
                    ValidPosPayment.Add(posPayment);
                    iCount++;
                }
            }

            // Paging always restarts at page 1 after a build. The count is taken after the loop,
            // so it covers page one and every overflow method.
            nCurrentPageNum = 1;
            // The page count rounds up: 14 methods give 3 pages.
            nPageCount = ((ValidPosPayment.Count % 6) > 0) ? ((ValidPosPayment.Count / 6) + 1) : (ValidPosPayment.Count / 6);
            // Page buttons are wired and shown only when there is more than one page. The previous
            // button starts hidden because the first page is showing.
            if (nPageCount > 1)
            {
                //上下页按钮
                _frmPayOutNew.NextPageButton.Click += PageButtonClick;
                _frmPayOutNew.NextPageButton.Visible = true;
                _frmPayOutNew.PrePageButton.Click += PageButtonClick;
                _frmPayOutNew.PrePageButton.Visible = false;

            }

        }

        //支付方式翻页
        private void PageButtonClick(object sender, EventArgs e)
        {
            // Both page buttons share this handler, and a sender that is not a MetroButton is
            // ignored. The direction is read from the button's Tag, which must be set, or ToString
            // throws.
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                // The test is whether "NextPage" contains the tag, not whether they are equal.
                if ("NextPage".Contains(btn.Tag.ToString()))//判断按钮类型;按下列表页面下一页按钮
                {
                    // The page number moves first and the slice is worked out from it. Keeping it
                    // within nPageCount depends on SetPayControls hiding the next button once the
                    // last page is shown.
                    nCurrentPageNum = nCurrentPageNum + 1;//当前页号增加
                    int iCount = ValidPosPayment.Count;//检查超限
                    int iIndex = 0;
                    // The end index is clamped to the list length so the last, shorter page stops
                    // at the list end instead of reading past it.
                    if ((nCurrentPageNum * 6) > iCount)
                    {
                        iIndex = ValidPosPayment.Count;
                    }
                    else
                    {
                        iIndex = nCurrentPageNum * 6;
                    }
                    // The last page stops at the list end: with 14 methods, page 3 covers 12 to
                    // 13.
                    SetPayControls(6 * (nCurrentPageNum - 1), iIndex);//更新控件
                }
                else //按下列表页面上一页按钮
                {
                    // Going back from page 2 gives a start of 0 and an end of 6, which is page
                    // one's slice. SetPayControls returns early only for a negative start.
                    nCurrentPageNum = nCurrentPageNum - 1;//当前页号减少
                    // Going back always lands on a full earlier page, so start + 6 stays in range.
                    SetPayControls(6 * (nCurrentPageNum - 1), (6 * (nCurrentPageNum - 1)) + 6);//update panel
                }
            }
        }

        /// <summary>
        /// 设置支付方法控件
        /// </summary>
        /// <param name="nStartIndex">开始位置</param>
        /// <param name="nEndIndex">结束位置</param>
        private void SetPayControls(int nStartIndex, int nEndIndex)
        {
            // A page before the first has a negative start and changes nothing.
            if (nStartIndex < 0)
            {
                return;
            }

            // Button visibility comes from nCurrentPageNum, so callers must change the page number
            // before calling. On page 1 of 1 both buttons are hidden.
            if (nCurrentPageNum == nPageCount)
            {
                _frmPayOutNew.NextPageButton.Visible = false;
            }
            else
            {
                _frmPayOutNew.NextPageButton.Visible = true;
            }
            if (nCurrentPageNum != 1)
            {
                _frmPayOutNew.PrePageButton.Visible = true;
            }
            else
            {
                _frmPayOutNew.PrePageButton.Visible = false;
            }
            // The buttons are copied into a list before any is removed, because removing controls
            // while enumerating the live collection would change that collection during the loop.
            List<MetroButton> metroButtonList = _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.OfType<MetroButton>().Select(c => c).ToList();
            foreach (MetroButton btn in metroButtonList)
            {
                // The cash button is tagged "CSH" and stays, while every other button is rebuilt
                // for the page.
                if (!"CSH".Equals(btn.Tag.ToString()))
                {
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Remove(btn);
                }
            }

            int iCount = 0;
            // The indices refer to ValidPosPayment. nEndIndex is exclusive and must not exceed the
            // list count, so the caller must clamp it as the next-page branch does.
            for (int i = nStartIndex; i < nEndIndex; i++)
            {
                PosPayment posPayment = ValidPosPayment[i];
              

                //生成现金之后的支付方式
                MetroButton button = new MetroButton();
                button.Width = (_frmPayOutNew.payOutKeyView1.paymentPanel.Width - 40) / 2 - 10;
                button.Height = _frmPayOutNew.payOutKeyView1.paymentPanel.Height / 4 - 10;
                // iCount restarts at 0 for every page, so page buttons use the same three-row,
                // two-column grid as page one, with the kept cash button in the fourth row below
                // them.
                button.Top = (iCount / 2) * (button.Height + 5) + 5;
                if (iCount % 2 == 0) //偶数位
                {
                    button.Left = 20;
                }
                else
                {
                    button.Left = _frmPayOutNew.payOutKeyView1.paymentPanel.Width - 20 - button.Width;
                }
                button.UseCustomForeColor = true;
                button.UseCustomBackColor = true;
                button.BackColor = Color.FromArgb(163, 172, 178);
                button.ForeColor = Color.White;
                button.FontSize = MetroButtonSize.Px22;
                button.FontWeight = MetroButtonWeight.Regular;
                button.Text = posPayment.paymentname;
                button.Name = posPayment.paymentcode;
                button.Tag = posPayment.paymentcode;
                // Each rebuilt button gets a new Click handler, and the buttons removed above are
                // dropped along with their handlers.
                button.Click += PaymentButtonClick;
                _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Add(button);
                iCount++;
            }
        }

        /// <summary>
        /// 鼠标移动到支付按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightMouseMoveEvents(object sender, System.EventArgs e)
        {
            // Finds the sender among the panel's controls and narrows it into a 20-pixel strip at
            // the right edge, labelled ">".
            MetroButton btn = (MetroButton)sender;
            int nCount = _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (_frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Equals(btn))
                {
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Left = _frmPayOutNew.payOutKeyView1.paymentPanel.Width - 20;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Width = 20;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Text = ">";
                }
            }
        }

        /// <summary>
        /// Narrows the sender to 20 pixels labelled "&lt;" and keeps its left position, so the
        /// strip stays on its own side.
        /// </summary>
        private void LeftMouseMoveEvents(object sender, System.EventArgs e)
        {
            MetroButton btn = (MetroButton)sender;
            int nCount = _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (_frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Equals(btn))
                {
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Width = 20;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Text = "<";
                }
            }
        }

        /// <summary>
        /// Shrinks the sender to a blank 8-pixel strip placed 10 pixels in from the panel's right
        /// edge.
        /// </summary>
        private void RightMouseLeaveEvents(object sender, System.EventArgs e)
        {
            MetroButton btn = (MetroButton)sender;
            int nCount = _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (_frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Equals(btn))
                {
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Left = _frmPayOutNew.payOutKeyView1.paymentPanel.Width - 10;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Width = 8;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Text = "";
                }
            }
        }

        /// <summary>
        /// Shrinks the sender to a blank 8-pixel strip and keeps its left position.
        /// </summary>
        private void LeftMouseLeaveEvents(object sender, System.EventArgs e)
        {
            MetroButton btn = (MetroButton)sender;
            int nCount = _frmPayOutNew.payOutKeyView1.paymentPanel.Controls.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (_frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Equals(btn))
                {
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Width = 8;
                    _frmPayOutNew.payOutKeyView1.paymentPanel.Controls[i].Text = "";
                }
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order: overpayment, server connection, the MD shortcut, then
        /// the voucher use limit. The first check that fails returns, so only a click that passes
        /// every check reaches GetPayInfo and BtnFinishClick.
        /// </summary>
        public void PaymentButtonClick(object sender, EventArgs e)
        {
            MetroButton clickButton = sender as MetroButton;
            // Every MetroButton in the form's top panel is reset to one fixed grey before the
            // click is checked, whether or not the click goes on to succeed.
            foreach (object obj in _frmPayOutNew.toppanel.Controls)
            {
                if (obj is MetroButton)
                {
                    MetroButton btn = obj as MetroButton;
                    btn.BackColor = Color.FromArgb(162, 171, 177);
                }
            }
            // A sender that is not a MetroButton gets only the colour reset. Each later step reads
            // the clicked button's Tag, which must be a string.
            if (clickButton != null)
            {

                try
                {
                    // The overpayment rule is checked before any other dialog opens. An exception
                    // here logs and ignores the click.
                    bool isOk = CheckCurrPayCanToCK(clickButton.Tag.ToString());
                    if (isOk == false)
                    {
                        string msgstr = "当前支付方式不允许输入金额大于应付金额，请重新输入";
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit(msgstr, false);
                        frmd.ShowDialog();
                        return;
                    }
                }
                catch (Exception)
                {
                    WXLog.Debug("支付宝支付过程中，产生异常");
                    return;
                }
                
                
                // Points and member wallet need the cloud connection and are refused without it.
                if ((("JF".Contains(clickButton.Tag.ToString()) || "HYQB".Contains(clickButton.Tag.ToString())) && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect == false))
                {//如果当前支付方式为积分支付和会员支付，并且服务器链接异常，则提示连接异常
                    string msgstr = "服务器连接异常，请稍后再试";
                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                    frmd.SetInit(msgstr, false);
                    frmd.ShowDialog();
                    return;
                }

                // MD always pays the whole sale total, whatever amount was keyed.
                if ("MD".Equals(clickButton.Tag.ToString()))
                {
                    _frmPayOutNew.GetPayInfo(clickButton.Tag as string);
                    _frmPayOutNew.tmpPayInfo.PayTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                    _frmPayOutNew.metroButton1_Click();
                    return;
                }

                payCodeNew = clickButton.Tag as string;
                // The clicked code is looked up again in PayInfoList to read its voucher settings.
                // A code missing from the list skips the voucher limit entirely and goes straight
                // on.
                PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == payCodeNew).FirstOrDefault();
                if (payment != null)
                {
                    //判断是否使用代金卷支付方式
                    if (payment.isvoucher == 1 && payment.isvoucher.HasValue)
                    {
                        // Voucher methods limit how often they may appear in one trade. The count
                        // is taken over the payment rows already recorded with the same method id.
                        int count = 0;
                        count = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.id == payment.id).Count();
                        // fixnum is the per-trade limit, and a null or zero fixnum means no limit.
                        // With fixnum 2 and two rows already recorded, count 2 >= 2 refuses a
                        // third click, while one recorded row lets it through.
                        if ((payment.fixnum != 0 || !payment.fixnum.HasValue) && (decimal)count >= payment.fixnum && payment.fixnum.HasValue)//单笔交易限制使用次数
                        {
                            string msg = "当前支付方式单笔限" + count.ToString() + "次";
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit(msg, false);
                            frmd.ShowDialog();
                            return;
                        }
                    }
                }
                // GetPayInfo receives the clicked code before BtnFinishClick runs, so the form
                // works with the selected method from there on.
                _frmPayOutNew.GetPayInfo(clickButton.Tag as string);
                _frmPayOutNew.BtnFinishClick();
            }
        }

        /// <summary>
        /// Spreads DscTotal over the lines in proportion, as AutoDsc or DscTran according to
        /// IsAutoDsc. Rounding leftovers go to lines in GoodsId order, so the amounts spread always
        /// sum to DscTotal when the lines can absorb it.
        /// </summary>
        public List<RetailProdInfo> TranDscNew(List<RetailProdInfo> retailprodinfo, decimal DscTotal, bool AIsPrn, decimal CanDscTotal, bool isDis, bool IsAutoDsc = true)
        {
            // Shared running state for all three passes. DscWeight is the share taken off,
            // TranDscTotal is the amount spread so far and later the amount left, and DscNum is
            // the current line's share.
            decimal DscWeight = 0.0m;
            decimal TranDscTotal = 0.0m;
            decimal DscNum = 0;
            decimal DscAmt = 0;
            decimal DscQuan = 0.0m;
            decimal ReFundWeight = 0.0m;
            if (CanDscTotal.CompareTo(0.0M) != 0)
            {
                // The weight is the share of the discountable amount being taken off: 10.00 of
                // 200.00 gives 0.05. It stays 0 when CanDscTotal is 0 and is capped at plus or
                // minus 1, so no line loses more than its own amount.
                DscWeight = DscTotal / CanDscTotal;
            }
            if (DscWeight.CompareTo(1.00M) > 0)
            {
                DscWeight = 1.00M;
            }
            else if (DscWeight.CompareTo(-1.00M) < 0)
            {
                DscWeight = -1.00M;
            }
            DscAmt = DscTotal;
            // Total is first reset to PreTotal, so calling this again replaces the earlier
            // whole-order discount instead of adding to it.
            CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.PreTotal;
            // TranDsc on the trade records the whole requested amount, even when the lines end up
            // absorbing less of it.
            CurrUserLogin.CurrSaleTradeInfo.TranDsc = DscAmt;

            if (AIsPrn)
            {
                // The trade Total is lowered by the request only when AIsPrn is set. Otherwise
                // Total stays at the PreTotal value assigned just above.
                CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - DscAmt;
            }

            string DscFlag = "0";


            // Package lines are left out of every pass. The lines are changed in place, so the
            // returned list is the same list object the caller passed in.
            List<RetailProdInfo> retaileprodinfo = retailprodinfo.FindAll(k => k.IsPackageRetail == false);
            foreach (RetailProdInfo r in retaileprodinfo)
            {
                if (r.IsDel == true)
                {
                    continue;
                }
                if (r.IsRefund == true)
                {
                    continue;
                }
                // A ReFundAmount of exactly 1 skips the line in this first pass. The later passes
                // instead skip lines where Quantity minus ReFundAmount is 0.
                if (r.ReFundAmount == 1)
                {
                    continue;
                }
                // The second character of PControl is read as the line's discount flag, and "1"
                // keeps the line out of the spread. A null or one-character PControl counts as
                // "0".
                if (r.PControl != null && r.PControl.Length >= 2)
                {
                    DscFlag = r.PControl.Substring(1, 1);
                }
                else
                {
                    DscFlag = "0";
                }
                // remainder is the fractional part of ten times the line amount: 12.34 gives 0.4.
                // When AIsPrn is false, only lines whose amount has a digit beyond the tenths by
                // more than 0.09 take a share.
                decimal remainder = Math.Abs(r.PreTotal * 10);
                remainder -= Math.Truncate(remainder);
                if (!(!r.IsFree && DscFlag != "1" && AIsPrn != false || (!AIsPrn && !r.IsFree && remainder.CompareTo(0.09M) > 0)))
                {
                    continue;
                }
                // Lines fully refunded are skipped. This also prevents division by zero in the
                // refund weight when Quantity is 0.
                if (r.Quantity - r.ReFundAmount == 0)
                {
                    continue;
                }
                // Only the quantity not refunded shares the discount: 4 bought with 1 refunded
                // gives a weight of 0.75.
                ReFundWeight = Convert.ToDecimal(r.Quantity - r.ReFundAmount) / r.Quantity;
                //整单折扣如果存在分摊优惠的促销，商品的优惠价不应去分摊整单的优惠
                //按促销的影响金额优惠
                if (isDis)
                {
                    // The line's base is Total less MljTotal and any earlier DscTran, and with
                    // isDis flavour charges are removed too. A base of 60.00 with nothing refunded
                    // and a DscWeight of 0.05 gets a share of 3.00.
                    DscNum = Math.Round((r.Total - r.MljTotal - r.DscTran - r.flavor_price * r.Quantity) * ReFundWeight * DscWeight, 2);
                }
                else
                {
                    DscNum = Math.Round((r.Total - r.MljTotal - r.DscTran) * ReFundWeight * DscWeight, 2);
                }
                // Total goes back to PreTotal and then only DscTran is subtracted. With IsAutoDsc,
                // the share changes AutoDsc and DscTotal but leaves Total at PreTotal less
                // DscTran.
                r.Total = r.PreTotal;
                if (IsAutoDsc == true)
                {
                    r.AutoDsc = Math.Round((r.AutoDsc + DscNum), 2);
                }
                else
                {
                    // DscTran accumulates, so the new share is added to any manual discount
                    // already on the line before Total is recomputed from PreTotal.
                    r.DscTran = r.DscTran + DscNum;
                }
                r.DscTotal = r.DscTotal + DscNum;
                r.Total = r.Total - r.DscTran;
                TranDscTotal += DscNum;
            }

            // Rounding each line to 2 decimals can miss the target. For example, 10.00 over three
            // equal lines gives 3.33 × 3 = 9.99, and the 0.01 left goes to the first line by
            // GoodsId.
            if (TranDscTotal.CompareTo(DscTotal) != 0)
            {
                //折扣额差额
                TranDscTotal = DscTotal - TranDscTotal;
                // The leftover pass walks the lines sorted by GoodsId, so the same cart always
                // puts its rounding difference on the same line.
                List<RetailProdInfo> RetailProdInfo0 = retailprodinfo.FindAll(k => k.IsPackageRetail == false).OrderBy(v => v.GoodsId).ToList();
                foreach (RetailProdInfo r in RetailProdInfo0)
                {
                    if (r.IsDel == true)
                    {
                        continue;
                    }
                    // Lines with nothing left after refunds are skipped before ReFundWeight
                    // divides by Quantity.
                    if (r.Quantity - r.ReFundAmount == 0)
                    {
                        continue;
                    }
                    if (r.IsRefund == true)
                    {
                        continue;
                    }
                    if (r.PControl != null && r.PControl.Length >= 2)
                    {
                        DscFlag = r.PControl.Substring(1, 1);
                    }
                    else
                    {
                        DscFlag = "0";
                    }
                    // Eligibility here reads the current Total, which already includes the first
                    // pass's change, instead of PreTotal as in the first pass.
                    decimal remainder = Math.Abs(r.Total * 10);
                    remainder -= Math.Truncate(remainder);
                    ReFundWeight = Convert.ToDecimal(r.Quantity - r.ReFundAmount) / r.Quantity;
                    // total is the amount the line can still absorb, scaled to the quantity not
                    // refunded. A line of 40.00 with 1 of 4 refunded can take up to 30.00.
                    decimal total = r.Total * ReFundWeight;
                    if (!r.IsFree && DscFlag != "1" && AIsPrn != false || (!AIsPrn && !r.IsFree && remainder.CompareTo(0.09M) > 0))
                    {
                        DscNum = 0;
                        // For positive lines a share never exceeds the line's remaining amount,
                        // and the rest carries to the next line. Negative refund lines use the
                        // mirrored comparison.
                        if (total.CompareTo(0) > 0)
                        {
                            //优惠后金额<=优惠额差额
                            if (total.CompareTo(TranDscTotal) >= 0)
                            {
                                // The whole leftover fits on this line. With 0.01 left and 12.00
                                // available, the line takes 0.01, TranDscTotal becomes 0 and the
                                // loop stops.
                                DscNum = TranDscTotal;
                                TranDscTotal = 0;
                            }
                            else
                            {
                                // The line cannot take it all, so it gives up its whole available
                                // amount and the rest carries on. With 0.50 left and 0.30
                                // available, the line takes 0.30 and 0.20 moves on.
                                DscNum = total;
                                TranDscTotal -= total;
                            }
                        }
                        else
                        {
                            if (total.CompareTo(TranDscTotal) <= 0)
                            {
                                DscNum = TranDscTotal;
                                TranDscTotal = 0;
                            }
                            else
                            {
                                DscNum = total;
                                TranDscTotal -= total;
                            }
                        }

                        if (IsAutoDsc)
                        {
                            r.AutoDsc = Math.Round((r.AutoDsc + DscNum), 2);
                            r.DscTotal = r.DscTotal + DscNum;
                        }
                        else
                        {
                            r.DscTran = Math.Round((r.DscTran + DscNum), 2);
                            r.DscTotal = r.DscTotal + DscNum;
                        }
                        // Unlike the first pass, Total is reduced directly by the share in both
                        // modes and is rounded to 2 decimals.
                        r.Total = Math.Round((r.Total - DscNum), 2);
                        if (TranDscTotal.CompareTo(0) == 0)
                        {
                            break;
                        }
                    }
                }

                //未优惠的金额
                if (Math.Abs(TranDscTotal).CompareTo(0) > 0)
                {
                    // This last pass catches any amount still left. When AIsPrn is false the digit
                    // test is dropped, and refund lines are not skipped here, so lines the earlier
                    // passes passed over can take part.
                    var retaileprodinfo0 = retailprodinfo.FindAll(k => k.IsPackageRetail == false).OrderBy(v => v.GoodsId).ToList();
                    foreach (RetailProdInfo retailProdInfo in retaileprodinfo0)
                    {
                        if (retailProdInfo.IsDel == true)
                        {
                            continue;
                        }
                        if (retailProdInfo.Quantity - retailProdInfo.ReFundAmount == 0)
                        {
                            continue;
                        }
                        if (retailProdInfo.PControl != null && retailProdInfo.PControl.Length >= 2)
                        {
                            DscFlag = retailProdInfo.PControl.Substring(1, 1);
                        }
                        else
                        {
                            DscFlag = "0";
                        }
                        DscNum = 0;
                        ReFundWeight = Convert.ToDecimal(retailProdInfo.Quantity - retailProdInfo.ReFundAmount) / retailProdInfo.Quantity;
                        decimal total = retailProdInfo.Total * ReFundWeight;
                        if (!retailProdInfo.IsFree && DscFlag != "1" && AIsPrn != false || (!AIsPrn && !retailProdInfo.IsFree))
                        {
                            if (total.CompareTo(0) > 0)
                            {
                                if (total.CompareTo(TranDscTotal) >= 0)
                                {
                                    DscNum = TranDscTotal;
                                    TranDscTotal = 0;
                                }
                                else
                                {
                                    DscNum = total;
                                    TranDscTotal -= total;
                                }
                            }
                            else
                            {
                                if (total.CompareTo(TranDscTotal) <= 0)
                                {
                                    DscNum = TranDscTotal;
                                    TranDscTotal = 0;
                                }
                                else
                                {
                                    DscNum = total;
                                    TranDscTotal -= total;
                                }
                            }
                            if (IsAutoDsc)
                            {
                                retailProdInfo.AutoDsc = Math.Round((retailProdInfo.AutoDsc + DscNum), 2);
                                retailProdInfo.DscTotal = retailProdInfo.DscTotal + DscNum;
                            }
                            else
                            {
                                retailProdInfo.DscTran = Math.Round((retailProdInfo.DscTran + DscNum), 2);
                                retailProdInfo.DscTotal = retailProdInfo.DscTotal + DscNum;
                            }

                            retailProdInfo.Total = Math.Round((retailProdInfo.Total - DscNum), 2);

                            if (TranDscTotal.CompareTo(0) == 0)
                            {
                                break;
                            }
                        }

                    }
                }
            }
            // Any amount no line could absorb stays unassigned, while TranDsc on the trade still
            // shows the full request.
            return retailprodinfo;
        }

        /// <summary>
        /// Whole-order discount written into DscZhengDan. PreTotal is overwritten with the
        /// discounted amount, so the discount stays in later recalculations that start from
        /// PreTotal.
        /// </summary>
        public void TranDscZhengDan(decimal DscTotal, bool isPromtionDis)
        {
            decimal DscWeight = 0.0m;
            decimal TranDscTotal = 0.0m;
            decimal DscNum = 0.0m;
            decimal CanDscTotal = 0.0m;//可以优惠的部分总金额
            decimal ReFundWeight = 0.0m;
            decimal DscAmt = 0.0m;//参与整单优惠的金额
            List<RetailProdInfo> retaileprodinfo = new List<RetailProdInfo>();
            //退货时需要先排除退出去的商品。
            List<string> retailrefund = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsRefund).Select(g => g.RetailLocalId).ToList();
            //促销整单优惠只分摊到促销的商品上
            if (isPromtionDis)
            {
                // For a promotion discount, only lines with IsDscOpen that are not Status 2 and
                // not package lines take part. The base comes from GetDscTotalForDis.
                retaileprodinfo = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsDscOpen == true&&p.IsPackageRetail==false).ToList();
                CanDscTotal = GetDscTotalForDis();
            }
            else
            {
                // For a benefit discount, every live non-package line takes part, except lines
                // whose RetailLocalId matches a refund line. The base comes from
                // GetDscTotalForBenfint.
                retaileprodinfo = CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && P.IsDel == false&&P.IsPackageRetail==false);
                if (retailrefund.Count > 0)
                {
                    // Removal goes by RetailLocalId, so a sale line that shares its id with a
                    // refund line is dropped along with that refund line.
                    retaileprodinfo.RemoveAll(g => retailrefund.Contains(g.RetailLocalId));
                }
                CanDscTotal = GetDscTotalForBenfint();
            }
            // With no eligible lines the method returns before it touches TranDsc or Total on the
            // trade.
            if (retaileprodinfo == null || retaileprodinfo.Count == 0)
            {
                return;
            }

            if (CanDscTotal.CompareTo(0.0M) != 0)
            {
                // The weight and its cap at plus or minus 1 follow TranDscNew. For example, 10.00
                // over a base of 200.00 gives 0.05.
                DscWeight = DscTotal / CanDscTotal;
            }
            if (DscWeight.CompareTo(1.00M) > 0)
            {
                DscWeight = 1.00M;
            }
            else if (DscWeight.CompareTo(-1.00M) < 0)
            {
                DscWeight = -1.00M;
            }
            DscAmt = DscTotal;

            CurrUserLogin.CurrSaleTradeInfo.TranDsc = DscAmt;

            // The whole-order amount is taken off the running Total here, not reset from PreTotal
            // as in TranDscNew.
            CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - DscAmt;

            string DscFlag = "0";

            foreach (RetailProdInfo r in retaileprodinfo)
            {
                if (r.IsDel == true)
                {
                    continue;
                }
                if (r.IsRefund == true)
                {
                    continue;
                }

                if (r.PControl != null && r.PControl.Length >= 2)
                {
                    DscFlag = r.PControl.Substring(1, 1);
                }
                else
                {
                    DscFlag = "0";
                }
                // Each line restarts from PreTotal. PreTotal holds the result of any earlier call,
                // so a second call spreads its amount on top of the first rather than replacing
                // it.
                r.Total = r.PreTotal;
                decimal remainder = Math.Abs(r.Total * 10);
                remainder -= Math.Truncate(remainder);
                // Unlike TranDscNew, there is no AIsPrn or digit test here. Any non-free line
                // whose flag is not "1" and that has quantity left takes a share.
                if ((!r.IsFree && DscFlag != "1" && (r.Quantity - r.ReFundAmount != 0)))
                {
                    ReFundWeight = Convert.ToDecimal(r.Quantity - r.ReFundAmount) / r.Quantity;//退货数量的权重
                    //整单折扣如果存在分摊优惠的促销，商品的优惠价不应去分摊整单的优惠
                    //按促销的影响金额优惠
                    if (isPromtionDis)
                    {
                        DscNum = Math.Round((r.Total - r.MljTotal - r.flavor_price * r.Quantity) * ReFundWeight * DscWeight, 2);
                    }
                    else
                    {
                        DscNum = Math.Round((r.Total - r.MljTotal) * ReFundWeight * DscWeight, 2);
                    }
                    // The main pass replaces DscZhengDan with the new share, while the leftover
                    // passes below add to it.
                    r.DscZhengDan = DscNum;
                    r.Total = r.Total - DscNum;
                    r.PreTotal = r.Total;
                    TranDscTotal += DscNum;
                }
            }
            if (TranDscTotal.CompareTo(DscTotal) != 0)
            {
                //折扣额差额
                TranDscTotal = DscTotal - TranDscTotal;
                // With a table-service refund the leftover stays on the filtered lines. Otherwise
                // it goes over all non-package lines by GoodsId.
                var lstR = (retailrefund.Count > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable == true) ? retaileprodinfo : CurrUserLogin.CurrRetailProdInfo.FindAll(k => k.IsPackageRetail == false).OrderBy(v => v.GoodsId).ToList();
                // This pass has no IsRefund test. When it walks the full list, refund lines can
                // therefore take part of the leftover.
                foreach (RetailProdInfo r in lstR)
                {
                    if (r.IsDel == true)
                    {
                        continue;
                    }
                    if (r.Quantity - r.ReFundAmount == 0)
                    {
                        continue;
                    }
                    if (r.PControl != null && r.PControl.Length >= 2)
                    {
                        DscFlag = r.PControl.Substring(1, 1);
                    }
                    else
                    {
                        DscFlag = "0";
                    }
                    decimal remainder = Math.Abs(r.Total * 10);
                    remainder -= Math.Truncate(remainder);
                    ReFundWeight = Convert.ToDecimal(r.Quantity - r.ReFundAmount) / r.Quantity;//退货数量的权重
                    decimal total = r.Total * ReFundWeight;
                    if (!r.IsFree && DscFlag != "1")
                    {
                        DscNum = 0;
                        if (total.CompareTo(0) > 0)
                        {
                            //优惠后金额<=优惠额差额
                            if (total.CompareTo(TranDscTotal) >= 0)
                            {
                                DscNum = TranDscTotal;
                                TranDscTotal = 0;
                            }
                            else
                            {
                                DscNum = total;
                                TranDscTotal -= total;
                            }
                        }
                        else
                        {
                            if (total.CompareTo(TranDscTotal) <= 0)
                            {
                                DscNum = TranDscTotal;
                                TranDscTotal = 0;
                            }
                            else
                            {
                                DscNum = total;
                                TranDscTotal -= total;
                            }
                        }
                        // Leftover shares are added to AutoDsc as well as to DscZhengDan, whereas
                        // the main pass writes only DscZhengDan.
                        r.AutoDsc = Math.Round((r.AutoDsc + DscNum), 2);
                        r.DscZhengDan = r.DscZhengDan + DscNum;
                        r.Total = Math.Round((r.Total - DscNum), 2);
                        r.PreTotal = r.Total;
                        if (TranDscTotal.CompareTo(0) == 0)
                        {
                            break;
                        }
                    }
                }
                //未优惠的金额
                if (Math.Abs(TranDscTotal).CompareTo(0) > 0)
                {
                    // The final pass goes over the filtered lines sorted by GoodsId and places any
                    // amount the previous pass could not.
                    foreach (RetailProdInfo retailProdInfo in retaileprodinfo.FindAll(p => p.IsPackageRetail == false).OrderBy(v => v.GoodsId).ToList())
                    {
                        if (retailProdInfo.IsDel == true)
                        {
                            continue;
                        }
                        if (retailProdInfo.Quantity - retailProdInfo.ReFundAmount == 0)
                        {
                            continue;
                        }
                        if (retailProdInfo.PControl != null && retailProdInfo.PControl.Length >= 2)
                        {
                            DscFlag = retailProdInfo.PControl.Substring(1, 1);
                        }
                        else
                        {
                            DscFlag = "0";
                        }
                        DscNum = 0;
                        ReFundWeight = Convert.ToDecimal(retailProdInfo.Quantity - retailProdInfo.ReFundAmount) / retailProdInfo.Quantity;//退货数量的权重
                        decimal total = retailProdInfo.Total * ReFundWeight;
                        if (retailProdInfo.IsFree == false && DscFlag != "1")
                        {
                            if (total.CompareTo(0) > 0)
                            {
                                if (total.CompareTo(TranDscTotal) >= 0)
                                {
                                    DscNum = TranDscTotal;
                                    TranDscTotal = 0;
                                }
                                else
                                {
                                    DscNum = total;
                                    TranDscTotal -= total;
                                }
                            }
                            else
                            {
                                if (total.CompareTo(TranDscTotal) <= 0)
                                {
                                    DscNum = TranDscTotal;
                                    TranDscTotal = 0;
                                }
                                else
                                {
                                    DscNum = total;
                                    TranDscTotal -= total;
                                }
                            }
                            retailProdInfo.AutoDsc = Math.Round((retailProdInfo.AutoDsc + DscNum), 2);
                            retailProdInfo.DscZhengDan = retailProdInfo.DscZhengDan + DscNum;
                            retailProdInfo.Total = Math.Round((retailProdInfo.Total - DscNum), 2);
                            retailProdInfo.PreTotal = retailProdInfo.Total;
                            if (TranDscTotal.CompareTo(0) == 0)
                            {
                                break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 获取当前可以整单优惠的总金额
        /// </summary>
        /// <returns></returns>
        private decimal GetDscTotalForBenfint()
        {
            decimal CanDscTotal = 0m;
            // Status 2 lines and deleted lines never count. Package lines are not excluded from
            // this base.
            List<RetailProdInfo> retaileprodinfo = CurrUserLogin.CurrRetailProdInfo.FindAll(P => P.Status != 2 && P.IsDel == false);
            // The discountable amount is sales minus refunds. MLYX lines count without their
            // automatic, whole-order and promotion discounts, and the same amounts are put back
            // for refunded MLYX lines.
            CanDscTotal = retaileprodinfo.FindAll(p => p.IsRefund == false).Sum(p => p.Total) - retaileprodinfo.FindAll(p => p.IsRefund == true).Sum(p => p.Total)//折扣掉的金额
                   - retaileprodinfo.FindAll(p => p.IsRefund == false && p.PromotionType == (int)eFuturePromotionType.MLYX).Sum(p => p.AutoDsc)
                   - retaileprodinfo.FindAll(p => p.IsRefund == false && p.PromotionType == (int)eFuturePromotionType.MLYX).Sum(p => p.DscZhengDan)
                   - retaileprodinfo.FindAll(p => p.IsRefund == false && p.PromotionType == (int)eFuturePromotionType.MLYX).Sum(p => p.MljTotal)
                   + retaileprodinfo.FindAll(p => p.IsRefund == true && p.PromotionType == (int)eFuturePromotionType.MLYX).Sum(p => p.AutoDsc)
                   + retaileprodinfo.FindAll(p => p.IsRefund == true && p.PromotionType == (int)eFuturePromotionType.MLYX).Sum(p => p.DscZhengDan)
                   + retaileprodinfo.FindAll(p => p.IsRefund == true && p.PromotionType == (int)eFuturePromotionType.MLYX).Sum(p => p.MljTotal);

            // Outside table service, the gift value of buy-with-gift lines is also left out.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                CanDscTotal -= retaileprodinfo.FindAll(p => p.IsRefund == false && p.PromotionType == (int)eFuturePromotionType.LP).Sum(p => p.MljTotal);//减去买赠优惠部份
            }
            return CanDscTotal;
        }

        /// <summary>
        /// 获取可参加整单促销的总金额
        /// </summary>
        /// <returns></returns>
        private decimal GetDscTotalForDis()
        {
            // Counts only lines open to discount. DscFlag "0", PControl second character "1", and
            // overflow lines (DscFlag "7") are left out. Refund lines are subtracted.
            decimal CanDscTotal = 0m;
            // Uses the same line filter as the promotion branch of TranDscZhengDan, but package
            // lines are not excluded here.
            List<RetailProdInfo> retaileprodinfo = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsDscOpen == true).ToList();
            foreach (RetailProdInfo r in retaileprodinfo)
            {
                if (r.IsDel == true)
                {
                    continue;
                }
                if (r.DscFlag == "0")
                {
                    continue;
                }
                if (r.PControl != null && r.PControl.Length >= 2)
                {
                    if (r.PControl.Substring(1, 1) == "1")
                    {
                        continue;
                    }
                }
                if (r.DscFlag == "7")
                {
                    continue;
                }
                if (!r.IsRefund)
                {
                    // Each line adds what is left after its automatic, whole-order and promotion
                    // discounts and its flavour charges. PreTotal 50, AutoDsc 2, MljTotal 5 and
                    // flavour 1 × 3 give 50 - 2 - 0 - 5 - 3 = 40.
                    CanDscTotal += r.PreTotal - r.AutoDsc - r.DscZhengDan - r.MljTotal - r.flavor_price * r.Quantity;
                }
                else
                {
                    CanDscTotal -= r.PreTotal - r.AutoDsc - r.DscZhengDan - r.MljTotal - r.flavor_price * r.Quantity;
                }


            }
            return CanDscTotal;

        }

        /// <summary>
        /// 检查当前交易方式是否可以出长款
        /// </summary>
        /// <param name="sPayCode">支付方式编码</param>
        private bool CheckCurrPayCanToCK(string sPayCode)
        {
            // Starts as allowed, and only the branches below can refuse. A code that matches
            // neither group is always allowed.
            bool result = true;
            try
            {
                // These codes may not exceed the outstanding amount outside 退货. The test is
                // whether the code is contained in each literal string.
                if ("ZFB".Contains(sPayCode) ||
                   "CRD".Contains(sPayCode) ||
                   "WX".Contains(sPayCode) ||
                    "JF".Contains(sPayCode) ||
                    "HYQB".Contains(sPayCode) ||
                    "HZF".Contains(sPayCode))
                {
                    // In 退货 mode this whole group of codes is allowed without comparing any
                    // amounts.
                    if (CurrUserLogin.Mstep != "退货")
                    {
                        // Both values are read from the screen. Text that cannot be parsed throws,
                        // and the catch then refuses the payment.
                        decimal Balance = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text);
                        decimal TxtPayTotal = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.txtPayOut.Text);
                        // Equal values pass and only a larger keyed amount is refused. A txtPayOut
                        // of 50.00 against a labWF of 45.00 is refused, while 45.00 passes.
                        if (TxtPayTotal > Balance)
                        {
                            return false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }

                // ZDY codes must be configured. Only non-voucher ZDY codes are refused above the
                // balance; vouchers may exceed it.
                if (sPayCode.Contains("ZDY") &&
                    CurrUserLogin.Mstep != "退货")
                {
                    // The code must match a configured method exactly, although the ZDY test just
                    // above uses Contains.
                    PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == sPayCode).FirstOrDefault();
                    if (payment == null)//未配置当前支付方式
                    {
                        return false;
                    }
                    else
                    {
                        //自定义支付方式不允许寻长款
                        decimal Balance = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text);
                        decimal TxtPayTotal = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.txtPayOut.Text);
                        if (TxtPayTotal > Balance)
                        {
                            // A null isvoucher is treated as a voucher here, so such a method may
                            // exceed the balance as well.
                            if (payment.isvoucher == 0 && payment.isvoucher.HasValue)
                            {
                                return false;
                            }
                        }
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                WXLog.Debug("是否允许产生长款支付过程中，产生异常;ex:" + e.ToString());
                return false;
            }
            return result;
        }

        /// <summary>
        /// 计算当前交易合计金额
        /// </summary>
        /// <param name="CustShowFlag"></param>
        /// <param name="retailProdInfos"></param>
        /// <param name="IsAllow"></param>
        public void CalculateTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, bool IsAllow = true)
        {
            // Delegates to CalTotal. IsAllow is accepted, but CalTotal passes fixed true values on
            // to PosCalculate.
            CalTotal(CustShowFlag, retailProdInfos, IsAllow);
        }

        /// <summary>
        /// Static form of CalculateTotal. It ignores CustShowFlag and IsAllow and always calls
        /// PosCalculate.CalTotal with both trailing flags set to true.
        /// </summary>
        public static void CalTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, bool IsAllow = true)
        {
            PosCalculate.CalTotal(CustShowFlag, retailProdInfos, true, true);
        }

        /// <summary>
        /// 获取当前可以优惠的总金额
        /// </summary>
        /// <param name="retaileprodinfo"></param>
        /// <returns></returns>
        public decimal GetCurrCanDscTotal(List<RetailProdInfo> retaileprodinfo)
        {
            // Uses the same tests as GetDscTotalForDis, but the lines come from the caller and
            // flavour charges stay in the base.
            decimal CanDscTotal = 0m;
            foreach (RetailProdInfo r in retaileprodinfo)
            {
                if (r.IsDel == true)
                {
                    continue;
                }
                if (r.DscFlag == "0")
                {
                    continue;
                }
                if (r.PControl != null && r.PControl.Length >= 2)
                {
                    if (r.PControl.Substring(1, 1) == "1")
                    {
                        continue;
                    }
                }
                if (r.DscFlag == "7")
                {
                    continue;
                }
                if (!r.IsRefund)
                {
                    CanDscTotal += r.PreTotal - r.AutoDsc - r.DscZhengDan - r.MljTotal;
                }
                else
                {
                    CanDscTotal -= r.PreTotal - r.AutoDsc - r.DscZhengDan - r.MljTotal;
                }
            }
            return CanDscTotal;
        }

        /// <summary>
        /// 退出结算
        /// </summary>
        public void FuncExit()
        {
            // The overflow line is removed first, and then every recorded payment row is dropped.
            // The other product lines are left as they are.
            ClearOverProd();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
        }

        /// <summary>
        /// 移除溢收商品行
        /// </summary>
        private void ClearOverProd()
        {
            // Only the first overflow line (DscFlag "7") is removed. The loop stops at once so the
            // list is not changed while it is still being walked.
            foreach (RetailProdInfo r in CurrUserLogin.CurrRetailProdInfo)
            {
                if (r.DscFlag == "7")
                {
                    CurrUserLogin.CurrRetailProdInfo.Remove(r);
                    break;
                }
            }
        }

        /// <summary>
        /// 清除自动优惠、满减和整单折扣
        /// </summary>
        public void ClearTranAutoDsc()
        {
            // Running this twice changes nothing the second time, because the three discounts are
            // already 0 and nothing is added or subtracted.
            foreach (RetailProdInfo r in CurrUserLogin.CurrRetailProdInfo)
            {
                // Undoes the automatic, promotion and manual discounts on each line and adds them
                // back to Total, then zeroes them. Whole-order amounts in DscZhengDan are kept.
                r.DscTotal = r.DscTotal - r.AutoDsc - r.MljTotal - r.DscTran;
                r.Total = r.Total + r.AutoDsc + r.MljTotal + r.DscTran;
                r.AutoDsc = 0;
                r.MljTotal = 0;
                r.DscTran = 0;
            }
        }

        /// <summary>
        /// Calls OpenTheBox on a new PosPrintController. The boolean argument is not read.
        /// </summary>
        private void openbox(bool xxx)
        {
            PosPrintController printController = new PosPrintController();
            printController.OpenTheBox();
        }

        /// <summary>
        /// 选择结算方式后完成支付处理
        /// </summary>
        public bool EnterTranOverDeal(HistLsPayDetailEntityInfo tmpPayInfo, decimal paytotal, bool isfinish, int sign, int clickCount, bool bDirectBill = false, decimal YHQamount = 0m)
        {
            // tmpPayInfo is read here, before the try, so a null argument throws to the caller
            // instead of being logged by the catch below.
            WXLog.Debug("选择结算方式-" + tmpPayInfo.PayName);
            // completed turns false only when an exception reaches the outer catch. Every ordinary
            // refusal returns false on its own path.
            bool completed = true;
            try
            {
                // The method dialogs run only outside 退货 mode. A refund goes straight to the
                // change and amount checks below.
                if (CurrUserLogin.Mstep != "退货")
                {
                    // Each of these dialogs can replace the amount or the payment record.
                    // Cancelling any of them returns false before anything is added to the trade.
                    if ("JF".Equals(tmpPayInfo.PayType))
                    {
                        //积分支付
                        MemberPointPay pointPay = new MemberPointPay();
                        pointPay.TmpPayInfo = tmpPayInfo;
                        // The amount goes into the points dialog through Tag and comes back the
                        // same way. The returned value replaces paytotal for the rest of the
                        // method.
                        pointPay.Tag = paytotal;
                        pointPay.SetInit();
                        DialogResult dr = pointPay.ShowDialog();
                        if (DialogResult.OK != dr)
                        {
                            pointPay.Dispose();
                            return false;
                        }
                        paytotal = Convert.ToDecimal(pointPay.Tag);
                        pointPay.Dispose();
                    }
                    else if (tmpPayInfo.PayType.Contains("HYQB"))
                    {
                        //会员钱包支付
                        if (CurrUserLogin.CurrSaleTradeInfo.TotalPay > 0)
                        {
                            // After any part payment, going on needs an OK on this dialog. Any
                            // other answer ends the wallet payment before the member dialog opens.
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit("该订单已部分付款，不支持会员重算");
                            if (frmd.ShowDialog() != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        string strWF = "";
                        // The outstanding label's text is kept so that a cancel can put it back
                        // exactly as it was.
                        strWF = _frmPayOutNew.payOutKeyView1.labWF.Text;
                        // The payment and every product line are deep-copied before the member
                        // dialog. On cancel the copies are restored and totals recalculated,
                        // undoing any member repricing done inside the dialog.
                        HistLsPayDetailEntityInfo payInfoCopy = PosApi.CopyToT<HistLsPayDetailEntityInfo>(tmpPayInfo, new HistLsPayDetailEntityInfo());
                        List<RetailProdInfo> retailCopy = new List<RetailProdInfo>();
                        foreach (RetailProdInfo prod in CurrUserLogin.CurrRetailProdInfo)
                        {
                            retailCopy.Add(PosApi.CopyToT<RetailProdInfo>(prod, new RetailProdInfo()));
                        }
                        // MemberPay receives this controller, the form, the saved label text and
                        // the copied lines, and the payment record is set on it before the dialog
                        // is shown.
                        MemberPay memberPay = new MemberPay(this, _frmPayOutNew, strWF, retailCopy);
                        memberPay.TmpPayInfo = tmpPayInfo;
                        memberPay.Tag = paytotal;
                        memberPay.SetInit();
                        DialogResult dr = memberPay.ShowDialog();
                        if (DialogResult.OK == dr)
                        {
                            // Member details are set on the trade only when no member was on it
                            // before. Otherwise only the paid amount is taken from the dialog.
                            if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
                            {
                                tmpPayInfo = memberPay.TmpPayInfo;
                                CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                                CurrUserLogin.CurrSaleTradeInfo.VipID = tmpPayInfo.VipID;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = tmpPayInfo.vipCode;
                                CurrUserLogin.CurrSaleTradeInfo.VipName = tmpPayInfo.VipName;
                                CurrUserLogin.CurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(memberPay._posMember.gradeid);
                                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = memberPay._posMember.phone1;
                                // For a refund trade (TradeFlag "R"), the amount due is shown
                                // negated so it reads as positive.
                                _frmPayOutNew.retailListProdView1.payOutInforView1.lblGet.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -(CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal) : CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal).ToString("0.00");
                                _frmPayOutNew.retailListProdView1.payOutInforView1.lblZengsong.Text = CurrUserLogin.CurrSaleTradeInfo.FreeTotal.ToString("0.00");
                                _frmPayOutNew.retailListProdView1.payOutInforView1.lblyouhui.Text = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal).ToString("0.00");
                            }
                            // The wallet amount is taken from the dialog's Tag whether or not a
                            // member was already on the trade.
                            paytotal = Convert.ToDecimal(memberPay.Tag);
                            memberPay.Dispose();
                        }
                        else
                        {
                            //取消会员支付，恢复交易信息
                            tmpPayInfo = payInfoCopy;
                            _frmPayOutNew.payOutKeyView1.labWF.Text = strWF;
                            CurrUserLogin.CurrRetailProdInfo.Clear();
                            foreach (RetailProdInfo prod in retailCopy)
                            {
                                CurrUserLogin.CurrRetailProdInfo.Add(PosApi.CopyToT<RetailProdInfo>(prod, new RetailProdInfo()));
                            }
                            // Totals are recomputed with retailCopy, whose values match the
                            // restored lines. Each restored line is a fresh copy, so the live list
                            // shares no objects with retailCopy.
                            PosCalculate.CalTotal(true, retailCopy, true, false);
                            // Placeholder wallet rows with a zero amount, left by the cancelled
                            // dialog, are removed so they do not count as payments.
                            CurrUserLogin.CurrHistLsPayDetailEntityInfo.RemoveAll(v => v.PayTotal == 0 && v.PayType == "HYQB");
                            // PayChange runs again on the restored payment so the paid sum, the
                            // outstanding label and the payment list are rebuilt before false is
                            // returned.
                            PayChange(tmpPayInfo);
                            memberPay.Dispose();
                            return false;
                        }
                    }
                    else if ("ZFB".Equals(tmpPayInfo.PayType))
                    {
                        // PaymentInfoDialog takes 0 here, 1 for WX, and 2 with true for HZF. On
                        // OK, the payment record the dialog returns replaces tmpPayInfo.
                        PaymentInfoDialog payDialog = new PaymentInfoDialog(0, false);
                        payDialog.pay = paytotal;
                        payDialog.TmpPayInfo = tmpPayInfo;
                        payDialog.SetInit();
                        DialogResult dr = payDialog.ShowDialog();
                        if (DialogResult.OK != dr)
                        {
                            payDialog.Dispose();
                            WXLog.Info("支付宝支付窗口已关闭");
                            return false;
                        }
                        tmpPayInfo = payDialog.TmpPayInfo;
                        payDialog.Dispose();
                        WXLog.Info("支付宝支付窗口已关闭");
                    }
                    else if ("WX".Equals(tmpPayInfo.PayType))
                    {
                        PaymentInfoDialog payDialog = new PaymentInfoDialog(1, false);
                        payDialog.pay = paytotal;
                        payDialog.TmpPayInfo = tmpPayInfo;
                        payDialog.SetInit();
                        DialogResult dr = payDialog.ShowDialog();
                        if (DialogResult.OK != dr)
                        {
                            payDialog.Dispose();
                            WXLog.Info("微信支付窗口已关闭");
                            return false;
                        }
                        tmpPayInfo = payDialog.TmpPayInfo;
                        payDialog.Dispose();
                        WXLog.Info("微信支付窗口已关闭");
                    }
                    else if ("HZF".Equals(tmpPayInfo.PayType))
                    {
                        PaymentInfoDialog payDialog = new PaymentInfoDialog(2, true);
                        payDialog.pay = paytotal;
                        payDialog.TmpPayInfo = tmpPayInfo;
                        payDialog.SetInit();
                        DialogResult dr = payDialog.ShowDialog();
                        if (DialogResult.OK != dr)
                        {
                            payDialog.Dispose();
                            WXLog.Info("惠支付窗口已关闭");
                            return false;
                        }
                        tmpPayInfo = payDialog.TmpPayInfo;
                        payDialog.Dispose();
                        WXLog.Info("惠支付窗口已关闭");
                    }
                    else if ("YHQ".Equals(tmpPayInfo.PayType))
                    {
                        FrmYHQPayment yhqPayment = new FrmYHQPayment();
                        yhqPayment.pay = paytotal;
                        // The coupon dialog receives both the keyed amount and the YHQamount
                        // passed in by the caller.
                        yhqPayment.YHQamount = YHQamount;
                        yhqPayment.TmpPayInfo = tmpPayInfo;
                        yhqPayment.SetInit();
                        DialogResult dr = yhqPayment.ShowDialog();
                        if (DialogResult.OK != dr)
                        {
                            yhqPayment.Dispose();
                            WXLog.Info("优惠券核销窗口已关闭");
                            return false;
                        }
                        tmpPayInfo = yhqPayment.TmpPayInfo;
                        // A coupon's value is set by the coupon dialog, not by the keyed amount.
                        paytotal = tmpPayInfo.PayTotal;
                        yhqPayment.Dispose();
                        WXLog.Info("优惠券核销窗口已关闭");
                    }
                }

                //找零确认
                if (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay >= CurrUserLogin.CurrSaleTradeInfo.Total)
                {
                    // Change is worked out before any further check, so it reflects this entry
                    // plus earlier payments. For example, a total of 87.50 paid with 100.00 gives
                    // 12.50 change.
                    CurrUserLogin.CurrSaleTradeInfo.Change = paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay - CurrUserLogin.CurrSaleTradeInfo.Total;
                    // WX and ZFB skip the whole confirmation block, but Change has already been
                    // set on the trade for them above.
                    if (!"WX".Equals(tmpPayInfo.PayType) && !"ZFB".Equals(tmpPayInfo.PayType))
                    {
                        FrmConfirmDialog confirmDlg = new FrmConfirmDialog();
                        // Only a positive change with PaymenConfirmation set asks for
                        // confirmation. WX and ZFB are never asked because their amount comes from
                        // the scan dialog.
                        if (CurrUserLogin.CurrSaleTradeInfo.Change > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.PaymenConfirmation)
                        {
                            if (!tmpPayInfo.PayType.Equals("CSH"))
                            {
                                // Non-cash payments give no change. A ZDY non-voucher overpayment
                                // is confirmed first, and the change is set to 0 for every
                                // non-cash type.
                                if (tmpPayInfo.PayType.Contains("ZDY") && !tmpPayInfo.isvoucher)
                                {
                                    CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                                    confirmDlg.lbltext.Text = "收入：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00") + "元，找零：" + CurrUserLogin.CurrSaleTradeInfo.ChangeStr + "元；请确认完成交易";
                                    confirmDlg.btnCancel.Text = "取消";
                                    confirmDlg.btnOk.Text = "确认";
                                    if (DialogResult.Cancel == confirmDlg.ShowDialog())
                                    {
                                        return false;
                                    }
                                }
                                CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                            }
                            else
                            {
                                // For cash, ChangeStr keeps the formatted change for
                                // DisplayChange, and the dialog shows the total received and the
                                // change, both to two decimals.
                                CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                                confirmDlg.lbltext.Text = "收入：" + (paytotal + CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00") + "元，找零：" + CurrUserLogin.CurrSaleTradeInfo.ChangeStr + "元；请确认完成交易";
                                confirmDlg.btnCancel.Text = "取消";
                                confirmDlg.btnOk.Text = "确认";
                                if (DialogResult.Cancel == confirmDlg.ShowDialog())
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                // changeTotal is reset at this point so that any refusal below leaves it at 0.
                changeTotal = 0;
                decimal balance = 0;//待支付金额
                decimal payAmount = 0;//本次支付金额
                // When earlier payments already exceed the total, nothing is added and the call
                // reports success.
                if (CurrUserLogin.CurrSaleTradeInfo.TotalPay.CompareTo(CurrUserLogin.CurrSaleTradeInfo.Total) > 0)
                {
                    return true;
                }
                // Negative amounts are refused outside 退货 mode. In 退货 mode the sign is kept in
                // OriginTotal, and payAmount takes the absolute value.
                if (CurrUserLogin.Mstep != "退货" && paytotal.CompareTo(0.00M) < 0)
                {
                    string msg = "输入的金额不正确，请重新输入！";
                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                    frmd.SetInit(msg, false);
                    frmd.ShowDialog();
                    // ClearPayInput zeroes the entry and puts the outstanding amount back into the
                    // input box, so the cashier can enter it again.
                    ClearPayInput(tmpPayInfo);
                    return false;
                }
                // OriginTotal keeps the amount entered in the payment's own currency. PayTotal is
                // that amount in local currency: at rate 50, 20.00 entered becomes 10.00.
                tmpPayInfo.OriginTotal = paytotal;
                payAmount = Math.Abs(tmpPayInfo.OriginTotal);
                // A rate of 100 means the payment is in the sale currency, so the balance is used
                // unchanged. Other rates convert it through CalcWBTotal, which may also round.
                if (tmpPayInfo.ExchgRate.CompareTo(100.00M) == 0)
                {
                    // balance is unsigned, so a refund's negative total is compared in the same
                    // way as a sale's positive one.
                    balance = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                }
                else
                {
                    balance = Math.Abs(CalcWBTotal(CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay, tmpPayInfo.ExchgRate));
                }
                if (tmpPayInfo.ExchgRate.CompareTo(100.0M) == 0)
                {
                    tmpPayInfo.PayTotal = Math.Round(tmpPayInfo.OriginTotal, 2);
                }
                else
                {
                    tmpPayInfo.PayTotal = Math.Round(tmpPayInfo.OriginTotal * tmpPayInfo.ExchgRate / 100.00M, 2);
                }
                // Outside 退货, an entry may exceed the balance by at most MaxParValue. With a
                // balance of 37.50 and MaxParValue 100, anything above 137.50 is refused. Coupons
                // are exempt because their value is fixed.
                if (!(CurrUserLogin.Mstep == "退货") && payAmount.CompareTo(balance + (decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.MaxParValue) > 0 && !tmpPayInfo.PayType.Equals("YHQ"))
                {
                    string msg = "付款金额过大，请重新输入！";
                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                    frmd.SetInit(msg, false);
                    frmd.ShowDialog();
                    ClearPayInput(tmpPayInfo);
                    return false;
                }
                if (tmpPayInfo.PayType == "6" || tmpPayInfo.PayType == "7" || tmpPayInfo.PayType == "8")
                {
                    // Types 6, 7 and 8 may not overpay beyond a 0.0056 margin, which absorbs
                    // rounding of the converted balance.
                    if (payAmount.CompareTo(balance + 0.0056M) > 0)
                    {
                        // Type 6 gets its own message, and types 7 and 8 share the other one. All
                        // three then clear the input and refuse.
                        if (tmpPayInfo.PayType == "6")
                        {
                            string msg = "积分支付金额过大，请重新输入！";
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit(msg, false);
                            frmd.ShowDialog();
                        }
                        else
                        {
                            string msg = "储值卡支付金额过大，请重新输入！";
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit(msg, false);
                            frmd.ShowDialog();
                        }
                        ClearPayInput(tmpPayInfo);
                        return false;
                    }
                }

                // recvBuf ends up as the payment's Memo. It holds the bank reply or the card
                // reply, or stays empty for every other method.
                string recvBuf = "";
                string returnMsg = "";
                //银行卡刷卡
                try
                {
                    // The terminal is driven only for CRD with BankPosType 1. In any mode other
                    // than 交易 and 退货, payCodeNew is still cleared but nothing is sent.
                    if (payCodeNew == "CRD" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == 1)
                    {
                        // payCodeNew is cleared before the swipe so that a second pass through
                        // this method does not send the card request again.
                        payCodeNew = "";
                        // The request is 10 characters of tenant, 10 of cashier code, 1
                        // transaction code and 12 amount digits, which is 33 bytes and matches
                        // sendBuf. The amount is sent in cents padded with zeros: 12.34 becomes
                        // "000000001234".
                        byte[] sendBuf = new byte[33];
                        byte[] readBuf = new byte[40];
                        // Each of these two fields must fit in 10 characters. PadRight pads
                        // shorter values but does not cut longer ones, which would push the
                        // message past 33 bytes.
                        string posTenant = CurrUserLogin.PosTenant.PadRight(10, ' ');
                        string userCode = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');
                        string transCode = "";
                        // Convert.ToInt32 rounds the cent amount half to even. Amounts past the
                        // int range throw, which the catch below reports as a device problem.
                        int amount = Convert.ToInt32(payAmount * 100);
                        string amountStr = amount.ToString().PadLeft(12, '0');
                        if (CurrUserLogin.Mstep == "交易")
                        {
                            transCode = "C";
                            sendBuf = System.Text.Encoding.Default.GetBytes(posTenant + userCode + transCode + amountStr);
                            // creditTrans fills readBuf, and only its first two characters are
                            // read, as the result code.
                            CreditTrans.creditTrans(sendBuf, readBuf);
                            recvBuf = System.Text.Encoding.Default.GetString(readBuf);
                            // Only a reply starting with "00" counts as approved. Any other code
                            // ends this payment without recording it.
                            returnMsg = recvBuf.Substring(0, 2);
                            if (returnMsg != "00")
                            {
                                return false;
                            }
                        }
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            // In 退货 the same layout is sent with code "D" for the reversal of the
                            // amount.
                            transCode = "D";
                            sendBuf = System.Text.Encoding.Default.GetBytes(posTenant + userCode + transCode + amountStr);
                            CreditTrans.creditTrans(sendBuf, readBuf);
                            recvBuf = System.Text.Encoding.Default.GetString(readBuf);
                            returnMsg = recvBuf.Substring(0, 2);
                            if (returnMsg != "00")
                            {
                                return false;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    string msg = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                    frmd.SetInit(msg, false);
                    frmd.ShowDialog();
                    WXLog.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！");
                    return false;
                }

                //会员系统退货时输入原消费交易号
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1 && CurrUserLogin.Mstep == "退货")
                {
                    // The number entered in this dialog comes back in Tag and is used for both
                    // lookups below.
                    FrmNumPutIn numInput = new FrmNumPutIn(7);
                    if (numInput.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    string oldLsNo = numInput.Tag.ToString();
                    // Either an earlier points sale or an earlier card sale is enough to continue.
                    // The refund stops only when neither is found for the entered number.
                    PosSale posSale = _posPayOutNewBc.Get_eFutureVseqno(oldLsNo);
                    if (posSale != null)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = Convert.ToInt32(posSale.eFutureVseqno);
                        // Only the date part of createat is kept. The points refund later formats
                        // it as yyyyMMdd.
                        CurrUserLogin.CurrSaleTradeInfo.eFutureVseqnoOldDate = Convert.ToDateTime(posSale.createat).Date;
                    }
                    string czkInfo = _posPayOutNewBc.Get_eFutureCZKVseqno(oldLsNo);
                    if (!string.IsNullOrEmpty(czkInfo))
                    {
                        // czkInfo is "sequence;card". It must contain ';' or Substring throws,
                        // which ends up in the outer catch.
                        int splitIndex = czkInfo.IndexOf(';', 0);
                        CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = Convert.ToInt32(czkInfo.Substring(0, splitIndex));
                        CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = czkInfo.Substring(splitIndex + 1, czkInfo.Length - splitIndex - 1);
                    }
                    if (posSale == null && string.IsNullOrEmpty(czkInfo))
                    {
                        string msg = "交易信息不存在！请输入正确的消费交易号！";
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit(msg, false);
                        frmd.ShowDialog();
                        return false;
                    }
                }

                // LsNo must have at least 8 characters and numeric last 8, or Substring and
                // ToInt32 throw. The last 4 and last 8 digits are passed as sequence values to the
                // member card and points calls below.
                int lsNoLength = CurrUserLogin.CurrSaleTradeInfo.LsNo.Length;
                decimal lsNoLast4 = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(lsNoLength - 4, 4));
                decimal lsNoLast8 = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(lsNoLength - 8, 8));
                string retMsg = "";
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                {
                    try
                    {
                        //储值卡支付
                        if (payCodeNew.Contains("HYQB"))
                        {
                            if (CurrUserLogin.Mstep == "交易")
                            {
                                // The text returned in Tag is parsed as a card track below.
                                // Cancelling the input ends the payment before any card call is
                                // made.
                                FrmNumPutIn cardInput = new FrmNumPutIn(6);
                                if (cardInput.ShowDialog() != DialogResult.OK)
                                {
                                    return false;
                                }
                                // A new helper is created for each request, including a second one
                                // for the debit after the lookup.
                                OracleHelper saleHelper = new OracleHelper(2);
                                string track = cardInput.Tag.ToString();
                                int semicolonIndex = track.IndexOf(';');
                                int questionIndex = track.IndexOf('?');
                                int returnIndex = track.IndexOf('\r');
                                int trackLength = track.Length;
                                string cardNo = "";
                                if (returnIndex < 0)
                                {
                                    if (semicolonIndex >= 0 && questionIndex >= 0)
                                    {
                                        // The track is expected as ";digits?". Starting after ';'
                                        // and taking length - index - 2 removes both markers and
                                        // anything before the ';': ";1234?" gives "1234".
                                        cardNo = track.Substring(semicolonIndex + 1, trackLength - semicolonIndex - 2);
                                    }
                                    else
                                    {
                                        cardNo = track.Substring(0, trackLength);
                                    }
                                }
                                // When a carriage return follows '?', one more character is
                                // dropped: ";1234?\r" gives "1234". Input with neither marker and
                                // no return is used whole.
                                if (returnIndex > questionIndex)
                                {
                                    cardNo = track.Substring(semicolonIndex + 1, trackLength - 3);
                                }
                                // findmzk looks the card up by the parsed number. An empty result
                                // table makes Rows[0] throw, and the catch then asks for a new
                                // swipe.
                                DataTable cardTable = saleHelper.findmzk(cardNo);
                                // Column 0 of the first row is the result flag, where "1" means
                                // found. Column 1 holds the stored card number used for the debit.
                                string saleResult = saleHelper.ISO8859_GB2312(cardTable.Rows[0][0].ToString());
                                if (saleResult != "1")
                                {
                                    string msg = "卡号不存在！请刷卡重试！";
                                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                                    frmd.SetInit(msg, false);
                                    frmd.ShowDialog();
                                    return false;
                                }
                                string storedCardNo = saleHelper.ISO8859_GB2312(cardTable.Rows[0][1].ToString().Trim());
                                eFutureMember.StoredCardNo = storedCardNo;
                                saleHelper = new OracleHelper(2);
                                // The debit sends the last four and last eight sale-number digits,
                                // the cashier code, the amount twice and the stored card number.
                                // The numeric values are converted to float for this call.
                                cardTable = saleHelper.sendmzknew("201", Convert.ToSingle(lsNoLast4), CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPDeviceCode, Convert.ToSingle(lsNoLast8), CurrUserLogin.CurrentUserRight.CashierCode, "0400", Convert.ToSingle(payAmount), Convert.ToSingle(payAmount), storedCardNo, "A");
                                saleResult = saleHelper.ISO8859_GB2312(cardTable.Rows[0][0].ToString());
                                retMsg = saleHelper.ISO8859_GB2312(cardTable.Rows[0][2].ToString());
                                // The sale sequence and the card number are joined as "seqno;card"
                                // in the payment memo. The refund lookup below splits czkInfo on
                                // the first ';' in the same format.
                                recvBuf = saleHelper.ISO8859_GB2312(cardTable.Rows[0][1].ToString()) + ";" + storedCardNo;
                                CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = storedCardNo;
                                // The card and sequence are stored on the trade before the result
                                // is checked. This lets BackICInfo reverse the card debit if the
                                // sale is later cancelled.
                                CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = Convert.ToInt32(saleHelper.ISO8859_GB2312(cardTable.Rows[0][1].ToString()));
                                if (saleResult != "1")
                                {
                                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                                    frmd.SetInit(retMsg, false);
                                    frmd.ShowDialog();
                                    return false;
                                }
                            }
                            if (CurrUserLogin.Mstep == "退货" && CurrUserLogin.CurrSaleTradeInfo.eFutureCZK != null && CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno != 0)
                            {
                                OracleHelper refundHelper = new OracleHelper(2);
                                // A refund reverses against the original sale's card sequence with
                                // a negative amount. It runs only when the original number was
                                // found from the old sale number entered earlier.
                                DataTable refundTable = refundHelper.sendmzknew("201", Convert.ToSingle(lsNoLast4), CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPDeviceCode, CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno, CurrUserLogin.CurrentUserRight.CashierCode, "0400", Convert.ToSingle(-payAmount), Convert.ToSingle(payAmount), CurrUserLogin.CurrSaleTradeInfo.eFutureCZK, "A");
                                string refundResult = refundHelper.ISO8859_GB2312(refundTable.Rows[0][0].ToString());
                                retMsg = refundHelper.ISO8859_GB2312(refundTable.Rows[0][2].ToString());
                                // On a refund, the memo holds only the returned sequence, without
                                // the card number that a sale's memo carries.
                                recvBuf = refundHelper.ISO8859_GB2312(refundTable.Rows[0][1].ToString());
                                if (refundResult != "1")
                                {
                                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                                    frmd.SetInit(retMsg, false);
                                    frmd.ShowDialog();
                                    return false;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        string msg = "请刷卡重试！";
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit(msg, false);
                        frmd.ShowDialog();
                        WXLog.Error("请刷卡重试！");
                        return false;
                    }
                }
                tmpPayInfo.Memo = recvBuf;
                tmpPayInfo.LastUpdateAt = CurrentDateTime.Now;
                // A card number already read into eFutureMember sets the payment's VipID and the
                // trade's eFutureRcode. CardNo must be numeric, or ToInt32 throws into the outer
                // catch.
                if (!string.IsNullOrEmpty(eFutureMember.CardNo))
                {
                    tmpPayInfo.VipID = Convert.ToInt32(eFutureMember.CardNo);
                    CurrUserLogin.CurrSaleTradeInfo.eFutureRcode = eFutureMember.CardNo;
                }
                // A false result means the payments still do not cover the total. The outstanding
                // amount is re-entered in the input box, converted back to this currency when the
                // rate is not 100.
                if (!PayChange(tmpPayInfo))
                {
                    //付款不足
                    ClearPayInput(tmpPayInfo);
                    // The customer display is refreshed from the form's labels even though the
                    // payment is still short.
                    ShowDoubleStr(_frmPayOutNew.retailListProdView1.payOutInforView1.lblTotal.Text, _frmPayOutNew.payOutKeyView1.labWF.Text, _frmPayOutNew.retailListProdView1.payOutInforView1.lblGet.Text, _frmPayOutNew.retailListProdView1.payOutInforView1.lblZengsong.Text);
                    if (Convert.ToDecimal(tmpPayInfo.ExchgRate).CompareTo(100M) != 0)
                    {
                        try
                        {
                            payAmount = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text.Trim());
                        }
                        catch (Exception)
                        {
                            payAmount = 0;
                        }
                        payAmount = CalcWBTotal(payAmount, tmpPayInfo.ExchgRate);
                    }
                    else
                    {
                        payAmount = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text);
                    }
                    // A shortfall message is shown only when isfinish is set. Otherwise the input
                    // box is just refilled and focused.
                    if (isfinish)
                    {
                        string msg = "付款不足，还差" + _frmPayOutNew.payOutKeyView1.labWF.Text + "元！";
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit(msg, false);
                        frmd.ShowDialog();
                    }
                    _frmPayOutNew.payOutKeyView1.txtPayOut.Text = payAmount.ToString("0.00");
                    _frmPayOutNew.payOutKeyView1.txtPayOut.Focus();
                    _frmPayOutNew.payOutKeyView1.txtPayOut.SelectAll();
                    return false;
                }
                //会员积分
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                {
                    // Points are earned only in 交易 mode and only when a card track has been read.
                    if (CurrUserLogin.Mstep == "交易" && !eFutureMember.CardTrack.Equals(""))
                    {
                        OracleHelper scoreHelper = new OracleHelper(1);
                        // The points call reports failure only as a message. The sale has already
                        // been settled at this point, so a points error does not stop it.
                        DataTable scoreTable = scoreHelper.getcalcjf("01", lsNoLast4, "201", "002", "1", CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPTentCode, CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPDeviceCode, lsNoLast8, CurrUserLogin.CurrentUserRight.CashierCode, eFutureMember.CardTrack, CurrUserLogin.CurrSaleTradeInfo.Total, 0M, "");
                        // Column 1 of the first row holds the result text. Anything other than 成功
                        // is shown and logged.
                        string scoreResult = scoreHelper.ISO8859_GB2312(scoreTable.Rows[0][1].ToString());
                        if (scoreResult != "成功")
                        {
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit(scoreResult, false);
                            frmd.ShowDialog();
                            WXLog.Error(scoreResult);
                        }
                    }
                    if (CurrUserLogin.Mstep == "退货" && CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno != 0)
                    {
                        if (!eFutureMember.CardTrack.Equals(""))
                        {
                            OracleHelper scoreHelper = new OracleHelper(1);
                            string oldDate = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqnoOldDate.Date.ToString("yyyyMMdd");
                            // The refund call sends the original sequence and its date, both found
                            // earlier from the old sale number, along with the current total.
                            DataTable scoreTable = scoreHelper.getcalcjf("03", lsNoLast4, "201", "002", "4", CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPTentCode, CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPDeviceCode, lsNoLast8, CurrUserLogin.CurrentUserRight.CashierCode, eFutureMember.CardTrack, CurrUserLogin.CurrSaleTradeInfo.Total, (decimal)CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno, oldDate);
                            string scoreResult = scoreHelper.ISO8859_GB2312(scoreTable.Rows[0][1].ToString());
                            if (scoreResult != "成功")
                            {
                                FrmConfirmDialog frmd = new FrmConfirmDialog();
                                frmd.SetInit(scoreResult, false);
                                frmd.ShowDialog();
                                WXLog.Error(scoreResult);
                            }
                        }
                        else
                        {
                            // A refund of a member sale needs a card track. Without one the method
                            // returns false after the payment has already been added by PayChange.
                            string msg = "此单是会员交易，请先刷会员卡再退菜！";
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit(msg, false);
                            frmd.ShowDialog();
                            return false;
                        }
                    }
                }

                ShowDoubleStr(_frmPayOutNew.retailListProdView1.payOutInforView1.lblTotal.Text, _frmPayOutNew.payOutKeyView1.labWF.Text, _frmPayOutNew.retailListProdView1.payOutInforView1.lblGet.Text, _frmPayOutNew.retailListProdView1.payOutInforView1.lblZengsong.Text);
                // The final change and the totals are copied to the controller and form fields
                // after the display update.
                changeTotal = CurrUserLogin.CurrSaleTradeInfo.Change;
                _frmPayOutNew.payTotal = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                _frmPayOutNew.total = CurrUserLogin.CurrSaleTradeInfo.Total;
                // When IsTrade is off and sign is not 1, the sale is saved and printed here.
                // Otherwise the trade is reset but its totals, sale numbers and payment list are
                // put back so the caller can go on with the same sale.
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTrade && sign != 1)
                {
                    //保存交易
                    foreach (RetailProdInfo prod in _frmPayOutNew._retailProdInfos)
                    {
                        WXLog.Info("PayOutNewController点击结算EnterTranOverDeal" + prod.GoodsName + "gg.Amount::" + prod.Quantity.ToString() + "行数2048");
                    }
                    // SaveSaleInfo receives sign, the form's lines and bDirectBill. On failure a
                    // retry message is shown and the trade is reset with its second flag set to
                    // false.
                    if (_posPayOutNewBc.SaveSaleInfo(sign, _frmPayOutNew._retailProdInfos, bDirectBill))
                    {
                        // Sales whose form Sign is WaiMaiDingDan are saved and reset here but are
                        // not printed by this method.
                        if (_frmPayOutNew.Sign != FrmPayOutNew.WaiMaiDingDan)
                        {
                            _isDictBill = bDirectBill;
                            // The direct-bill trade is copied before the live data changes, and
                            // print reads this copy rather than the live object.
                            directBillTradeInfocopy = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrReadAllOpt.DirectBillTradeInfo, new CurrTradeInfo());
                            CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
                            // Printing runs on its own thread with copies taken first.
                            // SetCurrPrintTradeInfo must run before TradeDataReset clears the live
                            // trade, or the print would read an emptied sale.
                            Thread printThread = new Thread(new ThreadStart(print));
                            printThread.Start();
                        }
                        PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
                    }
                    else
                    {
                        string msg = "交易失败，请重试";
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit(msg, false);
                        frmd.ShowDialog();
                        PosCalculate.TradeDataReset(false, false, CurrUserLogin.CurrRetailListProdView);
                    }
                }
                else
                {
                    // Payment rows are deep-copied because TradeDataReset clears the live payment
                    // list. They are copied again when restored so that no row is shared with the
                    // saved snapshot.
                    List<HistLsPayDetailEntityInfo> payCopies = new List<HistLsPayDetailEntityInfo>();
                    foreach (HistLsPayDetailEntityInfo payInfo in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                    {
                        payCopies.Add(PosApi.CopyToT<HistLsPayDetailEntityInfo>(payInfo, new HistLsPayDetailEntityInfo()));
                    }
                    // The sale numbers and totals are saved here and written back after
                    // TradeDataReset, together with the payment copies.
                    string saleLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    string saleLastLsNo = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
                    if (CurrUserLogin.PosOrderDetails != null)
                    {
                        // Order details are matched to product lines by index. The two lists must
                        // be in the same order, and there must be at least as many product lines
                        // as details.
                        for (int i = 0; i < CurrUserLogin.PosOrderDetails.Count; i++)
                        {
                            RetailProdInfo prod = CurrUserLogin.CurrRetailProdInfo[i];
                            // The actual unit price is the discounted line total divided by
                            // quantity. For example, 2 × 30 at rate 90, with 4 off and 6 line
                            // discount, gives (54 - 4 - 6) / 2 = 22. Quantity 0 throws.
                            CurrUserLogin.PosOrderDetails[i].salepriceactual = (prod.Quantity * prod.SalePrice * prod.DscRate / 100 - prod.MljTotal - prod.DscTotal) / prod.Quantity;
                            // cashierdiscount carries the line's DscTotal. Free lines get 0 in all
                            // three amount fields.
                            CurrUserLogin.PosOrderDetails[i].cashierdiscount = prod.DscTotal;
                            if (prod.IsFree)
                            {
                                CurrUserLogin.PosOrderDetails[i].totalamount = 0M;
                                CurrUserLogin.PosOrderDetails[i].receivedamount = 0M;
                                CurrUserLogin.PosOrderDetails[i].salepriceactual = 0M;
                            }
                            else
                            {
                                // totalamount is quantity times the actual price, and
                                // receivedamount is set equal to it. Two units at 22.00 give 44.00
                                // for both.
                                CurrUserLogin.PosOrderDetails[i].totalamount = prod.Quantity * CurrUserLogin.PosOrderDetails[i].salepriceactual;
                                CurrUserLogin.PosOrderDetails[i].receivedamount = CurrUserLogin.PosOrderDetails[i].totalamount;
                            }
                        }
                    }
                    decimal dscTotal = CurrUserLogin.CurrSaleTradeInfo.DscTotal;
                    decimal freeTotal = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    decimal autoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                    decimal tradeTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                    PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = dscTotal;
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal = freeTotal;
                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = autoDscTotal;
                    CurrUserLogin.CurrSaleTradeInfo.Total = tradeTotal;
                    CurrUserLogin.CurrSaleTradeInfo.LastLsNo = saleLastLsNo;
                    CurrUserLogin.CurrSaleTradeInfo.LsNo = saleLsNo;
                    foreach (HistLsPayDetailEntityInfo payInfo in payCopies)
                    {
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(PosApi.CopyToT<HistLsPayDetailEntityInfo>(payInfo, new HistLsPayDetailEntityInfo()));
                    }
                }
                // eFutureMember is shared state, so it is cleared to keep the next sale from
                // inheriting this card. This clear is skipped when an exception jumps to the
                // catch.
                eFutureMember.StoredCardNo = "";
                eFutureMember.CardNo = "";
                eFutureMember.MemberName = "";
                eFutureMember.CardStatus = "";
                eFutureMember.CardMaxDate = "";
                eFutureMember.CardTrack = "";
                eFutureMember.MemberValue = 0f;
                eFutureMember.IsMember = "";
                eFutureMember.IsAddValue = "";
            }
            catch (Exception ext)
            {
                WXLog.Error("选择结算方式异常-" + tmpPayInfo.PayName, ext);
                completed = false;
            }
            // Card sequence data is cleared on every path that reaches here, including after an
            // exception. After an exception the method returns false.
            CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno = 0;
            CurrUserLogin.CurrSaleTradeInfo.eFutureCZK = null;
            return completed;
        }

        /// <summary>
        /// Checks a stored-value payment against the card's OldBalance and the amount the card must
        /// keep. For PayType 8 outside 退货 mode, it also checks the daily count and amount limits,
        /// and each refusal shows its message and returns false.
        /// </summary>
        public bool CardMoneyEnough(HistLsPayDetailEntityInfo Temp_Pay, decimal Amount)
        {
            bool blnRtn = true;
            string Str;

            decimal Count = 0;

            // Zero or negative amounts always pass.
            if (Amount.CompareTo(0.0M) <= 0)
            {
                return true;
            }
                
            // An amount above OldBalance is refused at once, even when no keep amount is
            // configured.
            if (Amount.CompareTo(Temp_Pay.OldBalance) <= 0)
            {
                // The card must keep optCardKeepMoney after paying. With a balance of 100 and 10
                // to keep, 95 is refused and 90 is allowed.
                if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCardKeepMoney > 0) && ((Amount + CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCardKeepMoney) > Temp_Pay.OldBalance))
                {
                    Str = "储值卡中留存金额不足！";
                    FrmConfirmDialog dlgFrm = new FrmConfirmDialog();
                    dlgFrm.SetInit(Str, false);
                    dlgFrm.ShowDialog();
                    return false;
                }
                else
                {
                    blnRtn = true;
                }
            }
            else
            {
                Str = "储值卡中金额不够！";
                FrmConfirmDialog dlgFrm = new FrmConfirmDialog();
                dlgFrm.SetInit(Str, false);
                dlgFrm.ShowDialog();
                return false;
            }

            decimal optTotal = 0;
            decimal nCnt = 0;//使用储值卡消费次数


            //检查储值卡限额
            if (Temp_Pay.PayType == "8") //储值卡
            {
                optTotal = Amount; //消费金额
                             
                // Daily count and amount limits apply only to type 8 outside 退货. A limit of 0
                // means no limit.
                if (((CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseCntLmt != 0) || (CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseMnyLmt != 0)) && (optTotal.CompareTo(0.0M) > 0))
                {
                    if (CurrUserLogin.Mstep != "退货") //非退货，检查是否超限
                    {
                        // myQryCZKCMLmt has an empty body, so the count and amount used today stay
                        // 0.
                        myQryCZKCMLmt(Temp_Pay.PayID, ref nCnt, ref Count);
                        // The count check uses >=. With a limit of 3 and 3 uses today, a fourth
                        // use is refused.
                        if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseCntLmt != 0) && (nCnt.CompareTo(System.Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseCntLmt)) >= 0))
                        {
                            Str = "本卡今日使用次数已经达到系统限制，不允许再次使用！";
                            FrmConfirmDialog frm = new FrmConfirmDialog();
                            frm.SetInit(Str, false);
                            frm.ShowDialog();
                            blnRtn = false;
                            return blnRtn;
                        }

                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseMnyLmt != 0)
                        {
                            // With a limit of 500, 420 used today and 100 requested, the total of
                            // 520 is refused with 80.00 still allowed. If 500 or more were already
                            // used, the message says the limit is reached instead.
                            decimal totalWithThisPayment = Count + optTotal;
                            if (totalWithThisPayment.CompareTo(System.Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseMnyLmt)) > 0)
                            {
                                if (Count.CompareTo((decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseMnyLmt) >= 0)
                                {

                                    Str = "本卡今日支付金额已经达到系统限制，不允许再次使用！";
                                    FrmConfirmDialog frm = new FrmConfirmDialog();
                                    frm.SetInit(Str, false);
                                    frm.ShowDialog();

                                }
                                else
                                {
                                    Str = "支付金额过大超过系统限制，请重新输入！";
                                    // The message states the amount still allowed today, which is
                                    // the limit minus what has been used.
                                    Str = Str + "本卡今日还可支付：" + ((decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.optCZKUseMnyLmt - Count).ToString("0.00") + "元。";
                                    FrmConfirmDialog frm = new FrmConfirmDialog();
                                    frm.SetInit(Str, false);
                                    frm.ShowDialog();
                                }


                                blnRtn = false;
                                return blnRtn;

                            }
                        }
                    }
                }
            }
            return blnRtn;
        }

        /// <summary>
        /// Leaves both ref arguments exactly as the caller passed them.
        /// </summary>
        public void myQryCZKCMLmt(string VipID, ref decimal aCnt, ref decimal aMny)
        {
        }

        /// <summary>
        /// 检查当前订单实付金额和应付金额相同
        /// </summary>
        /// <param name="tmpPayInfo"></param>
        /// <returns></returns>
        public bool PayChange(HistLsPayDetailEntityInfo tmpPayInfo)
        {
            // totalPay is the paid sum including this entry. Each branch below compares it with
            // the amount to cover.
            decimal totalPay = 0.0M;
            decimal total;
            // order receives the RecOrder of the last row added and is passed to ShowPayLst. It
            // stays -999 when no row is added or an existing cash row is reused.
            int order = -999;
            // flag is the result. It becomes true once the entries cover the sale and stays false
            // while money is still owed or the cashier declines.
            bool flag = false;
            decimal balanceTotal, payTotal, enteredAmount, saleTotal;
            #region 汇率100处理
            // Sale-currency branch. TotalPay is rebuilt from the recorded payments other than this
            // one, so running it again for the same row does not count it twice.
            if (tmpPayInfo.ExchgRate.CompareTo(100.0M) == 0)
            {
                CurrUserLogin.CurrSaleTradeInfo.TotalPay = getSumOtherPayTotal(tmpPayInfo);//计算已经支付的总金额
                // When the outstanding label shows 0, the balance is taken as 0. Any amount then
                // counts as overpayment and goes to the change or no-change rules.
                balanceTotal = System.Math.Abs(Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text.Trim())) == 0?0:CurrUserLogin.CurrSaleTradeInfo.Total;
                // For example, a total of 100.00 with 30.00 paid on another row and 70.00 entered
                // gives a totalPay of 100.00 and takes the equal branch.
                totalPay = CurrUserLogin.CurrSaleTradeInfo.TotalPay + tmpPayInfo.PayTotal;
                if (totalPay.CompareTo(balanceTotal) == 0)
                {
                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                    CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                    DisplayChange(totalPay, balanceTotal);
                    // The label is set after DisplayChange so that it shows the remaining balance,
                    // 0.00 in this branch.
                    _frmPayOutNew.payOutKeyView1.labWF.Text = (balanceTotal - totalPay).ToString("0.00");
                    AddPayInfo(ref tmpPayInfo, ref order);
                    flag = true;
                }
                else
                {
                    if (totalPay.CompareTo(balanceTotal) < 0)
                    {
                        // AutoDscTotal of -0.01 or less means some rounding is already off the
                        // bill. A payment that covers Total plus that amount is accepted, and the
                        // sale total is lowered to the paid sum. For example, total 100.00 with
                        // AutoDscTotal -0.40 accepts 99.60.
                        if (CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.CompareTo(new decimal(-0.01)) <= 0
                        && totalPay.CompareTo(balanceTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal) >= 0)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                            CurrUserLogin.CurrSaleTradeInfo.Change = 0;

                            // AutoDscTotal rises by the gap, so -0.40 plus (100.00 - 99.60) gives
                            // 0.00, and Total becomes 99.60, the amount paid.
                            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal + (balanceTotal - totalPay);//减少自动优惠的金额
                            CurrUserLogin.CurrSaleTradeInfo.Total = totalPay;//总金额为此次支付金额
                            DisplayChange(totalPay, balanceTotal);
                            _frmPayOutNew.payOutKeyView1.labWF.Text = (balanceTotal - totalPay).ToString("0.00");
                            AddPayInfo(ref tmpPayInfo, ref order);
                            flag = true;
                            // This branch refreshes the list and returns at once, so the shared
                            // ShowPayLst at the end is not run a second time.
                            ShowPayLst(order);
                            return flag;
                        }
                    }
                    if (totalPay.CompareTo(balanceTotal) < 0)
                    {
                        // In 退货 mode the remaining amount is shown with its sign flipped, the same
                        // way deletbtn_Click shows it.
                        if (CurrUserLogin.Mstep == "退货")
                            _frmPayOutNew.payOutKeyView1.labWF.Text = (-(balanceTotal - totalPay)).ToString("0.00");
                        else
                            _frmPayOutNew.payOutKeyView1.labWF.Text = (balanceTotal - totalPay).ToString("0.00");
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                        // An underpayment still adds its row when it is non-zero, so part payments
                        // build up. A zero entry is not recorded.
                        if (tmpPayInfo.PayTotal.CompareTo(0) != 0)//存在余额则直接添加此支付方式，否则不添加支付方式，把结算方式返回暴走重新录入
                        {
                            this.AddPayInfo(ref tmpPayInfo, ref order);
                        }
                        flag = false;
                    }
                    else
                    {
                        // On overpayment, methods without IsChange keep the excess as a balancing
                        // row, while methods with IsChange give change.
                        if (!tmpPayInfo.IsChange)
                        {
                            // ZDY non-voucher overpayment is kept without change. The paid row is
                            // added, then a second row of the same type with the negative excess
                            // (balance - paid) marked IsBalance, so the rows net to the total.
                            if ((tmpPayInfo.PayType.Contains("ZDY")) && tmpPayInfo.isvoucher == false)
                            {
                                //现金直接默认找零，其他非代金劵方式处理为挂账
                                CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                                CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                                DisplayChange(totalPay, balanceTotal);
                                CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                                // AddPayInfo resets tmpPayInfo to the default payment, so type,
                                // name and id are saved first and put back for the balancing row.
                                int payId = tmpPayInfo.id;
                                string payType = tmpPayInfo.PayType;
                                string payname = tmpPayInfo.PayName;
                                this.AddPayInfo(ref tmpPayInfo, ref order);
                                tmpPayInfo.PayType = payType;
                                tmpPayInfo.PayName = payname;
                                tmpPayInfo.id = payId;
                                // balanceTotal minus totalPay is negative here. A total of 100.00
                                // paid with 120.00 gives -20.00.
                                tmpPayInfo.PayTotal = balanceTotal - totalPay;
                                tmpPayInfo.OriginTotal = balanceTotal - totalPay;
                                tmpPayInfo.NoDsc = "0";
                                tmpPayInfo.IsBalance = true;
                                this.AddPayInfo(ref tmpPayInfo, ref order);
                                flag = true;

                            }
                            else
                            {
                                FrmConfirmDialog frmd = new FrmConfirmDialog();
                                // Non-ZDY methods without change need a confirmation before the
                                // excess is kept in the same way, and declining adds no row.
                                frmd.SetInit("此支付方式不许找零，是否继续使用？");
                                DialogResult dr = frmd.ShowDialog();
                                if (DialogResult.OK == dr)
                                {
                                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                                    CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                                    DisplayChange(totalPay, balanceTotal);
                                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                                    int payId = tmpPayInfo.id;
                                    string payType = tmpPayInfo.PayType;
                                    string payname = tmpPayInfo.PayName;
                                    this.AddPayInfo(ref tmpPayInfo, ref order);
                                    tmpPayInfo.PayType = payType;
                                    tmpPayInfo.PayName = payname;
                                    tmpPayInfo.id = payId;
                                    tmpPayInfo.PayTotal = balanceTotal - totalPay;
                                    tmpPayInfo.OriginTotal = balanceTotal - totalPay;
                                    tmpPayInfo.NoDsc = "0";
                                    tmpPayInfo.IsBalance = true;
                                    this.AddPayInfo(ref tmpPayInfo, ref order);
                                    flag = true;
                                }
                                else
                                {
                                    flag = false;

                                    //优惠劵回退  主要针对于积分兑换优惠劵的情况
                                    if (tmpPayInfo.PayType == "YHQ")
                                    {
                                        // A declined coupon is returned through backupCard, and
                                        // the result is only written to the log.
                                        string strResult = PosApi.backupCard(tmpPayInfo.YHQCode);
                                        JObject jsonObj = PosApi.JsonToJobject(strResult);
                                        if ("True".Equals((string)jsonObj["isSuccess"]))
                                        {
                                            WXLog.Debug("卡券回退成功，券号为："+ tmpPayInfo.YHQCode);
                                        }
                                        else
                                        {
                                            WXLog.Debug("卡券回退失败，券号为："+tmpPayInfo.YHQCode);
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            //处理可长款部份，储值卡 及其它支付的全部支付金额改为截至金额
                            if (tmpPayInfo.PayType == "7" || tmpPayInfo.PayType == "8")
                            {
                                // Types 7 and 8 are cut down to the amount still owed. A 120.00
                                // entry against 100.00 owed is recorded as 100.00, and the change
                                // comes out as 0.
                                tmpPayInfo.PayTotal = tmpPayInfo.PayTotal - (totalPay - balanceTotal);
                                tmpPayInfo.OriginTotal = tmpPayInfo.PayTotal;
                                totalPay = balanceTotal;
                            }

                            this.AddPayInfo(ref tmpPayInfo, ref order);

                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                            // Other methods give change. A 120.00 entry against 100.00 owed leaves
                            // 20.00 as change.
                            CurrUserLogin.CurrSaleTradeInfo.Change = totalPay - balanceTotal;
                            CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                            DisplayChange(totalPay, balanceTotal);
                            // ClearPayInfo without IsShow resets tmpPayInfo to the PayType "0"
                            // default. The change row added next is therefore hidden by ShowPayLst
                            // but still counts in getSumOtherPayTotal.
                            this.ClearPayInfo(ref tmpPayInfo, false);
                            //找零金额作为一笔支付记录
                            tmpPayInfo.PayTotal = CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? CurrUserLogin.CurrSaleTradeInfo.Change : -(CurrUserLogin.CurrSaleTradeInfo.Change);
                            tmpPayInfo.OriginTotal = tmpPayInfo.PayTotal;
                            if (CurrUserLogin.CurrSaleTradeInfo.Change.CompareTo(0.0M) != 0)
                            {
                                this.AddPayInfo(ref tmpPayInfo, ref order);
                            }

                            flag = true;
                        }
                    }
                }
            }
            #endregion
            else
            {
                // Foreign-currency branch. The keyed amount (enteredAmount) is compared with the balance
                // converted to this currency (total).
                payTotal = System.Math.Abs(Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text.Trim()));
                // total is the outstanding amount converted to this payment's currency by
                // CalcWBTotal, which may also round it.
                total = CalcWBTotal(payTotal, tmpPayInfo.ExchgRate);
                payTotal = payTotal - total * tmpPayInfo.ExchgRate / 100.00M;
                payTotal = Convert.ToDecimal(payTotal.ToString("0.00"));

                // enteredAmount is the input box value in this currency. Text that cannot be
                // parsed throws out of PayChange.
                enteredAmount = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.txtPayOut.Text.Trim());

                CurrUserLogin.CurrSaleTradeInfo.TotalPay = getSumOtherPayTotal(tmpPayInfo);
                saleTotal = CurrUserLogin.CurrSaleTradeInfo.Total;
                // tmpPayInfo.PayTotal is already in local currency, set by EnterTranOverDeal from
                // the exchange rate.
                totalPay = CurrUserLogin.CurrSaleTradeInfo.TotalPay + tmpPayInfo.PayTotal;

                bool PayFlag = false;
                // The sale is treated as settled when the entry equals the converted balance, or
                // when a smaller entry still covers the sale in local currency after conversion.
                PayFlag = (enteredAmount.CompareTo(total) == 0);
                if (!PayFlag)
                {
                    if (enteredAmount.CompareTo(total) < 0)
                    {
                        PayFlag = (Math.Abs(totalPay).CompareTo(Math.Abs(saleTotal)) >= 0);
                    }
                    else
                    {
                        PayFlag = false;
                    }
                }
                else
                {
                    PayFlag = true;
                }
                bool coveredWithRounding;
                // Tolerance for rounding already taken off the sale, as in the sale-currency branch above,
                // applied to absolute values because refund totals are negative.
                if (((CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal.CompareTo(new decimal(-0.01)) <= 0) && (enteredAmount.CompareTo(total) < 0)) && (Math.Abs(totalPay).CompareTo(Math.Abs(saleTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal)) >= 0))
                {
                    coveredWithRounding = true;
                }
                else
                {
                    coveredWithRounding = false;
                }
                if (PayFlag || coveredWithRounding)
                {
                    // With auto-cut on during 交易 above CutLevel, the local shortfall or excess
                    // becomes part of AutoDscTotal and the total is set to what was paid.
                    // Otherwise this payment is forced to exactly the remaining amount.
                    if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total) >= Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel)) && CurrUserLogin.Mstep == "交易")
                    {
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                        // AutoDscTotal takes up Total minus TotalPay, and Total becomes TotalPay.
                        // A total of 100.00 paid with 99.80 adds 0.20.
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal + (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                        CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                        DisplayChange(totalPay, saleTotal);
                        AddPayInfo(ref tmpPayInfo, ref order);
                        flag = true;
                    }
                    else
                    {
                        // The payment is recomputed as Total minus the other rows. A total of
                        // 100.00 with 40.00 paid elsewhere records 60.00, whatever the conversion
                        // gave.
                        payTotal = getSumOtherPayTotal(tmpPayInfo);
                        payTotal = CurrUserLogin.CurrSaleTradeInfo.Total - payTotal;
                        tmpPayInfo.PayTotal = payTotal;
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = CurrUserLogin.CurrSaleTradeInfo.Total;
                        totalPay = CurrUserLogin.CurrSaleTradeInfo.Total;
                        CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                        DisplayChange(totalPay, saleTotal);
                        AddPayInfo(ref tmpPayInfo, ref order);
                        flag = true;
                    }
                }
                else
                {
                    if (enteredAmount.CompareTo(total) < 0)
                    {
                        // For a short entry, the label shows the local remainder, and the row is
                        // added only when it is non-zero.
                        _frmPayOutNew.payOutKeyView1.labWF.Text = (saleTotal - totalPay).ToString("0.00");
                        CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                        if (tmpPayInfo.PayTotal.CompareTo(0) != 0)//存在余额则直接添加此支付方式，否则不添加支付方式，把结算方式返回暴走重新录入
                        {
                            this.AddPayInfo(ref tmpPayInfo, ref order);
                        }
                        flag = false;
                    }
                    else if (!tmpPayInfo.IsChange)
                    {
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit("此支付方式不许找零，是否继续使用？");
                        DialogResult dr = frmd.ShowDialog();
                        if (DialogResult.OK == dr)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                            DisplayChange(totalPay, saleTotal);
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                            this.AddPayInfo(ref tmpPayInfo, ref order);
                            // The excess is recorded under type "9" named 长款. It is kept as a
                            // positive amount (total - paid is negative here, so the row records
                            // the excess as a negative value balancing the payment).
                            tmpPayInfo.PayType = "9";
                            tmpPayInfo.PayName = "长款";
                            tmpPayInfo.PayTotal = saleTotal - totalPay;
                            tmpPayInfo.OriginTotal = saleTotal - totalPay;
                            tmpPayInfo.NoDsc = "0";
                            this.AddPayInfo(ref tmpPayInfo, ref order);
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        if (totalPay.CompareTo(saleTotal) >= 0)
                        {
                            this.AddPayInfo(ref tmpPayInfo, ref order);
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                            CurrUserLogin.CurrSaleTradeInfo.Change = totalPay - saleTotal;
                            CurrUserLogin.CurrSaleTradeInfo.ChangeStr = CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
                            DisplayChange(totalPay, saleTotal);
                            this.ClearPayInfo(ref tmpPayInfo, false);
                            //找零金额作为一笔支付记录
                            tmpPayInfo.PayTotal = -(CurrUserLogin.CurrSaleTradeInfo.Change);
                            tmpPayInfo.OriginTotal = -(CurrUserLogin.CurrSaleTradeInfo.Change);

                            if (CurrUserLogin.CurrSaleTradeInfo.Change.CompareTo(0.0M) != 0)
                            {
                                this.AddPayInfo(ref tmpPayInfo, ref order);
                            }
                            flag = true;
                        }
                        else
                        {
                            // The entry exceeded the converted balance but is still short in local
                            // currency. The gap goes into AutoDscTotal, and Total drops to the
                            // paid sum.
                            CurrUserLogin.CurrSaleTradeInfo.TotalPay = totalPay;
                            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal + (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                            CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.Total - (CurrUserLogin.CurrSaleTradeInfo.Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay);
                            CurrUserLogin.CurrSaleTradeInfo.Change = 0;
                            DisplayChange(totalPay, saleTotal);
                            AddPayInfo(ref tmpPayInfo, ref order);
                            flag = true;
                        }
                    }
                }
            }
            ShowPayLst(order);
            return flag;
        }

        /// <summary>
        /// 获取已经支付的总金额
        /// </summary>
        /// <param name="tmpPayInfo"></param>
        /// <returns></returns>
        private decimal getSumOtherPayTotal(HistLsPayDetailEntityInfo tmpPayInfo)
        {
            decimal retVar = 0.0M;
            // Only rows flagged IsNeedInsert count. The row with the same RecOrder as the one
            // being entered is excluded so it is not counted twice.
            foreach (HistLsPayDetailEntityInfo Temp_Pay in CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.IsNeedInsert))
            {
                if (Temp_Pay.RecOrder != tmpPayInfo.RecOrder)
                {
                    // PayTotal values are summed with their signs, so change rows and balancing
                    // rows reduce the sum.
                    retVar = retVar + Temp_Pay.PayTotal;
                }
            }
            return retVar;
        }

        /// <summary>
        /// 在打印面版上展示支付方式和支付金额
        /// </summary>
        /// <param name="tempPay"></param>
        /// <param name="order"></param>
        public void AddPayInfo(ref HistLsPayDetailEntityInfo tempPay, ref int order)
        {
            if ("CSH".Equals(tempPay.PayType))
            {
                // A cash row with id 0 is reused, and its amount is replaced rather than added, so
                // repeated cash entries leave one row.
                HistLsPayDetailEntityInfo pd = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Find(pp => pp.PayType == "CSH" && pp.id == 0);
                if (pd != null)
                {
                    // The new amount overwrites the old one. Cash entries of 20 and then 30 leave
                    // one cash row of 30.
                    pd.PayTotal = tempPay.PayTotal;
                    this.ClearPayInfo(ref tempPay, true);
                    return;
                }
            }


            //增加到交易中
            HistLsPayDetailEntityInfo TempPayInfo = new HistLsPayDetailEntityInfo();

            // RecOrder is the list position plus one. getSumOtherPayTotal relies on it to tell
            // rows apart, so rows should only be appended here.
            TempPayInfo.RecOrder = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count + 1;

            order = TempPayInfo.RecOrder;

            // Every field is copied to a new object, so later changes to tempPay do not reach the
            // recorded row.
            TempPayInfo.id = tempPay.id;

            TempPayInfo.PayType = tempPay.PayType;

            TempPayInfo.PayName = tempPay.PayName;

            TempPayInfo.IsChange = tempPay.IsChange;

            TempPayInfo.IsGetCode = tempPay.IsGetCode;

            TempPayInfo.OldBalance = tempPay.OldBalance;

            TempPayInfo.ScoreBalance = tempPay.ScoreBalance;

            TempPayInfo.PointsFactor = tempPay.PointsFactor;

            TempPayInfo.PayTotal = tempPay.PayTotal;

            TempPayInfo.ExchgRate = tempPay.ExchgRate;

            TempPayInfo.OriginTotal = tempPay.OriginTotal;

            TempPayInfo.PayID = tempPay.PayID;

            TempPayInfo.NoDsc = tempPay.NoDsc;

            TempPayInfo.VipID = tempPay.VipID;

            TempPayInfo.Memo = tempPay.Memo;

            TempPayInfo.LastUpdateAt = tempPay.LastUpdateAt;

            TempPayInfo.OutTradeNo = tempPay.OutTradeNo;

            // IsNeedInsert marks the row as counted by getSumOtherPayTotal and by deletbtn_Click.
            TempPayInfo.IsNeedInsert = true;

            TempPayInfo.IsBalance = tempPay.IsBalance;

            TempPayInfo.vipCardNo = tempPay.vipCardNo;

            TempPayInfo.vipCode = tempPay.vipCode;

            TempPayInfo.VipID = tempPay.VipID;

            TempPayInfo.VipName = tempPay.VipName;

            TempPayInfo.IsScore = tempPay.IsScore;

            TempPayInfo.otherCode = tempPay.otherCode;

            TempPayInfo.isvoucher = tempPay.isvoucher;

            TempPayInfo.YHQCode = tempPay.YHQCode;

            TempPayInfo.YHQType = tempPay.YHQType;

            TempPayInfo.IsByHand = tempPay.IsByHand;

            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(TempPayInfo);

            // After recording, tmpPayInfo is reset to the default payment method for the next
            // entry.
            this.ClearPayInfo(ref tempPay, true);
        }

        /// <summary>
        /// 选择结算方式后的信息展示，包括实付、应付、找零共组
        /// </summary>
        /// <param name="tempPay"></param>
        /// <param name="IsShow"></param>
        public void ClearPayInfo(ref HistLsPayDetailEntityInfo tempPay, bool IsShow)
        {
            int index = CurrUserLogin.CurrReadAllOpt.PosOptPrm.iPayCode;
            // iPayCode picks the default payment from PayInfoList and must be between 0 and 8 with
            // that many entries. Otherwise a cash default with PayType "0" is used, which
            // ShowPayLst hides.
            if (index >= 0 && (index <= 8 && IsShow == true))
            {
                // Only the type, name, change flag, rate and amounts are reset here. Fields such
                // as vipCode, YHQCode and IsBalance keep their values into the next entry.
                tempPay.PayType = CurrUserLogin.CurrReadAllOpt.PayInfoList[index].paymentcode;
                tempPay.PayName = CurrUserLogin.CurrReadAllOpt.PayInfoList[index].paymentname;
                tempPay.IsChange = CurrUserLogin.CurrReadAllOpt.PayInfoList[index].tochange;
                tempPay.IsGetCode = "0";
                tempPay.OldBalance = 0;
                tempPay.ScoreBalance = 0;
                tempPay.PointsFactor = 1;
                tempPay.PayTotal = 0;
                // currencyrate becomes the exchange rate. A rate of 100 means the sale currency in
                // EnterTranOverDeal and in PayChange.
                tempPay.ExchgRate = Convert.ToDecimal(CurrUserLogin.CurrReadAllOpt.PayInfoList[index].currencyrate);
                tempPay.OriginTotal = 0;
                tempPay.PayID = "(无)";
                tempPay.NoDsc = "0";
                tempPay.otherCode = "";
            }
            else
            {
                tempPay.NoDsc = "0";
                tempPay.PayType = "0";
                tempPay.PayName = "现金";
                tempPay.IsChange = true;
                tempPay.IsGetCode = "0";
                tempPay.OldBalance = 0;
                tempPay.ScoreBalance = 0;
                tempPay.PointsFactor = 1;
                tempPay.PayTotal = 0;
                tempPay.ExchgRate = 100;
                tempPay.OriginTotal = 0;
                tempPay.PayID = "(无)";
                // Only this branch sets IsScore. The other branch leaves it as it was.
                tempPay.IsScore = true;

            }

        }

        /// <summary>
        /// 选择结算方式后对信息的展示
        /// </summary>
        /// <param name="Pay"></param>
        /// <param name="Total"></param>
        private void DisplayChange(decimal Pay, decimal Total)
        {
            // A null ChangeStr becomes an empty string so that the string calls below do not fail.
            if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.ChangeStr) == true)
            {
                CurrUserLogin.CurrSaleTradeInfo.ChangeStr = "";
            }
            string ZeroStr = CurrUserLogin.CurrSaleTradeInfo.ChangeStr;
            //截取找零金额
            if (ZeroStr.Contains(" "))
            {
                // Only the text before the first space is shown, so a ChangeStr of "20.00 x" shows
                // as 20.00.
                int index = ZeroStr.IndexOf(' ');
                ZeroStr = ZeroStr.Substring(0, index);//找零金额
            }

            // The outstanding label shows the paid amount here, or 0.00 once it exceeds the total.
            // Callers that need the remaining balance set the label again after this call.
            _frmPayOutNew.payOutKeyView1.labWF.Text = Pay.ToString("0.00");
            if (Pay.CompareTo(Total) > 0)
            {
                _frmPayOutNew.payOutKeyView1.labWF.Text = "0.00";
            }
            // The change goes into lblZengsong, the same label that EnterTranOverDeal fills with
            // FreeTotal.
            _frmPayOutNew.retailListProdView1.payOutInforView1.lblZengsong.Text = ZeroStr; //找零金额

        }

        /// <summary>
        /// 顾客可视化面板
        /// </summary>
        /// <param name="txtTotal"></param>
        /// <param name="txtyfPayTotal"></param>
        /// <param name="txtyPayTotal"></param>
        /// <param name="txtChangeTotal"></param>
        public static void ShowDoubleStr(string txtTotal, string txtyfPayTotal, string txtyPayTotal, string txtChangeTotal)
        {
            // With bPlayStart off, the method returns before building anything.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart == false)
            {
                return;
            }

            string strDisplay = "合计金额:" + Environment.NewLine + "      " + txtTotal + Environment.NewLine;
            strDisplay = strDisplay + "应收合计:" + Environment.NewLine + "      " + txtyfPayTotal + Environment.NewLine;
            strDisplay = strDisplay + "已收合计:" + Environment.NewLine + "      " + txtyPayTotal + Environment.NewLine;
            strDisplay = strDisplay + "找零金额:" + Environment.NewLine + "      " + txtChangeTotal + Environment.NewLine;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                // The customer display is switched to its receive view and given TotalPay
                // formatted to two decimals.
                CustomerDisplay.DispiayType = CustomerDispiayType.Recive;

                CustomerDisplay.DisplayData(CurrUserLogin.CurrSaleTradeInfo.TotalPay.ToString("0.00"), true);
            }

            return;
        }

        /// <summary>
        /// 输入金额后，画面展示的金额
        /// </summary>
        /// <param name="order"></param>
        public void ShowPayLst(int order)
        {
            //移除pannel
            List<MetroPanel> metroButtonList = _frmPayOutNew.payInfoDetail.Controls.OfType<MetroPanel>().Select(c => c).ToList();
            // Every row panel is removed first, so the list is rebuilt from
            // CurrHistLsPayDetailEntityInfo on every call.
            foreach (MetroPanel btn in metroButtonList)
            {
                _frmPayOutNew.payInfoDetail.Controls.Remove(btn);
            }

            int iCount = 0;
            // Rows with PayType "0" are the cash default placeholder from ClearPayInfo and are not
            // listed. Row n is placed at 28 × (n + 1) to leave room for the header line.
            foreach (HistLsPayDetailEntityInfo info in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
            {
                if ("0".Equals(info.PayType))
                {
                    continue;
                }

                MetroPanel panel = new MetroPanel();
                panel.Width = _frmPayOutNew.payInfoDetail.Width;
                panel.Height = 28 * 1;
                // Each row is 28 pixels high. The third visible row sits at 2 × 28 + 28 = 84.
                panel.Top = iCount * 28 + 28;
                panel.Left = 0;

                MetroLabel labMeg1 = new MetroLabel();
                labMeg1.AutoSize = false;
                // Labels are named after PayType, so two rows of the same type carry the same
                // label names in separate panels.
                labMeg1.Name = info.PayType;
                labMeg1.Text = info.PayName;
                labMeg1.FontSize = MetroLabelSize.Px18;
                labMeg1.FontWeight = MetroLabelWeight.Regular;
                labMeg1.UseCustomForeColor = true;
                labMeg1.ForeColor = Color.FromArgb(235, 128, 4);
                labMeg1.Height = 27;
                labMeg1.Left = 0;
                labMeg1.Top = 0;
                panel.Controls.Add(labMeg1);

                MetroLabel labMeg2 = new MetroLabel();
                labMeg2.AutoSize = false;
                labMeg2.Name = info.PayType + "2";
                labMeg2.Text = info.PayTotal.ToString("0.00");
                labMeg2.FontSize = MetroLabelSize.Px18;
                labMeg2.FontWeight = MetroLabelWeight.Regular;
                labMeg2.UseCustomForeColor = true;
                labMeg2.ForeColor = Color.FromArgb(235, 128, 4);
                labMeg2.Width = panel.Width - _frmPayOutNew.metroLabel3.Left;
                labMeg2.Height = 27;
                labMeg2.Height = 27 * 1 + 4;
                // The amount lines up with metroLabel3 and runs to the panel's right edge.
                labMeg2.Left = _frmPayOutNew.metroLabel3.Left;
                labMeg2.Top = 0;
                panel.Controls.Add(labMeg2);

                _frmPayOutNew.payInfoDetail.Controls.Add(panel);
                iCount = iCount + 1;
            }

            _frmPayOutNew.metroPanel4.Refresh();

        }

        /// <summary>
        /// 删除结算方式，是指删除小票面板上的已支付金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deletbtn_Click(object sender, EventArgs e)
        {
            MetroButton button = sender as MetroButton;
            // The button's Tag must hold the payment row itself. A Tag of any other type does
            // nothing.
            HistLsPayDetailEntityInfo posInfo = button.Tag as HistLsPayDetailEntityInfo;
            if (posInfo != null)
            {
                //从list移除付款方式
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.Remove(posInfo);

                //刷新dib界面 
                ShowPayLst(CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count);
                // Totals are recalculated before the paid sum is rebuilt from the remaining rows.
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo,true,false);//删除支付方式刷新价格合计


                decimal TotalPay = new decimal(0);
                foreach (HistLsPayDetailEntityInfo Temp_Pay in CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => p.IsNeedInsert))
                {
                    TotalPay = TotalPay + Temp_Pay.PayTotal;
                }
                CurrUserLogin.CurrSaleTradeInfo.TotalPay = TotalPay;
                // As in PayChange, a zero outstanding label makes the base 0 instead of the sale
                // total.
                decimal Total = Math.Abs(Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text.Trim())) == 0 ? 0 : CurrUserLogin.CurrSaleTradeInfo.Total;

                if (CurrUserLogin.Mstep == "退货")
                    _frmPayOutNew.payOutKeyView1.labWF.Text = (-(Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay)).ToString("0.00");
                else
                    _frmPayOutNew.payOutKeyView1.labWF.Text = (Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00");
                // The input box gets Total minus TotalPay unchanged even in 退货 mode, where the
                // label shows the same amount negated.
                _frmPayOutNew.payOutKeyView1.txtPayOut.Text = (Total - CurrUserLogin.CurrSaleTradeInfo.TotalPay).ToString("0.00");
            }
        }

        /// <summary>
        ///使用当前已支付的方式撤销交易
        /// </summary>
        public static bool BackICInfo()
        {

            //若使用的是建行刷卡器则发送撤销交易指令
            foreach (var cardPayment in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
            {
                //银行刷卡撤销交易
                if (cardPayment.PayType == "CRD")
                {
                    // Each CRD row sends its own reversal. The first failure returns false, and
                    // later rows are not reached.
                    string RecvBuf = "";
                    string ReturnMsg = "";
                    try
                    {
                        byte[] SendBuf = new byte[33];
                        byte[] ReadBuf = new byte[40];
                        string wPosTenant = CurrUserLogin.PosTenant.PadRight(10, ' ');
                        string wUserCode = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');
                        string wTransCode = "D";
                        // The bank reversal uses code "D" with the recorded amount in cents, the
                        // same 33-byte layout as the sale request.
                        int amountInCents = Convert.ToInt32(cardPayment.PayTotal * 100);
                        string wReturnMny = (amountInCents).ToString().PadLeft(12, '0');
                        SendBuf = System.Text.Encoding.Default.GetBytes(wPosTenant + wUserCode + wTransCode + wReturnMny);

                        CreditTrans.creditTrans(SendBuf, ReadBuf);
                        RecvBuf = System.Text.Encoding.Default.GetString(ReadBuf);
                        ReturnMsg = RecvBuf.Substring(0, 2);
                        if (ReturnMsg != "00")
                        {
                            string msg = "银行卡撤销交易失败！";
                            FrmConfirmDialog frmd = new FrmConfirmDialog();
                            frmd.SetInit(msg, false);
                            frmd.ShowDialog();
                            WXLog.Error("银行卡撤销交易失败！");
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        string msg = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
                        FrmConfirmDialog frmd = new FrmConfirmDialog();
                        frmd.SetInit(msg, false);
                        frmd.ShowDialog();
                        WXLog.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！");
                        return false;
                    }
                }


                if (cardPayment.PayType.Contains("HYQB"))
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                    {
                        // Wallet reversal needs the card and sequence saved when the sale was
                        // debited. Without them the wallet row is skipped.
                        if (CurrUserLogin.CurrSaleTradeInfo.eFutureCZK != null && CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno != 0)
                        {
                            // The same LsNo rule applies as in EnterTranOverDeal: it needs at
                            // least 8 characters with a numeric tail.
                            int lsNoLength = CurrUserLogin.CurrSaleTradeInfo.LsNo.Length;

                            decimal lsNoLast4 = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(lsNoLength - 4, 4));

                            decimal lsNoLast8 = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(lsNoLength - 8, 8));

                            OracleHelper func = new OracleHelper(2);

                            // One reversal is sent for each HYQB row, each against the single card
                            // and sequence stored on the trade, with the row's amount negated.
                            DataTable dt = func.sendmzknew("201", Convert.ToSingle(lsNoLast4), CurrUserLogin.CurrReadAllOpt.PosOptPrm.VIPDeviceCode,
                                    CurrUserLogin.CurrSaleTradeInfo.eFutureCZKVseqno, CurrUserLogin.CurrentUserRight.CashierCode, "0400", Convert.ToSingle(-cardPayment.PayTotal), Convert.ToSingle(cardPayment.PayTotal), CurrUserLogin.CurrSaleTradeInfo.eFutureCZK, "A");
                            string retstr1 = func.ISO8859_GB2312(dt.Rows[0][0].ToString());
                            string retstr3 = func.ISO8859_GB2312(dt.Rows[0][2].ToString());//返回信息
                            string retstr2 = func.ISO8859_GB2312(dt.Rows[0][1].ToString());

                            if (retstr1 != "1")
                            {
                                string StrMsg = retstr3;

                                FrmConfirmDialog frm = new FrmConfirmDialog();
                                frm.SetInit(StrMsg, false);
                                frm.ShowDialog();
                                return false;
                            }
                        }
                    }

                }

                //支付宝支付
                if (cardPayment.PayType == "ZFB")
                {
                    // OutTradeNo is passed as both identifiers, along with the amount formatted to
                    // two decimals.
                    PosApi.AlipayRefund(cardPayment.OutTradeNo, cardPayment.OutTradeNo, cardPayment.PayTotal.ToString("0.00"));
                }

                //微信支付
                if (cardPayment.PayType == "WX")
                {
                    //执行微信支付撤销
                    PosApi.WxPayScanReverse(cardPayment.OutTradeNo);
                }

                //优惠劵回退
                if (cardPayment.PayType == "YHQ")
                {
                    string strResult = PosApi.backupCard(cardPayment.YHQCode);
                    JObject jsonObj = PosApi.JsonToJobject(strResult);
                    // A coupon reported as not yet used counts as returned.
                    if ("True".Equals((string)jsonObj["isSuccess"]) || "该卡券尚未使用!".Equals((string)jsonObj["message"]))
                    {
                        WXLog.Debug("卡券回退成功，券号为：" + cardPayment.YHQCode);
                    }
                    else
                    {
                        WXLog.Debug("卡券回退失败，券号为：" + cardPayment.YHQCode);
                    }
                }
            }

            // The method returns true once every row has been handled without a refusal from the
            // bank or card calls.
            return true;
        }
        //取消选中商品的促销后重新计算促销
        public void recalculate(HistLsPayDetailEntityInfo tmpPayInfo, MemberPay _MemberPay)
        {
            //当前支付金额
            decimal amountDue = this._frmPayOutNew.retailListProdView1.payOutInforView1.lblGet.Text != ""?Convert.ToDecimal(this._frmPayOutNew.retailListProdView1.payOutInforView1.lblGet.Text.Trim()):0;
            // Both amounts come from the form. Empty text counts as 0, while other text that
            // cannot be parsed throws.
            decimal keyedAmount = _frmPayOutNew.payOutKeyView1.txtPayOut.Text!=""?Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.txtPayOut.Text.Trim()):0;//本次期望支付的金额	
            // When the same member is already on the trade, prices are left as they are.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0 && CurrUserLogin.CurrSaleTradeInfo.VipCode == _MemberPay._posMember.vipcode)
                {
                return;
            }
            // When a different member is already on the trade, nothing is repriced. The wallet
            // amount is the smaller of the amount due and the keyed amount: due 80 with 100 keyed
            // gives 80.
            if (CurrUserLogin.CurrSaleTradeInfo.VipID != 0)//已经录入过会员了
            {
                WXLog.Debug("已录入会员，会员ID" + CurrUserLogin.CurrSaleTradeInfo.VipID);
                decimal payAmount = amountDue > keyedAmount ? keyedAmount : amountDue;
                _MemberPay.Tag = payAmount;
                string msgstr = "原支付金额为：" + amountDue
                    + "， 录入会员后支付金额为：" + amountDue + ",  本次支付金额为：" + payAmount;
                FrmConfirmDialog frmd = new FrmConfirmDialog();
                frmd.SetInit(msgstr, false);
                frmd.ShowDialog();
                return;
            }

            // From here a member is being added for the first time, and the member's grade decides
            // the new prices.
            PosMemberBC memberBc = new PosMemberBC();
            PosMemberGrade _posMemberGrade = memberBc.GetPosMemberGrade(_MemberPay._posMember.gradeid);
            WXLog.Debug("后续录入会员，会员ID" + _MemberPay._posMember.id);
            WXLog.Debug("后续录入会员，会员等级ID" + _MemberPay._posMember.gradeid);

            // Each open line is repriced for the new member's grade, and earlier automatic and
            // whole-order discounts are cleared. Weighed lines and deleted lines are kept as they
            // are.
            foreach (RetailProdInfo p in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.Status != 2))
            {
                if (p.isTiWeight || p.IsDel)
                {
                    continue;
                }

                //1.7 变价
                //1.8 变会员价
                if (p.IsPackageRetail)
                {
                    p.AutoDsc = 0;
                    p.DscZhengDan = 0;
                    // Package lines keep their own price and only lose whole-order and automatic
                    // discounts. DscTotal is the gap between list price plus flavour and the
                    // rate-discounted price.
                    p.SalePriceActual = p.SalePrice * p.DscRate / 100 + p.flavor_price;
                    decimal total1 = Math.Abs(p.Quantity * p.SalePriceActual);
                    // SalePrice 20, DscRate 90, flavour 2 and Quantity 3 give an actual price of
                    // 20.00, a DscTotal of 66 - 60 = 6 and a Total of 60.
                    p.Total = (p.SalePrice+p.flavor_price) * p.Quantity;
                    p.DscTotal = p.Total - total1;
                    p.Total = p.SalePriceActual * p.Quantity;
                    p.PreTotal = p.Total;
                    continue;
                }
                //是否变价
                if (p.IsChangePrice)
                {
                    // A manually changed price is kept and also stored as PrimeSalePrice, so the
                    // VipDscPrice worked out later is 0 for that line.
                    p.PrimeSalePrice = p.SalePrice;
                    p.SalePrice = p.SalePrice;
                }
                else
                {
                    // preferentialpolicy 0 keeps the price, and 3 applies the grade's
                    // discountrate. Any other policy takes Vip1Price or Vip2Price according to
                    // usevipprice, plus the AddPrice of each GoodTemp.
                    if (_posMemberGrade.preferentialpolicy == 0)
                    {
                        p.SalePrice = p.SalePrice;
                    }
                    else if (_posMemberGrade.preferentialpolicy == 3)//判断是否享受全局的折扣
                    {
                        if (!p.IsDscOpen || p.PromotionId > 0)
                        {
                            p.SalePrice = p.SalePrice;
                        }
                        else
                        {
                            // A discountrate of 88 turns 50.00 into 44.00. Lines closed to
                            // discount, or lines with a promotion, keep their price.
                            p.SalePrice = p.SalePrice * (Convert.ToDecimal(_posMemberGrade.discountrate) / 100);
                        }
                    }
                    else if (1 == _posMemberGrade.usevipprice)
                    {
                        p.SalePrice = p.Vip1Price;
                        decimal addPrice1 = 0;

                        if (p.GoodTemps != null)
                        {
                            foreach (GoodTemp goodTmp in p.GoodTemps)
                            {
                                addPrice1 += goodTmp.AddPrice;
                            }
                        }
                        p.SalePrice = p.SalePrice + addPrice1;
                    }
                    else
                    {
                        p.SalePrice = p.Vip2Price;
                        decimal addPrice1 = 0;

                        if (p.GoodTemps != null)
                        {
                            foreach (GoodTemp goodTmp in p.GoodTemps)
                            {
                                addPrice1 += goodTmp.AddPrice;
                            }
                        }
                        p.SalePrice = p.SalePrice + addPrice1;
                    }
                }

                //清除其他的优惠
                if (CurrUserLogin.CurrSaleTradeInfo.DscPer > 0 || CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0)
                {
                    // A manual whole-order discount on the trade is spread again further down, so
                    // each line's DscTran is cleared here first.
                    p.DscTran = 0.00m;
                }

                //计算会员金额
                if (p.IsFree == true)
                {
                    // Free lines charge only their flavour price, times the quantity.
                    p.VipDscPrice = 0;
                    p.SalePriceActual = p.flavor_price;
                    p.Total = p.SalePriceActual * p.Quantity;
                }
                else
                {
                    p.DscZhengDan = 0;
                    p.AutoDsc = 0;
                    // VipDscPrice is the per-unit saving against PrimeSalePrice. The DscTotal and
                    // Total steps below work as in the package example above.
                    p.VipDscPrice = p.PrimeSalePrice - p.SalePrice;
                    p.SalePriceActual = p.SalePrice * p.DscRate / 100 + p.flavor_price;
                    decimal total1 = Math.Abs(p.Quantity * p.SalePriceActual);
                    p.Total = (p.SalePrice+p.flavor_price) * p.Quantity;
                    p.DscTotal = p.Total - total1;
                    p.Total = p.SalePriceActual * p.Quantity;
                }

                //满减后需要计算满减金额
                if (p.PromotionType == (int)eFuturePromotionType.LP)
                {
                    // Buy-with-gift lines keep MljTotal inside Total, so the gift value is added
                    // back after the per-unit total.
                    p.DscTotal = p.SalePrice * p.Quantity - Math.Abs(p.Quantity * p.SalePriceActual)-p.MljTotal;
                    p.Total = p.SalePriceActual * p.Quantity;
                    p.Total = p.Total + p.MljTotal;
                }
                else if ((int)eFuturePromotionType.MJ == p.PromotionType)
                {
                    // The cast assumes that an MJ line's Promotion is a
                    // PosDietPromotionSatisfyReduce. Any other object throws InvalidCastException.
                    PosDietPromotionSatisfyReduce Promotion = (PosDietPromotionSatisfyReduce)p.Promotion;
                    decimal Original = p.Total - p.flavor_price * p.Quantity;
                    // MJ reduction counts full thresholds only. For example, 250 against satisfy
                    // 100 and reduction 20 gives 2 × 20 = 40. Flavour charges are left out of the
                    // base.
                    var Qty = (Original / Promotion.satisfy);
                    decimal Total = (int)Qty * Convert.ToDecimal(Promotion.reduction);
                    p.MljTotal = Total;
                    // The actual price spreads the reduction over the quantity. Two units at 125
                    // with rate 100, 40 off and no flavour give (250 - 40) / 2 = 105.
                    p.SalePriceActual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan + p.flavor_price * p.Quantity) / p.Quantity;
                    // Total counts only the quantity not refunded, and MljTotal is then added back
                    // into it.
                    p.Total = p.SalePriceActual * (p.Quantity - p.ReFundAmount);
                    p.Total = p.Total + p.MljTotal;
                }
                else if ((int)eFuturePromotionType.MLYX == p.PromotionType)
                {
                    // The cast assumes that an MLYX line's Promotion is a PosDietPromotionSpecial.
                    PosDietPromotionSpecial Promotion = (PosDietPromotionSpecial)p.Promotion;
                    // MLYX reduction per unit is the price without flavour minus the promotion
                    // price, times the quantity not refunded. When Quantity is 0 the actual price
                    // is 0.
                    p.MljTotal = (p.SalePriceActual * p.Quantity - p.flavor_price * p.Quantity) / p.Quantity - Convert.ToDecimal(Promotion.promotionprice);
                    p.MljTotal = p.MljTotal * (p.Quantity - p.ReFundAmount);
                    p.SalePriceActual = p.Quantity == 0 ? 0 : (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan + p.flavor_price * p.Quantity) / p.Quantity;
                    p.Total = p.SalePriceActual * (p.Quantity - p.ReFundAmount);
                    p.Total = p.Total + p.MljTotal;
                }
                // PreTotal is reset to the repriced Total so that the discount passes below start
                // from the new prices.
                p.PreTotal = p.Total;
            }

            
            WXLog.Debug("会员重算后当前交易信息");
            try
            {
                WXLog.Debug(WriteStructBc.GetStringFromRetail(CurrUserLogin.CurrRetailProdInfo));
                WXLog.Debug(WriteStructBc.GetStringFromTrade(CurrUserLogin.CurrSaleTradeInfo));
            }
            catch (Exception e1)
            {
                WXLog.Debug("会员重算后交易信息写日志过程中产生异常，异常信息："+ e1.ToString());
            }

            // Totals are recalculated before the promotion discount so that it works on the
            // repriced lines.
            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo,true,false);
            //促销整单	
            _frmPayOutNew.PromotionZhengdan(true);
            WXLog.Debug("促销整单后，当前交易明细显示");
            try
            {
                WXLog.Debug(WriteStructBc.GetStringFromRetail(CurrUserLogin.CurrRetailProdInfo));
                WXLog.Debug(WriteStructBc.GetStringFromTrade(CurrUserLogin.CurrSaleTradeInfo));
            }
            catch (Exception e1)
            {
                WXLog.Debug("会员重算、整单促销后交易信息写日志过程中产生异常，异常信息：" + e1.ToString());
            }
            // With a manual percentage on the trade, the discount is rebuilt over lines with
            // IsDscOpen. The base leaves out MLYX and MJ reductions and all flavour charges.
            if (CurrUserLogin.CurrSaleTradeInfo.DscPer > 0)
            {
                List<RetailProdInfo> retaileprodinfo = new List<RetailProdInfo>();
                retaileprodinfo = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status != 2 && p.IsDscOpen == true).ToList();
                decimal CanDscTotal = retaileprodinfo.FindAll(p => p.IsRefund == false && p.IsDel == false).Sum(p => p.Total) - retaileprodinfo.FindAll(p => p.IsRefund == true && p.IsDel == false).Sum(p => p.Total)//折扣掉的金额
               - retaileprodinfo.FindAll(p => p.IsRefund == false && (p.PromotionType == (int)eFuturePromotionType.MLYX || p.PromotionType == (int)eFuturePromotionType.MJ) && p.IsDel == false).Sum(p => p.MljTotal)
               + retaileprodinfo.FindAll(p => p.IsRefund == true && (p.PromotionType == (int)eFuturePromotionType.MLYX || p.PromotionType == (int)eFuturePromotionType.MJ) && p.IsDel == false).Sum(p => p.MljTotal)
               - retaileprodinfo.FindAll(p => p.IsRefund == false && p.IsDel == false).Sum(p => p.flavor_price * p.Quantity)
               + retaileprodinfo.FindAll(p => p.IsRefund == true && p.IsDel == false).Sum(p => p.flavor_price * p.Quantity);
                // DscPer is the percentage kept, so the discount is CanDscTotal × (100 - DscPer) /
                // 100. For example, DscPer 90 on 200.00 gives 20.00.
                decimal Total = Math.Round(CanDscTotal * (100 - CurrUserLogin.CurrSaleTradeInfo.DscPer) / 100, 2);
                // With isDis set to true, flavour is removed from each line's base to match. With
                // IsAutoDsc set to false, the shares are booked as DscTran.
                TranDscNew(retaileprodinfo, Total, true, CanDscTotal, true,false);
                WXLog.Debug("人工整单折扣后，交易明细显示");
                try
                {
                    WXLog.Debug(WriteStructBc.GetStringFromRetail(CurrUserLogin.CurrRetailProdInfo));
                    WXLog.Debug(WriteStructBc.GetStringFromTrade(CurrUserLogin.CurrSaleTradeInfo));
                }
                catch (Exception e1)
                {
                    WXLog.Debug("会员重算、整单促销、人工整单折扣后交易信息写日志过程中产生异常，异常信息：" + e1.ToString());
                }
            }
            // A manual amount is spread over every line as DscTran, limited by the base from
            // GetDscTotalForBenfint.
            if (CurrUserLogin.CurrSaleTradeInfo.DscAmt > 0)
            {
                decimal CanDscTotal = GetDscTotalForBenfint();
                // A manual whole-order amount larger than what can still be discounted is dropped
                // with a message. The sale goes on without it.
                if (CanDscTotal < CurrUserLogin.CurrSaleTradeInfo.DscAmt)
                {
                    string msgstr = "当前可优惠的金额价低于整单优惠的金额，不可以进行整单优惠！";
                    FrmConfirmDialog frmd = new FrmConfirmDialog();
                    frmd.SetInit(msgstr, false);
                    frmd.ShowDialog();
                    WXLog.Debug("当前可优惠的金额" + CanDscTotal + "价低于整单优惠的金额" + CurrUserLogin.CurrSaleTradeInfo.DscAmt + "，不可以进行整单优惠！");
                }
                else
                {
                    //人工整单优惠
                    TranDscNew(CurrUserLogin.CurrRetailProdInfo, CurrUserLogin.CurrSaleTradeInfo.DscAmt, true, CanDscTotal, false, false);
                    WXLog.Debug("人工整单优惠后，交易明细显示");
                    try
                    {
                        WXLog.Debug(WriteStructBc.GetStringFromRetail(CurrUserLogin.CurrRetailProdInfo));
                        WXLog.Debug(WriteStructBc.GetStringFromTrade(CurrUserLogin.CurrSaleTradeInfo));
                    }
                    catch (Exception e1)
                    {
                        WXLog.Debug("会员重算、整单促销、人工整单优惠后交易信息写日志过程中产生异常，异常信息：" + e1.ToString());
                    }
                }
            }
            // A final recalculation runs after all discounts and before PayChange reads the
            // totals.
            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, false);

            // PayChange runs so the outstanding label reflects the new total. The wallet amount is
            // then the smaller of the outstanding amount and the keyed amount.
            PayChange(tmpPayInfo);
           
            decimal repricedPayAmount = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text);
            // A keyed amount that cannot be parsed leaves the outstanding amount as the wallet
            // amount.
            try
            {
                if (repricedPayAmount >= Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.txtPayOut.Text))
                {
                    repricedPayAmount = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.txtPayOut.Text);
                }
            }
            catch (Exception)
            {
                
            }
            
            _MemberPay.Tag = repricedPayAmount;
            // The message shows the original amount due, then the new wallet amount twice.
            string msgstr1 = "原支付金额为：" + amountDue
                + "， 录入会员后支付金额为：" + repricedPayAmount + ",  本次支付金额为：" + repricedPayAmount;
            FrmConfirmDialog frmd1 = new FrmConfirmDialog();
            frmd1.SetInit(msgstr1, false);
            frmd1.ShowDialog();
        }

        /// <summary>
        /// 清空支付方式面板上的余额信息
        /// </summary>
        /// <param name="tmpPayInfo"></param>
        public void ClearPayInput(HistLsPayDetailEntityInfo tmpPayInfo)
        {
            // The pending amounts are zeroed so that a refused entry is not carried into the next
            // attempt.
            tmpPayInfo.PayTotal = 0;
            tmpPayInfo.OriginTotal = 0;
            decimal total1 = new decimal(0);
            if (Convert.ToDecimal(tmpPayInfo.ExchgRate).CompareTo(new decimal(100)) != 0)
            {
                try
                {
                    total1 = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text.Trim());
                }
                catch (Exception)
                {
                    total1 = 0;
                }
                total1 = CalcWBTotal(total1, tmpPayInfo.ExchgRate);
            }
            else
            {
                // For the sale currency the label must hold a number. Unlike the foreign-currency
                // branch, text that cannot be parsed throws here.
                total1 = Convert.ToDecimal(_frmPayOutNew.payOutKeyView1.labWF.Text.Trim());
            }
            _frmPayOutNew.payOutKeyView1.txtPayOut.Text =total1.ToString("0.00");
            _frmPayOutNew.payOutKeyView1.txtPayOut.Focus();
            _frmPayOutNew.payOutKeyView1.txtPayOut.SelectAll();
        }

        /// <summary>
        /// 封装按汇率折算率
        /// </summary>
        /// <param name="aTotal">非人民币金额</param>
        /// <param name="aExeRate">汇率</param>
        /// <returns></returns>
        public decimal CalcWBTotal(decimal aTotal, decimal aExeRate)
        {
            // AutoDscTotal is added before conversion, so a rounding amount already taken off the
            // sale is counted. Rate 100 leaves the value unchanged; rate 50 turns 10.00 into
            // 20.00.
            decimal result = aTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
            // Math.Round on decimal rounds half to even, so 1.005 becomes 1.00 and 1.015 becomes
            // 1.02.
            result = Math.Round(result * 100.00M / aExeRate, 2);
            // When a non-zero amount rounds to 0 at this rate, it is kept at plus or minus 0.01 so
            // a small balance is still shown as owing. Inputs between -0.01 and 0.01 stay 0.
            if (result == 0)
            {
                if (aTotal.CompareTo((decimal)0.01) > 0)
                {
                    result = (decimal)0.01;
                }
                else if (aTotal.CompareTo((decimal)-0.01) <= 0)
                {
                    result = (decimal)-0.01;
                }
            }
            int tens;
            int units;
            decimal SaleAmt = Math.Abs(CurrUserLogin.CurrSaleTradeInfo.Total);
            // Rounding applies only during 交易 and only when the absolute sale total is above
            // CutLevel. Refunds and small sales keep the exact converted amount.
            if (SaleAmt.CompareTo((decimal)(CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel)) > 0 && CurrUserLogin.Mstep == "交易")
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 1)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        // With nCutDegree 1, the amount is rounded to whole yuan at half: 12.60
                        // becomes 13 and 12.40 becomes 12. When the whole part is 0, such as 0.40,
                        // the amount is kept so the bill is not cut to nothing.
                        if (result.CompareTo(Math.Truncate(result) + 0.5M) >= 0)
                        {
                            result = Math.Truncate(result) + 1;
                        }
                        else
                        {
                            decimal m = Math.Truncate(result);
                            if (m.CompareTo(0.0M) != 0)
                            {
                                result = Math.Truncate(result);
                            }
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                        // With nCutDegree 2, the amount is rounded to tens on the units digit: 37
                        // becomes 40 and 34 becomes 30. When the tens digit is 0 and the units
                        // digit is under 5, such as 4, the amount is left unchanged, because
                        // cutting it would take the whole amount away.
                        tens = Convert.ToInt32(Math.Truncate(result)) / 10;
                        units = Convert.ToInt32(Math.Truncate(result)) % 10;
                        if (units >= 5)
                        {
                            result = (tens + 1) * 10;
                        }
                        else if (tens != 0)//不足10元时不抹零，否则会把钱都抹零了
                        {
                            result = tens * 10;
                        }
                    }
                    else
                    {
                        // For nCutDegree 3 under nAutoCut 1, the result is rounded to 0.1 at half
                        // a tenth: 12.35 becomes 12.40 and 12.34 becomes 12.30.
                        if (result.CompareTo((Convert.ToInt32(Math.Truncate(result * 10.0m))) / 10.0m + 0.05m) >= 0)
                        {
                            result = Math.Truncate(result * 10.0m) / 10.0m + 0.1m;
                        }
                        else if (Math.Truncate(result * 10.0m) / (decimal)10.0m.CompareTo(0.00M) != 0)
                        {
                            result = Math.Truncate(result * 10.0m) / 10.0m;
                        }
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 2)
                {
                    // nAutoCut 2 always cuts down: degree 1 drops the fraction, so 12.90 becomes
                    // 12; degree 2 drops the units digit, so 37 becomes 30. Any amount that would
                    // drop to 0 is kept as it is.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        decimal m = Math.Truncate(result);
                        if (m.CompareTo(0.00M) != 0)
                        {
                            result = Math.Truncate(result);
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                        tens = Convert.ToInt32(Math.Truncate(result)) / 10;
                        if (tens != 0)//不足10元时不抹零，否则会把钱都抹零了
                        {
                            result = tens * 10;
                        }
                    }
                    else
                    {
                        // With nAutoCut 2 and any other degree, the amount is truncated to 0.1, so
                        // 12.37 becomes 12.30, unless the result would be 0.
                        if (Math.Truncate(result * 10.0m) / (decimal)10.0m.CompareTo(0.00M) != 0)
                        {
                            result = Math.Truncate(result * 10.0m) / 10.0m;
                        }
                    }
                }
            // The result is in the payment's currency and, during 交易 above CutLevel, has already
            // been rounded by the cut settings.
            return result;
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        private void print()
        {
            // Runs on its own thread and reads the _print snapshots prepared by
            // SetCurrPrintTradeInfo, plus the direct-bill copy taken before the thread started.
            PosPrintController printController = new PosPrintController();
            // Direct-bill tickets print first, from the copy taken in EnterTranOverDeal, and the
            // second of those tickets leaves out package lines.
            if (_isDictBill && directBillTradeInfocopy != null && CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo != null)
            {
                List<RetailProdInfo> directBillRetails = new List<RetailProdInfo>();
                foreach (RetailProdInfo prod in CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo)
                {
                    directBillRetails.Add(prod);
                }
                printController.ChudaOrderToTable(directBillTradeInfocopy, directBillRetails, false);
                printController.TakeGoodOrderToTable(directBillTradeInfocopy, directBillRetails.FindAll(p => !p.IsPackageRetail), false);
            }
            // The flavour charges of lines that are not deleted are totalled and passed into the
            // printed sale.
            decimal flavorTotal = CurrUserLogin.CurrReadAllOpt._printRetails.ToList().FindAll(p => !p.IsDel).Sum(p => p.flavor_price * p.Quantity);
            PosSale posSale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, flavorTotal);
            List<PosSaleGoodsSpec> goodsSpecs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> saleDetails = PosConvert.ConverToPrintSaleDetail(CurrUserLogin.CurrReadAllOpt._printRetails, out goodsSpecs);
            List<PosSalePayment> salePayments = PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments);
            // The trade and lines are copied again so that the printer works on its own objects.
            CurrTradeInfo tradeInfo = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrReadAllOpt._printTradeInfo, new CurrTradeInfo());
            List<RetailProdInfo> retails = new List<RetailProdInfo>();
            foreach (RetailProdInfo prod in CurrUserLogin.CurrReadAllOpt._printRetails)
            {
                RetailProdInfo retailCopy = PosApi.CopyToT<RetailProdInfo>(prod, new RetailProdInfo());
                retails.Add(retailCopy);
            }
            // isJiezhang is set on the shared options before OpenTheBox and the print call.
            CurrUserLogin.CurrReadAllOpt.isJiezhang = true;
            printController.OpenTheBox();
            foreach (PosSaleDetail detail in saleDetails)
            {
                // Every detail is marked as not yet printed so that the print includes all lines.
                detail.isprinted = false;
            }
            // The boolean argument is true when the form's Sign is 2, and the copied trade and
            // lines go along with the converted sale data.
            printController.PayOutPrint(posSale, saleDetails, salePayments, goodsSpecs, 2 == _frmPayOutNew.Sign, tradeInfo, retails);
        }
    }
}
