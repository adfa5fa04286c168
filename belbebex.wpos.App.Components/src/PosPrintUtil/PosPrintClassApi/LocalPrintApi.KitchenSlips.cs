/*
 * Turns the line items of an order into kitchen slips and hands them to PrintFormatController,
 * which formats and prints each slip. One ChudaPrint overload reads a stored order (PosOrderInfo
 * rows), the other ChudaPrint and TakeGoodPrint read the live trade (RetailProdInfo rows). Each
 * method first builds a PosSale header, a list of PosSaleDetail rows and a list of
 * PosSaleGoodsSpec rows tied to rows by saledetailid. It then prints either one slip per row or
 * one slip for the whole list. Table names, the goods catalogue and print settings come from
 * CurrUserLogin.CurrReadAllOpt, and the left margin comes from the _leftMargin field of the
 * partial class.
 */
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class LocalPrintApi
    {
        /// <summary>
        /// 厨打打印
        /// </summary>
        /// <param name="posOrder"></param>
        /// <param name="posOrderDetails"></param>
        /// <param name="printKind"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="print"></param>
        /// <param name="sign"></param>
        public void ChudaPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, PrintKind printKind, PosPrintPlan posPrintPlan, object print, int sign, ChudaPrintS KsPrint)
        {
            // Set headers are rows whose goodsinfoid is exactly 0; a null goodsinfoid is not
            // counted as a header.
            List<PosOrderDetail> packs = posOrderDetails.FindAll(v => v.goodsinfoid == 0 && v.goodsinfoid != null).ToList();
            foreach (PosOrderDetail pack in packs)
            {
                // A header is kept only if at least one other row shares its goodspackageid and
                // has a nonzero goodsinfoid. Removal edits posOrderDetails itself, which is safe
                // here because the loop walks the separate packs list.
                List<PosOrderDetail> lstFilter = posOrderDetails.FindAll(c => c.goodspackageid == pack.goodspackageid && c.goodsinfoid != 0).ToList();
                if (lstFilter.Count == 0)
                {
                    posOrderDetails.Remove(pack);
                }
            }

            // Header fields are taken from the order, and the table code is written into both
            // saleordercode and tablecode.
            PosSale posSale = new PosSale();
            posSale.saleordercode = posOrder.tablecode;
            posSale.tablecode = posOrder.tablecode;
            posSale.salecode = posOrder.ordercode;
            posSale.des = posOrder.remark;
            // The Meituan day sequence is carried to the formatter in the retreatreason field.
            posSale.retreatreason = posOrder.meituandayseq;
            List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
            List<PosSaleGoodsSpec> posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
            // Ids start at 1 and go up for every order row, even one that AddPosSaleDetail does
            // not add, so the taste rows below always point at the id of their own source row.
            int id = 1;
            foreach (PosOrderDetail item in posOrderDetails)
            {
                PosSaleDetail p = new PosSaleDetail();
                p.id = id;
                p.isrefund = item.isrefund;
                // Any nonzero status marks the row as already printed.
                p.isprinted = item.status == 0 ? false : true;
                // A set header prints under the set name with goodsid 0 and its packageid set. A
                // set member (ispackage with a real goodsinfoid) is written as a plain dish and
                // linked to its set through parentpackagid.
                if (item.ispackage == true && item.goodsinfoid == 0)
                {
                    p.packageid = item.goodspackageid;
                    p.goodsid = 0;
                    p.ispackage = true;
                    p.datailname = item.goodspackagename;
                }
                else
                {
                    if (item.ispackage == true)
                    {
                        p.packageid = null;
                        // The owning set is the header row with the same retailLocalId and
                        // goodsinfoid 0. If there is none, parentpackagid stays unset.
                        PosOrderDetail packageinfo = posOrderDetails.FindAll(v => v.retailLocalId == item.retailLocalId && v.goodsinfoid == 0).FirstOrDefault();
                        if (packageinfo != null)
                            p.parentpackagid = packageinfo.goodspackageid;
                        p.goodsid = item.goodsinfoid;
                        p.ispackage = false;
                    }
                    else
                    {
                        p.goodsid = item.goodsinfoid;
                    }
                    p.datailname = item.goodsinfoname;
                }
                p.isfreeofcharge = item.isfreeofcharge;
                // Nullable or numeric order values go through Convert.ToDecimal; a null converts
                // to 0.
                p.quantity = Convert.ToDecimal(item.quantity);
                p.saleprice = Convert.ToDecimal(item.saleprice);
                p.salepriceactual = Convert.ToDecimal(item.salepriceactual);
                p.totalamount = Convert.ToDecimal(item.totalamount);
                // A zero price on a dish that is not a set meal is filled from the goods catalogue
                // so the ticket total does not come out negative for delivery orders.
                // A goodsinfoid missing from the catalogue keeps the order's own price.
                if (item.saleprice == 0 && !item.ispackage && CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Exists(v => v.id == item.goodsinfoid))//当saleprice为0的时候给它赋值，解决美团下来总金额为0，打印厨打总金额为负数的问题
                    p.saleprice = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == item.goodsinfoid).FirstOrDefault().saleprice;
                else
                    p.saleprice = Convert.ToDecimal(item.saleprice);
                // Rows reach posSaleDetails only through AddPosSaleDetail, which also receives the
                // print plan.
                AddPosSaleDetail(posSaleDetails, posPrintPlan, p);
                if (!string.IsNullOrEmpty(item.tasteName))
                {
                    // The taste text is comma-separated. For example, "less ice,no onion" becomes
                    // two spec rows, both pointing at p.id.
                    List<string> tastNames = item.tasteName.Split(',').ToList();
                    foreach (string tastName in tastNames)
                    {
                        PosSaleGoodsSpec posSaleGoodsSpec = new PosSaleGoodsSpec();
                        posSaleGoodsSpec.goodsspecdescription = tastName;
                        posSaleGoodsSpec.saledetailid = p.id;
                        posSaleGoodsSpecs.Add(posSaleGoodsSpec);
                    }
                }
                id++;
            }

            WXLog.Debug("当前厨打打印：判断当时单品打印还是整单打印" + posSaleDetails.Count);
            // Nothing is printed when no row was added, for example when every order row was a
            // dropped set header.
            if (posSaleDetails.Count <= 0)
                return;
            WXLog.Debug("当前厨打打印：判断当时单品打印还是整单打印");
            WXLog.Debug("KsPrint.PrintType" + KsPrint.PrintType);
            // PrintType 0 on the passed settings prints one slip per row; any other value prints
            // one slip for the whole order.
            if (KsPrint.PrintType == 0)//区分为单个还是整单
            {
                WXLog.Debug("0当前厨打打印：判断当时单品打印还是整单打印");
                //循环打印
                foreach (var pin in posSaleDetails)
                {

                    List<PosSaleDetail> singleRow = new List<PosSaleDetail>();
                    singleRow.Add(pin);
                    // A new formatter is built for each row, and each slip receives only that row
                    // plus the full taste list.
                    PrintFormatController printFormatController = new PrintFormatController(
                       PrintType.ChuDaPrint,
                       printKind,
                       Convert.ToInt32(posPrintPlan.papertype),
                       _leftMargin,
                       Convert.ToInt32(posPrintPlan.bottomblank),
                       print
                       );

                    // When the order has a table code, the slip is printed only if a table with
                    // that Code exists; an unknown code silently skips the row.
                    if (!string.IsNullOrEmpty(posSale.tablecode))
                    {
                        PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == posSale.tablecode).FirstOrDefault();
                        if (posTableControl != null)
                        {
                            printFormatController.ChudaPrint(posSale,
                            singleRow, posSaleGoodsSpecs, print, sign, posTableControl.Name, posOrder.ordermode.ToString(), KsPrint, "");
                        }
                    }
                    else
                    {
                        // Orders without a table code, such as delivery orders, print with an
                        // empty table name.
                        printFormatController.ChudaPrint(posSale,
                            singleRow, posSaleGoodsSpecs, print, sign, "", posOrder.ordermode.ToString(), KsPrint, "");

                    }

                }
            }
            else
            {
                //整单
                WXLog.Debug("0当前厨打打印：判断当时单品打印还是整单打印");
                // Only the whole-order path is wrapped in try/catch. An exception here is logged
                // and the slip is lost, while the per-row path above lets exceptions propagate.
                try
                {

                    WXLog.Debug(
                          "00000 " + "PrintType.ChuDaPrint" + PrintType.ChuDaPrint
                          + "printKind" + printKind
                          + "posPrintPlan.papertype" + posPrintPlan.papertype
                          + "_leftMargin" + _leftMargin
                          + "posPrintPlan.bottomblank" + posPrintPlan.bottomblank
                          + "print" + print.ToString()
                       );
                    PrintFormatController printFormatController = new PrintFormatController(
                       PrintType.ChuDaPrint,
                       printKind,
                       Convert.ToInt32(posPrintPlan.papertype),
                       _leftMargin,
                       Convert.ToInt32(posPrintPlan.bottomblank),
                       print
                       );
                    WXLog.Debug("0当前厨打打印：判断当时单品打印还是整单打印：posSale.tablecode" + posSale.tablecode);
                    // Same table rule as the per-row path: an unknown table code prints nothing.
                    if (!string.IsNullOrEmpty(posSale.tablecode))
                    {
                        PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Code == posSale.tablecode).FirstOrDefault();
                        if (posTableControl != null)
                        {
                            printFormatController.ChudaPrint(posSale,
                            posSaleDetails, posSaleGoodsSpecs, print, sign, posTableControl.Name, posOrder.ordermode.ToString(), KsPrint, "");
                        }
                    }
                    else
                    {
                        printFormatController.ChudaPrint(posSale,
                            posSaleDetails, posSaleGoodsSpecs, print, sign, "", posOrder.ordermode.ToString(), KsPrint, "");

                    }
                }
                catch (Exception ex)
                {
                    // The full exception text is written at debug level, and the method returns
                    // normally.
                    WXLog.Debug("当前异常：" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// 厨打打印(写属性)
        /// </summary>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="retailProInfo"></param>
        /// <param name="printKind"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="print"></param>
        public void ChudaPrint(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProInfo, PrintKind printKind, PosPrintPlan posPrintPlan, object print, bool isTimeCaed = false)
        {
            // Reads the live trade and its selected table; the slip settings come from the global
            // configuration instead of a passed ChudaPrintS.
            PosSale posSale = new PosSale();
            //查询桌台
            PosTableControl dt =
                   CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(
                       p => p.Id == tempCurrSaleTradeInfo.TableId).FirstOrDefault();
            // Without a matching table the method returns, unless isTimeCaed is set. In that case
            // it continues with an empty table code.
            if (dt == null && !isTimeCaed)
            {
                return;
            }
            posSale.tablecode = dt == null ? "" : dt.Code;
            posSale.salecode = tempCurrSaleTradeInfo.LsNo;
            posSale.des = tempCurrSaleTradeInfo.Des;
            // The remark comes from CurrUserLogin.newDescription, not from the trade.
            posSale.remark = CurrUserLogin.newDescription;
            List<PosSaleDetail> spdList = new List<PosSaleDetail>();
            List<PosSaleGoodsSpec> psgList = new List<PosSaleGoodsSpec>();
            // i is the running row id. It advances for every non-deleted item and again for every
            // set member, so ids stay unique across headers and members.
            int i = 0;
            foreach (RetailProdInfo v in retailProInfo)
            {
                if (v.IsDel == false)
                {
                    i++;
                    PosSaleDetail psd = new PosSaleDetail();
                    psd.isrefund = v.IsRefund;
                    psd.isprinted = v.Status == 0 ? false : true;
                    // A set is printed as a header row followed by one row per member. Set header
                    // rows never get an id assigned here.
                    if (v.IsPackage)
                    {
                        // For a set, GoodsId is the set id, so it goes into packageid and goodsid
                        // is 0.
                        psd.packageid = v.GoodsId;
                        psd.goodsid = 0;
                        psd.ispackage = true;
                        psd.isfreeofcharge = v.IsFree;
                        psd.quantity = v.Quantity;
                        psd.saleprice = v.SalePrice;
                        psd.salepriceactual = v.SalePriceActual;
                        psd.totalamount = v.Total;
                        psd.datailname = v.GoodsName;
                        AddPosSaleDetail(spdList, posPrintPlan, psd);

                        //组合商品的子商品
                        if (v.GoodTemps != null && v.GoodTemps.Count > 0)
                        {
                            foreach (GoodTemp gt in v.GoodTemps)
                            {
                                // Each member takes the next id; for example, a set seen at i = 3
                                // with two members gives the members ids 4 and 5.
                                i++;
                                PosSaleDetail spd = new PosSaleDetail();
                                spd.id = i;
                                spd.goodsid = gt.Id;
                                // Member quantity is the per-set amount times the number of sets,
                                // so 2 per set in 3 sets gives 6.
                                spd.quantity = (gt.Amount * v.Quantity);
                                spd.saleprice = 0;
                                spd.salepriceactual = 0;
                                // Member rows carry zero prices and amounts so the set total stays
                                // on the header; the leading "(" is added in front of the member
                                // name.
                                spd.datailname = "(" + gt.ProdName;
                                spd.totalamount = 0;
                                // A member copies the printed flag only when the header is
                                // printed. Otherwise it keeps its default, which Convert.ToBoolean
                                // reads as false.
                                if (Convert.ToBoolean(psd.isprinted))
                                {
                                    spd.isprinted = psd.isprinted;
                                }
                                AddPosSaleDetail(spdList, posPrintPlan, spd);
                                try
                                {
                                    // Specs and notes for a member come from the trade item whose
                                    // RetailLocalId matches the member, and are attached to the
                                    // member's id. Any exception in this lookup is swallowed, so
                                    // the row still prints without them.
                                    RetailProdInfo checkGoodTemp = retailProInfo.Find(v1 => v1.RetailLocalId == gt.RetailLocalId);
                                    if (checkGoodTemp != null)
                                    {
                                        if (checkGoodTemp.GoodsSpecs != null && checkGoodTemp.GoodsSpecs.Count > 0)
                                        {
                                            foreach (GoodsSpec gs in checkGoodTemp.GoodsSpecs)
                                            {
                                                PosSaleGoodsSpec pg = new PosSaleGoodsSpec();
                                                pg.saledetailid = spd.id;
                                                pg.goodsspectype = gs.id;
                                                pg.goodsspecdescription = gs.goodsspectype;
                                                psgList.Add(pg);
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(checkGoodTemp.Description))
                                        {
                                            PosSaleGoodsSpec pg = new PosSaleGoodsSpec();
                                            pg.saledetailid = spd.id;
                                            pg.goodsspecdescription = checkGoodTemp.Description;
                                            psgList.Add(pg);
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    else if (!v.IsPackageRetail)
                    {
                        // Items flagged IsPackageRetail (and not IsPackage) get no row of their
                        // own; their specs reach the slip only through a set member that points to
                        // them.
                        psd.id = i;
                        psd.packageid = 0;
                        psd.goodsid = v.GoodsId;
                        psd.promotionid = v.PromotionId;
                        psd.quantity = v.Quantity;
                        psd.saleprice = v.SalePrice;
                        psd.salepriceactual = v.SalePriceActual;
                        psd.datailname = v.GoodsName;
                        psd.totalamount = v.Total;
                        psd.isfreeofcharge = v.IsFree;
                        psd.freereason = v.FreeReasonString;
                        psd.createat = CurrentDateTime.Now;
                        // Each spec and the free-text description become separate spec rows tied
                        // to psd.id; failures while reading them are swallowed.
                        AddPosSaleDetail(spdList, posPrintPlan, psd);
                        try
                        {

                            if (v.GoodsSpecs != null && v.GoodsSpecs.Count > 0)
                            {
                                foreach (GoodsSpec gs in v.GoodsSpecs)
                                {
                                    PosSaleGoodsSpec pg = new PosSaleGoodsSpec();
                                    pg.saledetailid = psd.id;
                                    pg.goodsspectype = gs.id;
                                    pg.goodsspecdescription = gs.goodsspectype;
                                    psgList.Add(pg);
                                }
                            }
                            if (!string.IsNullOrEmpty(v.Description))
                            {
                                PosSaleGoodsSpec pg = new PosSaleGoodsSpec();
                                pg.saledetailid = psd.id;
                                pg.goodsspecdescription = v.Description;
                                psgList.Add(pg);
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            // No rows left after filtering means no slip at all.
            if (spdList.Count <= 0)
            {
                return;
            }
            // PrintType 0 in the global kitchen-print settings selects one slip per row.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintType == 0)
            {
                foreach (var pin in spdList)
                {
                    // With IsLaunchTable on, rows already printed are skipped; with it off, every
                    // row is printed again.
                    if (!Convert.ToBoolean(pin.isprinted) || !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        List<PosSaleDetail> singleRow = new List<PosSaleDetail>();
                        singleRow.Add(pin);
                        PrintFormatController printFormatController = new PrintFormatController(
                            PrintType.ChuDaPrint,
                            printKind,
                            (int)posPrintPlan.papertype,
                            _leftMargin,
                            Convert.ToInt32(posPrintPlan.bottomblank),
                            print
                            );
                        // Sign 2, the trade's desk number and a null ChudaPrintS are passed on
                        // this path.
                        printFormatController.ChudaPrint(posSale,
                            singleRow, psgList, print, 2, tempCurrSaleTradeInfo.DeskNo, "", null, "");
                    }
                }
            }
            else
            {
                //是否开启过单菜
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // With IsLaunchTable on, only unprinted rows go on the slip. For example, rows
                    // A (Status 1) and B (Status 0) give a slip with B alone, and nothing prints
                    // if all rows were printed.
                    List<PosSaleDetail> spdListNotPrint = spdList.FindAll(p => !Convert.ToBoolean(p.isprinted)).ToList();
                    
                    if (spdListNotPrint.Count > 0)
                    {
                        PrintFormatController printFormatController = new PrintFormatController(
                         PrintType.ChuDaPrint,
                         printKind,
                         (int)posPrintPlan.papertype,
                         _leftMargin,
                         Convert.ToInt32(posPrintPlan.bottomblank),
                         print
                         );
                        printFormatController.ChudaPrint(posSale,
                            spdListNotPrint, psgList, print, 2,
                        tempCurrSaleTradeInfo.DeskNo, "", null, "");
                    }
                }
                else
                {
                    // With IsLaunchTable off, the whole list prints with sign 0 and no desk
                    // number, including rows already marked printed.
                    PrintFormatController printFormatController = new PrintFormatController(
                        PrintType.ChuDaPrint,
                        printKind,
                        (int)posPrintPlan.papertype,
                        _leftMargin,
                        Convert.ToInt32(posPrintPlan.bottomblank),
                        print
                        );
                    printFormatController.ChudaPrint(posSale,
                        spdList, psgList, print, 0,
                        "", "", null, "");
                }

            }
        }
        /// <summary>
        /// 划菜打印
        /// </summary>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="retailProInfo"></param>
        /// <param name="printKind"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="print"></param>
        public void TakeGoodPrint(CurrTradeInfo tempCurrSaleTradeInfo, List<RetailProdInfo> retailProInfo, PrintKind printKind, PosPrintPlan posPrintPlan, object print, bool isTimeCaed = false)
        {
            // Builds the rows much like the live-trade ChudaPrint, but for a TakeGoodPrint slip,
            // and also records primeSaleprice.
            PosSale posSale = new PosSale();

            //查询桌台
            PosTableControl dt =
                   CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(
                       p => p.Id == tempCurrSaleTradeInfo.TableId).FirstOrDefault();
            // Same table rule as the kitchen slip: return unless isTimeCaed allows an empty table
            // code.
            if (dt == null && !isTimeCaed)
            {
                return;
            }
            posSale.tablecode = dt == null ? "" : dt.Code;
            posSale.salecode = tempCurrSaleTradeInfo.LsNo;
            posSale.des = tempCurrSaleTradeInfo.Des;
            // Here both des and remark take the trade description.
            posSale.remark = tempCurrSaleTradeInfo.Des;
            List<PosSaleDetail> spdList = new List<PosSaleDetail>();
            List<PosSaleGoodsSpec> psgList = new List<PosSaleGoodsSpec>();
            int i = 0;
            foreach (RetailProdInfo v in retailProInfo)
            {
                if (v.IsDel == false)
                {
                    i++;
                    PosSaleDetail psd = new PosSaleDetail();
                    psd.isrefund = v.IsRefund;
                    psd.isprinted = v.Status == 0 ? false : true;
                    if (v.IsPackage)
                    {
                        psd.packageid = v.GoodsId;
                        psd.goodsid = 0;
                        psd.ispackage = true;
                        psd.isfreeofcharge = v.IsFree;
                        psd.quantity = v.Quantity;
                        psd.saleprice = v.SalePrice;
                        psd.salepriceactual = v.SalePriceActual;
                        psd.primeSaleprice = v.SalePrice;
                        psd.totalamount = v.Total;
                        psd.datailname = v.GoodsName;
                        // Rows are added directly rather than through AddPosSaleDetail, so the
                        // print plan only supplies paper type and bottom blank in this method.
                        spdList.Add(psd);

                        //组合商品的子商品
                        if (v.GoodTemps != null && v.GoodTemps.Count > 0)
                        {
                            foreach (GoodTemp gt in v.GoodTemps)
                            {

                                // Member rows here get no id and no spec lookup. They keep the
                                // member's own price in primeSaleprice while their printed prices
                                // stay zero.
                                PosSaleDetail spd = new PosSaleDetail();
                                spd.goodsid = gt.Id;
                                spd.quantity = (gt.Amount * v.Quantity);
                                spd.saleprice = 0;
                                spd.primeSaleprice = gt.SalePrice;
                                spd.salepriceactual = 0;
                                spd.datailname = "(" + gt.ProdName;
                                spd.totalamount = 0;
                                // As with kitchen slips, a member of an unprinted set stays
                                // unprinted and goes out with its set.
                                if (Convert.ToBoolean(psd.isprinted))
                                {
                                    spd.isprinted = psd.isprinted;
                                }
                                spdList.Add(spd);
                            }
                        }
                    }
                    else if (!v.IsPackageRetail)
                    {
                        // Only plain items get an id here, so only their specs can be matched to a
                        // row.
                        psd.id = i;
                        psd.packageid = 0;
                        psd.goodsid = v.GoodsId;
                        psd.promotionid = v.PromotionId;
                        psd.quantity = v.Quantity;
                        psd.saleprice = v.SalePrice;
                        psd.primeSaleprice = v.SalePrice;
                        psd.salepriceactual = v.SalePriceActual;
                        psd.datailname = v.GoodsName;
                        psd.totalamount = v.Total;
                        psd.isfreeofcharge = v.IsFree;
                        psd.freereason = v.FreeReasonString;
                        psd.createat = CurrentDateTime.Now;
                        // Specs and descriptions are collected as for the kitchen slip, with
                        // exceptions swallowed.
                        spdList.Add(psd);

                        try
                        {
                            if (v.GoodsSpecs != null && v.GoodsSpecs.Count > 0)
                            {
                                foreach (GoodsSpec gs in v.GoodsSpecs)
                                {
                                    PosSaleGoodsSpec pg = new PosSaleGoodsSpec();
                                    pg.saledetailid = psd.id;
                                    pg.goodsspectype = gs.id;
                                    pg.goodsspecdescription = gs.goodsspectype;
                                    psgList.Add(pg);
                                }
                            }
                            if (!string.IsNullOrEmpty(v.Description))
                            {
                                PosSaleGoodsSpec pg = new PosSaleGoodsSpec();
                                pg.saledetailid = psd.id;
                                pg.goodsspecdescription = v.Description;
                                psgList.Add(pg);
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            // Nothing is collected, so nothing is printed.
            if (spdList.Count <= 0)
            {
                return;
            }

            // Unlike the kitchen slip, only unprinted rows are printed here, regardless of
            // IsLaunchTable or the print-type setting.
            List<PosSaleDetail> spdListNotPrint = spdList.FindAll(p => !Convert.ToBoolean(p.isprinted)).ToList();
            {
                if (spdListNotPrint.Count > 0)
                {
                    // A single slip of PrintType.TakeGoodPrint is built for all remaining rows.
                    PrintFormatController printFormatController = new PrintFormatController(
                       PrintType.TakeGoodPrint,
                       printKind,
                       (int)posPrintPlan.papertype,
                       _leftMargin,
                       Convert.ToInt32(posPrintPlan.bottomblank),
                       print
                       );

                    WXLog.Info("当前属于自动接单划菜单打印");
                    // The collected spec list is not passed on; only the header, the unprinted
                    // rows, the flag false and the desk number reach the formatter.
                    printFormatController.TakeGoodPrint(posSale,
                    spdListNotPrint, false, tempCurrSaleTradeInfo.DeskNo, "");
                }
            }
        }
    }
}
