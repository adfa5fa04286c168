/*
 * Recalculates promotion pricing for one goods id within the current order's line list, changing
 * the lines in place. Only that goods' non-extra lines are examined, and nothing happens unless
 * one of them carries a PosPromotionId. The last sale line's PromotionType picks the rule: 7 turns
 * a spend threshold into a reduction in MljTotal and SalePriceActual; 6 splits the net quantity
 * into a paid line and an appended extra line, tracking today's stock lock; 11 writes a
 * fixed-price difference into MljTotal. Type 4 and any other type leave the lines as they are.
 * With IsLaunchTable on, Status 1 lines are counted as already fixed and the amounts are worked
 * out against them.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmMainController
    {
        /// <summary>
        /// IsAdjuct only matters for type 6, where it changes how much of the net quantity is
        /// halved; list is both read and appended to, so callers see the new extra line in it.
        /// </summary>
        private void IsPromotionForOrder(List<RetailProdInfo> list, int nCurrentProId, bool IsAdjuct)
        {
            // FreeGoodsId < 1 keeps the goods' own lines and drops the extra lines that type 6
            // creates (those carry FreeGoodsId equal to the goods id).
            var listforGoodId = list.FindAll(p => p.FreeGoodsId < 1 && p.GoodsId == nCurrentProId);
            // Only used as an existence test: if no matching line has a promotion id, the method
            // returns without touching anything.
            var promotionids = listforGoodId.Where(o => o.PosPromotionId > 0).Select(o => o.GoodsId).ToList().Distinct();
            if (promotionids.Any())
            {
                int goodId = nCurrentProId;
                // This set still includes deleted lines, because only IsRefund is filtered; the
                // deleted set below is subtracted from it to get net quantities.
                List<RetailProdInfo> listforGoodsSale = listforGoodId.FindAll(p => !p.IsFree && !p.IsRefund);//暂存的
                List<RetailProdInfo> listforGoodsDel = listforGoodId.FindAll(p => !p.IsFree && p.IsDel);//删除的
                List<RetailProdInfo> listforGoodsRefund = listforGoodId.FindAll(p => !p.IsFree && !p.IsDel && p.IsRefund);//退货的
                if (listforGoodsSale.Count > 0)
                {
                    // Despite the variable name, the last sale line is taken, and its
                    // PromotionType and Promotion object decide which rule runs for the whole
                    // goods.
                    RetailProdInfo firstSale = listforGoodsSale.LastOrDefault();
                    if (firstSale != null)
                    {
                        // pt holds one value, so at most one of the blocks for 7, 6 and 11 runs
                        // even though they are separate if statements.
                        int pt = firstSale.PromotionType;
                        if (4 == pt)
                        {//没有折扣菜品改为赠送菜品，这里不做任何处理
                            return;
                        }
                        if (7 == pt)
                        {//满足折
                            PosDietPromotionSatisfyReduce posDietPromotionSatisfyReduce = (PosDietPromotionSatisfyReduce)(firstSale.Promotion);
                            decimal price = new decimal(0);
                            price = GetSalePrice(firstSale);
                            // Net quantity times the last line's price and rate. Example: sale
                            // lines of 3 and 2 with the 2 deleted and no refunds give 3; at
                            // SalePrice 20 and DscRate 100 this is 60.
                            decimal itemTotalPrice = (listforGoodsSale.Sum(p => p.Quantity) - listforGoodsDel.Sum(p => p.Quantity) - listforGoodsRefund.Sum(p => p.Quantity)) * firstSale.SalePrice * firstSale.DscRate / 100;
                            var cpItem = listforGoodsSale.FindAll(p => !p.IsDel);//除了删除之外的
                            // Below the threshold, the else branch clears any reduction left over
                            // from an earlier call.
                            if (itemTotalPrice >= posDietPromotionSatisfyReduce.satisfy && posDietPromotionSatisfyReduce.satisfy != null)
                            {
                                if (cpItem.Count > 0)
                                {
                                    cpItem[0].isCanProm = true;
                                    decimal satifyResult = itemTotalPrice / Convert.ToDecimal(posDietPromotionSatisfyReduce.satisfy);
                                    // Only whole multiples of the threshold count: with total 60,
                                    // satisfy 50 and reduction 10, 60/50 = 1.2 truncates to 1,
                                    // giving a reduction of 10; a total of 110 would give 20.
                                    decimal ManZheFlagTotal = (int)satifyResult * Convert.ToDecimal(posDietPromotionSatisfyReduce.reduction);//得到满足相应的数量
                                    // One live line with unrefunded quantity takes the whole
                                    // reduction directly; with several lines the reduction is
                                    // instead split against what earlier lines already hold.
                                    if (cpItem.Count == 1 && cpItem[0].Quantity > cpItem[0].ReFundAmount)
                                    {
                                        price = GetSalePrice(cpItem[0]);
                                        cpItem[0].MljTotal = ManZheFlagTotal;
                                        // Per-unit price after discount, reduction and
                                        // DscZhengDan. Continuing the example with quantity 3 and
                                        // DscZhengDan 0: (60 - 10) / 3 = 16.67.
                                        cpItem[0].SalePriceActual = (cpItem[0].Quantity * cpItem[0].SalePrice * cpItem[0].DscRate / 100 - cpItem[0].MljTotal - cpItem[0].DscZhengDan) / cpItem[0].Quantity;
                                    }
                                    else
                                    {
                                        // Sums the reduction already held by the goods' lines, net
                                        // of refunded lines, so the last line can receive only the
                                        // difference from the target.
                                        decimal ManzheTotalPrice = 0;
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {
                                            // In table-launch mode only Status 1 lines are summed,
                                            // so the Status 0 line being adjusted does not count
                                            // toward its own share.
                                            decimal CHUZHUAN_ItemTotalPrice = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund && p.Status == 1).Sum(p => p.MljTotal);
                                            decimal CHUZHUAN_ItemPrefund = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && p.IsRefund && p.Status == 1).Sum(p => p.MljTotal);
                                            ManzheTotalPrice = CHUZHUAN_ItemTotalPrice - CHUZHUAN_ItemPrefund;
                                        }
                                        else
                                        {
                                            decimal ItemTotalPrice = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund).Sum(p => p.MljTotal);
                                            decimal ItemPrefund = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && p.IsRefund).Sum(p => p.MljTotal);
                                            ManzheTotalPrice = ItemTotalPrice - ItemPrefund;
                                        }
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                                        {//出转存，总满折额 = 总满折额-出转存落下的额度
                                            // If no Status 0 line exists, no MljTotal is changed
                                            // here, but the last line's SalePriceActual is still
                                            // recomputed below.
                                            RetailProdInfo lastUnsaved = cpItem.FindAll(p => p.Status == 0).LastOrDefault();
                                            if (lastUnsaved != null)
                                            {
                                                lastUnsaved.MljTotal = ManZheFlagTotal - ManzheTotalPrice;
                                            }
                                        }
                                        else
                                        {
                                            // Outside table-launch mode the sum above covers every
                                            // live matching line, including this last one, before
                                            // its MljTotal is overwritten.
                                            cpItem.LastOrDefault().MljTotal = ManZheFlagTotal - ManzheTotalPrice;
                                        }
                                        // GetSalePrice supplies the unit price for this
                                        // recomputation, unlike the single-line case above, which
                                        // uses SalePrice.
                                        price = GetSalePrice(cpItem.LastOrDefault());
                                        cpItem.LastOrDefault().SalePriceActual = (cpItem.LastOrDefault().Quantity * price * cpItem.LastOrDefault().DscRate / 100 - cpItem.LastOrDefault().MljTotal - cpItem.LastOrDefault().DscZhengDan) / cpItem.LastOrDefault().Quantity;
                                    }
                                }

                            }
                            //無折
                            else
                            {
                                // Only the first live line is reset: its reduction goes to zero
                                // and its Description is cleared.
                                if (cpItem.Count > 0)
                                {
                                    cpItem[0].isCanProm = true;
                                    cpItem[0].MljTotal = new decimal(0);
                                    cpItem[0].Description = null;
                                }
                            }
                        }
                        if (6 == pt)
                        {//赠送菜品
                            // NeigouAmount, computed next, sums the live IsFree lines of this
                            // goods and is subtracted from stock before each stock check below.
                            bool isChuZhuanPote = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
                            //内购数量
                            decimal NeigouAmount = list.FindAll(p => !p.IsDel && p.IsFree && p.GoodsId == goodId).Sum(p => p.Quantity);
                            PosDietPromotionDiscount posDietPromotionDiscount = (PosDietPromotionDiscount)(firstSale.Promotion);
                            // The extra lines that this rule created earlier are marked by
                            // FreeGoodsId equal to the goods id.
                            List<RetailProdInfo> goodsPromTemp = list.FindAll(p => p.GoodsId == goodId && p.FreeGoodsId == goodId && !p.IsDel);
                            // Kept in the class member PosStackSellForGood, so the matched entry
                            // stays set after the method returns; only entries whose created value
                            // equals today's yyyyMMdd are matched, and the last one wins.
                            PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == goodId && p.created == Common.CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                            #region deleted---删除处理
                            // When the paid line has been deleted, its extra lines are deleted too
                            // and their quantity is released from the stock lock, and no new extra
                            // line is built.
                            if ((firstSale.IsDel) && goodsPromTemp.Count > 0)
                            {
                                foreach (RetailProdInfo prod in goodsPromTemp)
                                {
                                    // In table-launch mode, Status 1 extra lines stay as they are
                                    // and only Status 0 ones are removed.
                                    if ((isChuZhuanPote && prod.Status == 0) || !isChuZhuanPote)
                                    {
                                        prod.IsDel = true;
                                        PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(p => p.goodsid == prod.GoodsId && p.created == Common.CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
                                        if (null != PosStackSellForGood)
                                        {
                                            PosStackSellForGood.lockquantity -= prod.Quantity;
                                        }
                                    }
                                }
                                return;
                            }
                            #endregion

                            // Quantities are truncated to int here, so fractional quantities are
                            // rounded toward zero before being compared with the promotion's
                            // threshold quantity.
                            if (Convert.ToInt32(listforGoodsSale.Sum(p => p.Quantity)) >= 1)
                            {
                                decimal itemQuantity = Convert.ToInt32(listforGoodsSale.Sum(p => p.Quantity)) - Convert.ToInt32(listforGoodsDel.Sum(p => p.Quantity));
                                if (itemQuantity >= posDietPromotionDiscount.quantity && posDietPromotionDiscount.quantity != null)
                                {
                                    // Template for the extra line: one unit of the same goods at
                                    // the promotion's discount rate, with price and quantity
                                    // editing off and deletion allowed.
                                    GoodTemp goodTemp = new GoodTemp(_tradeProdBc.GetGoods(Convert.ToInt32(goodId)));
                                    goodTemp.Amount = Convert.ToDecimal(1);
                                    goodTemp.DscRate = Convert.ToDecimal(posDietPromotionDiscount.discount);
                                    goodTemp.FreeGoodsId = goodId;
                                    goodTemp.IsPriceOpen = false;
                                    goodTemp.IsQtyOpen = false;
                                    goodTemp.IsCanDel = true;
                                    goodTemp.IsCanGive = false;
                                    // These totals cover every line of the goods, extra lines
                                    // included, unlike the filtered sets above.
                                    var trueSale = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsFree && !p.IsRefund).Sum(p => p.Quantity);
                                    var trueDel = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsFree && p.IsDel).Sum(p => p.Quantity);
                                    var trueRefund = list.FindAll(p => p.GoodsId == nCurrentProId && !p.IsFree && !p.IsDel && p.IsRefund).Sum(p => p.Quantity);
                                    // Quantity already held by Status 1 lines, net of refunds;
                                    // used below to detect an odd leftover in table-launch mode.
                                    var inPromotionstatus = list.FindAll(p => p.Status == 1 && p.GoodsId == nCurrentProId).Sum(p => p.Quantity) - trueRefund;
                                    //退货数量包含单品退货和整单退货的数量，总数量包括单品退货的数量
                                    //除开整单退货的数量
                                    decimal staginQuantity = trueSale - trueDel - trueRefund;
                                    //批量加减促销商品时不会产生促销记录
                                    int reNumber = 0;
                                    int addNumber = 1;
                                    decimal ActuaQuantity = new decimal(0);
                                    // A net quantity of exactly 1 never produces an extra line:
                                    // the method ends here, either through the return or because
                                    // the rest sits in the else.
                                    if (staginQuantity == 1)
                                    {
                                        if (PosStackSellForGood != null && ((PosStackSellForGood.quantity - PosStackSellForGood.lockquantity) > 1))
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        bool isLaunchTable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
                                        // Passed to AddEntity below; true when no extra line
                                        // exists yet (in table-launch mode, no Status 0 extra
                                        // line).
                                        bool isLaunchTableNull = isLaunchTable ? goodsPromTemp.FindAll(p => p.Status == 0).Count < 1 : goodsPromTemp.Count < 1;

                                        //是否为赠送菜品做此处理
                                        if (IsAdjuct)
                                        {
                                            if (CurrUserLogin.IsPlusOrMin)
                                            {//当加号插入和改量时,非化堂
                                                //批量加减促销商品时不会产生促销记录
                                                ActuaQuantity = staginQuantity / 2;
                                            }
                                            else
                                            {
                                                if (isLaunchTable)
                                                {
                                                    ActuaQuantity = (staginQuantity - goodsPromTemp.FindAll(p => p.Status == 0).Sum(p => p.Quantity)) / 2;
                                                }
                                                else
                                                {
                                                    ActuaQuantity = (staginQuantity - goodsPromTemp.Sum(p => p.Quantity)) / 2;
                                                }
                                            }
                                        }
                                        else//当直接插入（包括直接插入，插入加菜品）
                                        {
                                            // Half of the net quantity: ceiling goes to the paid
                                            // line and floor to the extra line, so 5 becomes 3
                                            // paid and 2 extra, and 4 becomes 2 and 2.
                                            ActuaQuantity = staginQuantity / 2;
                                        }

                                        // Stock check against today's entry minus NeigouAmount:
                                        // stock 4 with a split of 3 + 2 = 5 fails, so the prompt
                                        // is shown and ActuaQuantity becomes 4 / 2 = 2.
                                        if (PosStackSellForGood != null && PosStackSellForGood.quantity - NeigouAmount < Math.Ceiling(ActuaQuantity) + Math.Floor(ActuaQuantity))
                                        {
                                            ProTips = "提示：" + firstSale.GoodsName + "库存不足，剩余库存量为：" + (PosStackSellForGood.quantity - NeigouAmount);
                                            // The dialog below is modal and only informs;
                                            // processing then continues with the reduced quantity.
                                            ActuaQuantity = (PosStackSellForGood.quantity - NeigouAmount) / 2;
                                            string content = ProTips;
                                            FrmConfirmDialog cmfDialog = new FrmConfirmDialog();
                                            cmfDialog.SetInit(content, false);
                                            cmfDialog.ShowDialog();
                                        }
                                        //两个促销商品数未处理
                                        if (isLaunchTable && staginQuantity - inPromotionstatus == 1 && inPromotionstatus % 2 == 1)
                                        {//批量增加促销商品会插入1个主菜品和1个促销菜品
                                            // For example, 4 net with 3 already in Status 1 lines:
                                            // the last entry of CurrRetailProdInfo is dropped and
                                            // a single extra line is added in its place.
                                            if (CurrUserLogin.CurrRetailProdInfo.Count() > 0)
                                            {//依据新增2个菜品来处理
                                                CurrUserLogin.CurrRetailProdInfo.RemoveAt(CurrUserLogin.CurrRetailProdInfo.Count() - 1);
                                            }
                                            RetailProdInfo retail1 = _tradeProdBc.AddEntity(addNumber, goodTemp, "", true, false, "", "", "0", 0, 0, 0m, ref reNumber);
                                            retail1.IsDscOpen = false;
                                            retail1.IsPriceOpen = false;
                                            retail1.PromotionType = 6;
                                            if (PosStackSellForGood != null)
                                            {
                                                // Prefix increment: the lock becomes NeigouAmount
                                                // plus one, and NeigouAmount itself also grows by
                                                // one.
                                                PosStackSellForGood.lockquantity = ++NeigouAmount;
                                            }
                                        }
                                        else
                                        {
                                            if (isLaunchTable)
                                            {
                                                // The Status 0 line receives only what Status 1 paid
                                                // lines do not already hold: ceiling of the half,
                                                // minus their quantity, plus their refunded amount.
                                                firstSale.Quantity = Convert.ToInt32(Math.Ceiling(ActuaQuantity)) - list.FindAll(p => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId == 0 && p.GoodsId == nCurrentProId).Sum(p => p.Quantity) + list.FindAll(p => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId == 0 && p.GoodsId == nCurrentProId).Sum(p => p.ReFundAmount);
                                                // The same rule for the extra line, using Status 1
                                                // lines with FreeGoodsId > 0.
                                                goodTemp.Amount = Convert.ToInt32(Math.Floor(ActuaQuantity)) - list.FindAll(p => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId > 0 && p.GoodsId == nCurrentProId).Sum(p => p.Quantity) + list.FindAll(p => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId > 0 && p.GoodsId == nCurrentProId).Sum(p => p.ReFundAmount);
                                            }
                                            else
                                            {
                                                firstSale.Quantity = Convert.ToInt32(Math.Ceiling(ActuaQuantity));
                                                goodTemp.Amount = Convert.ToInt32(Math.Floor(ActuaQuantity));
                                            }
                                            // Uses SalePriceActual and Total from before this
                                            // call's recomputation, so DscTotal must be set before
                                            // the two lines that follow overwrite them.
                                            decimal realprice = firstSale.Quantity * firstSale.SalePriceActual;
                                            decimal dscPrice = Math.Abs(realprice) * firstSale.DscRate / 100;
                                            firstSale.DscTotal = firstSale.Total - dscPrice;

                                            decimal price = GetSalePrice(firstSale);
                                            // A zero quantity gives a zero unit price instead of
                                            // dividing by zero; Total then follows from the new
                                            // unit price.
                                            firstSale.SalePriceActual = firstSale.Quantity == 0 ? 0 : (firstSale.Quantity * price * firstSale.DscRate / 100 - firstSale.MljTotal - firstSale.DscZhengDan) / firstSale.Quantity;
                                            firstSale.Total = firstSale.SalePriceActual * firstSale.Quantity;

                                            // reNumber is passed by ref; the returned line is
                                            // appended to list itself further down.
                                            RetailProdInfo retail = _tradeProdBc.AddEntity(addNumber, goodTemp, "", isLaunchTableNull, false, "", "", "0", 0, 0, goodTemp.Amount, ref reNumber);
                                            retail.IsDscOpen = false;
                                            retail.IsPriceOpen = false;
                                            retail.Quantity = goodTemp.Amount;
                                            // Links the extra line to the paid line through
                                            // ParentRetailLocalId.
                                            retail.ParentRetailLocalId = firstSale.RetailLocalId;
                                            retail.PromotionType = 6;
                                            // A VipDscPrice on the paid line is spread per unit of
                                            // firstSale.Quantity and taken off the extra line's price.
                                            retail.SalePrice = firstSale.VipDscPrice > 0 ? retail.SalePrice - firstSale.VipDscPrice / firstSale.Quantity : retail.SalePrice;
                                            // The discounted-away part of the extra line goes into
                                            // MljTotal: SalePrice 20, DscRate 50 and quantity 2
                                            // give 20 * 50 / 100 * 2 = 20, so DscTotal on the next
                                            // line is 0.
                                            retail.MljTotal = retail.SalePrice * (100 - retail.DscRate) / 100 * retail.Quantity;
                                            retail.DscTotal = retail.SalePrice * (100 - retail.DscRate) / 100 * retail.Quantity - retail.MljTotal;
                                            // Per-unit price after the rate, 10 in that example,
                                            // while Total below keeps the undiscounted 40.
                                            retail.SalePriceActual = retail.Quantity == 0 ? 0 : (retail.SalePrice * retail.DscRate / 100 * retail.Quantity) / retail.Quantity;
                                            retail.Total = retail.SalePrice * retail.Quantity;
                                            list.Add(retail);
                                            if (PosStackSellForGood != null)
                                            {
                                                // Locks the full split (paid plus extra) on top of
                                                // the IsFree quantity, using the possibly
                                                // stock-reduced ActuaQuantity.
                                                PosStackSellForGood.lockquantity = NeigouAmount + Math.Ceiling(ActuaQuantity) + Math.Floor(ActuaQuantity);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Fixed-price rule: only the last live line is changed, and its MljTotal
                        // holds the gap between its normal price and the promotion price for the
                        // unrefunded quantity.
                        if (11 == pt)
                        {//特价
                            PosDietPromotionSpecial posDietPromotionSpecial = (PosDietPromotionSpecial)(firstSale.Promotion);
                            var cpItem = listforGoodsSale.FindAll(p => !p.IsDel);//除了删除之外的
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                if (cpItem.Count > 0)
                                {
                                    // A non-empty VipCode on the current trade selects Vip1Price
                                    // as the base price instead of SalePrice.
                                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                                    {
                                        cpItem.LastOrDefault().MljTotal = (cpItem.LastOrDefault().Vip1Price - Convert.ToDecimal(posDietPromotionSpecial.promotionprice)) * (cpItem.LastOrDefault().Quantity - cpItem.LastOrDefault().ReFundAmount);
                                    }
                                    else
                                    {
                                        cpItem.LastOrDefault().MljTotal = (cpItem.LastOrDefault().SalePrice - Convert.ToDecimal(posDietPromotionSpecial.promotionprice)) * (cpItem.LastOrDefault().Quantity - cpItem.LastOrDefault().ReFundAmount);
                                    }
                                    // In table-launch mode this uses SalePrice even when the
                                    // reduction was based on Vip1Price, unlike the other branch
                                    // below.
                                    cpItem.LastOrDefault().SalePriceActual = (cpItem.LastOrDefault().Quantity * cpItem.LastOrDefault().SalePrice * cpItem.LastOrDefault().DscRate / 100 - cpItem.LastOrDefault().MljTotal - cpItem.LastOrDefault().DscZhengDan) / cpItem.LastOrDefault().Quantity;
                                }
                            }
                            else
                            {
                                if (cpItem.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                                    {
                                        cpItem.LastOrDefault().MljTotal = (cpItem.LastOrDefault().Vip1Price - Convert.ToDecimal(posDietPromotionSpecial.promotionprice)) * (cpItem.LastOrDefault().Quantity - cpItem.LastOrDefault().ReFundAmount);
                                        cpItem.LastOrDefault().SalePriceActual = (cpItem.LastOrDefault().Quantity * cpItem.LastOrDefault().Vip1Price * cpItem.LastOrDefault().DscRate / 100 - cpItem.LastOrDefault().MljTotal - cpItem.LastOrDefault().DscZhengDan) / cpItem.LastOrDefault().Quantity;
                                    }
                                    else
                                    {
                                        // Example: SalePrice 30, promotion price 25, quantity 2,
                                        // nothing refunded: MljTotal = 5 * 2 = 10, and with
                                        // DscRate 100 and DscZhengDan 0 the next line gives (60 -
                                        // 10) / 2 = 25.
                                        cpItem.LastOrDefault().MljTotal = (cpItem.LastOrDefault().SalePrice - Convert.ToDecimal(posDietPromotionSpecial.promotionprice)) * (cpItem.LastOrDefault().Quantity - cpItem.LastOrDefault().ReFundAmount);
                                        cpItem.LastOrDefault().SalePriceActual = (cpItem.LastOrDefault().Quantity * cpItem.LastOrDefault().SalePrice * cpItem.LastOrDefault().DscRate / 100 - cpItem.LastOrDefault().MljTotal - cpItem.LastOrDefault().DscZhengDan) / cpItem.LastOrDefault().Quantity;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

}
