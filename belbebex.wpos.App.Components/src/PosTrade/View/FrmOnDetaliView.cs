/*
 * Runs the popup editor for one sale line (Retail) in the POS: stepping the quantity with + and -,
 * typing a quantity, discount rate or new price on an on-screen keypad, deleting the line and
 * toggling it as a gift. Callers construct the form and must call init before showing it; init
 * sets each button from the line's flags, finds today's PosStackList record for the goods and
 * creates the view controller that the delete, discount and gift handlers use. Every change
 * rewrites Retail's quantity and price fields, and any stock record's lockquantity, then calls
 * _frmMainController.UpdatePlu so the main sale list shows the change. The state field decides how
 * ChangeGoods reads the text box, and the form closes itself when it loses activation unless
 * IsCanClose has been cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System.Linq;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.DAO;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmOnDetaliView : Form
    {
        /// <summary>
        /// Mode codes kept in state: they pick the text box prompt, which mode button is shown
        /// orange, and what ChangeGoods does with the typed value.
        /// </summary>
        private const int QTYSTATE = 1;
        private const int DISCOUNTSTATE = 2;
        private const int NEWPRICE = 3;
        private bool _isnew = true;
        /// <summary>
        /// FrmOnDetaliView_Deactivate closes the form only while this is true; the
        /// permission-checked handlers clear it around GetCashierRight and set it back on both
        /// outcomes.
        /// </summary>
        public bool IsCanClose = true;

        /// <summary>
        /// 商品信息
        /// </summary>
        public RetailProdInfo Retail;

        /// <summary>
        /// Set by init to the last PosStackList entry created today for this goods or its parent.
        /// Plus, minus and the quantity branch of ChangeGoods move its lockquantity by the same
        /// steps as the line's quantity. It stays null for packages and for goods without a
        /// matching entry, and then none of those limits apply.
        /// </summary>
        public PosStackSell PosStackSellForGood;

        //判断是不是固定库存 true 是 false 不是
        private bool _isGuqing = false;


        /// <summary>
        /// 修改的商品数量
        /// </summary>
        private decimal _dd;

        /// <summary>
        /// Created in init rather than the constructor, so btndel, btndis, btnzengsong and
        /// ChangeGoods all depend on init having run first.
        /// </summary>
        private FrmOnDetaliViewController _froDetaliViewController;
        private FrmMainController _frmMainController;
        public TradeProdBC _tradeProdBC;

        /// <summary>
        /// Starts in quantity mode; only btnqty_Click, btndis_Click and btnchprice_Click change it.
        /// </summary>
        int state = QTYSTATE;
        #region 构造函数
        /// <summary>
        /// 
        /// </summary>
        /// <param name="frmMainController"></param>
        /// <param name="retailProdInfo"></param>
        public FrmOnDetaliView(FrmMainController frmMainController, RetailProdInfo retailProdInfo)
        {
            // The constructor only builds the controls and stores the line and the main
            // controller. Labels, button states and the stock record are filled in by init.
            InitializeComponent();
            _tradeProdBC = new TradeProdBC();
            Retail = retailProdInfo;
            _frmMainController = frmMainController;
        }
        #endregion

        #region 此页面初始化时默认执行
        /// <summary>
        /// 页面初始化
        /// </summary>
        public void init()
        {
            // The quantity label always reads "X" followed by the decimal quantity, e.g. a
            // quantity of 2 shows "X2" and 0.0001 shows "X0.0001".
            this.labqty.Text = "X" + Retail.Quantity;
            this._dd = Retail.Quantity;

            //是商品就过滤固定库存
            if (!Retail.IsPackage)
            {
                int goodsid = Retail.GoodsId;
                // Looks up the goods by id to find its parent. If the goods is not found, goodsid
                // keeps Retail.GoodsId.
                var gs = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => { return v.id == Retail.GoodsId; }).FirstOrDefault();

                if (gs != null)
                {
                    // A parentid of 0 means the goods has no parent and its own id is used.
                    // Otherwise the parent's id is used, so the stock lookup below matches entries
                    // keyed by the parent goods.
                    if (gs.parentid == 0)
                    {
                        goodsid = Retail.GoodsId;
                    }
                    else
                    {
                        var g = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.id == gs.parentid);
                        if (g != null)
                        {
                            goodsid = g.FirstOrDefault().id;
                        }

                    }
                }

                // An entry matches when its goodsid equals the resolved id and its created field
                // equals today's date formatted as an eight-digit yyyyMMdd string. When several
                // match, LastOrDefault takes the last one in list order.
                PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p =>
             {
                 return p.goodsid == goodsid && p.created == CurrentDateTime.Now.ToString("yyyyMMdd");//固定库存只在当天有效
             }).LastOrDefault();//如果有多个固定库存，去最新的一个出来处理

                if (PosStackSellForGood != null)
                {

                    // Stays true for the life of the form. It makes plus, minus, delete and the
                    // quantity branch of ChangeGoods call RefeshBodyDate after their change.
                    this._isGuqing = true;
                }
            }


            // The captions follow the line's current state because the click handlers toggle:
            // btnzengsong cancels the gift when IsFree is set, and btndis cancels the discount
            // when IsDsc is set.
            if (Retail.IsFree)
            {
                this.btnzengsong.Text = "取消赠送";
            }
            else
            {
                this.btnzengsong.Text = "赠送";
            }
            if (Retail.IsDsc)
            {
                this.btndis.Text = "取消打折";
            }
            else
            {
                this.btndis.Text = "折扣";
            }

            this._froDetaliViewController = new FrmOnDetaliViewController(this);


            // The active mode button gets orange (252,127,0) and the others brown (186,123,54).
            // Because state starts as QTYSTATE, the first call to init always takes the quantity
            // branch.
            if (QTYSTATE == state)
            {
                this.btnqty.BackColor = Color.FromArgb(252, 127, 0);
                this.btndis.BackColor = Color.FromArgb(186, 123, 54);
                this.btnchprice.BackColor = Color.FromArgb(186, 123, 54);
               
                txtbox.PromptText = "请输入数量";
            }
            else if (DISCOUNTSTATE == state)
            {
                this.btndis.BackColor = Color.FromArgb(252, 127, 0);
                this.btnqty.BackColor = Color.FromArgb(186, 123, 54);
                this.btnchprice.BackColor = Color.FromArgb(186, 123, 54);
                txtbox.PromptText = "折扣率（1~99）";
            }
            else if (NEWPRICE == state)
            {
                this.btnchprice.BackColor = Color.FromArgb(252, 127, 0);
                this.btnqty.BackColor = Color.FromArgb(186, 123, 54);
                this.btndis.BackColor = Color.FromArgb(186, 123, 54);
                txtbox.PromptText = "请输入价格";
            }



            // The enabling rules below run in order, and later blocks overwrite what earlier ones
            // set for the same button.
            if (!Retail.IsCanDel)//可删除标记
            {
                this.btndel.Enabled = false;
            }
            else
            {
                this.btndel.Enabled = true;
            }

            // Gift lines and lines without IsQtyOpen cannot change quantity. btnEnter is disabled
            // only while in quantity mode, because Enter applies whichever mode is active.
            if (!Retail.IsQtyOpen || Retail.IsFree)//可修改商品数量
            {

                this.btnplus.Enabled = false;
                this.btnminus.Enabled = false;
                this.btnqty.Enabled = false;
                if (QTYSTATE == state)
                {
                    this.btnEnter.Enabled = false;
                }
            }
            else
            {
                this.btnplus.Enabled = true;
                this.btnminus.Enabled = true;
                this.btnqty.Enabled = true;//录入数量
                if (QTYSTATE == state)
                {
                    this.btnEnter.Enabled = true;
                }
            }
            if (!Retail.IsDscOpen || Retail.IsFree)//可打折标记
            {
                this.btndis.Enabled = false;
                if (DISCOUNTSTATE == state)
                {
                    this.btnEnter.Enabled = false;
                }
            }
            else
            {
                this.btndis.Enabled = true;
                if (DISCOUNTSTATE == state)
                {
                    this.btnEnter.Enabled = true;
                }
            }
            // A price change needs both IsPriceOpen and IsChangePrice, and is refused for
            // PromotionType 11. Gift lines are also refused just below.
            if (!Retail.IsPriceOpen || !Retail.IsChangePrice || Retail.PromotionType == 11)//可修改价格标记
            {
                this.btnchprice.Enabled = false;
            }
            else
            {
                this.btnchprice.Enabled = true;
            }
            if (Retail.IsFree)
            {
                this.btnchprice.Enabled = false;
            }
            if (!Retail.IsCanGive)//可赠送标记
            {
                this.btnzengsong.Enabled = false;
            }
            else
            {
                this.btnzengsong.Enabled = true;
            }

            // Sets btndis from IsDscOpen alone, so for btndis it overwrites the IsFree-based
            // disabling a few lines above.
            if (Retail.IsDscOpen)
            {
                this.btndis.Enabled = true;
            }
            else
            {
                this.btndis.Enabled = false;
            }

            // Lines that belong to a package (IsPackageRetail) lose every edit button, including
            // delete and gift. This block and the weight block run last, so they win over all
            // earlier rules.
            if (Retail.IsPackageRetail)
            {
                this.btnminus.Enabled = false;
                this.btnplus.Enabled = false;
                this.btndel.Enabled = false;
                this.btnzengsong.Enabled = false;
                this.btnqty.Enabled = false;
                this.btndis.Enabled = false;
                this.btnchprice.Enabled = false;

                this.btnEnter.Enabled = false;
            }

            // Lines with isTiWeight keep delete and gift but lose the quantity, discount, price
            // and Enter buttons.
            if (Retail.isTiWeight == true)
            {
                this.btnminus.Enabled = false;
                this.btnplus.Enabled = false;
                this.btnqty.Enabled = false;
                this.btndis.Enabled = false;
                this.btnchprice.Enabled = false;
                this.btnEnter.Enabled = false;
            }

        }

        #endregion

        #region 当页面显示完成后执行
        private void FrmOnDetaliView_Shown(object sender, EventArgs e)
        {

        }
        #endregion

        #region 页面失去焦点后
        /// <summary>
        /// Closing on deactivation makes the form act as a popup that is dismissed by clicking
        /// elsewhere. Clearing IsCanClose suppresses this.
        /// </summary>
        private void FrmOnDetaliView_Deactivate(object sender, EventArgs e)
        {
            if (IsCanClose)
            {
                this.Close();
            }


        }
        #endregion

        #region 点击加号“+”按钮
        /// <summary>
        /// 加号按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnplus_Click(object sender, EventArgs e)
        {
            WXLog.Debug("FrmOnDetaliView页面点击了加号");
            try
            {

                // When the BalanceAutoWeight option is on, weighed lines (Isweigh "1") refuse any
                // quantity change and show a message instead.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                {
                    if (Retail.Isweigh == "1")
                    {

                        WindowsControl.ShowTextWindows("连续取重模式，不允许修改商品重量");
                        return;
                    }
                }

                //如果是固定库存就只能加到还剩下多少
                if (PosStackSellForGood != null && PosStackSellForGood.quantity - PosStackSellForGood.lockquantity <= 0)
                {
                    // The click is ignored silently when the stock record has no room left. For
                    // example, quantity 5 with lockquantity 5 leaves 0.
                    return;
                }

           


                //添加库存数量
                this._dd = Retail.Quantity;
                decimal oldQuantity = Retail.Quantity;
                // Quantities at or below 0.00001 step up by 0.0001, so 0 becomes 0.0001. Larger
                // quantities step by 1, so 2 becomes 3 and 0.0001 becomes 1.0001.
                if (0.00001M >= _dd)
                {
                    Retail.Quantity = _dd + 0.0001M;
                }
                else
                {
                    Retail.Quantity = ++_dd;
                }
                _dd = Retail.Quantity;
                //固定库存锁库逻辑
                if (PosStackSellForGood != null)
                {

                    //确保数量能加到0.0001
                    if (_dd == 1)
                    {
                        // The lock grows by 0.0001 when the new quantity is exactly 1 and by 1
                        // otherwise, matching the small step btnminus uses around 1.
                        PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity + 0.0001M;
                    }
                    else
                    {
                        PosStackSellForGood.lockquantity += 1;
                    }

                }



                this.labqty.Text = "X" + Retail.Quantity;

                //如果是包装商品加，对应的里面的商品加的数量要乘以
                if (Retail.IsPackage)
                {
                    // Package children are the lines with IsPackageRetail whose
                    // ParentRetailLocalId equals this line's RetailLocalId. Each is scaled by
                    // new/old quantity, e.g. a child of 4 under a parent going from 2 to 3 becomes
                    // 6, and its Total is recomputed at its own actual price.
                    List<RetailProdInfo> packageParts = (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail && v.ParentRetailLocalId == Retail.RetailLocalId select v).ToList();
                    foreach (RetailProdInfo c in packageParts)
                    {
                        c.Quantity = c.Quantity / oldQuantity * Retail.Quantity;
                        c.Total = c.SalePriceActual * c.Quantity;
                    }
                }

                // addTotal is the per-unit sum of spec add-on prices. The actual price is only
                // rebuilt when that sum is positive.
                decimal addTotal = this.GetCurrRetailAddSpecPriceTotal();
                if (addTotal > 0)
                {
                    Retail.SalePriceActual = ((Retail.SalePriceActual - addTotal) * Retail.Quantity + addTotal * Retail.Quantity) / Retail.Quantity;
                }

                // DscTotal is computed only for lines without a POS promotion. For example,
                // SalePrice 10, SalePriceActual 8, flavor_price 0 and quantity 2 give 20 - 16 = 4.
                // Total is then reset to quantity times the actual price, here 16.
                Retail.Total = Retail.Quantity * Retail.SalePrice;
                if (Retail.PosPromotionId <= 0)
                    Retail.DscTotal = Math.Abs(Retail.SalePrice * Retail.Quantity) - Math.Abs(Retail.SalePriceActual * Retail.Quantity - Retail.flavor_price * Retail.Quantity);
                Retail.Total = Retail.Quantity * Retail.SalePriceActual;

                // Marks the change as a +/- step. numEnter_Click sets this flag back to false
                // before ChangeGoods.
                CurrUserLogin.IsPlusOrMin = true;

                // Refreshes the main list for the selected goods and current row, then sends the
                // line total to the customer display.
                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), false);
                PosCalculate.ShowCustDisTotal(Retail.Total);

                if (this._isGuqing)
                {
                    _frmMainController.RefeshBodyDate();
                }

            }
            catch (Exception ex)
            {
                // Any exception is only logged. Retail fields already written before the failure
                // are left as they are.
                WXLog.Error("FrmOnDetaliView页面点击了加号异常", ex);
            }

        }

        #endregion

        #region 点减号“-”按钮
        /// <summary>
        /// 减号按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnminus_Click(object sender, EventArgs e)
        {
            WXLog.Debug("FrmOnDetaliView页面点击了减号");
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                {
                    if (Retail.Isweigh == "1")
                    {

                        WindowsControl.ShowTextWindows("连续取重模式，不允许修改商品重量");
                        return;
                    }
                }

                // Reloads _dd from the line, so digits typed into the text box (which
                // txtbox_TextChanged writes into _dd) do not change the step.
                this._dd = Retail.Quantity;
                decimal oldQuantity = Retail.Quantity;
                // Step table: 1 becomes 0.0001, 0.0001 becomes 0 (and the form closes at the end),
                // values at or below 0 are ignored, and anything else drops by 1, e.g. 3 becomes
                // 2.
                if (1 == _dd)
                {

                    // For PromotionType 6, it takes the first child line that is not deleted and
                    // has a positive quantity. If that child's quantity equals this line's, the
                    // child is decremented instead and this line stays at 1.
                    if (this.Retail.PromotionType == 6)
                    {
                        var retailschild = CurrUserLogin.CurrRetailProdInfo.Where(g => g.ParentRetailLocalId == Retail.RetailLocalId && !g.IsDel && g.Quantity > 0).FirstOrDefault();

                        if (retailschild != null && retailschild.Quantity == Retail.Quantity)
                        {
                            retailschild.Quantity = --retailschild.Quantity;
                        }
                        else
                        {
                            Retail.Quantity = 0.0001M;
                        }

                    }
                    else
                        this.Retail.Quantity = 0.0001M;


                }
                else if (0.0001M == _dd)//如果数量是0.0001情况
                {
                    Retail.Quantity = 0M;
                }
                else if (0 >= _dd)//错误数量情况
                {
                    return;
                }
                else
                {
                    //如果是事统一品类组合达到锁库最大数量是联动统一品类组合中其他商品数量
                    if (this.Retail.PromotionType == 6)
                    {
                        // Same rule as above for quantities over 1. For example, parent 3 with
                        // child 3 leaves the parent at 3 and drops the child to 2; the next click
                        // finds the child at 2 and drops the parent to 2.
                        var retailschild = CurrUserLogin.CurrRetailProdInfo.Where(g => g.ParentRetailLocalId == Retail.RetailLocalId && !g.IsDel && g.Quantity > 0).FirstOrDefault();

                        if (retailschild != null && retailschild.Quantity == Retail.Quantity)
                        {
                            retailschild.Quantity = --retailschild.Quantity;
                        }
                        else
                        {
                            Retail.Quantity = --_dd;
                        }

                    }
                    else
                        Retail.Quantity = --_dd;

                }

                _dd = Retail.Quantity;
                if (PosStackSellForGood != null)
                {

                    //如果是1变成负数情况
                    if (_dd <= 0.0001M)
                    {
                        // The lock shrinks by 0.0001 when the new quantity is 0.0001 or less,
                        // which covers the 1 to 0.0001 and 0.0001 to 0 steps, and by 1 otherwise.
                        PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity - 0.0001M;
                    }
                    else
                    {
                        PosStackSellForGood.lockquantity -= 1;
                    }

                }
                labqty.Text = "X" + Retail.Quantity;

                //如果是包装商品加，对应的里面的商品加的数量要乘以
                if (Retail.IsPackage)
                {
                    List<RetailProdInfo> packageParts = (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail && v.ParentRetailLocalId == Retail.RetailLocalId select v).ToList();
                    foreach (RetailProdInfo c in packageParts)
                    {
                        c.Quantity = c.Quantity / oldQuantity * Retail.Quantity;
                        c.Total = c.SalePriceActual * c.Quantity;
                    }
                }


                decimal addTotal = this.GetCurrRetailAddSpecPriceTotal();
                if (addTotal > 0)
                {
                    // When the new quantity is 0, the guard sets the actual price to 0 instead of
                    // dividing by the quantity.
                    Retail.SalePriceActual = oldQuantity * Retail.Quantity == 0 ? 0 : ((Retail.SalePriceActual - addTotal) * Retail.Quantity + addTotal * Retail.Quantity) / Retail.Quantity;
                }
                Retail.Total = Retail.Quantity * Retail.SalePrice;
                if (Retail.PosPromotionId <= 0)
                    Retail.DscTotal = Math.Abs(Retail.SalePrice * Retail.Quantity) - Math.Abs(Retail.SalePriceActual * Retail.Quantity - Retail.flavor_price * Retail.Quantity);
                Retail.Total = Retail.Quantity * Retail.SalePriceActual;
                CurrUserLogin.IsPlusOrMin = true;

                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), false);

                PosCalculate.ShowCustDisTotal(Retail.Total);


                if (_isGuqing)
                {
                    _frmMainController.RefeshBodyDate();
                }

                // Reaching zero quantity closes the editor after the main list has been refreshed.
                if (Retail.Quantity == 0)
                {

                    Close();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击了减号异常", ex);
            }
        }

        #endregion

        #region 点删除按钮
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndel_Click(object sender, EventArgs e)
        {

            // The button text is logged only when sender is a Button. Shortcut paths pass the form
            // itself, so nothing is logged for them.
            if (sender is Button)
            {
                WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
            }
            try
            {
                // The row index is read before DelProd and reused for UpdatePlu, so the refresh
                // targets the row as it was before deletion.
                int urrRow = _frmMainController.GeturrRow();

                this._froDetaliViewController.DelProd();

                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, urrRow, false);

                if (_isGuqing)
                {
                    _frmMainController.RefeshBodyDate();
                }


                // The second screen is refreshed only when IsDoubleScreen is 1 and a DoubleMain
                // window exists.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult();
                    }
                }


                Close();
            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击【" + ((Button)sender).Text + "】按钮异常", ex);
            }
        }

        #endregion

        #region 数字 0-9 按钮
        /// <summary>
        /// 数字 0-9 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void num0_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The inner try keeps a failed log cast from stopping the key press.
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
                }
                catch (Exception ex)
                {
                }


                if (!(sender is MetroButton))
                {
                    return;
                }
                // Focus must come first so the simulated keystroke lands in txtbox and passes
                // through its KeyDown and KeyPress handlers, including the limits in
                // txtbox_KeyPress.
                this.txtbox.Focus();

                // Tag holds a Windows virtual-key code: 48 to 57 for the digit keys (e.g. Tag 51
                // on the 3 key) and 8 (Backspace) on the back-arrow key. A press and a release are
                // both sent.
                int value = Convert.ToInt32(((MetroButton)sender).Tag.ToString());
                PosPub.keybd_event((byte)value, 0, 0, 0);
                PosPub.keybd_event((byte)value, 0, PosPub.KEYEVENTF_KEYUP, 0);
            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击【" + ((Button)sender).Text + "】按钮异常", ex);
            }
        }

        #endregion

        #region 小数点按钮
        /// <summary>
        /// 小数点按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numP_Click(object sender, EventArgs e)
        {


            // The decimal point is inserted straight into Text through onKeyValue, not as a
            // keystroke, so txtbox_KeyPress never sees it.
            onKeyValue(txtbox, '.');





        }
        #endregion
        /// <summary>
        /// Inserts s at the caret, at most once per text. Example: text "12" with the caret at 1
        /// becomes "1.2" with the caret at 2.
        /// </summary>
        public void onKeyValue(MetroTextBox txtProdCode, char s)
        {

            txtProdCode.Focus();

            // If s is already in the text, nothing is inserted, which keeps a single decimal
            // point.
            if (txtProdCode.Text.Trim().IndexOf(s) != -1)
            {
                return;
            }
            //先判断数量如果超过最大输入位数则不允许输入
            if (txtProdCode.MaxLength != 0 &&
                txtProdCode.Text.Length >= txtProdCode.MaxLength)
            {
                // Input stops once the text has reached MaxLength; a MaxLength of 0 means no limit
                // here.
                return;
            }

            int curIndex = 0;

            // Uses the caret when the box has focus and the end of the text otherwise. Since Focus
            // was just called, the caret is the usual case.
            if (txtProdCode.Focused)
            {
                curIndex = txtProdCode.SelectionStart;
            }
            else
            {
                curIndex = txtProdCode.Text.Length;
            }

            string qtyBef = "";
            string qtyLast = "";

            if (curIndex > 0)
            {
                qtyBef = txtProdCode.Text.Substring(0, curIndex);
            }

            if (txtProdCode.Text.Length - curIndex > 0)
            {
                qtyLast = txtProdCode.Text.Substring(curIndex, txtProdCode.Text.Length - curIndex);
            }

            qtyBef = qtyBef + s;
            // Assigning Text raises txtbox_TextChanged, which in quantity mode updates _dd.
            txtProdCode.Text = qtyBef + qtyLast;
            //选中焦点后移一位
            txtProdCode.SelectionStart = qtyBef.Length;
        }

        /// <summary>
        /// Every keypad and action button is wired here, so keyboard focus returns to txtbox
        /// whenever a button takes mouse capture.
        /// </summary>
        private void num0_MouseCaptureChanged(object sender, EventArgs e)
        {
            txtbox.Focus();
        }

        #region 点确认按钮
        /// <summary>
        /// 确认按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numEnter_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
                }
                catch (Exception ex)
                {
                }

                //数量是空关闭界面
                if (this.txtbox.Text.Trim() == "")
                {
                    // Confirming with an empty box closes the form without changing anything.
                    this.Close();
                    return;
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                {
                    // For weighed lines only quantity mode is blocked; discount and price changes
                    // go on.
                    if (Retail.Isweigh == "1" && state == QTYSTATE)
                    {

                        WindowsControl.ShowTextWindows("连续取重模式，不允许修改商品重量");
                        Close();
                        return;
                    }
                }
                // Marks the change as typed rather than a +/- step.
                CurrUserLogin.IsPlusOrMin = false;

                ChangeGoods();
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult(false);
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    WXLog.Error("FrmOnDetaliView页面点击【" + ((Button)sender).Text + "】按钮异常", ex);
                }
                catch (Exception er)
                {
                }
            }
        }

        #endregion

        #region 文本框敲回车
        /// <summary>
        /// Enter in the text box applies the input like btnEnter. For weighed lines it closes
        /// without a message and in any mode, and empty text reaches ChangeGoods, where TryParse
        /// fails and the form closes.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight == true)
                {
                    if (Retail.Isweigh == "1")
                    {

                        Close();
                        return;
                    }
                }

                ChangeGoods();
            }
        }

        #endregion

        #region 确认修改
        /// <summary>
        /// Applies the text box value according to state. Each branch closes the form on success
        /// and on unparsable input. Range and stock checks that fail return and leave the form open
        /// so the user can correct the value.
        /// </summary>
        public void ChangeGoods()
        {
            decimal value = 0;

            // Quantity branch: the typed value replaces the quantity outright, unlike the +/-
            // steps.
            if (QTYSTATE == state)
            {
                //如果不允许修改数量则关闭界面
                if (!Retail.IsQtyOpen)
                {
                    Close();
                    return;
                }
                //如果录入非数字关闭界面
                if (!decimal.TryParse(this.txtbox.Text, out value))
                {
                    Close();
                    return;
                }
                value = PosConvert.FormatNumShow(value);
                //判断固定库存是否足够
                if (PosStackSellForGood != null)
                {
                    decimal qty = PosStackSellForGood.lockquantity + (value - Retail.Quantity);
                    if (PosStackSellForGood.quantity - qty < 0)
                    {
                        return;
                    }

                    //成功则把锁定数量加上
                    PosStackSellForGood.lockquantity = qty;

                }
                //改变商品数量
                decimal oldQuantity = Retail.Quantity;
                Retail.Quantity = value;

                if (Retail.IsPackage)
                {
                    List<RetailProdInfo> packageParts = (from v in CurrUserLogin.CurrRetailProdInfo where v.IsPackageRetail && v.ParentRetailLocalId == Retail.RetailLocalId select v).ToList();
                    foreach (RetailProdInfo c in packageParts)
                    {
                        // Package children are scaled by new/old quantity, the same way as in
                        // btnplus_Click.
                        c.Quantity = c.Quantity / oldQuantity * Retail.Quantity;
                        c.Total = c.SalePriceActual * c.Quantity;
                    }
                }

                decimal addTotal = this.GetCurrRetailAddSpecPriceTotal();
                if (addTotal > 0)
                {
                    Retail.SalePriceActual = oldQuantity * Retail.Quantity == 0 ? 0 : ((oldQuantity * Retail.SalePriceActual - oldQuantity * addTotal) / oldQuantity * Retail.Quantity + addTotal * Retail.Quantity) / Retail.Quantity;
                }
                Retail.Total = Retail.Quantity * Retail.SalePrice;
                if (Retail.PromotionType == 11 && Retail.Quantity - Retail.ReFundAmount == 1)
                {
                    Retail.Total += Retail.MljTotal;
                }
                // Unlike the +/- handlers, the list side of this DscTotal also counts the spec
                // add-ons per unit.
                if (Retail.PosPromotionId <= 0)
                    Retail.DscTotal = Math.Abs(Retail.SalePrice * Retail.Quantity + addTotal * Retail.Quantity) - Math.Abs(Retail.SalePriceActual * Retail.Quantity);
                Retail.Total = Retail.Quantity * Retail.SalePriceActual;
                PosCalculate.ShowCustDisTotal(Retail.Total);
                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), false);

                if (_isGuqing)
                {
                    _frmMainController.RefeshBodyDate();
                }



                Close();

            }
            else if (DISCOUNTSTATE == state)
            {

                // Discount branch: the value is a rate in percent of the price.
                if (!Retail.IsDscOpen)
                {
                    Close();
                    return;
                }
                if (!decimal.TryParse(this.txtbox.Text, out value))
                {
                    Close();
                    return;
                }
                decimal dscValue = 0;
                //数值太大不允许修改
                if (value.CompareTo(100M) >= 0)
                {
                    // Only rates strictly between 0 and 100 pass, e.g. 85 is accepted while 100
                    // and 0 are ignored silently.
                    return;
                }
                //数值小于0不允许修改
                if (value.CompareTo(0) <= 0)
                {
                    return;
                }
                //数值大于当前用户折扣不允许修改
                if (value.CompareTo(CurrUserLogin.CurrentUserRight.HDscRate) < 0)
                {
                    // A rate below the cashier's HDscRate is refused with a message, e.g. with
                    // HDscRate 80 a rate of 70 is refused.
                    WindowsControl.ShowTextWindows("折扣率已超过当前员工最大折扣权限");
                    return;
                }
                //改变成本数量
                decimal addTotal = this.GetCurrRetailAddSpecPriceTotal();
                decimal exRdPrice = Retail.SalePriceActual;
                if (addTotal > 0)
                {
                    // Strips the spec add-ons from the per-unit price so the rate applies to the
                    // base price only.
                    exRdPrice = (Retail.Quantity * Retail.SalePriceActual - addTotal * Retail.Quantity) / Retail.Quantity;
                }


                // Example: quantity 2, actual price 12 and add-ons 2 give a base of 10, and a rate
                // of 80 gives 20 × 0.8 + 4 = 20. The add-ons stay undiscounted.
                dscValue = Math.Abs(Retail.Quantity * exRdPrice) * value / 100M + Retail.Quantity * addTotal;

                WXLog.Info("商品折扣:" + value);
                // The rate is stored on the line, and the computed amount goes to ProdDsc.
                Retail.DscRate = value;
                Retail.IsChange = true;
                this._froDetaliViewController.ProdDsc(dscValue);
                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), false);
                Close();

            }
            else if (NEWPRICE == state)
            {
                // The existing discount is cancelled before the permission and parse checks, so it
                // is removed even when this branch then closes early.
                this._froDetaliViewController.CancelProdDsc();
                if (!Retail.IsPriceOpen || !Retail.IsChangePrice)
                {
                    Close();
                    return;
                }

                if (!decimal.TryParse(this.txtbox.Text, out value))
                {
                    Close();
                    return;
                }

                decimal addTotal = this.GetCurrRetailAddSpecPriceTotal();
                decimal exRdPrice = value;
                if (addTotal > 0)
                {
                    // With add-ons, the actual price is the typed price plus the add-on sum, e.g.
                    // 15 + 2 = 17.
                    exRdPrice = (Retail.Quantity * value + addTotal * Retail.Quantity) / Retail.Quantity;
                }
                Retail.SalePriceActual = exRdPrice;
                Retail.SalePrice = value;
                Retail.PrimeSalePrice = value;
                Retail.Total = Retail.Quantity * Retail.SalePriceActual;
                // The line's DscRate is reapplied to the new total. For example, quantity 2 at 17
                // with DscRate 100 gives Total 34 and DscTotal 0.
                decimal dscTotal = Math.Abs(Retail.Total) * Retail.DscRate / 100M;
                Retail.DscTotal = Retail.Total - dscTotal;
                Retail.Total = dscTotal;
                Retail.IsChange = true;
                PosCalculate.ShowCustDisTotal(Retail.Total);
                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), false);

                Close();

            }
        }
        #endregion

        #region 箭头“←”为数量按钮
        /// <summary>
        /// 数量按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnqty_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
                }
                catch (Exception ex)
                {
                }
                // Switching mode clears the text. The resulting TextChanged with empty text resets
                // the quantity label.
                state = QTYSTATE;
                this.btnqty.BackColor = Color.FromArgb(252, 127, 0);
                this.btndis.BackColor = Color.FromArgb(186, 123, 54);
                this.btnchprice.BackColor = Color.FromArgb(186, 123, 54);
                txtbox.Text = null;

                txtbox.PromptText = "请输入数量";

            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮后发生异常", ex);
            }
        }

        #endregion

        #region 点击折扣按钮
        /// <summary>
        /// 折扣按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndis_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
                }
                catch (Exception ex)
                {
                }
                // Blocks close-on-deactivate while the permission check runs.
                IsCanClose = false;
                if (!this._frmMainController._currCashier.GetCashierRight(AuthorityRight.zhekou, true))
                {
                    WindowsControl.ShowTextWindows("无此权限无法进行操作");
                    IsCanClose = true;
                    return;
                }
                IsCanClose = true;
                // Toggle: an already discounted line has its discount cancelled, the main list
                // refreshed, and the form closed. Otherwise the form switches to discount mode and
                // waits for a rate.
                if (Retail.IsDsc)//是否是打折状态
                {
                    this._froDetaliViewController.CancelProdDsc();
                    this.Updata();
                    this.Close();
                }
                else
                {
                    state = DISCOUNTSTATE;
                    this.btndis.BackColor = Color.FromArgb(252, 127, 0);
                    this.btnqty.BackColor = Color.FromArgb(186, 123, 54);
                    this.btnchprice.BackColor = Color.FromArgb(186, 123, 54);
                    txtbox.Text = null;

                    labqty.Text = "X" + Retail.Quantity;
                    txtbox.PromptText = "请输入折扣";
                }

                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult(false);
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮后发生异常", ex);
            }
        }
        #endregion

        #region 点击请输入数据文本框内容
        /// <summary>
        /// 点击请输入数据文本框内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbox_TextChanged(object sender, EventArgs e)
        {
            if (QTYSTATE == state)
            {

                // Invalid text is ignored and keeps the previous _dd. The label is only rewritten
                // when the box is empty.
                if (txtbox.Text.Length > 0)
                {

                    try
                    {
                        this._dd = Convert.ToDecimal(txtbox.Text);
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    labqty.Text = "X" + Retail.Quantity;
                }
            }
        }

        #endregion

        #region 中间按钮 “赠送”
        /// <summary>
        /// /赠送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnzengsong_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (sender is Button)
                {
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
                }
                else
                {
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + sender + "】按钮");
                }
                // Toggle: removing a gift needs no permission, and making one does. The form stays
                // open either way.
                if (Retail.IsFree)
                {
                    this._froDetaliViewController.CancelProdPresent();

                }
                else
                {
                    IsCanClose = false;
                    if (!this._frmMainController._currCashier.GetCashierRight(AuthorityRight.zengcai, true))
                    {
                        WindowsControl.ShowTextWindows("无此权限无法进行操作");
                        IsCanClose = true;
                        return;
                    }
                    IsCanClose = true;
                    this._froDetaliViewController.ProdPresent();
                }
                Retail.IsChange = true;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    if (WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult();
                        // The second screen receives the trade total with two decimals, e.g. 12.5
                        // becomes "12.50".
                        DoubleScreen.SetLableGet(this._frmMainController._currTradeInfo.currTotal.ToString("0.00"));
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮后发生异常", ex);
            }
        }
        #endregion

        #region 点击改价按钮
        /// <summary>
        /// 改价按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnchprice_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    WXLog.Debug("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮");
                }
                catch (Exception ex)
                {
                }
                // Same permission pattern as the discount button; on success the form switches to
                // price mode and clears the text.
                IsCanClose = false;
                if (!this._frmMainController._currCashier.GetCashierRight(AuthorityRight.gaijia, true))
                {
                    WindowsControl.ShowTextWindows("无此权限无法进行操作");
                    IsCanClose = true;
                    return;
                }
                IsCanClose = true;
                state = NEWPRICE;
                this.btnchprice.BackColor = Color.FromArgb(252, 127, 0);
                this.btnqty.BackColor = Color.FromArgb(186, 123, 54);
                this.btndis.BackColor = Color.FromArgb(186, 123, 54);
                txtbox.Text = "";
                labqty.Text = "X" + Retail.Quantity;
                txtbox.PromptText = "请输入新的价格";
            }
            catch (Exception ex)
            {
                WXLog.Error("FrmOnDetaliView页面点击了【" + ((Button)sender).Text + "】按钮后发生异常", ex);
            }
        }

        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="bTag"></param>
        public void Updata(bool bTag = true)
        {
            // The flag chooses between two fixed argument patterns for UpdatePlu, both using the
            // selected goods and the current row.
            if (bTag)
            {
                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), false);
            }
            else
            {
                this._frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), false, _frmMainController.GeturrRow(), true);
            }
        }
        #endregion

        /// <summary>
        /// Checks the text before the new key is added. Keypad digits also pass through here
        /// because num0_Click sends real keystrokes.
        /// </summary>
        private void txtbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //处理文本框内容为数字
            decimal intResult = 0;
            if (decimal.TryParse(this.txtbox.Text, out intResult))
            {
                if (QTYSTATE == state)
                {

                    // In quantity mode, digits are refused once the value exceeds 999. So "999"
                    // still takes one more digit, e.g. "9999", and then further digits are
                    // blocked.
                    if (intResult.CompareTo(999) > 0 && Char.IsNumber(e.KeyChar))
                    {
                        e.Handled = true; //不触发
                        return;
                    }
                }
                else if (DISCOUNTSTATE == state)
                {
                    // In discount mode, once the value is 10 or more (or negative) and has no
                    // point, further digits are refused. So "85" takes no third digit, while "8.5"
                    // still accepts digits.
                    if (intResult.CompareTo(10) >= 0 || intResult.CompareTo(0) < 0)
                    {
                        //不为数字并且不存在小数点
                        if (Char.IsNumber(e.KeyChar) && !this.txtbox.Text.Contains("."))
                        {
                            e.Handled = true; //不触发
                        }

                    }
                }
            }

        }
        #region 获得当前商品增项的总额（当拷贝成主品商品加减数量时，获取增项的二价格格式化成主品的价格（主品价格+增长价格）
        /// <summary>
        /// 获得当前商品增项的总额（当拷贝成主品商品加减数量时，获取增项的二价格格式化成主品的价格（主品价格+增长价格）
        /// </summary>
        /// <returns></returns>
        public decimal GetCurrRetailAddSpecPriceTotal()
        {
            // Adds up the price of each spec on the line, counting a null price as 0. For example,
            // specs priced 1.5 and 2 give 3.5. A null or empty list gives 0.
            decimal addprices = 0;
            if (this.Retail.GoodsSpecs != null && this.Retail.GoodsSpecs.Count > 0)
            {
                foreach (var v in this.Retail.GoodsSpecs)
                {
                    addprices += (v.price == null ? 0 : Convert.ToDecimal(v.price));
                }
            }
            return addprices;
        }
        #endregion

        #region:快捷键按下
        /// <summary>
        /// 快捷键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOnDetaliView_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so these checks run before txtbox's own key handlers.
            // Each of the seven shortcuts is tested on its own, and every one that matches runs
            // its action.
            checkResult(CurrUserLogin.shortCutList().caipinshanchuShortCut, e);
            checkResult(CurrUserLogin.shortCutList().caipinzengsongShortCut, e);
            checkResult(CurrUserLogin.shortCutList().danpinzhekouShortCut, e);
            checkResult(CurrUserLogin.shortCutList().gaijiaShortCut, e);
            checkResult(CurrUserLogin.shortCutList().luruxiugaishuliangShortCut, e);
            checkResult(CurrUserLogin.shortCutList().diancanshuliangjiaShortCut, e);
            checkResult(CurrUserLogin.shortCutList().diancanshuliangjianShortCut, e);


        }


        /// <summary>
        /// 快捷键动作执行 
        /// </summary>
        /// <param name="code"></param>
        /// <param name="qiehuan">切换值1为功能键和数字键切换 2为其他</param>
        public void ShotcutClick(string code, int qiehuan, string primarykey)
        {
            // The code is converted before lookup. An unknown key returns null and does nothing.
            ShortcutKey sk = this._tradeProdBC.GetShortcutKey(PosConvert.ConvertKeyCode(code));

            if (sk != null)
            {
                // Only acts when qiehuan is 2 and primarykey is "ctrl". Each keyname is compared
                // against the literals below, so at most one handler runs.
                if (qiehuan == 2)
                {
                    if (primarykey == "ctrl")
                    {
                        if (sk.keyname == "数据更新")
                        {

                            btndel_Click(this, EventArgs.Empty);

                        }
                        if (sk.keyname == "整单备注")
                        {

                            btnzengsong_Click_1(this, EventArgs.Empty);

                        }
                        if (sk.keyname == "点餐数量加")
                        {

                            btnplus_Click(this, EventArgs.Empty);

                        }
                        if (sk.keyname == "点餐数量减")
                        {

                            btnminus_Click(this, EventArgs.Empty);

                        }
                        if (sk.keyname == "录入修改数量")
                        {

                            btnqty_Click(this, EventArgs.Empty);

                        }
                        if (sk.keyname == "挂单")
                        {

                            btnchprice_Click(this, EventArgs.Empty);

                        }
                        if (sk.keyname == "单品折扣")
                        {

                            btndis_Click(this, EventArgs.Empty);

                        }
                    }



                }

            }

        }


        /// <summary>
        /// 快捷键动作执行
        /// </summary>
        /// <param name="controlname"></param>
        public void ShotcutClick(string controlname)
        {
            // Maps each control name to the same handler its button uses. Names not listed are
            // ignored.
            switch (controlname)
            {
                case "caipinshanchu":
                    btndel_Click(this, EventArgs.Empty);
                    break;
                case "caipinzengsong":
                    btnzengsong_Click_1(this, EventArgs.Empty);
                    break;
                case "diancanshuliangjia":
                    btnplus_Click(this, EventArgs.Empty);
                    break;
                case "diancanshuliangjian":
                    btnminus_Click(this, EventArgs.Empty);
                    break;
                case "luruxiugaishuliang":
                    btnqty_Click(this, EventArgs.Empty);
                    break;
                case "gaijia":
                    btnchprice_Click(this, EventArgs.Empty);
                    break;
                case "danpinzhekou":
                    btndis_Click(this, EventArgs.Empty);
                    break;

            }
        }

        /// <summary>
        /// 商品详情页面快捷键动作走向判定
        /// </summary>
        /// <param name="stcut"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool checkResult(ShortCutUtil stcut, KeyEventArgs e)
        {
            bool result = false;
            // IsFunctionKey is false only when the modifiers are exactly Alt, Shift or Control
            // alone; no modifier or a combination such as Ctrl+Shift counts as true.
            bool IsFunctionKey = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;
            // Since && binds tighter than ||, this matches either a plain shortcut (same KeyValue,
            // IsFunctionKey true, IsBaseKey false) or a modifier shortcut (IsBaseKey true,
            // Modifiers equal to BaseKey, same KeyValue). For example, a base-key shortcut with
            // BaseKey Control fires only when that key is pressed with Ctrl.
            if (stcut.KeyValue == e.KeyValue && (IsFunctionKey != false && !stcut.IsBaseKey) || (stcut.IsBaseKey && e.Modifiers == stcut.BaseKey && stcut.KeyValue == e.KeyValue))
            {
                result = true;

                ShotcutClick(stcut.Name);
            }

            return result;

        }
        #endregion

      
    }
}
