/*
 * Rebuilds the static sale state in CurrUserLogin (the CurrSaleTradeInfo header fields and the
 * CurrRetailProdInfo cart) from a stored order and its detail rows, so the settlement screen can
 * be bound again. BindingData first copies header fields and takes a snapshot of the existing
 * cart, then clears the cart and turns each top-level detail row into a RetailProdInfo. A package
 * row adds one header line plus one zero-priced child line per component row; a plain goods row
 * adds a single line. Specs come from the PosSaleGoodsSpec table through a connection opened here
 * and closed in finally, falling back to the snapshot. A final pass rescales every child quantity
 * by its package quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL.CSPos;
using System.Data.OleDb;


namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    ///
    /// 此类用来根据系统内现有数据 结算本机订单 并重新绑定结算界面
    /// 以及结帐后需要打印的IPosSale对象的绑定
    /// 返回页面：结帐汇总管理
    ///     

    public static partial class PosCalculate
    {
        /// <summary>
        /// Both arguments are dereferenced without checks, so neither may be null. Component rows
        /// (packageid and goodsid both non-zero) are not turned into lines on their own; they are
        /// found again through their package row by packageid and DetailLocalCode.
        /// </summary>
        public static void BindingData(PosSaleOrder posSaleOrder, List<PosSaleOrderDetail> posSaleOrderDetails)
        {
            // The connection is opened only when it is closed. The finally block at the end closes
            // and disposes it even when an exception escapes.
            var conn = ReadAllOpt.GetConnectionNew(0);
            var db = new BasicInfor(conn);
            if (db.Connection.State == ConnectionState.Closed)
            {
                db.Connection.Open();
            }

            try
            {
                CurrUserLogin.CurrSaleTradeInfo.Total = posSaleOrder.totalamount;

                CurrUserLogin.CurrSaleTradeInfo.LsNo = posSaleOrder.salecode;
                CurrUserLogin.PosCode = posSaleOrder.poscode;
                // Snapshot of the cart before it is cleared on the next step. It is the only
                // source for specs and barcodes when the stored spec rows or catalog data do not
                // supply them. If an exception escapes later, the cart is left cleared or partly
                // rebuilt.
                List<RetailProdInfo> detail = new List<RetailProdInfo>(CurrUserLogin.CurrRetailProdInfo);


                CurrUserLogin.CurrRetailProdInfo.Clear();

                CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = posSaleOrder.retreatreason;
                CurrUserLogin.CurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;
                CurrUserLogin.CurrSaleTradeInfo.TableopenAt = posSaleOrder.tableopenat;

                CurrUserLogin.Description = posSaleOrder.remark;

                // The argument is the order total plus truncamount. For example, a total of 99.50
                // with a truncamount of 0.50 passes 100.00.
                GetAutoDscTotal(CurrUserLogin.CurrSaleTradeInfo.Total+posSaleOrder.truncamount);
                foreach (PosSaleOrderDetail posSaleOrderDetail in posSaleOrderDetails)
                {
                    // Skips component rows here so each appears only once, as a child under its
                    // package line.
                    if (posSaleOrderDetail.packageid != 0 && posSaleOrderDetail.goodsid != 0)
                        continue;
                    RetailProdInfo retailProdInfo = new RetailProdInfo();
                    retailProdInfo.IsPackage = Convert.ToBoolean(posSaleOrderDetail.ispackage);
                    retailProdInfo.DetailId = posSaleOrderDetail.id;
                    retailProdInfo.DetailOldId = Convert.ToInt32(posSaleOrderDetail.detailoldid);
                    retailProdInfo.IsRefund = Convert.ToBoolean(posSaleOrderDetail.isrefund);
                    retailProdInfo.RetailLocalId = posSaleOrderDetail.RetailLocalId;
                    retailProdInfo.IsChangePrice = Convert.ToBoolean(posSaleOrderDetail.ischangeprice);

                    // Maps the stored status to the line status: 0 becomes 1, and any other value
                    // becomes 2. The package branch repeats this mapping later.
                    if (Convert.ToInt32(posSaleOrderDetail.status) == 0)
                    {
                        retailProdInfo.Status = 1;
                    }
                    else
                    {
                        retailProdInfo.Status = 2;
                    }
                    retailProdInfo.ReFundAmount = Convert.ToDecimal(posSaleOrderDetail.refundamount);

                    retailProdInfo.IsChange = true;
                    retailProdInfo.IsSupply = Convert.ToBoolean(posSaleOrderDetail.issupply);
                    // Reads the whole PosSaleGoodsSpec table on every row and filters it in memory
                    // by the row's localid. The full list is reused below for the component lines.
                    List<PosSaleGoodsSpec> PosSaleGoodsSpecList = db.PosSaleGoodsSpec.ToList<PosSaleGoodsSpec>();


                    List<PosSaleGoodsSpec> PosSaleGoodsSpecs = PosSaleGoodsSpecList.FindAll(v => v.saledetaillocalid==posSaleOrderDetail.localid);

                    List<GoodsSpec> goodsspecs = new List<GoodsSpec>();

                    // The stored spec rows and the snapshot fallback never both apply. When this
                    // fallback runs, the spec list is empty, so the loop below adds nothing to the
                    // snapshot's list. The snapshot line is matched by its RetailLocalId against
                    // this row's DetailLocalCode. If the snapshot line has null GoodsSpecs, the
                    // new line gets null too.
                    if (PosSaleGoodsSpecs.Count == 0)
                    {
                        var det = detail.FindAll(v => v.RetailLocalId==posSaleOrderDetail.DetailLocalCode).FirstOrDefault();
                        if (det != null)
                        {
                            goodsspecs = det.GoodsSpecs;
                            if (goodsspecs != null)
                                foreach (GoodsSpec item in goodsspecs)
                                {
                                    retailProdInfo.Taste += item.goodsspectype + ",";
                                }
                        }
                    }

                    // Barcodes are filled only when LaunchMode is 1. Any exception in this block
                    // is swallowed and leaves BarCode unset.
                    try
                    {
                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode == 1)
                        {
                            // A non-empty snapshot is used exclusively. If it has no line with the
                            // same RetailLocalId, BarCode stays unset and the catalog is not
                            // consulted. With an empty snapshot, the barcode comes from the
                            // catalog goods or package entry, or is "" if none matches.
                            if (detail!=null&&detail.Count>0)
                            {
                                var det = detail.FindAll(v => v.RetailLocalId==posSaleOrderDetail.RetailLocalId).FirstOrDefault();
                                if (det != null)
                                {
                                    retailProdInfo.BarCode = det.BarCode;
                                }
                            }
                            else
                            {
                                string barcode = "";
                                if (!Convert.ToBoolean(posSaleOrderDetail.ispackage))
                                {
                                    var product = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id==posSaleOrderDetail.goodsid).FirstOrDefault();
                                    if (product != null)
                                        barcode = product.barcode;
                                }
                                else
                                {
                                    var package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.id==posSaleOrderDetail.packageid).FirstOrDefault();
                                    if (package != null)
                                        barcode = package.barCode;
                                }
                                retailProdInfo.BarCode = barcode;
                            }
                        }
                    }
                    catch (Exception) { }



                    // Each stored spec row becomes a GoodsSpec with a fresh GUID localid on every
                    // rebind. Its description is appended to Taste with a trailing comma, so two
                    // specs A and B give "A,B,".
                    foreach (PosSaleGoodsSpec item in PosSaleGoodsSpecs)
                    {
                        GoodsSpec spec = new GoodsSpec();
                        spec.id = item.goodsspectype;
                        spec.goodsspectype = item.goodsspecdescription;
                        spec.price = item.price;
                        spec.orderkey = 0;
                        spec.isdeleted = false;
                        spec.localid = System.Guid.NewGuid().ToString();
                        goodsspecs.Add(spec);
                        retailProdInfo.Taste += spec.goodsspectype + ",";
                    }
                    retailProdInfo.GoodsSpecs = goodsspecs;

                    // Package row. The header line carries the price and discount figures, and its
                    // component lines are added right after it.
                    if (retailProdInfo.IsPackage)
                    {
                        retailProdInfo.GoodsId = Convert.ToInt32(posSaleOrderDetail.packageid);
                        Package packageDto = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v
                                   => v.id == retailProdInfo.GoodsId).FirstOrDefault();
                        if (packageDto != null)
                        {

                            // Member prices and the discount flag come from the catalog package
                            // when it is found. The package counts as discountable only when isDsc
                            // is the string "1".
                            retailProdInfo.Vip1Price = Convert.ToDecimal(packageDto.vipprice);
                            retailProdInfo.Vip2Price = Convert.ToDecimal(packageDto.vipPrice2);
                            retailProdInfo.IsDscOpen = packageDto.isDsc == "1";
                        }

                        retailProdInfo.PromotionId = posSaleOrderDetail.promotionid;
                        retailProdInfo.Quantity = posSaleOrderDetail.quantity;

                        // For packages, the unit price is the prime price minus the member
                        // discount, with null counting as 0. A prime price of 30 with a
                        // VipDscPrice of 5 gives 25.
                        retailProdInfo.SalePrice = posSaleOrderDetail.primeSaleprice - (posSaleOrderDetail.VipDscPrice ?? 0);


                        retailProdInfo.PrimeSalePrice = posSaleOrderDetail.primeSaleprice;

                        retailProdInfo.SalePriceActual = posSaleOrderDetail.salepriceactual;
                        try
                        {
                            // Casting a null nullable throws, so the catch stores 0 in that case.
                            retailProdInfo.VipDscPrice = (decimal)posSaleOrderDetail.VipDscPrice;
                        }
                        catch
                        {
                            retailProdInfo.VipDscPrice = 0;
                        }
                        retailProdInfo.DscRate = posSaleOrderDetail.DscRate;
                        // The cashier discount is added first. When the rate is not 100, the sum
                        // is replaced by the rate discount plus the cashier discount. With a
                        // SalePrice of 25, a quantity of 2, a rate of 80 and a cashier discount of
                        // 3, that gives 25*2*20/100 + 3 = 13.
                        retailProdInfo.DscTotal += Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        if (posSaleOrderDetail.DscRate != 100)
                        {
                            retailProdInfo.DscTotal = (retailProdInfo.SalePrice * posSaleOrderDetail.quantity * (100 - posSaleOrderDetail.DscRate) / 100) + Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                        }
                        retailProdInfo.GoodsName = posSaleOrderDetail.datailname;
                        retailProdInfo.IsFree = Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                        retailProdInfo.DscTran = Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);



                        // The old detail is the row whose id equals this row's detailoldid. It is
                        // null when there is no such row.
                        var olddetail = posSaleOrderDetails.FindAll(o => o.id==posSaleOrderDetail.detailoldid).FirstOrDefault();



                        // If this row or its old row has status 1, the rate is not applied.
                        // Otherwise the total is scaled by DscRate. With a quantity of 2, a price
                        // of 25 and a rate of 80, the totals are 50 and 40.
                        if (posSaleOrderDetail.status == 1 || (olddetail != null && olddetail.status == 1))
                        {

                            retailProdInfo.Total = posSaleOrderDetail.quantity * retailProdInfo.SalePrice;
                        }
                        else
                        {
                            retailProdInfo.Total = posSaleOrderDetail.quantity * retailProdInfo.SalePrice * posSaleOrderDetail.DscRate / 100;
                        }
                        // A free line totals 0, and its whole prime value counts as discount: a
                        // prime price of 30 with a quantity of 2 gives a DscTotal of 60.
                        if (retailProdInfo.IsFree)
                        {
                            retailProdInfo.Total = 0;
                            retailProdInfo.DscTotal = retailProdInfo.PrimeSalePrice * posSaleOrderDetail.quantity;
                        }

                        retailProdInfo.FreeReasonString = posSaleOrderDetail.freereason;
                        retailProdInfo.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;
                        // Component rows belong to this package when they share its packageid and
                        // DetailLocalCode and have a non-zero goodsid.
                        List<PosSaleOrderDetail> packageD = posSaleOrderDetails.FindAll(g => g.packageid == posSaleOrderDetail.packageid && g.goodsid != 0 && posSaleOrderDetail.DetailLocalCode == g.DetailLocalCode).ToList();

                        List<GoodTemp> goodTemps = new List<GoodTemp>();
                        if (packageD.Count > 0)
                        {
                            foreach (PosSaleOrderDetail item in packageD)
                            {
                                GoodTemp goodTemp = new GoodTemp();
                                goodTemp.Id = Convert.ToInt32(item.goodsid);
                                goodTemp.Amount = item.quantity;
                                goodTemp.RetailLocalId = item.RetailLocalId;
                                goodTemp.ProdName = item.datailname;
                                decimal goodsalePrice = 0;
                                // The component's reference price is the catalog goods sale price,
                                // or 0 when the goods id is not in the catalog.
                                if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id==item.goodsid).FirstOrDefault() != null)
                                {
                                    goodsalePrice = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id==item.goodsid).FirstOrDefault().saleprice;
                                }

                                goodTemp.SalePrice = goodsalePrice;
                                goodTemp.AddPrice = item.addprice;
                                goodTemps.Add(goodTemp);
                            }
                        }
                        retailProdInfo.GoodTemps = goodTemps;
                        if (posSaleOrderDetail.status == 0)
                        {
                            retailProdInfo.Status = 1;
                        }
                        else
                        {
                            retailProdInfo.Status = 2;
                        }
                        // The header is added before its children, so the children follow it in
                        // the cart.
                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfo);
                        if (retailProdInfo.GoodTemps != null && retailProdInfo.GoodTemps.Count > 0)
                        {
                            foreach (GoodTemp g in retailProdInfo.GoodTemps)
                            {
                                // Child line for one component. All its prices are 0, so its
                                // totals come out as 0 and only the header carries money.
                                // ParentRetailLocalId links it back to the header.
                                RetailProdInfo retailDProdInfo = new RetailProdInfo();
                                retailDProdInfo.AddPrice = g.AddPrice;
                                retailDProdInfo.GoodsId = Convert.ToInt32(g.Id);
                                retailDProdInfo.IsPackage = false;
                                retailDProdInfo.IsPackageRetail = true;
                                retailDProdInfo.Status = retailProdInfo.Status;
                                retailDProdInfo.PromotionId = posSaleOrderDetail.promotionid;
                                // This quantity is temporary. The final pass overwrites it with
                                // Amount times the package quantity.
                                retailDProdInfo.Quantity = g.Amount;
                                retailDProdInfo.SalePrice = 0;
                                retailDProdInfo.PrimeSalePrice = 0;
                                retailDProdInfo.SalePriceActual = 0;
                                retailDProdInfo.DscRate = 0;
                                retailDProdInfo.VipDscPrice = 0;
                                retailDProdInfo.IsRefund = Convert.ToBoolean(posSaleOrderDetail.isrefund);
                                retailDProdInfo.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;
                                retailDProdInfo.RetailLocalId = g.RetailLocalId;
                                retailDProdInfo.ParentRetailLocalId = posSaleOrderDetail.RetailLocalId;

                                var oldPackDetail = posSaleOrderDetails.FirstOrDefault((PosSaleOrderDetail o) =>

                                    o.id==posSaleOrderDetail.detailoldid);

                                // With SalePrice fixed at 0, both branches give a Total of 0.
                                if (posSaleOrderDetail.status == 1 || (oldPackDetail != null && oldPackDetail.status == 1))
                                {

                                    retailDProdInfo.Total = posSaleOrderDetail.quantity * retailDProdInfo.SalePrice;
                                }
                                else
                                {
                                    retailDProdInfo.Total = posSaleOrderDetail.quantity * retailDProdInfo.SalePrice * posSaleOrderDetail.DscRate / 100;
                                }

                                retailDProdInfo.PromotionType = Convert.ToInt32(posSaleOrderDetail.promotiontype);
                                // VipDscPrice was set to 0 above, so for these promotion types the
                                // first branch runs and MljTotal becomes 0.
                                if (((int)POS_PromotionTypeEnum.MLJQHG == Convert.ToInt32(posSaleOrderDetail.promotiontype)) || ((int)POS_PromotionTypeEnum.MLJ == Convert.ToInt32(posSaleOrderDetail.promotiontype)))
                                {
                                    if (retailDProdInfo.VipDscPrice <= 0)
                                    {
                                        retailDProdInfo.MljTotal = 0;
                                    }
                                    else
                                    {
                                        retailDProdInfo.MljTotal = posSaleOrderDetail.quantity * (retailDProdInfo.SalePrice - posSaleOrderDetail.salepriceactual) - Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                                    }
                                }
                                retailDProdInfo.FreeGoodsId = posSaleOrderDetail.freegoodsid ?? 0;
                                retailDProdInfo.Description = posSaleOrderDetail.des;
                                // Child lines always carry a discount total of 0, whatever the
                                // rate is.
                                retailDProdInfo.DscTotal = 0;
                                if (posSaleOrderDetail.DscRate != 100)
                                {
                                    retailDProdInfo.DscTotal = 0;
                                }
                                retailDProdInfo.GoodsName = g.ProdName;
                                retailDProdInfo.IsFree = Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                                retailDProdInfo.DscTran = Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                                // For a free child, PrimeSalePrice is 0, so DscTotal stays 0.
                                if (retailDProdInfo.IsFree)
                                {
                                    retailDProdInfo.Total = 0;
                                    retailDProdInfo.DscTotal = retailDProdInfo.PrimeSalePrice * posSaleOrderDetail.quantity;
                                }
                                retailDProdInfo.FreeReasonString = posSaleOrderDetail.freereason;

                                // Finds the component row with the same RetailLocalId to get its
                                // localid for the spec lookup. A match exists because each
                                // GoodTemp was built from a row in packageD; with duplicate
                                // RetailLocalIds, the first match is used.
                                string localId = packageD.Find((PosSaleOrderDetail v) => v.RetailLocalId==g.RetailLocalId).localid;

                                List<PosSaleGoodsSpec> PosSaleGoodsSpecsD = PosSaleGoodsSpecList.FindAll(v => v.saledetaillocalid==localId).ToList<PosSaleGoodsSpec>();
                                List<GoodsSpec> goodsspecsD = new List<GoodsSpec>();
                                // Same fallback as for the header, except that here the snapshot
                                // is matched on RetailLocalId instead of DetailLocalCode.
                                if (PosSaleGoodsSpecsD.Count == 0)
                                {
                                    var det = detail.FindAll(v => v.RetailLocalId==g.RetailLocalId).FirstOrDefault();
                                    if (det != null)
                                    {
                                        goodsspecsD = det.GoodsSpecs;
                                        if (goodsspecsD != null)
                                            foreach (GoodsSpec item in goodsspecsD)
                                            {
                                                retailDProdInfo.Taste += item.goodsspectype + ",";
                                            }
                                    }
                                }
                                foreach (PosSaleGoodsSpec item in PosSaleGoodsSpecsD)
                                {
                                    GoodsSpec spec = new GoodsSpec();
                                    spec.id = item.goodsspectype;
                                    spec.goodsspectype = item.goodsspecdescription;
                                    spec.price = item.price;
                                    spec.orderkey = 0;
                                    spec.isdeleted = false;
                                    spec.localid = System.Guid.NewGuid().ToString();
                                    goodsspecsD.Add(spec);
                                    retailDProdInfo.Taste += spec.goodsspectype + ",";
                                }
                                retailDProdInfo.GoodsSpecs = goodsspecsD;



                                CurrUserLogin.CurrRetailProdInfo.Add(retailDProdInfo);
                            }
                        }
                    }
                    else
                    {
                        // Plain goods row. It produces exactly one line, with no children.
                        retailProdInfo.DetailLocalCode = posSaleOrderDetail.DetailLocalCode;
                        retailProdInfo.GoodsId = Convert.ToInt32(posSaleOrderDetail.goodsid);
                        Goods goodsdto = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v
                                      => v.id == retailProdInfo.GoodsId).FirstOrDefault();
                        if (goodsdto != null)
                        {
                            retailProdInfo.Vip1Price = Convert.ToDecimal(goodsdto.memprice);
                            retailProdInfo.Vip2Price = Convert.ToDecimal(goodsdto.memprice2);
                            // For goods, the discount flag goes through Convert.ToBoolean on
                            // isdsc, unlike the string comparison used for packages.
                            retailProdInfo.IsDscOpen = Convert.ToBoolean(goodsdto.isdsc);
                        }

                        retailProdInfo.PromotionId = posSaleOrderDetail.promotionid;
                        retailProdInfo.Quantity = posSaleOrderDetail.quantity;
                        // Unlike packages, the stored saleprice is used as is, without subtracting
                        // VipDscPrice.
                        retailProdInfo.SalePrice = posSaleOrderDetail.saleprice;
                        retailProdInfo.PrimeSalePrice = posSaleOrderDetail.primeSaleprice;
                        retailProdInfo.SalePriceActual = posSaleOrderDetail.salepriceactual;
                        retailProdInfo.DscRate = posSaleOrderDetail.DscRate;
                        // Convert.ToDecimal on a null value gives 0.
                        retailProdInfo.VipDscPrice = Convert.ToDecimal(posSaleOrderDetail.VipDscPrice);
                        retailProdInfo.IsRefund = Convert.ToBoolean(posSaleOrderDetail.isrefund);
                        var olddetail = posSaleOrderDetails.FirstOrDefault((PosSaleOrderDetail o) =>

              o.id==posSaleOrderDetail.detailoldid);
                        if (posSaleOrderDetail.status == 1 || (olddetail != null && olddetail.status == 1))
                        {

                            retailProdInfo.Total = posSaleOrderDetail.quantity * retailProdInfo.SalePrice;
                        }
                        else
                        {
                            retailProdInfo.Total = posSaleOrderDetail.quantity * retailProdInfo.SalePrice * posSaleOrderDetail.DscRate / 100;
                        }
                        retailProdInfo.PromotionType = posSaleOrderDetail.promotiontype ?? 0;
                        // Here SalePrice equals saleprice, so both branches give the same figure.
                        // With a quantity of 2, a saleprice of 20, a salepriceactual of 17 and a
                        // cashier discount of 1, MljTotal is 2*(20-17) - 1 = 5.
                        if (((int)POS_PromotionTypeEnum.MLJQHG == Convert.ToInt32(posSaleOrderDetail.promotiontype)) || ((int)POS_PromotionTypeEnum.MLJ == Convert.ToInt32(posSaleOrderDetail.promotiontype)))
                        {
                            if (retailProdInfo.VipDscPrice <= 0)
                            {
                                retailProdInfo.MljTotal = (posSaleOrderDetail.quantity * (posSaleOrderDetail.saleprice - posSaleOrderDetail.salepriceactual)) - Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                            }
                            else
                            {
                                retailProdInfo.MljTotal = posSaleOrderDetail.quantity * (retailProdInfo.SalePrice - posSaleOrderDetail.salepriceactual) - Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                            }
                        }
                        retailProdInfo.FreeGoodsId = posSaleOrderDetail.freegoodsid ?? 0;
                        retailProdInfo.Description = posSaleOrderDetail.des;

                        // Same rule as for packages, but the base is the stored saleprice. With a
                        // saleprice of 20, a quantity of 3, a rate of 90 and a cashier discount of
                        // 2, that gives 20*3*10/100 + 2 = 8.
                        retailProdInfo.DscTotal += Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);

                        if (posSaleOrderDetail.DscRate != 100)
                        {
                            retailProdInfo.DscTotal = posSaleOrderDetail.saleprice * posSaleOrderDetail.quantity * (100 - retailProdInfo.DscRate) / 100 + Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                        }

                        retailProdInfo.GoodsName = posSaleOrderDetail.datailname;
                        retailProdInfo.IsFree = Convert.ToBoolean(posSaleOrderDetail.isfreeofcharge);
                        retailProdInfo.DscTran = Convert.ToDecimal(posSaleOrderDetail.cashierdiscount);
                        // A free goods line also clears MljTotal, which the package header never
                        // sets.
                        if (retailProdInfo.IsFree)
                        {
                            retailProdInfo.Total = 0;
                            retailProdInfo.DscTotal = retailProdInfo.PrimeSalePrice * posSaleOrderDetail.quantity;
                            retailProdInfo.MljTotal = 0;
                        }
                        retailProdInfo.FreeReasonString = posSaleOrderDetail.freereason;
                        // CheckPromotion runs only for lines with a promotion type, and before the
                        // line is added to the cart.
                        if (retailProdInfo.PromotionType > 0)
                        {
                            CheckPromotion(retailProdInfo);
                        }
                        CurrUserLogin.CurrRetailProdInfo.Add(retailProdInfo);
                    }
                }


                // Second pass, run after every line exists, to rescale component quantities by
                // their package quantity.
                List<RetailProdInfo> packs = CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.IsPackage).ToList();

                {
                    {


                        foreach (var pack in packs)
                        {
                            {
                                {

                                    // Children are found as non-package lines in the cart with the
                                    // header's DetailLocalCode.
                                    var packDetails = CurrUserLogin.CurrRetailProdInfo.FindAll(v => v.DetailLocalCode == pack.DetailLocalCode && v.IsPackage == false).ToList();

                                    foreach (var packD in packDetails)
                                    {
                                        // The child quantity is its per-package Amount times the
                                        // package quantity. An Amount of 2 in a package bought 3
                                        // times gives 6. The lookup assumes that every such line
                                        // has a GoodTemp with the same RetailLocalId.
                                        packD.Quantity = pack.GoodTemps.FindAll(v => v.RetailLocalId == packD.RetailLocalId).FirstOrDefault().Amount * pack.Quantity;
                                    }



                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Closes the connection and disposes the BasicInfor and the connection. This runs
                // whether or not the rebuild succeeded.
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();

            }
        }
    }
}
