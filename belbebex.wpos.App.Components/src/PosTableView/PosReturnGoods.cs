/*
 * Runs a modal return-goods dialog over the shared cart list CurrUserLogin.CurrRetailProdInfo.
 * SetInit snapshots the returnable lines and builds one row per eligible line, each with a name,
 * the remaining quantity and a numeric textbox whose Tag is the cart line itself. The on-screen
 * number pad types into whichever row textbox last got focus. Confirm first checks every entry
 * against the remaining quantity, then raises each line's ReFundAmount and appends refund lines,
 * plus promotion-adjustment lines from IsCheckPromotion, to the cart before recalculating totals.
 * The handlers rely on the lists SetInit creates, so call it before showing the dialog.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;

namespace belbebex.wpos.App.Components.PosTableView
{
    public partial class PosReturnGoods : MetroForm
    {
        private PosReportBC _posReportBc;
        /// <summary>
        /// Lines of the cart with Status other than 0, quantity still left to return and not
        /// themselves refund lines. Unlike the textbox rows, this also holds package components and
        /// lines tied to another goods through FreeGoodsId, which the promotion arithmetic needs.
        /// It holds the same objects as the cart, so ReFundAmount changes made during confirm show
        /// up here too.
        /// </summary>
        private List<RetailProdInfo> _retailProdInfos;
        /// <summary>
        /// Target of the number pad. It is set to the first row in SetInit and moved by TotalEnter,
        /// and it stays null when no row was built.
        /// </summary>
        private MetroTextBox _currTextBox;
        /// <summary>
        /// One textbox per displayed row, in row order. Both confirm passes and the refund-all
        /// button walk this list.
        /// </summary>
        private List<MetroTextBox> _metroTextBoxs;
        /// <summary>
        /// Stock record for the goods whose gift or discount units are being handed back. It holds
        /// the last record matched in IsCheckPromotion, and its lockquantity is lowered by the
        /// number of units returned.
        /// </summary>
        private PosStackSell PosStackSellForGood;
        public PosReturnGoods()
        {
            // Builds only the designer layout; the per-line rows are added later by SetInit.
            InitializeComponent();
        }

        public void SetInit()
        {
            _metroTextBoxs = new List<MetroTextBox>();
            _posReportBc = new PosReportBC();
            // Snapshot used by IsCheckPromotion. It is built before any ReFundAmount is changed,
            // but because it holds shared objects its sums move as confirm updates them.
            _retailProdInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status !=0 &&( p.Quantity - p.ReFundAmount > 0) && !p.IsRefund);
            //primary textbox init
            var retailProdList = CurrUserLogin.CurrRetailProdInfo.FindAll(p =>!p.IsPackageRetail&& p.Status != 0 && (p.Quantity - p.ReFundAmount > 0) && !p.IsRefund && p.FreeGoodsId <= 0);
            // Rows are offered only for lines that are not package components and have no
            // FreeGoodsId link. Gift and discount lines therefore change only through the
            // promotion logic. With an empty list no row is built and _currTextBox stays null.
            if (retailProdList.Count > 0)
            {
                for (int i = 0; i < retailProdList.Count; i++)
                {
                    MetroPanel metroPanel = new MetroPanel();
                    // The width leaves 10 pixels so the row does not run under pnldetail's
                    // vertical scrollbar.
                    metroPanel.Width = pnldetail.Width - 10;
                    metroPanel.Height = 35;
                    metroPanel.Left = 0;
                    // Rows are spaced 55 pixels apart and start below the 32-pixel header: row 0
                    // sits at 55 × 1 + 15 = 70, row 1 at 125, row 2 at 180.
                    metroPanel.Top = (20 + metroPanel.Height) * (i + 1) + 15;
                    pnldetail.Controls.Add(metroPanel);
                    pnldetail.Controls.Add(metroPanel);

                    MetroLabel label2 = new MetroLabel();
                    label2.AutoSize = false;
                    label2.Width = 200;
                    label2.Height = metroPanel.Height;
                    label2.Left = 0;
                    label2.Top = 0;
                    label2.FontSize = MetroFramework.MetroLabelSize.Px18;
                    label2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
                    // Free lines get a "[赠]" prefix so they stand apart from paid lines with the
                    // same name.
                    if (retailProdList[i].IsFree)
                    {
                        label2.Text = "[赠]" + retailProdList[i].GoodsName;
                    }
                    else
                    {
                        label2.Text = retailProdList[i].GoodsName;
                    }
                    
                    label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                    MetroLabel label1 = new MetroLabel();
                    label1.AutoSize = false;
                    label1.Width = 65;
                    label1.Height = metroPanel.Height;
                    // The three columns sit at x = 0, 210 and 295, roughly under the header labels
                    // of the designer layout.
                    label1.Left = 210;
                    label1.Top = 0;
                    label1.FontSize = MetroFramework.MetroLabelSize.Px18;
                    label1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
                    // Shows what can still be returned, e.g. Quantity 3 with ReFundAmount 1 is
                    // shown as "2.0".
                    label1.Text = (retailProdList[i].Quantity - retailProdList[i].ReFundAmount).ToString("0.0");
                    label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

                    MetroTextBox metroTextBox = new MetroTextBox();
                    metroTextBox.Width = 80;
                    metroTextBox.Height = metroPanel.Height;
                    metroTextBox.Left = 295;
                    metroTextBox.Top = 0;
                    // Confirm reads the cart line back from Tag and changes that object directly,
                    // so no lookup by id is needed.
                    metroTextBox.Tag = retailProdList[i];
                    metroTextBox.FontSize = MetroFramework.MetroTextBoxSize.Px18;
                    metroTextBox.FontWeight = MetroFramework.MetroTextBoxWeight.Regular;
                    // An empty box counts as zero on confirm, so rows left blank return nothing.
                    metroTextBox.Text = "";
                    metroTextBox.IsNumonly = true;
                    // Entering a box makes it the number-pad target.
                    metroTextBox.Enter += TotalEnter;
                    metroTextBox.UseCustomForeColor = true;
                    metroTextBox.TextAlign = HorizontalAlignment.Center;
                    if (retailProdList[i].IsPackageRetail) {
                        metroTextBox.Visible = false;
                    }

                    _metroTextBoxs.Add(metroTextBox);

                    metroPanel.Controls.Add(label2);
                    metroPanel.Controls.Add(label1);
                    metroPanel.Controls.Add(metroTextBox);

                    // The first row is the default target, so the pad works before the user taps
                    // any box.
                    if (i == 0)
                    {
                        _currTextBox = metroTextBox;
                    }
                }
            }
        }

        private void TotalEnter(object sender, EventArgs e)
        {
            // Also used for clicks or tabbing into a box; senders that are not MetroTextBox are
            // ignored.
            var metroTextBox = sender as MetroTextBox;
            if (metroTextBox != null)
            {
                _currTextBox = metroTextBox;
                metroTextBox.Focus();
                // Puts the caret at the end so typed or pad digits are appended rather than
                // inserted.
                metroTextBox.SelectionStart = metroTextBox.Text.Length;
            }
        }

        private void numKeyBoardView1_Btn0Click(object obj)
        {
            // Only pad buttons carry a key code in Tag; other senders are ignored.
            if (!(obj is MetroButton))
            {
                return;
            }
            // Focus has to be on the textbox before the synthesized key is sent, because
            // keybd_event delivers to the focused control. With no rows, _currTextBox is null
            // here.
            _currTextBox.Focus();

            // The button's Tag holds the virtual-key code as a decimal string; it is sent as a
            // key-down followed by a key-up, like a physical keystroke.
            int nValue = Convert.ToInt32((obj as MetroButton).Tag.ToString());
            PosPub.keybd_event((byte)nValue, 0, 0, 0);
            PosPub.keybd_event((byte)nValue, 0, PosPub.KEYEVENTF_KEYUP, 0);
        }

        private void numKeyBoardView1_btnCaptureChanged(object obj)
        {
            // Puts focus back on the current row after a pad button takes it, so later keystrokes
            // still reach that row.
            _currTextBox.Focus();
        }

        private void numKeyBoardView1_btnClearClick(object obj)
        {
            // Unlike the digit keys, this key is not sent as a synthesized keystroke; the current
            // textbox and the '.' character go to PosCalculate.OnKeyValue.
            PosCalculate.OnKeyValue(_currTextBox, '.');
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Two passes: the first only checks, so a bad entry leaves the cart untouched, and the
            // second applies every row.
            bool bResult = true;
            // Declared outside the loops so that, after a failed check, it still holds the line
            // whose name goes into the error message.
            RetailProdInfo retailProdInfo = new RetailProdInfo();
            foreach (var metroTextBox in _metroTextBoxs)
            {
                retailProdInfo = metroTextBox.Tag as RetailProdInfo;
                if (retailProdInfo != null)
                {
                    decimal nTextBoxTotal = 0;
                    if (!string.IsNullOrEmpty(metroTextBox.Text))
                    {
                        nTextBoxTotal = Convert.ToDecimal(metroTextBox.Text);
                    }
                    // Rejects a request larger than what is left, e.g. Quantity 3, ReFundAmount 1
                    // and 3 typed gives 3 − 1 − 3 = −1, which stops the check at this row.
                    if (retailProdInfo.Quantity - retailProdInfo.ReFundAmount - nTextBoxTotal < 0)
                    {
                        bResult = false;
                        break;
                    }
                }
            }
            if (bResult)
            {
               
                // Second pass: runs only once every row has passed, and applies the rows in
                // display order.
                foreach (var metroTextBox in _metroTextBoxs)
                {
                    retailProdInfo = metroTextBox.Tag as RetailProdInfo;
                    if (retailProdInfo != null)
                    {
                        decimal nTextBoxTotal = 0;
                        // The value assigned just below sums ReFundAmount over the paid lines of
                        // the same GoodsId before this row's increment. IsCheckPromotion compares
                        // it with the sums after the increment to see how much of a promotion the
                        // return takes away.
                        decimal nOldReFundAmount = 0;
                        if (!string.IsNullOrEmpty(metroTextBox.Text))
                        {
                            nTextBoxTotal = Convert.ToDecimal(metroTextBox.Text);
                        }
                        //退货减去赠菜之前的退货数量
                        nOldReFundAmount = _retailProdInfos.FindAll(p => p.GoodsId == retailProdInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.ReFundAmount);
                        // Lines whose Description is "买赠" skip any that are already fully
                        // returned, which also means no refund line is made for them. Otherwise
                        // ReFundAmount is capped at Quantity, e.g. Quantity 2, ReFundAmount 1 and
                        // 2 typed gives 2 rather than 3.
                        if (retailProdInfo.Description != null && retailProdInfo.Description.Equals("买赠"))//买赠菜式退货机制
                        {
                            if (retailProdInfo.Quantity == retailProdInfo.ReFundAmount)
                            {
                                continue;
                            }
                            if (retailProdInfo.ReFundAmount + nTextBoxTotal > retailProdInfo.Quantity)
                                retailProdInfo.ReFundAmount = retailProdInfo.Quantity;
                            else
                                retailProdInfo.ReFundAmount += nTextBoxTotal;
                        }
                        else
                        {
                            // Every other line simply adds the typed amount; the first pass has
                            // already ensured it fits.
                            retailProdInfo.ReFundAmount += nTextBoxTotal;
                        }
                       
                        // Rows left at zero produce no refund line; only the unchanged
                        // ReFundAmount remains.
                        if (nTextBoxTotal > 0)
                        {
                            // The refund line is a copy of the original line. Its money fields are
                            // prorated by the returned share of the original Quantity, e.g. Total
                            // 30 over Quantity 3 with 1 returned gives 10.
                            var retailProdInfotemp = PosApi.CopyToT<RetailProdInfo>(retailProdInfo, new RetailProdInfo());
                            var nRetailProCounT = retailProdInfo.Quantity;
                            retailProdInfotemp.IsRefund = true;
                            retailProdInfotemp.Total = retailProdInfo.Total * nTextBoxTotal / nRetailProCounT;
                            retailProdInfotemp.DscTotal = retailProdInfo.DscTotal * nTextBoxTotal / nRetailProCounT;
                            retailProdInfotemp.DscTran = retailProdInfo.DscTran * nTextBoxTotal / nRetailProCounT;
                            // Lines flagged IsPackageRetail keep the copied Quantity; all others
                            // take the returned amount.
                            if (!retailProdInfo.IsPackageRetail)
                            {
                                retailProdInfotemp.Quantity = nTextBoxTotal;
                            }
                            // DetailOldId links the refund line to the sold line. The cleared Is*
                            // flags, together with Status 0, keep the refund line out of every
                            // Status != 0 filter here, so it is never offered for return again or
                            // counted as sold.
                            retailProdInfotemp.DetailOldId = retailProdInfo.DetailId;
                            retailProdInfotemp.IsCanDel = false;
                            retailProdInfotemp.IsCanGive = false;
                            retailProdInfotemp.IsDscOpen = false;
                            retailProdInfotemp.IsQtyOpen = false;
                            retailProdInfotemp.IsPriceOpen = false;
                            retailProdInfotemp.Status = 0;
                            retailProdInfotemp.DetailId = 0;
                            retailProdInfotemp.IsPackage = retailProdInfo.IsPackage;
                            retailProdInfotemp.IsPackageRetail = retailProdInfo.IsPackageRetail;
                            // For a package, its component lines, which share its DetailLocalCode,
                            // are copied first. The refund line then gets a new GUID so that the
                            // copies can be linked to it below while the original package keeps
                            // its own code.
                            List<RetailProdInfo> componentCopies = new List<RetailProdInfo>();
                            if (retailProdInfo.IsPackage)
                            {
                                foreach (var item in CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.DetailLocalCode == retailProdInfotemp.DetailLocalCode && v.IsPackageRetail).ToList())
                                {
                                    componentCopies.Add(PosApi.CopyToT<RetailProdInfo>(item, new RetailProdInfo()));
                                }
                                retailProdInfotemp.DetailLocalCode = Guid.NewGuid().ToString();
                            }
                            // Only paid lines are checked against promotions; free lines are added
                            // as they are.
                            if (!retailProdInfo.IsFree)
                            {
                                // Runs after this row's ReFundAmount has been raised. The result
                                // is a list of extra refund lines for types 4 and 6, a decimal
                                // amount for types 7 and 11, or null when nothing changes.
                                object obj = IsCheckPromotion(retailProdInfo, nOldReFundAmount);
                                switch (retailProdInfo.PromotionType)
                                {
                                    // Buy-and-give: the refund line goes in first, followed by any
                                    // gift lines handed back because the purchase no longer earns
                                    // them.
                                    case 4:
                                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfotemp);
                                        if (obj != null)
                                        {
                                            List<RetailProdInfo> RetailProdInfos = (List<RetailProdInfo>)obj;
                                            if (RetailProdInfos.Count == 1)
                                                CurrUserLogin.CurrRetailProdInfo.Add(RetailProdInfos[0]);
                                            else
                                            {
                                                foreach (var RetailProdInfo in RetailProdInfos)
                                                {
                                                    CurrUserLogin.CurrRetailProdInfo.Add(RetailProdInfo);
                                                }
                                            }
                                        }
                                        break;
                                    // Satisfy-reduce: the lost reduction becomes MljTotal and the
                                    // unit price is worked out again. Example: Quantity 1,
                                    // SalePrice 50, DscRate 100, MljTotal 10, no DscZhengDan or
                                    // flavor price gives SalePriceActual (50 − 10) / 1 = 40 and
                                    // Total 40 + 10 = 50.
                                    case 7:
                                        if (obj != null)
                                        {
                                            retailProdInfotemp.MljTotal = (decimal)obj;
                                            retailProdInfotemp.SalePriceActual = (retailProdInfotemp.Quantity * retailProdInfotemp.SalePrice * retailProdInfotemp.DscRate / 100 - retailProdInfotemp.MljTotal - retailProdInfotemp.DscZhengDan + retailProdInfotemp.flavor_price * retailProdInfotemp.Quantity) / retailProdInfotemp.Quantity;
                                            retailProdInfotemp.Total = retailProdInfotemp.SalePriceActual * retailProdInfotemp.Quantity + retailProdInfotemp.MljTotal;
                                        }
                                        else
                                        {
                                            // With no reduction lost, the same formula runs with
                                            // MljTotal 0, so SalePriceActual is the discounted
                                            // price plus the flavor price minus DscZhengDan.
                                            retailProdInfotemp.MljTotal = 0;
                                            retailProdInfotemp.SalePriceActual = (retailProdInfotemp.Quantity * retailProdInfotemp.SalePrice * retailProdInfotemp.DscRate / 100 - retailProdInfotemp.MljTotal - retailProdInfotemp.DscZhengDan + retailProdInfotemp.flavor_price * retailProdInfotemp.Quantity) / retailProdInfotemp.Quantity;
                                            retailProdInfotemp.Total = retailProdInfotemp.SalePriceActual * retailProdInfotemp.Quantity + retailProdInfotemp.MljTotal;
                                        }
                                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfotemp);

                                        break;
                                    // Discount: the refund line goes in first, followed by any
                                    // discounted units handed back because too few base units
                                    // remain.
                                    case 6:
                                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfotemp);

                                        if (obj != null)
                                        {
                                            List<RetailProdInfo> RetailProdInfos = (List<RetailProdInfo>)obj;
                                            if (RetailProdInfos.Count == 1)
                                                CurrUserLogin.CurrRetailProdInfo.Add(RetailProdInfos[0]);
                                            else
                                            {
                                                foreach (var RetailProdInfo in RetailProdInfos)
                                                {
                                                    CurrUserLogin.CurrRetailProdInfo.Add(RetailProdInfo);
                                                }
                                            }
                                        }
                                        break;
                                    // Special price: the lost saving is stored as MljTotal and,
                                    // except for lines with Status 2, also as DscTotal.
                                    case 11:
                                        if (obj != null)
                                        {
                                            if (retailProdInfo.Status != 2)
                                                retailProdInfotemp.DscTotal = (decimal)obj;
                                            retailProdInfotemp.MljTotal = (decimal)obj;
                                        }
                                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfotemp);
                                        break;
                                    default:
                                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfotemp);
                                        break;
                                }
                            }
                            else
                            {
                                CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfotemp);
                            }
                         
                            // Each component copy is added after the package's refund line. Its
                            // lookup still finds the original package, because the refund line
                            // already carries the new GUID.
                            foreach (var component in componentCopies)
                            {
                               // This lookup must use component.DetailLocalCode before it is
                               // overwritten on the next line. Only the original package row still
                               // carries that code, since the refund line got a new GUID.
                               // Component quantity is the per-package Amount times the packages
                               // returned, e.g. 2 per package × 3 returned = 6.
                               var amountPerPackage= CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.DetailLocalCode == component.DetailLocalCode && v.IsPackage).FirstOrDefault().GoodTemps.FindAll(vv=>vv.RetailLocalId==component.RetailLocalId).FirstOrDefault().Amount;
                                // From here the copy belongs to the refund package line; its other
                                // fields stay as copied from the original component.
                                component.DetailLocalCode = retailProdInfotemp.DetailLocalCode;
                                component.Quantity = amountPerPackage* nTextBoxTotal;
                                component.IsRefund = true;
                                CurrUserLogin.CurrRetailProdInfo.Add(component);
                            }
                        }
                    }
                }
                // Totals are recalculated over the whole cart without package component lines, so
                // components do not count twice next to their package. It runs once after all rows
                // are applied.
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo.FindAll(v => !v.IsPackageRetail), true);
                // The customer display is refreshed only when the double-screen option is 1 and
                // its window exists.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                {
                    DoubleShow.Screen.View.DoubleScreen.ShowReult();
                }
            }
            else
            {
                // The message names the line at which the check stopped. The dialog returns
                // without setting DialogResult, so it stays open and the user can correct the
                // amounts.
                var message = retailProdInfo.GoodsName + "退货数量过多";
                FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                frmConfirmDialog.SetInit(message);
                frmConfirmDialog.ShowDialog();
                return;
            }
            // Setting DialogResult closes the modal dialog and reports success to its caller.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 判断某商品是否会影响到促销活动
        /// </summary>
        /// <param name="tempRetailProInfo"></param>
        /// <param name="nOldReFundAmount"></param>
        /// <returns></returns>
        private object IsCheckPromotion(RetailProdInfo tempRetailProInfo,decimal nOldReFundAmount) {
            int nPromotype = tempRetailProInfo.PromotionType;//s sp活动类型：0减价优惠， 1满减优惠 2折扣优惠 3特价优惠 4送赠优惠 5项目优惠 6尝鲜（折扣） 7免单优惠（满减） 8:第X件折扣类型 9:第X件减价类型 10:第X件特价类型 11:限时特价 12:折扣进阶 13：减价进阶 14:特价进阶
            // Promotions are matched to the customer: 2 when the trade has no VipName, 1 when it
            // does. A rule with forcustomertype 0 applies to both.
            int customerType = 0;
            if (string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipName))
            {
                customerType = 2;//非会员
            }
            else
            {
                customerType = 1;//会员
            }
            if (nPromotype == 4)//买赠
            {
                // Active buy-and-give rules for this goods: rule and promotion not deleted,
                // promotionstatus 0, promotiontype 4 and forscopetype not 2.
                var dinningBuyGiveList = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives
                                            join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                            select new { o, pp }).Where(a => a.o.goodsid == tempRetailProInfo.GoodsId && a.o.goodsid!=null&& !Convert.ToBoolean(a.o.isdeleted)&&(a.pp.forcustomertype == customerType || a.pp.forcustomertype == 0)&&
                                                a.pp.promotionstatus==0&&!Convert.ToBoolean(a.pp.isdeleted)&&a.pp.promotiontype==4 && a.pp.forscopetype != 2)
                                                .Select(a => a.o).ToList();

                // canReturnGive is the number of gifts earned before this return and haveGive the
                // number after it, both by integer division. Example: 5 bought, none returned
                // before, buynum 2, givenum 1 gives 5 / 2 × 1 = 2; after returning 2, (5 − 2) / 2
                // × 1 = 1.
                foreach (var info in dinningBuyGiveList)
                {
                    //动态判定购物车(RetailProdInfos)里的赠送商品,是否满足买赠促销的赠送规则
                    int canReturnGive = (Convert.ToInt32(_retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree).Sum(p => p.Quantity) - nOldReFundAmount) / Convert.ToInt32(info.buynum) * Convert.ToInt32(info.givenum));
                    int haveGive = Convert.ToInt32(_retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree).Sum(p => p.Quantity) - _retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree).Sum(p => p.ReFundAmount)) / Convert.ToInt32(info.buynum) * Convert.ToInt32(info.givenum);

                    //赠送商品已退货
                    decimal ReFundSumAmount = _retailProdInfos.FindAll(p => p.GoodsId == info.givegoodsid && p.IsFree && !p.IsDel && !p.IsRefund&&p.FreeGoodsId==tempRetailProInfo.GoodsId).Sum(p => p.Quantity);
                    decimal CanReFundAmount = ReFundSumAmount - _retailProdInfos.FindAll(p => p.GoodsId == info.givegoodsid && p.IsFree && !p.IsDel && !p.IsRefund && p.FreeGoodsId == tempRetailProInfo.GoodsId).Sum(p => p.ReFundAmount);

                    if (CanReFundAmount == 0)
                    {
                        string message = "当前没有赠品！";
                        FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                        frmConfirmDialog.SetInit(message);
                        frmConfirmDialog.ShowDialog();
                        return null;
                    }
                    else
                    {
                        // Gifts are handed back only when the return lowers the number earned.
                        if (canReturnGive > haveGive)//假如买赠数量多于最小赠送数量
                        {
                            var tempRpis = _retailProdInfos.FindAll(p => p.GoodsId == info.givegoodsid && p.IsFree && !p.IsDel&&!p.IsRefund &&p.FreeGoodsId ==tempRetailProInfo.GoodsId);
                            RetailProdInfo tempRpi = tempRpis.LastOrDefault();
                            int j = 0;
                            decimal quantityToReturn = 0;
                            bool moreToReturn = true;
                            //可退赠送数量判断
                            List<RetailProdInfo> returnGiveRetailProds = new List<RetailProdInfo>();
                            // The last gift line is the template for the gift refund lines. They
                            // carry no money, Total and DscTotal are 0, and they take the same
                            // locked flags as the paid refund line.
                            var returnRetailProdInfo = PosApi.CopyToT<RetailProdInfo>(tempRpi, new RetailProdInfo());
                            returnRetailProdInfo.IsRefund = true;
                            returnRetailProdInfo.Total = 0;
                            returnRetailProdInfo.DscTotal = 0;
                            returnRetailProdInfo.DetailOldId = tempRetailProInfo.DetailId;
                            returnRetailProdInfo.IsCanDel = false;
                            returnRetailProdInfo.IsCanGive = false;
                            returnRetailProdInfo.IsDscOpen = false;
                            returnRetailProdInfo.IsQtyOpen = false;
                            returnRetailProdInfo.IsPriceOpen = false;
                            returnRetailProdInfo.Status = 0;
                            returnRetailProdInfo.DetailId = 0;
                            // Returns the drop in earned gifts, but never more than is still out,
                            // e.g. a drop of 1 with 2 out returns 1.
                            quantityToReturn = canReturnGive - haveGive <= CanReFundAmount ? canReturnGive - haveGive : CanReFundAmount;
                            decimal returnGive = quantityToReturn;
                            // Walks the gift lines from the first one. A line with too little left
                            // is fully consumed and split off as its own refund line. Example:
                            // lines with 1 and 2 left and 2 to return produce part lines of 1 and
                            // 1, each with DetailOldId pointing to its source line.
                            while (moreToReturn)
                            {
                                if ((tempRpis[j].Quantity - tempRpis[j].ReFundAmount) >= quantityToReturn)
                                {
                                    //假如有存在多个赠送子菜，则只是修改第tempRef.ID的赠送子菜退货数量
                                    _retailProdInfos.Find(p => p.DetailId == tempRpis[j].DetailId).ReFundAmount += quantityToReturn;
                                    moreToReturn = false;
                                    returnRetailProdInfo.DetailOldId = tempRpis[j].DetailId;
                                    returnRetailProdInfo.Quantity = quantityToReturn;
                                    returnGiveRetailProds.Add(returnRetailProdInfo);
                                }
                                else
                                {
                                    var partRetailProdInfo = PosApi.CopyToT<RetailProdInfo>(returnRetailProdInfo, new RetailProdInfo());
                                    partRetailProdInfo.DetailOldId = tempRpis[j].DetailId;
                                    partRetailProdInfo.Quantity = tempRpis[j].Quantity - tempRpis[j].ReFundAmount;
                                    tempRpis[j].ReFundAmount = tempRpis[j].Quantity;
                                    _retailProdInfos.Find(p => p.DetailId == tempRpis[j].DetailId).ReFundAmount = tempRpis[j].Quantity;
                                    quantityToReturn -= partRetailProdInfo.Quantity;
                                    returnGiveRetailProds.Add(partRetailProdInfo);
                                    j++;
                                }
                            }
                            // Releases the returned gift count, taken before the loop reduced
                            // quantityToReturn, from today's last stock record for the gift goods,
                            // matched by created equal to the date as "yyyyMMdd".
                            PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == info.givegoodsid && p.created == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                            if (PosStackSellForGood != null)
                            {
                                PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity - returnGive;
                            }
                            // The first rule that hands back gifts ends the check; later rules are
                            // not looked at.
                            return returnGiveRetailProds;
                        }
                    }
                }
            }
            if (nPromotype == 7)//满减
            {
                // Only the first active satisfy-reduce rule for this goods is used.
                var freePackCutList = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces
                                      join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                      select new { o, pp }).Where(a => a.o.goodsid == tempRetailProInfo.GoodsId && a.o.goodsid != null && !Convert.ToBoolean(a.o.isdeleted) && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == 0) &&
                                      a.pp.promotionstatus == 0 && !Convert.ToBoolean(a.pp.isdeleted) && a.pp.promotiontype == 7 && a.pp.forscopetype != 2)
                                     .Select(a => a.o).Select(x => x).ToList().FirstOrDefault();
                var freePackCutInfo = freePackCutList;//符合的结果如套餐只有一份,资料只有一份，则只用第一份即可
                if (freePackCutInfo == null)
                {
                    return null;
                }
                //退了按先后退
                decimal reductionBefore = Math.Floor((_retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.Quantity) - nOldReFundAmount) * tempRetailProInfo.SalePrice / Convert.ToDecimal(freePackCutInfo.satisfy)) * Convert.ToDecimal(freePackCutInfo.reduction);
                decimal reductionAfter = Math.Floor((_retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.Quantity) - _retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.ReFundAmount)) * tempRetailProInfo.SalePrice / Convert.ToDecimal(freePackCutInfo.satisfy)) * Convert.ToDecimal(freePackCutInfo.reduction);
                // If the return does not lower the reduction, execution falls through to the final
                // null.
                if (reductionBefore > reductionAfter)
                {
                    return reductionBefore - reductionAfter;
                }
            }
            if (nPromotype == 6)//折扣
            {
                // Only base lines run this; a line tied to another goods is itself a discount
                // line.
                if (tempRetailProInfo.FreeGoodsId == 0)
                {
                    var discountList = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts
                                        join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                        select new { o, pp }).Where(a => a.o.goodsid == tempRetailProInfo.GoodsId && a.o.goodsid != null && !Convert.ToBoolean(a.o.isdeleted) && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == 0) &&
                                        a.pp.promotionstatus == 0 && !Convert.ToBoolean(a.pp.isdeleted) && a.pp.promotiontype == 6 && a.pp.forscopetype != 2)
                         .Select(a => a.o).ToList().FirstOrDefault();

                    // Discount lines are those whose FreeGoodsId points at this goods. When none
                    // remain the user is told and null is returned.
                    var discountTempRpis = _retailProdInfos.FindAll(p => p.FreeGoodsId == tempRetailProInfo.GoodsId && !p.IsFree && !p.IsDel && !p.IsRefund && p.Status != 0);
                    decimal discountNumber = discountTempRpis.Sum(p => p.Quantity);
                    if (discountNumber == 0)
                    {
                        string message = "当前没有折扣商品！";
                        FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                        frmConfirmDialog.SetInit(message);
                        frmConfirmDialog.ShowDialog();
                        return null;
                    }
                    List<RetailProdInfo> returnGiveRetailProds = new List<RetailProdInfo>();
                    //数量
                    var discountReturnRetailProdInfo = PosApi.CopyToT<RetailProdInfo>(discountTempRpis.FirstOrDefault(), new RetailProdInfo());
                    discountReturnRetailProdInfo.Quantity = 0;
                    discountReturnRetailProdInfo.IsRefund = true;
                    discountReturnRetailProdInfo.IsCanDel = false;
                    discountReturnRetailProdInfo.IsCanGive = false;
                    discountReturnRetailProdInfo.IsDscOpen = false;
                    discountReturnRetailProdInfo.IsQtyOpen = false;
                    discountReturnRetailProdInfo.IsPriceOpen = false;
                    discountReturnRetailProdInfo.Status = 0;
                    discountReturnRetailProdInfo.DetailId = 0;

                    // packAmount is how many base units remain after this return. Discounted units
                    // above it are handed back, e.g. 2 discounted with 1 base unit left returns 1.
                    decimal packAmount = _retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree&& p.FreeGoodsId == 0 && p.Status != 0).Sum(p => p.Quantity) - _retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.FreeGoodsId == 0 && p.Status != 0).Sum(p => p.ReFundAmount);
                    if (discountNumber > packAmount)
                    {
                        //修改退货数量
                        var tempRpis = _retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.FreeGoodsId == 0 && p.Status != 0);
                        int i = 0;
                        decimal quantityToReturn = discountNumber - packAmount;
                        bool moreToReturn = true;

                        // Walks this goods' own base lines, not the discount lines, raising their
                        // ReFundAmount in the cart, and stops when the quantity is covered or the
                        // lines run out. The refund lines themselves are built from the
                        // discount-line template.
                        while (moreToReturn)
                        {
                            if ((tempRpis[i].Quantity - tempRpis[i].ReFundAmount) >= quantityToReturn)
                            {
                                CurrUserLogin.CurrRetailProdInfo.Find(p => p.DetailId == tempRpis[i].DetailId).ReFundAmount += quantityToReturn;
                                moreToReturn = false;
                                discountReturnRetailProdInfo.DetailOldId = tempRpis[i].DetailId;
                                discountReturnRetailProdInfo.Quantity = quantityToReturn;

                                // Splits the returned value at DscRate percent, e.g. 1 unit at 20
                                // with DscRate 80 gives Total 16 and DscTotal 4.
                                discountReturnRetailProdInfo.Total = discountReturnRetailProdInfo.Quantity * discountReturnRetailProdInfo.SalePrice * discountReturnRetailProdInfo.DscRate / 100;
                                discountReturnRetailProdInfo.DscTotal = discountReturnRetailProdInfo.Quantity * discountReturnRetailProdInfo.SalePrice * (100 - discountReturnRetailProdInfo.DscRate) / 100;
                                returnGiveRetailProds.Add(discountReturnRetailProdInfo);
                            }
                            else
                            {
                                var partReturnRetailProdInfo = PosApi.CopyToT<RetailProdInfo>(discountReturnRetailProdInfo, new RetailProdInfo());
                                partReturnRetailProdInfo.DetailOldId = tempRpis[i].DetailId;
                                partReturnRetailProdInfo.Quantity = tempRpis[i].Quantity - tempRpis[i].ReFundAmount;
                                tempRpis[i].ReFundAmount = tempRpis[i].Quantity;
                                CurrUserLogin.CurrRetailProdInfo.Find(p => p.DetailId == tempRpis[i].DetailId).ReFundAmount = tempRpis[i].Quantity;
                                quantityToReturn -= partReturnRetailProdInfo.Quantity;
                                partReturnRetailProdInfo.Total = partReturnRetailProdInfo.Quantity * partReturnRetailProdInfo.SalePrice * partReturnRetailProdInfo.DscRate / 100;
                                partReturnRetailProdInfo.DscTotal = partReturnRetailProdInfo.Quantity * partReturnRetailProdInfo.SalePrice * (100 - partReturnRetailProdInfo.DscRate) / 100;
                                returnGiveRetailProds.Add(partReturnRetailProdInfo);
                                i++;
                                moreToReturn = i < tempRpis.Count;
                            }
                        }
                        PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == tempRetailProInfo.GoodsId && p.created == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                        if (PosStackSellForGood != null)
                        {
                            // Lowers lockquantity on today's stock record for this goods by the
                            // discounted units handed back, discountNumber − packAmount.
                            PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity - discountNumber + packAmount;
                        }
                        return returnGiveRetailProds;
                    }
                }

            }
            if (nPromotype == 11)//限时特价
            {
                // Only the first active special-price rule for this goods is used.
                var timeLimitList = (from o in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial
                                     join pp in CurrUserLogin.CurrReadAllOpt.TradePromotion.PosPromotions on o.dietpromotionid equals pp.id
                                     select new { o, pp }).Where(a => a.o.goodsid == tempRetailProInfo.GoodsId && a.o.goodsid != null && !Convert.ToBoolean(a.o.isdeleted) && (a.pp.forcustomertype == customerType || a.pp.forcustomertype == 0) &&
                                     a.pp.promotionstatus == 0 && !Convert.ToBoolean(a.pp.isdeleted) && a.pp.promotiontype == 11 && a.pp.forscopetype != 2)
                .Select(a => a.o).ToList().FirstOrDefault();
                var timeLimitInfo = timeLimitList;
                if (timeLimitInfo == null)
                {
                    return null;
                }
                // Here floor applies to the quantity and the saving is the per-unit price gap,
                // e.g. 3 bought at 30 with promotionprice 25 gives 15; after returning 1 it gives
                // 10, so 5 is returned.
                decimal reductionBefore = Math.Floor(_retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.Quantity) - nOldReFundAmount) * (tempRetailProInfo.SalePrice - Convert.ToDecimal(timeLimitInfo.promotionprice));
                decimal reductionAfter = Math.Floor(_retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.Quantity) - _retailProdInfos.FindAll(p => p.GoodsId == tempRetailProInfo.GoodsId && !p.IsRefund && !p.IsFree && p.Status != 0).Sum(p => p.ReFundAmount)) * (tempRetailProInfo.SalePrice - Convert.ToDecimal(timeLimitInfo.promotionprice));
                if (reductionBefore > reductionAfter)
                {
                    return reductionBefore - reductionAfter;
                }
            }
            
                // Null means the return changes no promotion, so the caller adds only the plain
                // refund line.
                return null;
        }
        private void metroButton2_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the cart untouched, because changes are made only in the confirm
            // pass.
            DialogResult = DialogResult.Cancel;
        }

        private void PosReturnGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer turns on KeyPreview, so the form sees Escape and Enter even while a row
            // textbox has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same check-then-apply path as the confirm button, including the
                // error dialog.
                this.metroButton1_Click(this, EventArgs.Empty);
            }
        }

       

        private void btnRefundAll_Click(object sender, EventArgs e)
        {
            RetailProdInfo retailProdInfo;
            foreach (var metroTextBox in _metroTextBoxs)
            {
                retailProdInfo = metroTextBox.Tag as RetailProdInfo;
                if (retailProdInfo != null)
                {
                    // Fills every row with its full remaining quantity; nothing is applied until
                    // confirm runs.
                    metroTextBox.Text = (retailProdInfo.Quantity - retailProdInfo.ReFundAmount).ToString();
                }
            }
            // Focus moves to the confirm button so the user can accept the filled amounts at once.
            this.metroButton1.Focus();
        }
        private void btnRefundAll_MouseEnter(object sender, EventArgs e)
        {
            // Hover colours match the designer's MouseOverBackColor, with white text and a
            // matching border.
            this.btnRefundAll.BackColor = Color.FromArgb(235, 128, 4);
            this.btnRefundAll.ForeColor = Color.White;
            this.btnRefundAll.FlatAppearance.BorderColor = Color.FromArgb(235, 128, 4);
        }

        private void btnRefundAll_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the designer's resting look of white background, black text and black
            // border.
            this.btnRefundAll.BackColor = Color.White;
            this.btnRefundAll.ForeColor = Color.Black;
            this.btnRefundAll.FlatAppearance.BorderColor = Color.Black;
        }
    }
}
