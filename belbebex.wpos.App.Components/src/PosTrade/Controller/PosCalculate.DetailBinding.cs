/*
 * Rebuilds in-memory retail line entries (RetailProdInfo) from sale order detail rows read back
 * from storage. BindingDataDetail empties and refills the shared CurrUserLogin.CurrRetailProdInfo
 * list. tempBindingData fills a trade info object and a line list passed in by the caller, and
 * also copies the order header fields. Both walk the rows once and skip package component rows.
 * Each package header row becomes one entry whose GoodTemps lists its components, matched by
 * package id and DetailLocalCode, and each plain row becomes one entry of its own. The first
 * method recomputes totals and folds the cashier discount into DscTotal and MljTotal; the second
 * takes the package total from the row and leaves the cashier discount out of both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {

        /// <summary>
        /// 从零售数据库取出的数据绑定到数据字典
        /// </summary>
        /// <param name="posSaleOrderDetails"></param>
        public static void BindingDataDetail(List<PosSaleOrderDetail> posSaleOrderDetails)
        {
            // The shared list is emptied first, so after the call it holds only entries built from
            // posSaleOrderDetails and anything bound earlier is gone.
            CurrUserLogin.CurrRetailProdInfo.Clear();
            foreach (PosSaleOrderDetail posSaleOrderDetail in posSaleOrderDetails)
            {
                // A row flagged as package with a nonzero goodsid is a component of a package, not
                // a line of its own. It is skipped here and gathered below into the GoodTemps of
                // its package header, so the package rows that go on have a goodsid of 0.
                if (Convert.ToBoolean(posSaleOrderDetail.ispackage) && posSaleOrderDetail.goodsid != 0)
                    continue;
                RetailProdInfo retailProdInfoItem = new RetailProdInfo();
                {
                    retailProdInfoItem.IsPackage = Convert.ToBoolean(posSaleOrderDetail.ispackage);
                    retailProdInfoItem.DetailId = posSaleOrderDetail.id;
                    // DetailOldId points at another row of the same list by its id; the original
                    // row is looked up through it further down.
                    retailProdInfoItem.DetailOldId = Convert.ToInt32(posSaleOrderDetail.detailoldid);
                    retailProdInfoItem.IsRefund = Convert.ToBoolean(posSaleOrderDetail.isrefund);
                    //如果status=0,则没有退货   status=1 有退货
                    if (Convert.ToInt32(posSaleOrderDetail.status) == 0)
                    {
                        // Status is remapped, not copied: a stored 0 becomes 1 and any other
                        // stored value becomes 2.
                        retailProdInfoItem.Status = 1;
                    }
                    else
                    {
                        retailProdInfoItem.Status = 2;
                    }
                    retailProdInfoItem.ReFundAmount = Convert.ToDecimal(posSaleOrderDetail.refundamount);
                    // IsChange is set to true for every entry bound here.
                    retailProdInfoItem.IsChange = true;
                    retailProdInfoItem.IsSupply = Convert.ToBoolean(posSaleOrderDetail.issupply);

                    if (retailProdInfoItem.IsPackage)
                    {
                        // For a package entry GoodsId holds the package id, since the header row
                        // itself has a goodsid of 0.
                        retailProdInfoItem.GoodsId = Convert.ToInt32(posSaleOrderDetail.packageid);
                        retailProdInfoItem.PromotionId = posSaleOrderDetail.promotionid;
                        retailProdInfoItem.Quantity = posSaleOrderDetail.quantity;
                        retailProdInfoItem.SalePrice = posSaleOrderDetail.saleprice;
                        retailProdInfoItem.PrimeSalePrice = posSaleOrderDetail.primeSaleprice;
                        retailProdInfoItem.SalePriceActual = posSaleOrderDetail.salepriceactual;
                        retailProdInfoItem.VipDscPrice = (decimal)posSaleOrderDetail.VipDscPrice;
                        retailProdInfoItem.DscRate = posSaleOrderDetail.DscRate;
                        // DscTotal starts as the cashier discount, and that value is kept only
                        // when DscRate is exactly 100, because the next block replaces it
                        // otherwise.
                        retailProdInfoItem.DscTotal += Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        if (posSaleOrderDetail.DscRate != 100)
                        {
                            // Discount = undiscounted line value times the discounted share, plus
                            // the cashier discount. Example: sale price 50, quantity 2, DscRate 80
                            // and cashier discount 5 give 100 * 20 / 100 + 5 = 25.
                            retailProdInfoItem.DscTotal = (posSaleOrderDetail.saleprice * posSaleOrderDetail.quantity)
                                                  * (100 - posSaleOrderDetail.DscRate) / 100 + Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                        }

                        retailProdInfoItem.GoodsName = posSaleOrderDetail.datailname;
                        retailProdInfoItem.IsFree = Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                        if (retailProdInfoItem.IsFree)
                        {
                            retailProdInfoItem.Total = 0;
                            // A free line reports its full value at prime price as its discount,
                            // replacing what was worked out above; prime price 60 and quantity 2
                            // give a DscTotal of 120.
                            retailProdInfoItem.DscTotal = retailProdInfoItem.PrimeSalePrice * posSaleOrderDetail.quantity;
                        }

                        retailProdInfoItem.DscTran = Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        // Finds the row this one derives from by matching its id to detailoldid;
                        // FirstOrDefault yields null when no row matches, which the status test
                        // below allows for.
                        PosSaleOrderDetail posSaleOrderDetail1 = posSaleOrderDetails.FindAll(o => o.id == posSaleOrderDetail.detailoldid).FirstOrDefault();
                        // Three cases, checked in order: a free line totals 0; a line whose own
                        // status or whose original row's status is 1 gets the undiscounted value;
                        // every other line is scaled by DscRate.
                        if (retailProdInfoItem.IsFree)
                        {
                            retailProdInfoItem.Total = 0;
                        }
                        else if (posSaleOrderDetail.status == 1 || (posSaleOrderDetail1 != null && posSaleOrderDetail1.status == 1))
                        {
                            // A free line keeps the zero total set above. Otherwise the
                            // total here is quantity times sale price.
                            retailProdInfoItem.Total = posSaleOrderDetail.quantity * (retailProdInfoItem.SalePrice);
                        }
                        else
                        {
                            // Example: quantity 2, sale price 50 and DscRate 80 give 2 * 50 * 80 /
                            // 100 = 80; a DscRate of 100 leaves the value undiscounted.
                            retailProdInfoItem.Total = posSaleOrderDetail.quantity * retailProdInfoItem.SalePrice * posSaleOrderDetail.DscRate / 100;
                        }
                        retailProdInfoItem.FreeReasonString = posSaleOrderDetail.freereason;

                        retailProdInfoItem.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;

                        // Components are rows of the same package that carry a nonzero goods id
                        // and share the header's DetailLocalCode, so two headers of one package
                        // with different codes each get only their own components.
                        List<PosSaleOrderDetail> orderDetails = posSaleOrderDetails.FindAll(g => g.packageid == posSaleOrderDetail.packageid && g.goodsid != 0 && posSaleOrderDetail.DetailLocalCode == g.DetailLocalCode);


                        // GoodTemps gets a list even when no component matches, so in that case it
                        // is empty rather than unset.
                        List<GoodTemp> listGoodTemp = new List<GoodTemp>();

                        if (orderDetails.Count > 0)
                        {
                            foreach (PosSaleOrderDetail orderDetail in orderDetails)
                            {
                                GoodTemp goodTemp = new GoodTemp();
                                goodTemp.Id = Convert.ToInt32(orderDetail.goodsid);
                                goodTemp.Amount = orderDetail.quantity;
                                goodTemp.ProdName = orderDetail.datailname;
                                // The component price comes from the loaded goods catalogue, not
                                // from the stored row. If the goods id is not in the catalogue,
                                // the price stored on the row is used instead.
                                var catalogueGoods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == orderDetail.goodsid).FirstOrDefault();
                                goodTemp.SalePrice = catalogueGoods != null ? catalogueGoods.saleprice : orderDetail.saleprice;
                                listGoodTemp.Add(goodTemp);
                            }
                        }

                        retailProdInfoItem.GoodTemps = listGoodTemp;
                        if (posSaleOrderDetail.status == 0)
                        {
                            retailProdInfoItem.Status = 1;
                        }
                        else
                        {
                            retailProdInfoItem.Status = 2;
                        }
                        // Only the header entry is added; its components live in GoodTemps and get
                        // no entries of their own.
                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfoItem);
                    }
                    else
                    {
                        // A plain row keeps its own goodsid and copies the row's prices and rate
                        // as stored.
                        retailProdInfoItem.GoodsId = Convert.ToInt32(posSaleOrderDetail.goodsid);
                        retailProdInfoItem.PromotionId = posSaleOrderDetail.promotionid;
                        retailProdInfoItem.Quantity = posSaleOrderDetail.quantity;
                        retailProdInfoItem.SalePrice = posSaleOrderDetail.saleprice;
                        retailProdInfoItem.PrimeSalePrice = posSaleOrderDetail.primeSaleprice;
                        retailProdInfoItem.SalePriceActual = posSaleOrderDetail.salepriceactual;
                        retailProdInfoItem.DscRate = posSaleOrderDetail.DscRate;
                        retailProdInfoItem.VipDscPrice = Convert.ToDecimal(posSaleOrderDetail.VipDscPrice);
                        retailProdInfoItem.IsRefund = Convert.ToBoolean(posSaleOrderDetail.isrefund);
                        // IsPackageRetail marks a row that is not itself flagged as package but
                        // carries a parent package id.
                        retailProdInfoItem.IsPackageRetail = posSaleOrderDetail.parentpackagid != null;
                        // Same lookup of the original row as in the package branch, used for the
                        // same status rule below.
                        PosSaleOrderDetail posSaleOrderDetail1 = posSaleOrderDetails.FindAll(o => o.id == posSaleOrderDetail.detailoldid).FirstOrDefault();
                        // A line that is itself marked status 1, or whose original row is, gets
                        // the undiscounted total; otherwise DscRate applies, e.g. quantity 3,
                        // price 20, rate 50 gives 30.
                        if (posSaleOrderDetail.status == 1 || (posSaleOrderDetail1 != null && posSaleOrderDetail1.status == 1))
                        {
                            retailProdInfoItem.Total = posSaleOrderDetail.quantity * (retailProdInfoItem.SalePrice);
                        }
                        else
                        {
                            retailProdInfoItem.Total = posSaleOrderDetail.quantity * retailProdInfoItem.SalePrice * posSaleOrderDetail.DscRate / 100;
                        }
                        // A null promotion type is stored as 0.
                        retailProdInfoItem.PromotionType = posSaleOrderDetail.promotiontype == null ? 0 : (int)posSaleOrderDetail.promotiontype;


                        // For promotion types 7 and 11, MljTotal is the per-unit price cut times
                        // quantity less the cashier discount; quantity 3, sale price 20, actual
                        // price 15 and cashier discount 2 give 3 * 5 - 2 = 13. A null type
                        // converts to 0 and falls outside.
                        if (7 == Convert.ToInt32(posSaleOrderDetail.promotiontype) || 11 == Convert.ToInt32(posSaleOrderDetail.promotiontype))
                        {
                            if (retailProdInfoItem.VipDscPrice <= 0)
                            {
                                retailProdInfoItem.MljTotal = posSaleOrderDetail.quantity * (posSaleOrderDetail.saleprice - posSaleOrderDetail.salepriceactual) - Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                            }
                            else
                            {
                                retailProdInfoItem.MljTotal = posSaleOrderDetail.quantity * (retailProdInfoItem.SalePrice - posSaleOrderDetail.salepriceactual) - Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                            }

                        }
                        // A null free goods id is stored as 0.
                        retailProdInfoItem.FreeGoodsId = posSaleOrderDetail.freegoodsid == null ? 0 : (int)posSaleOrderDetail.freegoodsid;
                        retailProdInfoItem.Description = posSaleOrderDetail.des;

                        // As in the package branch, this cashier-discount value survives only when
                        // DscRate is exactly 100.
                        retailProdInfoItem.DscTotal += Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        if (posSaleOrderDetail.DscRate != 100)
                        {

                            // Same formula as for packages: sale price 40, quantity 1, rate 75 and
                            // cashier discount 2 give 40 * 25 / 100 + 2 = 12.
                            retailProdInfoItem.DscTotal = (posSaleOrderDetail.saleprice * posSaleOrderDetail.quantity) * (100 - retailProdInfoItem.DscRate) / 100 + Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        }
                        retailProdInfoItem.GoodsName = posSaleOrderDetail.datailname;
                        retailProdInfoItem.IsFree = Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                        retailProdInfoItem.DscTran = Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                        // Free handling runs after the total and discount are set, so it overrides
                        // both: Total becomes 0 and DscTotal the full prime-price value.
                        if (retailProdInfoItem.IsFree)
                        {
                            retailProdInfoItem.Total = 0;


                            retailProdInfoItem.DscTotal = retailProdInfoItem.PrimeSalePrice * posSaleOrderDetail.quantity;

                        }
                        retailProdInfoItem.FreeReasonString = posSaleOrderDetail.freereason;
                        // Each plain row adds exactly one entry, in the order the rows arrive.
                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfoItem);
                    }
                }
            }

        }


        /// <summary>
        /// 从零售数据库取出的数据绑定到数据字典
        /// </summary>
        /// <param name="posSaleOrder"></param>
        /// <param name="posSaleOrderDetails"></param>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="tempCurrRetailProdInfo"></param>
        public static void tempBindingData(PosSaleOrder posSaleOrder, List<PosSaleOrderDetail> posSaleOrderDetails, ref CurrTradeInfo tempCurrSaleTradeInfo, ref  List<RetailProdInfo> tempCurrRetailProdInfo)
        {

            // The order header is copied onto the caller's trade info before any row is bound.
            tempCurrSaleTradeInfo.Total = posSaleOrder.totalamount;
            tempCurrSaleTradeInfo.LsNo = posSaleOrder.salecode;
            // This writes the shared CurrUserLogin.PosCode, not the trade info passed in, so
            // binding into temporary objects still changes the current POS code.
            CurrUserLogin.PosCode = posSaleOrder.poscode;
            tempCurrSaleTradeInfo.RetreatReasonSring = posSaleOrder.retreatreason;
            tempCurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;
            tempCurrSaleTradeInfo.TableopenAt = posSaleOrder.tableopenat;
            // Rows are appended to tempCurrRetailProdInfo without clearing it first, so the caller
            // must pass an empty list to get only this order's lines.
            foreach (PosSaleOrderDetail posSaleOrderDetail in posSaleOrderDetails)
            {
                bool isPackage = false;
                // A package flag that cannot be converted is treated as not a package, so that row
                // is bound as a plain line.
                try
                {
                    isPackage = Convert.ToBoolean(posSaleOrderDetail.ispackage);
                }
                catch
                {
                    isPackage = false;
                }

                if (isPackage && posSaleOrderDetail.goodsid != 0)
                    continue;
                RetailProdInfo retailProdInfoItem = new RetailProdInfo();
                {
                    retailProdInfoItem.IsPackage = isPackage;
                    retailProdInfoItem.DetailId = posSaleOrderDetail.id;
                    // In this method nulls in the row are replaced by 0 or false before conversion
                    // rather than handed to Convert.
                    retailProdInfoItem.DetailOldId = posSaleOrderDetail.detailoldid == null ? 0 : Convert.ToInt32(posSaleOrderDetail.detailoldid);
                    retailProdInfoItem.IsRefund = posSaleOrderDetail.isrefund == null ? false : Convert.ToBoolean(posSaleOrderDetail.isrefund);
                    //如果status=0,则没有退货   status=1 有退货
                    if (posSaleOrderDetail.status == 0)
                    {
                        retailProdInfoItem.Status = 1;
                    }
                    else
                    {
                        retailProdInfoItem.Status = 2;
                    }
                    retailProdInfoItem.ReFundAmount = posSaleOrderDetail.refundamount == null ? 0 : Convert.ToDecimal(posSaleOrderDetail.refundamount);
                    retailProdInfoItem.IsChange = true;
                    if (retailProdInfoItem.IsPackage)
                    {
                        // For a package entry GoodsId holds the package id; a null package id
                        // becomes 0.
                        retailProdInfoItem.GoodsId = posSaleOrderDetail.packageid == null ? 0 : Convert.ToInt32(posSaleOrderDetail.packageid);
                        retailProdInfoItem.PromotionId = posSaleOrderDetail.promotionid;
                        retailProdInfoItem.Quantity = posSaleOrderDetail.quantity;
                        retailProdInfoItem.SalePrice = posSaleOrderDetail.saleprice;
                        retailProdInfoItem.PrimeSalePrice = posSaleOrderDetail.primeSaleprice;
                        retailProdInfoItem.SalePriceActual = posSaleOrderDetail.salepriceactual;
                        retailProdInfoItem.VipDscPrice = posSaleOrderDetail.VipDscPrice == null ? 0 : Convert.ToDecimal(posSaleOrderDetail.VipDscPrice);
                        // The rate is derived from the two prices. For example, an actual price of
                        // 40 over a sale price of 50 gives 80. A sale price of 0 uses the
                        // stored rate instead.
                        retailProdInfoItem.DscRate = posSaleOrderDetail.saleprice == 0 ? posSaleOrderDetail.DscRate : posSaleOrderDetail.salepriceactual / posSaleOrderDetail.saleprice * 100;
                        // The discount is computed only when the two prices differ; with equal
                        // prices the rate is 100 and DscTotal is not set. Example: sale price 50,
                        // actual price 40, quantity 2 give rate 80 and 100 * 20 / 100 = 20. No
                        // cashier discount is added here.
                        if (posSaleOrderDetail.salepriceactual != posSaleOrderDetail.saleprice)
                        {
                            retailProdInfoItem.DscTotal = posSaleOrderDetail.saleprice * posSaleOrderDetail.quantity * (100 - retailProdInfoItem.DscRate) / 100;
                        }
                        retailProdInfoItem.GoodsName = posSaleOrderDetail.datailname;

                        retailProdInfoItem.IsFree = posSaleOrderDetail.isfreeofcharge == null ? false : Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                        if (retailProdInfoItem.IsFree)
                        {
                            // A free package reports its full value at sale price, not prime
                            // price, as its discount.
                            retailProdInfoItem.DscTotal = posSaleOrderDetail.saleprice * posSaleOrderDetail.quantity;
                        }

                        retailProdInfoItem.DscTran = posSaleOrderDetail.cashierdiscount == null ? 0 : Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        // The package total is the stored totalamount as it is, not recomputed,
                        // and this branch does not set it to 0 for a free package.
                        retailProdInfoItem.Total = posSaleOrderDetail.totalamount;
                        retailProdInfoItem.FreeReasonString = posSaleOrderDetail.freereason;

                        retailProdInfoItem.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;

                        // Components are matched the same way as in BindingDataDetail: same
                        // package id, nonzero goods id, same DetailLocalCode.
                        List<PosSaleOrderDetail> orderDetails = posSaleOrderDetails.FindAll(g => g.packageid == posSaleOrderDetail.packageid && g.goodsid != 0 && posSaleOrderDetail.DetailLocalCode == g.DetailLocalCode);
                        List<GoodTemp> listGoodTemp = new List<GoodTemp>();
                        if (orderDetails.Count > 0)
                        {
                            foreach (PosSaleOrderDetail orderDetail in orderDetails)
                            {
                                GoodTemp goodTemp = new GoodTemp();
                                goodTemp.Id = orderDetail.goodsid == null ? 0 : Convert.ToInt32(orderDetail.goodsid);
                                goodTemp.Amount = orderDetail.quantity;
                                goodTemp.ProdName = orderDetail.datailname;
                                // Component prices come from the stored rows here, not from the
                                // loaded goods catalogue.
                                goodTemp.SalePrice = orderDetail.saleprice;
                                listGoodTemp.Add(goodTemp);
                            }
                        }
                        retailProdInfoItem.GoodTemps = listGoodTemp;
                        if (posSaleOrderDetail.status == 0)
                        {
                            retailProdInfoItem.Status = 1;
                        }
                        else
                        {
                            retailProdInfoItem.Status = 2;
                        }
                        // Only the header entry is added; its components stay inside GoodTemps.
                        tempCurrRetailProdInfo.Add(retailProdInfoItem);
                    }
                    else
                    {
                        retailProdInfoItem.GoodsId = posSaleOrderDetail.goodsid == null ? 0 : Convert.ToInt32(posSaleOrderDetail.goodsid);
                        retailProdInfoItem.PromotionId = posSaleOrderDetail.promotionid;
                        retailProdInfoItem.Quantity = posSaleOrderDetail.quantity;
                        retailProdInfoItem.SalePrice = posSaleOrderDetail.saleprice;
                        retailProdInfoItem.PrimeSalePrice = posSaleOrderDetail.primeSaleprice;
                        retailProdInfoItem.SalePriceActual = posSaleOrderDetail.salepriceactual;
                        retailProdInfoItem.DscRate = posSaleOrderDetail.DscRate;
                        // A VipDscPrice that fails to convert falls back to 0, which sends
                        // promotion types 7 and 11 into the first MljTotal branch below.
                        try
                        {
                            retailProdInfoItem.VipDscPrice = Convert.ToDecimal(posSaleOrderDetail.VipDscPrice);
                        }
                        catch
                        {
                            retailProdInfoItem.VipDscPrice = 0;
                        }

                        // Here the total is always scaled by DscRate; neither the row's status nor
                        // its original row is checked. Quantity 2, price 50, rate 80 give 80.
                        retailProdInfoItem.Total = posSaleOrderDetail.quantity * retailProdInfoItem.SalePrice * posSaleOrderDetail.DscRate / 100;
                        retailProdInfoItem.PromotionType = posSaleOrderDetail.promotiontype == null ? 0 : (int)posSaleOrderDetail.promotiontype;

                        // MljTotal here leaves out the cashier discount: quantity 3, sale price 20
                        // and actual price 15 give 3 * 5 = 15.
                        if (posSaleOrderDetail.promotiontype == 7 || posSaleOrderDetail.promotiontype == 11)
                        {
                            if (retailProdInfoItem.VipDscPrice <= 0)
                            {
                                retailProdInfoItem.MljTotal = posSaleOrderDetail.quantity * (posSaleOrderDetail.saleprice - posSaleOrderDetail.salepriceactual);
                            }
                            else
                            {
                                retailProdInfoItem.MljTotal = posSaleOrderDetail.quantity * (retailProdInfoItem.SalePrice - posSaleOrderDetail.salepriceactual);

                            }
                        }
                        retailProdInfoItem.FreeGoodsId = posSaleOrderDetail.freegoodsid == null ? 0 : (int)posSaleOrderDetail.freegoodsid;
                        retailProdInfoItem.Description = posSaleOrderDetail.des;

                        // DscTotal holds only the rate discount; the cashier discount is kept
                        // apart in DscTran. Sale price 50, quantity 2 and rate 80 give 20.
                        if (posSaleOrderDetail.DscRate != 100)
                        {
                            retailProdInfoItem.DscTotal = (posSaleOrderDetail.saleprice * posSaleOrderDetail.quantity) * (100 - retailProdInfoItem.DscRate) / 100;
                        }
                        retailProdInfoItem.GoodsName = posSaleOrderDetail.datailname;

                        retailProdInfoItem.IsFree = posSaleOrderDetail.isfreeofcharge == null ? false : Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                        retailProdInfoItem.DscTran = posSaleOrderDetail.cashierdiscount == null ? 0 : Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        // Free handling comes last, so it overrides the total and discount set
                        // above: Total becomes 0 and DscTotal the full prime-price value.
                        if (retailProdInfoItem.IsFree)
                        {
                            retailProdInfoItem.Total = 0;
                            retailProdInfoItem.DscTotal = retailProdInfoItem.PrimeSalePrice * posSaleOrderDetail.quantity;
                        }
                        retailProdInfoItem.FreeReasonString = posSaleOrderDetail.freereason;
                        // Each plain row adds exactly one entry to the caller's list, after any
                        // entries already in it.
                        tempCurrRetailProdInfo.Add(retailProdInfoItem);
                    }
                }
            }
        }
    }
}
