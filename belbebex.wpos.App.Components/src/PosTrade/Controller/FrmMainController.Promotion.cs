/*
 * Recalculates the promotion lines on an order after a line for one goods changes. The promotions
 * handled are buy-and-give gift lines, threshold reductions, discounted second-item child lines
 * and special prices. IsPromotion collects the lines for the current goods and takes the last line
 * that is neither free nor refunded. It then branches on that line's PromotionType (4, 7, 6 or 11)
 * and changes RetailProdInfo entries in place, or adds lines through AddProd or
 * _tradeProdBc.AddEntity. Stock locking goes through today's PosStackSell record, which is held in
 * the shared PosStackSellForGood field, and RefeshBodyDate is called after lock changes. Modal
 * dialogs can pause the recalculation to ask the user or warn about stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
	public partial class FrmMainController
	{
		/// <summary>
		/// list holds the order lines and nCurrentProId is the goods whose lines changed. IsAdjuct
		/// only changes how type 6 halves the quantity. currRowIndex must be a valid index into
		/// list for the type 7 and type 6 paths, because they write reductions and splits directly
		/// to list[currRowIndex].
		/// </summary>
		private void IsPromotion(List<RetailProdInfo> list, int nCurrentProId, bool IsAdjuct, int currRowIndex)
		{
			// Gift lines (FreeGoodsId of 1 or more) and package-retail lines are excluded, so
			// later counts are based only on lines the customer bought as this goods.
			List<RetailProdInfo> sameGoods = list.FindAll((RetailProdInfo p) => p.FreeGoodsId < 1 && p.GoodsId == nCurrentProId && !p.IsPackageRetail);
			// A goods takes part only when at least one of its lines has a positive PosPromotionId
			// and Status 0. Distinct guards against duplicates, though all ids here equal
			// nCurrentProId anyway.
			IEnumerable<int> promotionGoodsIds = (from o in sameGoods
			where o.PosPromotionId > 0 && o.Status == 0
			select o).Select((RetailProdInfo o) => o.GoodsId).ToList().Distinct();
			List<RetailProdInfo> Items = (from c in list
			where c.isTiWeight == false
			select c).ToList();
			// The method does nothing when no line carries a promotion or when every line in the
			// order is marked isTiWeight.
			if (!promotionGoodsIds.Any() || Items.Count <= 0)
			{
				return;
			}
			// onlyStateOk keeps deleted lines, and the deleted and refunded sums are subtracted
			// from its total later. This gives the net quantity used by the type 4, 7 and 6
			// thresholds.
			List<RetailProdInfo> onlyStateOk = sameGoods.FindAll((RetailProdInfo p) => !p.IsFree && !p.IsRefund && !p.IsPackageRetail);
			List<RetailProdInfo> onlyStateDel = sameGoods.FindAll((RetailProdInfo p) => !p.IsFree && p.IsDel && !p.IsPackageRetail);
			List<RetailProdInfo> onlyStateRefund = sameGoods.FindAll((RetailProdInfo p) => !p.IsFree && !p.IsDel && p.IsRefund && !p.IsPackageRetail);
			if (onlyStateOk.Count > 0)
			{
				RetailProdInfo lastOrDefault = onlyStateOk.LastOrDefault();
				// A half-price follow-up: when the parent has one more unit than its child plus
				// one, a single unit moves from parent to child. For example, parent 4 and child 1
				// gives 4 > 2, so parent becomes 3 and child 2. The method then returns without
				// running the switch.
				if (CurrUserLogin.CurrReadAllOpt.IsHalfPrice && lastOrDefault.PromotionType == 6)
				{
					RetailProdInfo halfItem = list.FindAll((RetailProdInfo v) => !v.IsDel && v.ParentRetailLocalId == lastOrDefault.RetailLocalId).FirstOrDefault();
					if (halfItem != null && lastOrDefault.Quantity > halfItem.Quantity + 1)
					{
						halfItem.Quantity++;
						lastOrDefault.Quantity--;
						lastOrDefault.Total -= lastOrDefault.SalePriceActual;
						halfItem.Total += halfItem.SalePriceActual;
						// The child's discount total grows by one unit's discounted price,
						// SalePrice × DscRate / 100, matching the single unit just moved.
						halfItem.DscTotal += halfItem.SalePrice * halfItem.DscRate / 100 * 1;
						return;
					}
				}
				if (lastOrDefault == null)
				{
					return;
				}
				// Each case reads lastOrDefault.Promotion as a different type, so PromotionType
				// must match the object stored in Promotion or the cast throws.
				switch (lastOrDefault.PromotionType)
				{
				case 4:
				{
					List<PosDietPromotionBuyGive> buyGives = (List<PosDietPromotionBuyGive>)lastOrDefault.Promotion;
					// Every rule in the list is processed in turn. A return inside the loop leaves
					// the whole method, so the remaining rules are not visited.
					foreach (PosDietPromotionBuyGive act in buyGives)
					{
						// Number of gifts owed is the whole net quantity, integer-divided by
						// buynum, times givenum. For example, a net quantity of 5 with buynum 2
						// and givenum 1 gives 5 / 2 = 2 groups, so 2 gifts. A buynum of 0 would
						// throw on the division.
						int giveCount = Convert.ToInt32(Math.Floor(onlyStateOk.Sum((RetailProdInfo p) => p.Quantity) - onlyStateDel.Sum((RetailProdInfo p) => p.Quantity) - onlyStateRefund.Sum((RetailProdInfo p) => p.Quantity))) / Convert.ToInt32(act.buynum) * Convert.ToInt32(act.givenum);
						int givenCount = 0;
						// Stock is tracked per goods and per day. The record whose created value
						// equals today's date as yyyyMMdd is used, and a null result means no
						// stock limit applies.
						PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll((PosStackSell p) => p.goodsid == act.givegoodsid && p.created == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
						// Gift lines are matched by gift goods id and by the parent goods in
						// FreeGoodsId, so gifts from other promotions are not counted.
						List<RetailProdInfo> freeItems = list.FindAll((RetailProdInfo p) => p.GoodsId == act.givegoodsid && p.FreeGoodsId == lastOrDefault.GoodsId && p.IsFree && !p.IsDel);
						if (freeItems.Count > 0)
						{
							// givenCount is the net quantity already on gift lines, with refunded
							// gift quantity subtracted from the rest.
							givenCount = Convert.ToInt32(freeItems.FindAll((RetailProdInfo v) => !v.IsRefund).Sum((RetailProdInfo p) => p.Quantity) - freeItems.FindAll((RetailProdInfo v) => v.IsRefund).Sum((RetailProdInfo p) => p.Quantity));
						}
						if (giveCount > givenCount)
						{
							// If the gift goods cannot be loaded, the method stops without adding
							// anything.
							if (_tradeProdBc.GetGoods(Convert.ToInt32(act.givegoodsid)) == null)
							{
								return;
							}
							GoodTemp freeGood = new GoodTemp(_tradeProdBc.GetGoods(Convert.ToInt32(act.givegoodsid)));
							// The full shortfall can be given when there is no stock record, or
							// when the record's available quantity (quantity − lockquantity)
							// covers giveCount − givenCount.
							if (PosStackSellForGood == null || PosStackSellForGood.quantity - PosStackSellForGood.lockquantity >= (decimal)(giveCount - givenCount))
							{
								// With no gift line yet, a new one is added for the whole
								// giveCount. It is locked against price, quantity, deletion and
								// giving, and linked to the parent through ParterRetailLocalId.
								if (freeItems.Count < 1 && giveCount > 0)
								{
									freeGood.ParterRetailLocalId = lastOrDefault.RetailLocalId;
									freeGood.Amount = Convert.ToDecimal(giveCount);
									freeGood.IsFree = true;
									freeGood.FreeGoodsId = lastOrDefault.GoodsId;
									freeGood.IsPriceOpen = false;
									freeGood.IsQtyOpen = false;
									freeGood.IsCanDel = false;
									freeGood.IsCanGive = false;
									freeGood.PromotionType = 4;
									AddProd(freeGood, true);
								}
								else
								{
									RetailProdInfo lastFree = freeItems.LastOrDefault();
									if (lastFree != null)
									{
										if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
										{
											// In table mode, a gift line whose Status is 1 or that
											// is refunded is not edited. Instead, a second gift
											// line is added for the difference.
											if (lastFree.Status == 1 || lastFree.IsRefund)
											{
												freeGood.ParterRetailLocalId = lastOrDefault.RetailLocalId;
												freeGood.Amount = Convert.ToDecimal(giveCount) - (decimal)givenCount;
												freeGood.IsFree = true;
												freeGood.FreeGoodsId = lastOrDefault.GoodsId;
												freeGood.IsPriceOpen = false;
												freeGood.IsQtyOpen = false;
												freeGood.IsCanDel = false;
												freeGood.PromotionType = 4;
												freeGood.IsCanGive = false;
												AddProd(freeGood, true);
											}
											else
											{
												// An editable gift line grows by the shortfall, and
												// DscTotal is reset to quantity × PrimeSalePrice.
												lastFree.Quantity = (decimal)(giveCount - givenCount) + lastFree.Quantity;
												lastFree.DscTotal = lastFree.Quantity * lastFree.PrimeSalePrice;
											}
										}
										else
										{
											// Outside table mode, the single gift line is set to
											// exactly giveCount, with its totals rebuilt from
											// PrimeSalePrice and flavor_price.
											lastFree.Quantity = giveCount;
											lastFree.DscTotal = (decimal)giveCount * lastFree.PrimeSalePrice;
											lastFree.Total = (decimal)giveCount * lastFree.flavor_price;
										}
									}
								}
								if (PosStackSellForGood != null)
								{
									// The lock grows by the number of gifts just added, so
									// available stock shrinks by the same amount.
									PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity + (decimal)giveCount - (decimal)givenCount;
									RefeshBodyDate();
								}
							}
							else
							{
								// Partial stock: only whole gift groups that fit are given.
								// groupCount = (available + givenCount) integer-divided by
								// givenum. For example, available 3, givenCount 0 and givenum 2
								// give 1 group. With giveCount 4, the prompt reports 4 / 2 − 1 = 1
								// group that cannot be given.
								if (PosStackSellForGood.quantity - PosStackSellForGood.lockquantity > 0 && PosStackSellForGood.quantity - PosStackSellForGood.lockquantity < (decimal)(giveCount - givenCount))
								{
									Goods giveGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find((Goods p) => p.id == act.givegoodsid);
									int groupCount = Convert.ToInt32(PosStackSellForGood.quantity - PosStackSellForGood.lockquantity + (decimal)givenCount) / Convert.ToInt32(act.givenum);
									ProTips = "提示:" + giveGoods.goodsname + "库存不足,存在" + (giveCount / Convert.ToInt32(act.givenum) - groupCount) + "组无法进行促销活动\n";
									string proTips = ProTips;
									FrmConfirmDialog tipsDialog = new FrmConfirmDialog();
									tipsDialog.SetInit(proTips, false);
									tipsDialog.ShowDialog();
									// The same add-or-grow logic as the full-stock path follows,
									// except that the target is groupCount × givenum rather than
									// giveCount.
									if (freeItems.Count < 1 && giveCount > 0)
									{
										freeGood.ParterRetailLocalId = lastOrDefault.RetailLocalId;
										freeGood.Amount = Convert.ToDecimal(groupCount * act.givenum);
										freeGood.IsFree = true;
										freeGood.FreeGoodsId = lastOrDefault.GoodsId;
										freeGood.IsPriceOpen = false;
										freeGood.IsQtyOpen = false;
										freeGood.PromotionType = 4;
										freeGood.IsCanDel = false;
										freeGood.IsCanGive = false;
										AddProd(freeGood, true);
									}
									else
									{
										RetailProdInfo lastFree = freeItems.LastOrDefault();
										if (lastFree != null)
										{
											if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
											{
												if (lastFree.Status == 1)
												{
													freeGood.ParterRetailLocalId = lastOrDefault.RetailLocalId;
													freeGood.Amount = Convert.ToInt32(groupCount * Convert.ToInt32(act.givenum)) - givenCount;
													freeGood.IsFree = true;
													freeGood.FreeGoodsId = lastOrDefault.GoodsId;
													freeGood.IsPriceOpen = false;
													freeGood.IsQtyOpen = false;
													freeGood.PromotionType = 4;
													freeGood.IsCanDel = false;
													freeGood.IsCanGive = false;
													AddProd(freeGood, true);
												}
												else
												{
													lastFree.Quantity = lastFree.Quantity + (decimal)Convert.ToInt32(groupCount * Convert.ToInt32(act.givenum)) - (decimal)givenCount;
													lastFree.DscTotal = lastFree.Quantity * lastFree.PrimeSalePrice;
												}
											}
											else
											{
												lastFree.Quantity = Convert.ToInt32(groupCount * Convert.ToInt32(act.givenum));
												lastFree.DscTotal = lastFree.Quantity * lastFree.PrimeSalePrice;
											}
										}
									}
									// The lock grows by the gifts actually granted, groupCount ×
									// givenum − givenCount, not by the full shortfall.
									PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity + Convert.ToDecimal(groupCount * act.givenum) - (decimal)givenCount;
									RefeshBodyDate();
								}
								else
								{
									// No available stock at all: the user is told the gift is out,
									// and the method returns.
									Goods giveGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find((Goods p) => p.id == act.givegoodsid);
									ProTips = "提示:赠品" + giveGoods.goodsname + "已售罄！\n";
									string proTips2 = ProTips;
									FrmConfirmDialog tipsDialog = new FrmConfirmDialog();
									tipsDialog.SetInit(proTips2, false);
									tipsDialog.ShowDialog();
									return;
								}
							}
						}
						else
						{
							// When the counts are equal nothing changes. Otherwise more gifts are
							// on the order than are owed, for example after the bought quantity
							// dropped.
							if (giveCount >= givenCount)
							{
								return;
							}
							RetailProdInfo lastFree = freeItems.LastOrDefault();
							if (lastFree != null)
							{
								if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
								{
									// In table mode, the last gift line is deleted if it holds
									// exactly the excess, and reduced if it holds more. If it
									// holds less, it is left unchanged.
									if (lastFree.Quantity == (decimal)(givenCount - giveCount))
									{
										lastFree.IsDel = true;
									}
									else if (lastFree.Quantity > (decimal)(givenCount - giveCount))
									{
										lastFree.Quantity = lastFree.Quantity - (decimal)givenCount + (decimal)giveCount;
									}
								}
								else
								{
									lastFree.Quantity = giveCount;
									lastFree.DscTotal = giveCount * lastFree.PrimeSalePrice;
								}
							}
							if (PosStackSellForGood != null)
							{
								// The lock shrinks by the excess, releasing those gift units back
								// to available stock.
								PosStackSellForGood.lockquantity = PosStackSellForGood.lockquantity - (decimal)givenCount + (decimal)giveCount;
							}
							RefeshBodyDate();
						}
					}
					break;
				}
				case 7:
				{
					PosDietPromotionSatisfyReduce satisfyReduce = (PosDietPromotionSatisfyReduce)lastOrDefault.Promotion;
					decimal saleTotal = 0m;
					saleTotal = GetSalePrice(lastOrDefault);
					// saleAmount is the net quantity × GetSalePrice(line) × DscRate / 100. For
					// example, 5 units at 50 with DscRate 100 give 250.
					decimal saleAmount = (onlyStateOk.Sum((RetailProdInfo p) => p.Quantity) - onlyStateDel.Sum((RetailProdInfo p) => p.Quantity) - onlyStateRefund.Sum((RetailProdInfo p) => p.Quantity)) * saleTotal * lastOrDefault.DscRate / 100;
					List<RetailProdInfo> validItems = onlyStateOk.FindAll((RetailProdInfo p) => !p.IsDel && p.Status == 0);
					// With LaunchMode 0, lines of any Status count as valid. Otherwise only Status
					// 0 lines count.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 0)
					{
						validItems = onlyStateOk.FindAll((RetailProdInfo p) => !p.IsDel);
					}
					if (saleAmount >= satisfyReduce.satisfy)
					{
						if (validItems.Count > 0)
						{
							validItems[0].isCanProm = true;
							decimal reduceTotal = 0m;
							if (satisfyReduce.satisfy != 0m)
							{
								// The reduction applies once per whole multiple of the threshold.
								// For example, saleAmount 250, satisfy 100 and reduction 20 give
								// times 2 and reduceTotal 40.
								int times = (int)(saleAmount / satisfyReduce.satisfy).Value;
								reduceTotal = (decimal)times * Convert.ToDecimal(satisfyReduce.reduction);
							}
							// With one valid line, that line carries the whole reduction. Its unit
							// price becomes (qty × price × rate / 100 − MljTotal − DscZhengDan +
							// flavor × qty) / qty, and MljTotal is added back into Total.
							if (validItems.Count == 1 && validItems[0].Quantity > validItems[0].ReFundAmount)
							{
								saleTotal = GetSalePrice(validItems[0]);
								validItems[0].MljTotal = reduceTotal;
								validItems[0].SalePriceActual = (validItems[0].Quantity * saleTotal * validItems[0].DscRate / 100 - validItems[0].MljTotal - validItems[0].DscZhengDan + validItems[0].flavor_price * validItems[0].Quantity) / validItems[0].Quantity;
								validItems[0].Total = validItems[0].SalePriceActual * (validItems[0].Quantity - validItems[0].ReFundAmount) + validItems[0].MljTotal;
							}
							else
							{
								// otherMljTotal is the reduction already carried by the other
								// lines of this goods, minus that on refunded lines. Subtracting
								// it leaves the current row with only the remainder, so the lines
								// together sum to reduceTotal.
								decimal otherMljTotal = 0m;
								if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
								{
									if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
									{
										List<RetailProdInfo> unsentItems = list.FindAll((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund && p.Status == 0);
										// With automerge off in table mode, a single unsent line
										// means only sent lines' reductions are counted. Otherwise
										// the other unsent lines are added and the current row's
										// own value is left out.
										if (unsentItems.Count == 1)
										{
											decimal sentMljTotal = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund && p.Status != 0).Sum((RetailProdInfo p) => p.MljTotal);
											otherMljTotal = sentMljTotal - list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && p.IsRefund).Sum((RetailProdInfo p) => p.MljTotal);
										}
										else
										{
											decimal currMljTotal = list[currRowIndex].MljTotal;
											decimal sentMljTotal = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund && p.Status != 0).Sum((RetailProdInfo p) => p.MljTotal);
											otherMljTotal = sentMljTotal - list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && p.IsRefund).Sum((RetailProdInfo p) => p.MljTotal) + unsentItems.Sum((RetailProdInfo p) => p.MljTotal) - currMljTotal;
										}
									}
									else
									{
										decimal soldMljTotal = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund).Sum((RetailProdInfo p) => p.MljTotal);
										otherMljTotal = soldMljTotal - list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && p.IsRefund).Sum((RetailProdInfo p) => p.MljTotal);
									}
								}
								else
								{
									decimal soldMljTotal = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && !p.IsRefund).Sum((RetailProdInfo p) => p.MljTotal);
									otherMljTotal = soldMljTotal - list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsDel && !p.IsFree && p.IsRefund).Sum((RetailProdInfo p) => p.MljTotal);
								}
								if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
								{
									list[currRowIndex].MljTotal = reduceTotal - otherMljTotal;
								}
								else
								{
									list[currRowIndex].MljTotal = reduceTotal - otherMljTotal;
								}
								saleTotal = GetSalePrice(list[currRowIndex]);
								// Unlike the single-line formula, the current row's price here
								// does not add flavor_price. A Quantity of 0 on that row would
								// throw on the division.
								list[currRowIndex].SalePriceActual = (list[currRowIndex].Quantity * saleTotal * list[currRowIndex].DscRate / 100 - list[currRowIndex].MljTotal - list[currRowIndex].DscZhengDan) / list[currRowIndex].Quantity;
								list[currRowIndex].Total = list[currRowIndex].SalePriceActual * (list[currRowIndex].Quantity - list[currRowIndex].ReFundAmount) + list[currRowIndex].MljTotal;
							}
						}
					}
					else
					{
						if (validItems.Count <= 0)
						{
							break;
						}
						// Below the threshold, the first valid line loses its reduction and
						// description. A zero quantity yields a unit price of 0 instead of
						// dividing.
						validItems[0].isCanProm = false;
						validItems[0].MljTotal = 0m;
						validItems[0].Description = null;
						saleTotal = GetSalePrice(validItems[0]);
						validItems[0].SalePriceActual = ((validItems[0].Quantity == 0m) ? 0m : ((validItems[0].Quantity * saleTotal * validItems[0].DscRate / 100 - validItems[0].DscZhengDan + validItems[0].flavor_price * validItems[0].Quantity) / validItems[0].Quantity));
						validItems[0].Total = validItems[0].SalePriceActual * (validItems[0].Quantity - validItems[0].ReFundAmount);
					}
					break;
				}
				case 6:
				{
					bool isLaunchTable = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable;
					// freeQuantity is the live free quantity of this goods. It is the base for the
					// stock lock values set throughout this case.
					decimal freeQuantity = list.Where((RetailProdInfo p) => !p.IsDel && p.IsFree && p.GoodsId == nCurrentProId).Sum((RetailProdInfo p) => p.Quantity);
					// A live child line already tied to this parent means the second item was
					// placed, so nothing is recalculated unless the parent itself was deleted.
					RetailProdInfo existingChild = list.Where((RetailProdInfo v) => !v.IsDel && v.ParentRetailLocalId == lastOrDefault.RetailLocalId).FirstOrDefault();
					if (existingChild != null && !lastOrDefault.IsDel)
					{
						break;
					}
					PosDietPromotionDiscount discountPromotion = (PosDietPromotionDiscount)lastOrDefault.Promotion;
					// Discount child lines are lines of this goods whose FreeGoodsId points back
					// to the same goods.
					List<RetailProdInfo> discountItems = list.FindAll((RetailProdInfo p) => p.GoodsId == nCurrentProId && p.FreeGoodsId == nCurrentProId && !p.IsDel);
					PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll((PosStackSell p) => p.goodsid == nCurrentProId && p.created == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
					// When the parent line is deleted, its discount children are deleted too and
					// their quantity is unlocked. In table mode only Status 0 children are
					// touched.
					if (lastOrDefault.IsDel && discountItems.Count > 0)
					{
						foreach (RetailProdInfo item in discountItems)
						{
							if (isLaunchTable && item.Status == 0 || !isLaunchTable)
							{
								if (item.ParentRetailLocalId == lastOrDefault.RetailLocalId)
								{
									item.IsDel = true;
									PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll((PosStackSell p) => p.goodsid == item.GoodsId && p.created == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
									if (PosStackSellForGood != null)
									{
										PosStackSellForGood.lockquantity -= item.Quantity;
									}
								}
							}
						}
						break;
					}
					// The discount applies once the quantity, minus deleted quantity, reaches the
					// promotion's quantity. The template line copies the parent's SalePrice, takes
					// the promotion discount as DscRate, and starts at 1 unit.
					if (Convert.ToInt32(onlyStateOk.Sum((RetailProdInfo p) => p.Quantity)) >= 1 && onlyStateOk.Sum((RetailProdInfo p) => p.Quantity) - onlyStateDel.Sum((RetailProdInfo p) => p.Quantity) >= discountPromotion.quantity)
					{
						GoodTemp discountGood = new GoodTemp(_tradeProdBc.GetGoods(Convert.ToInt32(nCurrentProId)));
						discountGood.SalePrice = lastOrDefault.SalePrice;
						discountGood.Amount = Convert.ToDecimal(1);
						discountGood.DscRate = Convert.ToDecimal(discountPromotion.discount);
						discountGood.FreeGoodsId = nCurrentProId;
						discountGood.IsPriceOpen = false;
						discountGood.IsQtyOpen = false;
						discountGood.IsCanDel = true;
						discountGood.IsCanGive = false;
						int retailLocalId = 0;
						int entityType = 1;
						decimal totalQuantity = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsFree && !p.IsPackageRetail).Sum((RetailProdInfo p) => p.Quantity);
						decimal delQuantity = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsFree && p.IsDel && !p.IsPackageRetail).Sum((RetailProdInfo p) => p.Quantity);
						decimal refundQuantity = list.Where((RetailProdInfo p) => p.GoodsId == nCurrentProId && !p.IsFree && !p.IsDel && p.IsRefund && !p.IsPackageRetail).Sum((RetailProdInfo p) => p.Quantity);
						decimal launchedQuantity = list.Where((RetailProdInfo p) => p.Status == 1 && p.GoodsId == nCurrentProId && !p.IsPackageRetail).Sum((RetailProdInfo p) => p.Quantity) - refundQuantity;
						decimal servedQuantity = list.Where((RetailProdInfo p) => p.Status == 2 && p.GoodsId == nCurrentProId && !p.IsRefund && !p.IsPackageRetail).Sum((RetailProdInfo p) => p.Quantity);
						// remainQuantity is what can still be split between parent and child. It
						// is the total, minus deleted, refunded and Status 2 quantity.
						decimal remainQuantity = totalQuantity - delQuantity - refundQuantity - servedQuantity;
						// Rows with a changed price, or weighed rows, are split only against their
						// own quantity plus their current Status 0 child.
						if (list[currRowIndex].IsChangePrice || list[currRowIndex].Isweigh == "1")
						{
							decimal childQuantity = 0m;
							RetailProdInfo childItem = list.Where((RetailProdInfo p) => p.ParentRetailLocalId == list[currRowIndex].RetailLocalId && p.Status == 0).FirstOrDefault();
							if (childItem != null)
							{
								childQuantity = childItem.Quantity - childItem.ReFundAmount;
							}
							remainQuantity = list[currRowIndex].Quantity - list[currRowIndex].ReFundAmount + childQuantity;
							// With one unit left, the user is asked whether to buy a second at the
							// discount. The prompt is skipped when a stock record leaves 1 or
							// fewer available. On OK, a one-unit child is added and the lock is
							// set to freeQuantity + 2.
							if (remainQuantity == 1)
							{
								if (PosStackSellForGood != null)
								{
									if (PosStackSellForGood.quantity - PosStackSellForGood.lockquantity <= 1)
									{
										break;
									}
								}
								FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
								confirmDialog.SetInit("您可用优惠至" + discountPromotion.discount + "%的价格再购买一份本商品，是否购买？");
								if (DialogResult.OK != confirmDialog.ShowDialog())
								{
									break;
								}
								discountGood.PromotionType = 6;
								RetailProdInfo addedItem = _tradeProdBc.AddEntity(entityType, discountGood, "", discountItems.Count < 1, false, "", "", "0", 0m, 0m, 1m, ref retailLocalId);
								addedItem.IsDscOpen = false;
								addedItem.IsPriceOpen = false;
								addedItem.PrimeSalePrice = lastOrDefault.PrimeSalePrice;
								addedItem.VipDscPrice = lastOrDefault.VipDscPrice;
								addedItem.ParentRetailLocalId = list[currRowIndex].RetailLocalId;
								if (PosStackSellForGood != null)
								{
									PosStackSellForGood.lockquantity = freeQuantity + 2;
									RefeshBodyDate();
								}
								break;
							}
							decimal halfQuantity = 0m;
							if (IsAdjuct)
							{
								if (CurrUserLogin.IsPlusOrMin)
								{
									halfQuantity = remainQuantity / 2;
								}
								else if (CurrUserLogin.CurrReadAllOpt.isRetailAftMem)
								{
									halfQuantity = remainQuantity / 2;
								}
								else
								{
									halfQuantity = (remainQuantity - childQuantity) / 2;
								}
							}
							else
							{
								halfQuantity = remainQuantity / 2;
							}
							// The split gives the parent the ceiling and the child the floor of
							// half. For example, remain 5 gives half 2.5, so the parent gets 3 and
							// the child 2.
							list[currRowIndex].Quantity = Convert.ToInt32(Math.Ceiling(halfQuantity));
							discountGood.Amount = (decimal)Convert.ToInt32(Math.Floor(halfQuantity));
							decimal lineAmount = list[currRowIndex].Quantity * list[currRowIndex].SalePriceActual;
							decimal dscAmount = Math.Abs(lineAmount) * list[currRowIndex].DscRate / 100.00m;
							list[currRowIndex].DscTotal = lineAmount - dscAmount;
							decimal salePrice = 0m;
							salePrice = GetSalePrice(list[currRowIndex]);
							list[currRowIndex].SalePriceActual = (list[currRowIndex].Quantity * salePrice * list[currRowIndex].DscRate / 100 - list[currRowIndex].MljTotal - list[currRowIndex].DscZhengDan + list[currRowIndex].flavor_price * list[currRowIndex].Quantity) / list[currRowIndex].Quantity;
							list[currRowIndex].Total = list[currRowIndex].Quantity * list[currRowIndex].SalePriceActual;
							RetailProdInfo discountChild = list.Where((RetailProdInfo p) => p.ParentRetailLocalId == list[currRowIndex].RetailLocalId).FirstOrDefault();
							if (discountChild == null)
							{
								discountGood.PromotionType = 6;
								RetailProdInfo newItem = _tradeProdBc.AddEntity(entityType, discountGood, "", true, false, "", "", "0", 0m, 0m, discountGood.Amount, ref retailLocalId);
								newItem.IsDscOpen = false;
								newItem.IsPriceOpen = false;
								newItem.ParentRetailLocalId = list[currRowIndex].RetailLocalId;
							}
							else
							{
								discountChild.Quantity = discountGood.Amount;
								discountChild.PromotionType = 6;
								discountChild.DscRate = Convert.ToDecimal(discountPromotion.discount);
								// The child's MljTotal is the discount amount SalePrice × (100 −
								// DscRate) / 100 × qty. Because the same expression is then
								// subtracted, DscTotal comes out as 0.
								discountChild.MljTotal = discountChild.SalePrice * (100 - discountChild.DscRate) / 100 * discountChild.Quantity;
								discountChild.DscTotal = discountChild.SalePrice * (100 - discountChild.DscRate) / 100 * discountChild.Quantity - discountChild.MljTotal;
								discountChild.Total = discountChild.SalePrice * discountChild.Quantity + discountChild.flavor_price * discountChild.Quantity;
								discountChild.SalePriceActual = ((discountChild.Quantity == 0m) ? 0m : ((discountChild.SalePrice * discountChild.DscRate / 100 * discountChild.Quantity + discountChild.flavor_price * discountChild.Quantity) / discountChild.Quantity));
							}
							if (PosStackSellForGood != null)
							{
								// The lock equals freeQuantity plus both halves, which is the
								// whole split quantity.
								PosStackSellForGood.lockquantity = freeQuantity + Math.Ceiling(halfQuantity) + Math.Floor(halfQuantity);
								RefeshBodyDate();
							}
							break;
						}
						if (remainQuantity == 1)
						{
							if (PosStackSellForGood != null)
							{
								if (PosStackSellForGood.quantity - PosStackSellForGood.lockquantity <= 1)
								{
									break;
								}
							}
							FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
							confirmDialog.SetInit("您可用优惠至" + discountPromotion.discount + "%的价格再购买一份本商品，是否购买？");
							if (DialogResult.OK != confirmDialog.ShowDialog())
							{
								break;
							}
							discountGood.PromotionType = 6;
							RetailProdInfo addedItem = _tradeProdBc.AddEntity(entityType, discountGood, "", discountItems.Count < 1, false, "", "", "0", 0m, 0m, 1m, ref retailLocalId);
							addedItem.IsDscOpen = false;
							addedItem.IsPriceOpen = false;
							addedItem.PrimeSalePrice = lastOrDefault.PrimeSalePrice;
							addedItem.VipDscPrice = lastOrDefault.VipDscPrice;
							addedItem.ParentRetailLocalId = list[currRowIndex].RetailLocalId;
							if (PosStackSellForGood != null)
							{
								PosStackSellForGood.lockquantity = freeQuantity + 2;
								RefeshBodyDate();
							}
							break;
						}
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge == 0)
						{
							decimal halfQuantity = 0m;
							if (IsAdjuct)
							{
								if (CurrUserLogin.IsPlusOrMin)
								{
									halfQuantity = remainQuantity / 2;
								}
								else if (CurrUserLogin.CurrReadAllOpt.isRetailAftMem)
								{
									halfQuantity = remainQuantity / 2;
								}
								else if (isLaunchTable)
								{
									// When adjusting in table mode, unsent discount quantity is
									// removed before halving. Outside table mode, all discount
									// quantity is removed.
									halfQuantity = ((remainQuantity - discountItems.FindAll((RetailProdInfo p) => p.Status == 0).Sum((RetailProdInfo p) => p.Quantity)) / 2);
								}
								else
								{
									halfQuantity = ((remainQuantity - discountItems.Sum((RetailProdInfo p) => p.Quantity)) / 2);
								}
							}
							else
							{
								halfQuantity = remainQuantity / 2;
							}
							// If today's stock minus freeQuantity cannot cover both halves, the
							// user is warned and half is recomputed from the remaining stock.
							if (PosStackSellForGood != null && PosStackSellForGood.quantity - freeQuantity < Math.Ceiling(halfQuantity) + Math.Floor(halfQuantity))
							{
								ProTips = "提示：" + lastOrDefault.GoodsName + "库存不足，剩余库存量为：" + (PosStackSellForGood.quantity - freeQuantity);
								halfQuantity = (PosStackSellForGood.quantity - freeQuantity) / 2;
								string proTips = ProTips;
								FrmConfirmDialog tipsDialog = new FrmConfirmDialog();
								tipsDialog.SetInit(proTips, false);
								tipsDialog.ShowDialog();
							}
							// In table mode, with one unlaunched unit left and an odd launched
							// quantity, the last entry of CurrUserLogin.CurrRetailProdInfo is
							// removed. A zero-quantity child is then added and the lock is set to
							// freeQuantity + 1.
							if (isLaunchTable && remainQuantity - launchedQuantity == 1 && launchedQuantity % 2 == 1)
							{
								if (CurrUserLogin.CurrRetailProdInfo.Count() > 0)
								{
									CurrUserLogin.CurrRetailProdInfo.RemoveAt(CurrUserLogin.CurrRetailProdInfo.Count() - 1);
								}
								discountGood.PromotionType = 6;
								RetailProdInfo emptyItem = _tradeProdBc.AddEntity(entityType, discountGood, "", true, false, "", "", "0", 0m, 0m, 0m, ref retailLocalId);
								emptyItem.IsDscOpen = false;
								emptyItem.IsPriceOpen = false;
								emptyItem.ParentRetailLocalId = list[currRowIndex].RetailLocalId;
								if (PosStackSellForGood != null)
								{
									PosStackSellForGood.lockquantity = freeQuantity + 1;
									RefeshBodyDate();
								}
								break;
							}
							if (isLaunchTable)
							{
								// In table mode, the quantity on Status 1 lines, less their
								// refunded amounts, is subtracted from each half. Parent halves
								// use FreeGoodsId 0 lines and child halves use FreeGoodsId above
								// 0, so only the unlaunched part is rewritten.
								lastOrDefault.Quantity = (decimal)Convert.ToInt32(Math.Ceiling(halfQuantity)) - list.FindAll((RetailProdInfo p) => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId == 0 && p.GoodsId == nCurrentProId).Sum((RetailProdInfo p) => p.Quantity) + list.FindAll((RetailProdInfo p) => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId == 0 && p.GoodsId == nCurrentProId).Sum((RetailProdInfo p) => p.ReFundAmount);
								discountGood.Amount = (decimal)Convert.ToInt32(Math.Floor(halfQuantity)) - list.FindAll((RetailProdInfo p) => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId > 0 && p.GoodsId == nCurrentProId).Sum((RetailProdInfo p) => p.Quantity) + list.FindAll((RetailProdInfo p) => p.Status == 1 && !p.IsFree && !p.IsRefund && p.FreeGoodsId > 0 && p.GoodsId == nCurrentProId).Sum((RetailProdInfo p) => p.ReFundAmount);
							}
							else
							{
								lastOrDefault.Quantity = (decimal)Convert.ToInt32(Math.Ceiling(halfQuantity));
								discountGood.Amount = (decimal)Convert.ToInt32(Math.Floor(halfQuantity));
							}
							decimal lineAmount = lastOrDefault.Quantity * lastOrDefault.SalePriceActual;
							decimal dscAmount = Math.Abs(lineAmount) * lastOrDefault.DscRate / 100.00m;
							lastOrDefault.DscTotal = lineAmount - dscAmount;
							decimal salePrice = 0m;
							salePrice = GetSalePrice(lastOrDefault);
							lastOrDefault.SalePriceActual = ((lastOrDefault.Quantity == 0m) ? 0m : ((lastOrDefault.Quantity * salePrice * lastOrDefault.DscRate / 100 - lastOrDefault.MljTotal - lastOrDefault.DscZhengDan + lastOrDefault.flavor_price * lastOrDefault.Quantity) / lastOrDefault.Quantity));
							lastOrDefault.Total = lastOrDefault.Quantity * lastOrDefault.SalePriceActual;
							RetailProdInfo discountChild = list.Where((RetailProdInfo p) => p.ParentRetailLocalId == list[currRowIndex].RetailLocalId).FirstOrDefault();
							if (discountChild == null)
							{
								discountGood.PromotionType = 6;
								RetailProdInfo newItem = _tradeProdBc.AddEntity(entityType, discountGood, "", true, false, "", "", "0", 0m, 0m, discountGood.Amount, ref retailLocalId);
								newItem.IsDscOpen = false;
								newItem.IsPriceOpen = false;
								newItem.ParentRetailLocalId = list[currRowIndex].RetailLocalId;
							}
							else
							{
								discountChild.PromotionType = 6;
								discountChild.DscRate = Convert.ToDecimal(discountPromotion.discount);
								discountChild.Quantity = discountGood.Amount;
								discountChild.MljTotal = discountChild.SalePrice * (100 - discountChild.DscRate) / 100 * discountChild.Quantity;
								discountChild.DscTotal = discountChild.SalePrice * (100 - discountChild.DscRate) / 100 * discountChild.Quantity - discountChild.MljTotal;
								discountChild.Total = discountChild.SalePrice * discountChild.Quantity + discountChild.flavor_price * discountChild.Quantity;
								discountChild.SalePriceActual = ((discountChild.Quantity == 0m) ? 0m : ((discountChild.SalePrice * discountChild.DscRate / 100 * discountChild.Quantity + discountChild.flavor_price * discountChild.Quantity) / discountChild.Quantity));
							}
							if (PosStackSellForGood != null)
							{
								PosStackSellForGood.lockquantity = freeQuantity + Math.Ceiling(halfQuantity) + Math.Floor(halfQuantity);
								RefeshBodyDate();
							}
						}
						else
						{
							// With automerge on, each extra unit is confirmed separately and added
							// as its own one-unit discount child.
							FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
							confirmDialog.SetInit("您可用优惠至" + discountPromotion.discount + "%的价格再购买一份本商品，是否购买？");
							if (DialogResult.OK != confirmDialog.ShowDialog())
							{
								break;
							}
							discountGood.PromotionType = 6;
							RetailProdInfo addedItem = _tradeProdBc.AddEntity(entityType, discountGood, "", discountItems.Count < 1, false, "", "", "0", 0m, 0m, 1m, ref retailLocalId);
							addedItem.IsDscOpen = false;
							addedItem.IsPriceOpen = false;
							addedItem.PrimeSalePrice = lastOrDefault.PrimeSalePrice;
							addedItem.VipDscPrice = lastOrDefault.VipDscPrice;
							addedItem.ParentRetailLocalId = list[currRowIndex].RetailLocalId;
							if (PosStackSellForGood != null)
							{
								PosStackSellForGood.lockquantity = freeQuantity + 2;
								RefeshBodyDate();
							}
						}
					}
					else
					{
						// The quantity is still positive but below the promotion quantity. The
						// child keeps its lines but reverts to full price: with DscRate 100,
						// MljTotal and DscTotal become 0 and PromotionType becomes 0.
						if (onlyStateOk.Sum((RetailProdInfo p) => p.Quantity) > 0m && onlyStateOk.Sum((RetailProdInfo p) => p.Quantity) - onlyStateDel.Sum((RetailProdInfo p) => p.Quantity) > 0m)
						{
							RetailProdInfo discountChild = list.Where((RetailProdInfo p) => p.ParentRetailLocalId == list[currRowIndex].RetailLocalId).FirstOrDefault();
							if (discountChild != null)
							{
								discountChild.Description = "";
								discountChild.PromotionType = 0;
								discountChild.DscRate = 100;
								discountChild.MljTotal = discountChild.SalePrice * (100 - discountChild.DscRate) / 100 * discountChild.Quantity;
								discountChild.DscTotal = discountChild.SalePrice * (100 - discountChild.DscRate) / 100 * discountChild.Quantity - discountChild.MljTotal;
								discountChild.Total = discountChild.SalePrice * discountChild.Quantity + discountChild.flavor_price * discountChild.Quantity;
								discountChild.SalePriceActual = ((discountChild.Quantity == 0m) ? 0m : ((discountChild.SalePrice * discountChild.DscRate / 100 * discountChild.Quantity + discountChild.flavor_price * discountChild.Quantity) / discountChild.Quantity));
							}
							break;
						}
						// When the parent is deleted or emptied, only the first discount line is
						// deleted, and its quantity is unlocked.
						if (discountItems.Count > 0 && (lastOrDefault.IsDel || lastOrDefault.Quantity == 0m))
						{
							RetailProdInfo firstItem = discountItems[0];
							if (isLaunchTable && firstItem.Status == 0 || !isLaunchTable)
							{
								firstItem.IsDel = true;
								PosStackSellForGood = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll((PosStackSell p) => p.goodsid == firstItem.GoodsId && p.created == CurrentDateTime.Now.ToString("yyyyMMdd")).LastOrDefault();
								if (PosStackSellForGood != null)
								{
									PosStackSellForGood.lockquantity -= firstItem.Quantity;
								}
							}
						}
					}
					break;
				}
				case 11:
				{
					PosDietPromotionSpecial specialPromotion = (PosDietPromotionSpecial)lastOrDefault.Promotion;
					List<RetailProdInfo> specialItems = onlyStateOk.FindAll((RetailProdInfo p) => !p.IsDel);
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
					{
						if (specialItems.Count > 0)
						{
							// The special price is stored as a reduction: (SalePrice −
							// promotionprice) × (qty − refunded). For example, price 30, special
							// 25 and 2 units give 10, and with DscRate 100 the unit price becomes
							// (60 − 10) / 2 = 25.
							specialItems.LastOrDefault().MljTotal = (specialItems.LastOrDefault().SalePrice - Convert.ToDecimal(specialPromotion.promotionprice)) * (specialItems.LastOrDefault().Quantity - specialItems.LastOrDefault().ReFundAmount);
							specialItems.LastOrDefault().SalePriceActual = (specialItems.LastOrDefault().Quantity * specialItems.LastOrDefault().SalePrice * specialItems.LastOrDefault().DscRate / 100 - specialItems.LastOrDefault().MljTotal - specialItems.LastOrDefault().DscZhengDan) / specialItems.LastOrDefault().Quantity;
							specialItems.LastOrDefault().Total = specialItems.LastOrDefault().SalePriceActual * (specialItems.LastOrDefault().Quantity - specialItems.LastOrDefault().ReFundAmount) + specialItems.LastOrDefault().MljTotal;
						}
						break;
					}
					if (specialItems.Count > 0)
					{
						specialItems.LastOrDefault().MljTotal = (specialItems.LastOrDefault().SalePrice - Convert.ToDecimal(specialPromotion.promotionprice)) * (specialItems.LastOrDefault().Quantity - specialItems.LastOrDefault().ReFundAmount);
						specialItems.LastOrDefault().SalePriceActual = ((specialItems.LastOrDefault().Quantity == 0m) ? 0m : (specialItems.LastOrDefault().Quantity * specialItems.LastOrDefault().SalePrice * specialItems.LastOrDefault().DscRate / 100 - specialItems.LastOrDefault().MljTotal - specialItems.LastOrDefault().DscZhengDan) / specialItems.LastOrDefault().Quantity);
						// Outside table mode, any positive total from
						// GetCurrRetailAddSpecPriceTotal is added to each unit's price. This is
						// (price × qty + extra × qty) / qty, which equals price + extra.
						decimal currRetailAddSpecPriceTotal = GetCurrRetailAddSpecPriceTotal(specialItems.LastOrDefault());
						if (currRetailAddSpecPriceTotal > 0)
						{
							specialItems.LastOrDefault().SalePriceActual = ((specialItems.LastOrDefault().Quantity == 0m) ? 0m : ((specialItems.LastOrDefault().SalePriceActual * specialItems.LastOrDefault().Quantity + currRetailAddSpecPriceTotal * specialItems.LastOrDefault().Quantity) / specialItems.LastOrDefault().Quantity));
						}
						specialItems.LastOrDefault().Total = specialItems.LastOrDefault().SalePriceActual * (specialItems.LastOrDefault().Quantity - specialItems.LastOrDefault().ReFundAmount) + specialItems.LastOrDefault().MljTotal;
					}
					break;
				}
				}
			}
		}
	}
}
