/*
 * Handles the member actions on the POS main screen: attaching a member to the current sale,
 * opening the more-menu, adjusting points, refunding a card, and the authorization flow behind the
 * put-in button. Attaching a member branches on PosOptPrm.VipSysType. With 0, a member picked or
 * created through dialogs is written into CurrUserLogin.CurrSaleTradeInfo, and each live line in
 * _retailProdInfo is repriced for that member's grade before UpdatePlu and RefeshDodyData refresh
 * the list. With 1, only the member label is filled from eFutureMember. The handlers share
 * CurrUserLogin (trade, options, rights, auth card and key) and the form's posMemberUtil, btnVip
 * and lblVip. VerifyAuthCardInfo checks the stored authorization card against the server and, if
 * that fails, fetches a fresh secret key through an RSA exchange and checks again.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember;
using System;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.POS.PosMember.Controller.Until;

namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {
        #region 点击录入会员
        /// <summary>
        /// 点击录入会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVip_Click(object sender, EventArgs e)
        {
            // The click is logged before the try. Any exception thrown inside the try is logged by
            // the catch, and the handler returns without rethrowing.
            WXLog.Debug("点击了【点击录入会员】");
            try
            {
                #region 会员方案1
                // The two scheme blocks are separate if statements on the same VipSysType value,
                // so at most one of them runs. Any other value opens no dialog and only reaches
                // the memory call at the end.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
                {
                    // Attaching is refused when at least one retail line has Status 2 and
                    // IsLaunchTable is on. With IsLaunchTable off, Status 2 lines do not block;
                    // the repricing loop later skips them.
                    if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 2).FirstOrDefault() != null && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        string msg = "已结算状态下无法录入会员信息";
                        FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit(msg, false);
                        confirmDialog.ShowDialog();
                        return;//已结算状态下，无法录入会员信息
                    }
                    // NoVisibleChange is called before each member dialog and before the
                    // more-menu, ahead of the modal window.
                    _frmMainController.NoVisibleChange();
                    var frmMemberPutIn = new FrmMemberPutIn();
                    // The put-in dialog's result picks the path. OK attaches the member returned
                    // through Tag, Yes opens the update form for the entered code, and Abort
                    // creates a new member. Any other result only disposes the dialog.
                    var result = frmMemberPutIn.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // On success, Tag carries a PosMemberUtil. If the cast fails,
                        // posMemberUtil stays null, the sale is untouched, and only the
                        // second-screen refresh below still runs.
                        posMemberUtil = frmMemberPutIn.Tag as PosMemberUtil;
                        if (posMemberUtil != null)
                        {
                            // CustType becomes "2" and the member's id, code, name, grade and
                            // phone are copied into the current trade. The grade stored in VipType
                            // drives every pricing branch in the loop below.
                            CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                            CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = posMemberUtil.posMember.vipcode;
                            CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;
                            CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;
                            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posMemberUtil.posMember.phone1;
                            btnVip.Visible = false;
                            #region

                            lblVip.Visible = true;
                            // The label's first line is the member name and two spaces, then
                            // phone1 if present, else idcode if present, else vipcode, ending with
                            // a newline.
                            string LabelName = posMemberUtil.posMember.vipname + "  " + (!string.IsNullOrEmpty(posMemberUtil.posMember.phone1) ? posMemberUtil.posMember.phone1 : (string.IsNullOrEmpty(posMemberUtil.posMember.idcode) ? posMemberUtil.posMember.vipcode : posMemberUtil.posMember.idcode)) + System.Environment.NewLine;
                            // A null vipstore shows as "0". remainingscore goes through
                            // Convert.ToInt32 before it is appended.
                            string Remarks = "余额:" + (posMemberUtil.posMember.vipstore == null ? "0" : posMemberUtil.posMember.vipstore.ToString()) + " " + "积分:" + Convert.ToInt32(posMemberUtil.posMember.remainingscore);
                            // The second line is capped. A 25-character text keeps its first 19
                            // characters and gains "..", giving 21 characters.
                            if (Remarks.Length > 20)
                            {
                                Remarks = Remarks.Substring(0, 19) + "..";
                            }

                            lblVip.Text = LabelName + Remarks;
                            #endregion

                            #region 会员方案1 会员后执行促销计算
                            //价格处理

                            foreach (RetailProdInfo prod in _retailProdInfo.FindAll(v => v.Status != 2))
                            {
                                // The loop only sees lines whose Status is not 2. Of those, lines
                                // flagged isTiWeight, IsPackageRetail or IsDel keep their prices
                                // and totals untouched.
                                if (!prod.isTiWeight && !prod.IsPackageRetail && !prod.IsDel)
                                {
                                    // A line whose price was changed by hand keeps it. The current
                                    // SalePrice becomes the new PrimeSalePrice, so VipDscPrice
                                    // below works out to zero for that line.
                                    if (prod.IsChangePrice)//保留会员修改的价格
                                    {
                                        prod.PrimeSalePrice = prod.SalePrice;
                                        prod.SalePrice = prod.SalePrice;
                                    }
                                    else
                                    {
                                        // Grade pricing is tested in this order.
                                        // preferentialpolicy 0 restores the base price and 3
                                        // applies the grade's discount rate. Otherwise usevipprice
                                        // 1 takes Vip1Price and any other value takes Vip2Price,
                                        // and both of these add the AddPrice of every GoodTemps
                                        // entry.
                                        if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                        {
                                            prod.SalePrice = prod.PrimeSalePrice;
                                        }
                                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                                        {
                                            // Under the discount-rate policy, a line with
                                            // IsDscOpen false or a PromotionId above zero stays at
                                            // its base price.
                                            if (prod.IsDscOpen == false || prod.PromotionId > 0)
                                            {
                                                prod.SalePrice = prod.PrimeSalePrice;
                                            }
                                            else
                                            {
                                                // discountrate is read as a percentage. A
                                                // PrimeSalePrice of 50 with discountrate 80 gives 50
                                                // × 80 / 100 = 40.
                                                prod.SalePrice = prod.PrimeSalePrice * (Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) / 100);
                                            }
                                        }
                                        else if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                        {
                                            //计算套餐子品价以及会员自身的价格
                                            if (prod.IsPackage && prod.GoodTemps != null && prod.GoodTemps.Count > 0)
                                            {
                                                // For a package with at least one GoodTemps entry,
                                                // the lower of Vip1Price and Vip2Price is used;
                                                // Vip1Price 30 and Vip2Price 28 give 28. Equal
                                                // prices give Vip1Price.
                                                if (prod.Vip2Price != prod.Vip1Price)
                                                {
                                                    if (prod.Vip1Price > prod.Vip2Price)
                                                    {
                                                        prod.SalePrice = prod.Vip2Price;
                                                    }
                                                    else
                                                    {
                                                        prod.SalePrice = prod.Vip1Price;
                                                    }
                                                }
                                                else
                                                {
                                                    prod.SalePrice = prod.Vip1Price;
                                                }
                                            }
                                            else
                                            { prod.SalePrice = prod.Vip1Price; }
                                            // Extras are added on top of the chosen member price:
                                            // GoodTemps with AddPrice 2 and 3 turn 28 into 33. A
                                            // null GoodTemps adds nothing.
                                            decimal Price = 0;
                                            if (prod.GoodTemps != null)
                                            {
                                                foreach (GoodTemp temp in prod.GoodTemps)
                                                {
                                                    Price += temp.AddPrice;
                                                }
                                            }
                                            prod.SalePrice = prod.SalePrice + Price;
                                        }
                                        else
                                        {
                                            // A grade that reaches here (policy neither 0 nor 3,
                                            // usevipprice not 1) gets Vip2Price plus the same
                                            // extras.
                                            prod.SalePrice = prod.Vip2Price;

                                            decimal Price = 0;
                                            if (prod.GoodTemps != null)
                                            {
                                                foreach (GoodTemp temp in prod.GoodTemps)
                                                {
                                                    Price += temp.AddPrice;
                                                }
                                            }
                                            prod.SalePrice = prod.SalePrice + Price;
                                        }
                                    }

                                    // A free line carries no member saving. It is charged only its
                                    // flavor_price per unit, or 0 when Quantity is 0.
                                    if (prod.IsFree)
                                    {
                                        prod.VipDscPrice = 0;
                                        prod.SalePriceActual = prod.Quantity == 0 ? 0 : prod.flavor_price;
                                        prod.Total = prod.SalePriceActual * prod.Quantity;
                                    }
                                    else
                                    {
                                        // Worked case: PrimeSalePrice 45, SalePrice 40, DscRate
                                        // 90, flavor_price 2, Quantity 3. This gives VipDscPrice
                                        // 5, SalePriceActual 40 × 90 / 100 + 2 = 38, total1 114,
                                        // and a gross Total of 40 × 3 + 2 × 3 = 126.
                                        prod.VipDscPrice = prod.PrimeSalePrice - prod.SalePrice;
                                        prod.SalePriceActual = prod.SalePrice * prod.DscRate / 100 + prod.flavor_price;
                                        decimal total1 = System.Math.Abs(prod.Quantity * prod.SalePriceActual);
                                        prod.Total = prod.SalePrice * prod.Quantity + prod.flavor_price * prod.Quantity;
                                        // DscTotal is the gross minus the discounted total, 126 −
                                        // 114 = 12 in the example, and Total becomes 114. For
                                        // PromotionType 6, the existing MljTotal is taken out of
                                        // DscTotal and added back into Total.
                                        if (prod.PromotionType == 6)
                                        {
                                            prod.DscTotal = prod.Total - total1 - prod.MljTotal;
                                            prod.Total = prod.SalePriceActual * prod.Quantity;
                                            prod.Total = prod.Total + prod.MljTotal;
                                        }
                                        else
                                        {
                                            prod.DscTotal = prod.Total - total1;
                                            prod.Total = prod.SalePriceActual * prod.Quantity;
                                        }
                                    }

                                    // The promotion recalculations come after the base totals
                                    // because they read the SalePriceActual and Total just
                                    // computed. Promotion must hold the matching type, or the cast
                                    // throws and the handler's catch logs it.
                                    if (11 == prod.PromotionType)
                                    {
                                        PosDietPromotionSpecial dt = (PosDietPromotionSpecial)prod.Promotion;

                                        // Special-price promotion, continuing the example with
                                        // promotionprice 30 and no refunds. The flavor-free unit
                                        // price is (114 − 6) / 3 = 36, so MljTotal = (36 − 30) × 3
                                        // = 18.
                                        prod.MljTotal = ((prod.SalePriceActual * prod.Quantity - prod.flavor_price * prod.Quantity) / prod.Quantity - Convert.ToDecimal(dt.promotionprice)) * (prod.Quantity - prod.ReFundAmount);
                                        // MljTotal and DscZhengDan are taken off the discounted
                                        // gross before dividing back per unit: (108 − 18 − 0 + 6)
                                        // / 3 = 32. Then Total = 32 × 3 + 18 = 114, which keeps
                                        // MljTotal inside Total.
                                        prod.SalePriceActual = prod.Quantity == 0 ? 0 : (prod.Quantity * prod.SalePrice * prod.DscRate / 100 - prod.MljTotal - prod.DscZhengDan + prod.flavor_price * prod.Quantity) / prod.Quantity;
                                        prod.Total = prod.SalePriceActual * (prod.Quantity - prod.ReFundAmount) + prod.MljTotal;
                                    }
                                    else if (7 == prod.PromotionType)//满减折扣优惠
                                    {
                                        PosDietPromotionSatisfyReduce pm = (PosDietPromotionSatisfyReduce)prod.Promotion;
                                        // Satisfy-reduce promotion. The flavor-free total is
                                        // divided by satisfy, and the int cast truncates the
                                        // result, so each full step earns one reduction. With 108,
                                        // satisfy 50 and reduction 10, 2.16 becomes 2 and MljTotal
                                        // is 20.
                                        decimal totalFM = prod.Total - prod.flavor_price * prod.Quantity;

                                        decimal? s_FM = totalFM / pm.satisfy;
                                        decimal TotalNum = (int)s_FM.Value * Convert.ToDecimal(pm.reduction);

                                        prod.MljTotal = TotalNum;
                                        // This uses the same per-unit spread as the special-price
                                        // case: (108 − 20 − DscZhengDan + 6) / 3, which is 94 / 3
                                        // when DscZhengDan is 0. Total multiplies by the units not
                                        // refunded and adds MljTotal back on top.
                                        prod.SalePriceActual = (prod.Quantity * prod.SalePrice * prod.DscRate / 100 - prod.MljTotal - prod.DscZhengDan + prod.flavor_price * prod.Quantity) / prod.Quantity;
                                        prod.Total = prod.SalePriceActual * (prod.Quantity - prod.ReFundAmount) + prod.MljTotal;
                                    }
                                }
                            }

                            // UpdatePlu(false) is skipped when the sale has no lines.
                            if (_retailProdInfo.Count > 0)
                            {
                                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = true;
                                // isRetailAftMem is true only while this UpdatePlu call runs and
                                // is cleared right after it.
                                UpdatePlu(false);
                                CurrUserLogin.CurrReadAllOpt.isRetailAftMem = false;
                            }
                            #endregion
                            // RefeshDodyData runs after UpdatePlu, so the body is refreshed from
                            // the repriced lines.
                            RefeshDodyData();
                        }

                        // The second screen is updated after any OK result when IsDoubleScreen is
                        // 1 and a DoubleMain window exists. When the sale has lines, the product
                        // list's total label text is copied to it.
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                        {
                            DoubleScreen.ShowReult(true);
                            if (_retailProdInfo.Count > 0)
                            {
                                DoubleScreen.SetLableGet(this.myretailListProdView.labTotal.Text, null, null);
                            }
                        }
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // The update form receives the entered vip code and card code, plus
                        // whatever the put-in dialog left in Tag. Nothing is attached to the sale
                        // on this path.
                        FrmMemberUpdate frmMemberUpdate = new FrmMemberUpdate(false);
                        frmMemberUpdate.SetInit(frmMemberPutIn.vipcode, frmMemberPutIn.vipCardCode);
                        frmMemberUpdate.Tag = frmMemberPutIn.Tag;
                        frmMemberUpdate.ShowDialog();
                        if (frmMemberUpdate != null) frmMemberUpdate.Dispose();
                    }
                    else if (result == DialogResult.Abort)
                    {
                        // Creating a member needs GetSecretKey to succeed with false as its
                        // argument. If it fails, a message is shown and the handler returns.
                        if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false))
                        {
                            string msg = "请先获得授权后再操作！";
                            FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                            confirmDialog.SetInit(msg, false);
                            confirmDialog.ShowDialog();
                            return;
                        }

                        // When the put-in text box is empty, a card-number dialog asks for the
                        // card, and a cancelled dialog passes null to the create form. When the
                        // text box has text, no card dialog appears and CardCode is passed as
                        // initialized.
                        string CardCode = "";
                        if (string.IsNullOrEmpty(frmMemberPutIn.txtCode.Text))
                        {
                            CardNoPutIn CardNo = new CardNoPutIn();
                            var resut1 = CardNo.ShowDialog();
                            if (resut1 == DialogResult.OK)
                            {
                                // On OK, the card dialog's Tag holds the card number and is read
                                // through ToString.
                                CardCode = CardNo.Tag.ToString();
                            }
                            else
                            {
                                CardCode = null;
                            }
                        }
                        var frmMemberCreate = new FrmMemberCreate();
                        frmMemberCreate.SetInit(CardCode);

                        if (frmMemberCreate.ShowDialog() == DialogResult.OK)
                        {
                            posMemberUtil = frmMemberCreate.Tag as PosMemberUtil;
                            if (posMemberUtil != null)
                            {
                                // A created member is first stored through InsertMember. It is
                                // then attached with the same trade fields, label and repricing
                                // steps as the OK path.
                                _frmMainController.InsertMember(posMemberUtil.posMember);
                                CurrUserLogin.CurrSaleTradeInfo.CustType = "2";
                                CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;
                                CurrUserLogin.CurrSaleTradeInfo.VipCode = posMemberUtil.posMember.vipcode;
                                CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;
                                CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;
                                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posMemberUtil.posMember.phone1;
                                btnVip.Visible = false;
                                #region

                                lblVip.Visible = true;
                                string LabelName = posMemberUtil.posMember.vipname + "  " + (!string.IsNullOrEmpty(posMemberUtil.posMember.phone1) ? posMemberUtil.posMember.phone1 : (string.IsNullOrEmpty(posMemberUtil.posMember.idcode) ? posMemberUtil.posMember.vipcode : posMemberUtil.posMember.idcode)) + System.Environment.NewLine;
                                string Remarks = "余额:" + (posMemberUtil.posMember.vipstore == null ? "0" : posMemberUtil.posMember.vipstore.ToString()) + " " + "积分:" + Convert.ToInt32(posMemberUtil.posMember.remainingscore);
                                if (Remarks.Length > 20)
                                {
                                    Remarks = Remarks.Substring(0, 19) + "..";
                                }

                                lblVip.Text = LabelName + Remarks;
                                #endregion

                                #region 会员方案1 会员后执行促销计算
                                //价格处理

                                foreach (RetailProdInfo prod in _retailProdInfo.FindAll(v => v.Status != 2))
                                {
                                    if (!prod.isTiWeight && !prod.IsPackageRetail && !prod.IsDel)
                                    {
                                        if (prod.IsChangePrice)//保留会员修改的价格
                                        {
                                            prod.PrimeSalePrice = prod.SalePrice;
                                            prod.SalePrice = prod.SalePrice;
                                        }
                                        else
                                        {
                                            if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 0)
                                            {
                                                prod.SalePrice = prod.PrimeSalePrice;
                                            }
                                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.preferentialpolicy == 3)
                                            {
                                                // In this loop, the discount-rate exclusion reads
                                                // PosPromotionId: IsDscOpen false or PosPromotionId
                                                // above zero keeps the base price.
                                                if (prod.IsDscOpen == false || prod.PosPromotionId > 0)
                                                {
                                                    prod.SalePrice = prod.PrimeSalePrice;
                                                }
                                                else
                                                {
                                                    prod.SalePrice = prod.PrimeSalePrice * (Convert.ToDecimal(CurrUserLogin.CurrSaleTradeInfo.VipType.discountrate) / 100);
                                                }
                                            }
                                            else if (CurrUserLogin.CurrSaleTradeInfo.VipType.usevipprice == 1)
                                            {
                                                // On this path, usevipprice 1 takes Vip1Price for
                                                // every line, packages included, then adds the
                                                // GoodTemps extras.
                                                prod.SalePrice = prod.Vip1Price;
                                                decimal Price1 = 0;
                                                if (prod.GoodTemps != null)
                                                {
                                                    foreach (GoodTemp temp in prod.GoodTemps)
                                                    {
                                                        Price1 += temp.AddPrice;
                                                    }
                                                }
                                                prod.SalePrice = prod.SalePrice + Price1;
                                            }
                                            else
                                            {
                                                prod.SalePrice = prod.Vip2Price;

                                                decimal Price = 0;
                                                if (prod.GoodTemps != null)
                                                {
                                                    foreach (GoodTemp temp in prod.GoodTemps)
                                                    {
                                                        Price += temp.AddPrice;
                                                    }
                                                }
                                                prod.SalePrice = prod.SalePrice + Price;
                                            }
                                        }
                                        if (prod.IsFree)
                                        {
                                            prod.VipDscPrice = 0;
                                            prod.SalePriceActual = prod.Quantity == 0 ? 0 : prod.flavor_price;
                                            prod.Total = prod.SalePriceActual * prod.Quantity;
                                        }
                                        else
                                        {
                                            prod.VipDscPrice = prod.PrimeSalePrice - prod.SalePrice;
                                            prod.SalePriceActual = prod.SalePrice * prod.DscRate / 100 + prod.flavor_price;
                                            decimal total1 = System.Math.Abs(prod.Quantity * prod.SalePriceActual);
                                            prod.Total = prod.SalePrice * prod.Quantity + prod.flavor_price * prod.Quantity;
                                            if (prod.PromotionType == 6)
                                            {
                                                prod.DscTotal = prod.Total - total1 - prod.MljTotal;
                                                prod.Total = prod.SalePriceActual * prod.Quantity;
                                                prod.Total = prod.Total + prod.MljTotal;
                                            }
                                            else
                                            {
                                                prod.DscTotal = prod.Total - total1;
                                                prod.Total = prod.SalePriceActual * prod.Quantity;
                                            }
                                        }

                                        if (11 == prod.PromotionType)
                                        {
                                            PosDietPromotionSpecial dt = (PosDietPromotionSpecial)prod.Promotion;

                                            prod.MljTotal = ((prod.SalePriceActual * prod.Quantity - prod.flavor_price * prod.Quantity) / prod.Quantity - Convert.ToDecimal(dt.promotionprice)) * (prod.Quantity - prod.ReFundAmount);
                                            prod.SalePriceActual = prod.Quantity == 0 ? 0 : (prod.Quantity * prod.SalePrice * prod.DscRate / 100 - prod.MljTotal - prod.DscZhengDan + prod.flavor_price * prod.Quantity) / prod.Quantity;
                                            prod.Total = prod.SalePriceActual * (prod.Quantity - prod.ReFundAmount) + prod.MljTotal;
                                        }
                                        else if (7 == prod.PromotionType)//满减折扣优惠
                                        {
                                            PosDietPromotionSatisfyReduce pm = (PosDietPromotionSatisfyReduce)prod.Promotion;
                                            decimal totalFM = prod.Total - prod.flavor_price * prod.Quantity;

                                            decimal? s_FM = totalFM / pm.satisfy;
                                            decimal TotalNum = (int)s_FM.Value * Convert.ToDecimal(pm.reduction);

                                            prod.MljTotal = TotalNum;
                                            prod.SalePriceActual = (prod.Quantity * prod.SalePrice * prod.DscRate / 100 - prod.MljTotal - prod.DscZhengDan + prod.flavor_price * prod.Quantity) / prod.Quantity;
                                            prod.Total = prod.SalePriceActual * (prod.Quantity - prod.ReFundAmount) + prod.MljTotal;
                                        }
                                    }
                                }

                                // Here UpdatePlu(false) runs for a non-empty sale without
                                // isRetailAftMem being set around it.
                                if (_retailProdInfo.Count > 0)
                                {
                                    UpdatePlu(false);
                                }
                                #endregion
                                RefeshDodyData();
                            }
                        }
                    }
                    // The put-in dialog is disposed after whichever result path ran.
                    if (frmMemberPutIn != null) frmMemberPutIn.Dispose();
                }
                #endregion
                #region 会员方案2
                // Scheme 1 sets _sign to 0 before showing the put-in dialog; btnVipPutIn_Click
                // opens the same dialog with _sign 1.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                {
                    _frmMainController.NoVisibleChange();
                    var frmMemberPutIn = new FrmMemberPutIn();
                    frmMemberPutIn._sign = 0;
                    var result = frmMemberPutIn.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        btnVip.Visible = false;
                        lblVip.Visible = true;
                        // No trade fields or prices change in this scheme. On OK the button is
                        // hidden and the label shows eFutureMember.CardNo above MemberName.
                        lblVip.Text = eFutureMember.CardNo + Environment.NewLine + eFutureMember.MemberName;
                    }
                    if (frmMemberPutIn != null) frmMemberPutIn.Dispose();
                }
                #endregion
                // GetTotalMemory(true) forces a garbage collection before it returns. The byte
                // count it returns is not used.
                GC.GetTotalMemory(true);
            }
            catch (Exception exception)
            {
                WXLog.Error("【点击录入会员】后发生异常", exception);
            }
        }
        #endregion
        #region  更多菜单
        /// <summary>
        /// 更多菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMore_Click(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("点击了【更多】按钮");
                // NoVisibleChange runs first, then MoreClick is called with DialogResult.OK.
                _frmMainController.NoVisibleChange();
                MoreClick(DialogResult.OK);
            }
            catch (Exception exception)
            {
                WXLog.Error("点【更多】按钮后发生异常", exception);
            }
        }
        #endregion
        #region 会员积分调整
        /// <summary>
        /// 会员积分调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnPointAdjust_Click(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("点击了【积分调整】按钮");
                //携带指定权限的方法
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jifentiaozheng, false))
                {
                    WindowsControl.ShowTextWindows("无此权限无法进行操作！");
                    return;
                }
                // Reached only when GetCashierRight grants jifentiaozheng. Otherwise a text window
                // reports the missing right. The adjustment form runs modally and its result is
                // not read.
                var memberpointadjust = new FrmMemberPointAdjust();
                memberpointadjust.ShowDialog();
            }
            catch (Exception exception)
            {
                WXLog.Error("点击了【积分调整】按钮后发生异常", exception);
            }
        }
        #endregion
        #region 会员退卡
        /// <summary>
        /// 会员退卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnMemberRefundCard_Click(object sender, EventArgs e)
        {
            try
            {
                WXLog.Debug("点击了【会员退卡】按钮");
                //携带指定权限的方法
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuantuika, false))
                {
                    WindowsControl.ShowTextWindows("无此权限无法进行操作！");
                    return;
                }
                // Reached only when GetCashierRight grants huiyuantuika. The refund form is built
                // with a null argument, and its dialog result is ignored.
                var frmMemberRefundCard = new FrmMemberRefundCard(null);
                frmMemberRefundCard.ShowDialog();
            }
            catch (Exception exception)
            {
                WXLog.Error("点击了【会员退卡】按钮后发生异常", exception);
            }
        }
        #endregion
        #region 录入会员
        /// <summary>
        /// 录入会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnVipPutIn_Click(object sender, EventArgs e)
        {
            #region modify--2017-6-6
            //点击录入会员，关闭卡片，
            //弹出新卡录入
            MetroButton mbutton = sender as MetroButton;
            // When the click comes from a MetroButton, the button's grandparent control is
            // disposed before any dialog opens. This needs the button to have both a parent and a
            // grandparent.
            if (mbutton != null)
            {
                Control ctrl = mbutton.Parent;
                Control ctrl1 = ctrl.Parent;
                ctrl1.Dispose();
            }
            #endregion

            // As in btnVip_Click, the two schemes are separate ifs on VipSysType. In scheme 0 this
            // handler only deals with authorization and attaches no member.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                // Authorization is only attempted when IsYunConnect is set. Without it, only the
                // disconnected message is shown.
                if (CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)//授权部分
                {
                    bool NeedShouQuan = true;
                    // When AuthCard and SecretKey are both non-empty, they are checked with
                    // VerifyAuthCardInfo, which may also replace SecretKey. Only a passing check
                    // skips the authorization window.
                    if (!string.IsNullOrEmpty(CurrUserLogin.AuthCard) && !string.IsNullOrEmpty(CurrUserLogin.SecretKey))
                    {
                        #region 校验
                        //校验
                        bool IsRight = this.VerifyAuthCardInfo();
                        if (IsRight)
                        {
                            NeedShouQuan = false;
                        }
                        #endregion
                    }
                    if (NeedShouQuan)
                    {

                        #region 可以弹出窗口，进行授权

                        // GetSecretKey(true) is called with true here, unlike the false used
                        // before member creation. On failure, the failure message appears only
                        // when isMemShouQuan is set; otherwise nothing is shown.
                        bool result = CurrUserLogin.CurrentUserRight.GetSecretKey(true);

                        string msg = "";
                        if (result)
                        {
                            msg = "POS当前授权成功！";
                            FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                            confirmDialog.SetInit(msg, false);
                            confirmDialog.ShowDialog();
                        }
                        else if (CurrUserLogin.CurrentUserRight.isMemShouQuan)
                        {
                            msg = "POS当前授权失败！";
                            FrmConfirmDialog failDialog = new FrmConfirmDialog();
                            failDialog.SetInit(msg, false);
                            failDialog.ShowDialog();
                        }

                        #endregion
                    }
                    else
                    {
                        // Shown when the stored card and key verify, so no new key is requested.
                        string msg = "POS当前已成功授权，不需要再次授权！";
                        FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit(msg, false);
                        confirmDialog.ShowDialog();
                    }
                }
                else
                {
                    string msg = "服务器已断开！";
                    FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                    confirmDialog.SetInit(msg, false);
                    confirmDialog.ShowDialog();
                }
            }
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                // Scheme 1 opens the put-in dialog with _sign 1. On OK it shows eFutureMember's
                // card number and name in the label, as btnVip_Click does.
                _frmMainController.NoVisibleChange();
                var frmMemberPutIn = new FrmMemberPutIn();
                frmMemberPutIn._sign = 1;
                var result = frmMemberPutIn.ShowDialog();
                if (result == DialogResult.OK)
                {
                    btnVip.Visible = false;
                    lblVip.Visible = true;
                    lblVip.Text = eFutureMember.CardNo + Environment.NewLine + eFutureMember.MemberName;
                }
            }

        }
        #endregion
        /// <summary>
        /// 校验本地授权卡信息
        /// </summary>
        /// <returns></returns>
        public bool VerifyAuthCardInfo()
        {
            // IsSuccess starts false, so any path that neither verifies nor throws returns false.
            // A non-success response from PosApi.Rsa is one such path.
            bool IsSuccess = false;
            try
            {
                // The stored card and key are tried first. A Result of "SUCCESS" ends the check
                // with true.
                string result = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                JObject jogetProd = PosApi.JsonToJobject(result);
                string rs = (string)jogetProd["Result"];

                if (rs == "SUCCESS")
                {
                    IsSuccess = true;
                }
                else
                {
                    // Otherwise the server is asked for RSA exponent and modulus values. If that
                    // Result is not "SUCCESS", the method returns false without any message.
                    result = PosApi.Rsa();
                    JObject jogetProd1 = PosApi.JsonToJobject(result);
                    string rs1 = (string)jogetProd1["Result"];
                    if (rs1 == "SUCCESS")
                    {
                        string exponent = (string)jogetProd1["exponent"];
                        string modulus = (string)jogetProd1["modulus"];

                        // Tenant, POS code, exponent and modulus are sent. On success, Data holds
                        // the key in encrypted form; RSAPrivateKeyCrypto.Decrypt decodes it with
                        // the same exponent and modulus and stores it in CurrUserLogin.SecretKey
                        // before any further check.
                        result = PosApi.Aes(CurrUserLogin.PosTenant, CurrUserLogin.PosCode, exponent, modulus);
                        jogetProd1 = PosApi.JsonToJobject(result);
                        rs1 = (string)jogetProd1["Result"];
                        if (rs1 == "SUCCESS")
                        {
                            string secretKey = (string)jogetProd1["Data"];
                            CurrUserLogin.SecretKey = RSAPrivateKeyCrypto.Decrypt(secretKey, exponent, modulus);

                            // The new key is verified once more. If that fails, SecretKey and
                            // AuthCard are both cleared, so on the next put-in click the non-empty
                            // test fails and the authorization window is requested directly.
                            result = PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                            JObject jogetProd2 = PosApi.JsonToJobject(result);
                            string rs2 = (string)jogetProd2["Result"];
                            if (rs2 == "SUCCESS")
                            {
                                IsSuccess = true;
                            }
                            else
                            {
                                CurrUserLogin.SecretKey = "";
                                CurrUserLogin.AuthCard = "";
                                IsSuccess = false;
                            }
                        }
                        else
                        {
                            // This is the only failure in the method reported to the user, through
                            // a text window.
                            WindowsControl.ShowTextWindows("获取公钥授权失败！");
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the server calls, parsing or decryption yields false and is
                // logged with its full text. SecretKey keeps whatever value it held when the
                // exception was thrown.
                IsSuccess = false;
                WXLog.Error("本地授权信息向云后台发送申请过程中发生错误：" + ex.ToString());
            }

            return IsSuccess;
        }
    }
}
