/*
 * Sends receipts, member point adjustment slips, stored-value slips, cash-drawer pulses and item
 * stickers to a printer. Each job builds a new PrintFormatController from the caller's paper type,
 * bottom blank lines and printer object, plus the margin given at construction. Bill printing
 * merges the sale detail rows unless a CKZF payment is present, and picks which spec list to print
 * from the table-mode option. Opening the drawer reads and clears the shared isJiezhang flag on
 * CurrUserLogin.CurrReadAllOpt, so its result depends on what set that flag earlier. Sticker
 * printing counts all stickers up front so that each sticker shows its running position out of
 * that total.
 */
using belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    partial class LocalPrintApi
    {
        /// <summary>
        /// Passed to every PrintFormatController this instance creates; LabelBillPrint also passes
        /// its own leftMargin argument to the sticker layout.
        /// </summary>
        private int _leftMargin;          //左边距
        public LocalPrintApi(int leftMargin) {
            this._leftMargin = leftMargin;
        }
        PosPrintControlBc _printControlBc = new PosPrintControlBc();

        public void BillPrint(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, object print, int paperType, int bottomBlankNum, PrintKind printKind)
        {
            List<PosSaleGoodsSpec> saleTableSpec = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> details = _printSaleDetais;
            // Only payments whose code is exactly "CKZF" count; when at least one exists, the
            // detail rows print as passed, without merging, and saleTableSpec stays empty.
            List<PosSalePayment> payments = _printPayments.FindAll(v => v.paymentcode == "CKZF").ToList();
            if (payments == null || payments.Count == 0)
            {
                // The merge is also the only thing that fills saleTableSpec, which PrintBill below prints
                // when table mode is on.
                details = MergePosSaleDetail(_printSaleDetais, _printPosSale, out saleTableSpec, _printSaleGoodsSpec);
            }
            // Nothing prints when there are no detail rows, including when the merge returns null
            // or an empty list.
            if (details != null && details.Count > 0)
            {
                PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
                // In table mode the spec list built by the merge replaces the one passed in; in
                // table mode with a CKZF payment that list is empty.
                printController.PrintBill(_printPosSale, details, _printPayments, CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable ? saleTableSpec : _printSaleGoodsSpec, false, null, "");
            }
        }

        public void MemberPointAdjustPrint(string title, MemberPointAdjustEntity MemberPointAdjustEntity, object print, int paperType, int bottomBlankNum, PrintKind printKind, bool isrefundCard = false)
        {
            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            printController.PrintPointAdjust(title, MemberPointAdjustEntity, isrefundCard);
        }

        public void VipBillPrint(object print, string code, decimal payed, decimal pretotal, decimal total, PrintKind printKind, int paperType, int bottomBlankNum, String payWayName,
            bool isTimerCard = false, TimesCardInfo timesCardInfo = null, Boolean isPreview = false, string payTime = "", decimal giftAmount = 0, string title = null, string correctStr = null)
        {
            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // Balance movement shown on the slip: pretotal 100 and total 150 give 50.
            decimal payChange = total - pretotal;
            // When correctStr is exactly "冲正" the sign flips, so pretotal 150 and total 100 give
            // 50 instead of -50.
            if (correctStr == "冲正")
            {
                payChange = pretotal - total;
            }
            printController.VipBillPrint(payChange, code, payed, pretotal, total, payWayName, isTimerCard, timesCardInfo, isPreview, payTime, giftAmount, title, correctStr);
        }


        //打开钱箱
        public void OpenTheBox(object print, PrintKind printKind, int paperType, int bottomBlankNum)
        {
            // When isJiezhang is set, the drawer opens only if some payment in _printPayments uses
            // a pay method whose isOpenCashbox is 1.
            if (CurrUserLogin.CurrReadAllOpt.isJiezhang)
            {
                // Payments are matched to PayInfoList entries by id; payments whose method lacks
                // isOpenCashbox 1 add nothing to the count.
                var count = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(u => u.isOpenCashbox == 1 && CurrUserLogin.CurrReadAllOpt._printPayments.Select(p => p.id).Contains(u.id)).Count();
                if (count > 0)
                {
                    PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
                    printController.OpenTheBox();
                }
                // The flag is cleared whether or not the drawer opened, so the next call takes the
                // else branch unless something sets the flag again.
                CurrUserLogin.CurrReadAllOpt.isJiezhang = false;
            }
            else
            {
                // Without the flag the drawer always opens.
                PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
                printController.OpenTheBox();
            }
        }

        public void LabelBillPrint(CurrTradeInfo _printTradeInfo, List<RetailProdInfo> _printRetails, object print, int paperType, int bottomBlankNum, int leftMargin, int topLine, bool isprice, string ordercode = "", string tablecode = "")
        {
            List<GoodTemp> packageGoods = null;
            List<GoodTemp> mainGoods = null;
            // An empty ordercode falls back to the trade's LsNo; a null ordercode does not equal
            // "" and is used as it is.
            string No = ordercode == "" ? _printTradeInfo.LsNo : ordercode;
            decimal total=new decimal(0);
            decimal stickerTotal=new decimal(0);
            decimal mainGoodsNum=new decimal(0);
            decimal totalGoodsNum=new decimal(0);

            // Rows flagged IsPackageRetail are kept out of this loop and out of the plain count;
            // they are read only as taste rows for package goods, matched by GoodsCode and
            // RetailLocalId.
            List<RetailProdInfo> nopackages = _printRetails.FindAll(p => !p.IsPackageRetail&&!p.IsDel);
            // Plain sticker count is the summed Quantity of rows flagged IsPricetag, so a row with
            // quantity 3 adds 3 stickers.
            var normalpricetag = _printRetails.FindAll(p => p.IsPricetag && !p.IsPackageRetail&&!p.IsDel).Sum(p => p.Quantity);
            List<RetailProdInfo> packages = _printRetails.FindAll(p => p.IsPackage&&!p.IsDel);
            if (packages.Count > 0)
            {             
                foreach (var package in packages)
                {
                    packageGoods = package.GoodTemps;
                    // Per set, the Amounts of the price-tag goods are summed: goods with Amount 1
                    // and 2 give 3, and 2 sets give mainGoodsNum 6.
                    decimal sumtemp = packageGoods.FindAll(p => p.isPricetag).Sum(p => p.Amount);
                    //当前套餐主商品数*打印套数
                    mainGoodsNum = sumtemp * package.Quantity;
                    // Together the two branches add each package's count to total when values are
                    // non-negative; mainGoodsNum is only a scratch value and is reused in the
                    // print loops.
                    if (total>new decimal(0))
                    {
                        total = total + mainGoodsNum;
                    }
                    if (total==new decimal(0))
                    {
                        total = mainGoodsNum;
                    }
                    
                }
            }
            totalGoodsNum = normalpricetag;
            // stickerTotal is the total sticker count shown on each sticker as the denominator. For
            // example, 6 from packages plus 4 plain items gives 10.
            stickerTotal = total+ totalGoodsNum;
            // printedNum runs across all items, so each sticker shows its position out of stickerTotal.
            decimal printedNum = new decimal(0);
            //获取主商品套餐信息
            foreach (var retail in nopackages)
            {

                // Package rows print one sticker per price-tag good in the set, each with price 0,
                // and none for the package itself.
                if (retail.IsPackage)
                {
                    mainGoods = retail.GoodTemps;
                    //主商品
                    foreach (var goods in mainGoods)
                    {
                        //业态为5且未启用明细打印时不打印副单
                        if (CurrUserLogin.Bussiness =="5"&&!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintDetail)
                        {
                            continue;
                        }
                        //通用口味
                        List<RetailProdInfo> tastes = _printRetails.FindAll(p => p.GoodsCode== goods.GoodScode&&p.RetailLocalId==goods.RetailLocalId&&p.IsPackageRetail);
                        // Goods missing from the cached catalog print no sticker, but they were
                        // already counted in stickerTotal.
                        var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == goods.Id).FirstOrDefault();
                        if (good == null)
                        {
                            continue;
                        }
                        if (good.ispricetag.Value==true)
                        {
                            string des = "注:";
                            if (tastes.Count > 0)
                            {
                                string split;
                                // Taste names are joined only when the first taste row has a
                                // Taste: tastes A and B give "注:A,B" once the trailing comma is
                                // removed.
                                if (tastes.FirstOrDefault().Taste != null)
                                {
                                    split = ",";
                                    foreach (var taste in tastes)
                                    {
                                        des = des + taste.Taste + ",";
                                    }
                                    des = des.Remove(des.LastIndexOf(","), 1);
                                }
                                else
                                {
                                    split = "";
                                }
                                // The first taste row's Description follows after a comma only
                                // when tastes were joined, giving "注:A,B,X" in the example.
                                if (!string.IsNullOrEmpty(tastes.FirstOrDefault().Description))
                                {
                                    des = des + split + tastes.FirstOrDefault().Description;
                                }
                                // newDescription is appended with no separator, and in this branch
                                // only when taste rows exist.
                                if (!string.IsNullOrEmpty(CurrUserLogin.newDescription)) {
                                    des += CurrUserLogin.newDescription;
                                }
                            }
                            // Stickers for this good: its Amount per set times the number of sets.
                            var quantity = goods.Amount * retail.Quantity;                     
                            for (int i = 0; i < quantity; i++)
                            {
                                // A fractional last unit adds only its fraction to printedNum. For
                                // quantity 2.5 the loop runs for i 0, 1 and 2, and printedNum
                                // rises by 1, 1 and 0.5; quantity 0.5 runs once and adds 0.5.
                                // Whole quantities never match, since floor equals ceiling.
                                if (((i < quantity && quantity < 1) || (i + 1 > Math.Floor(quantity) && i + 1 <= Math.Ceiling(quantity))))
                                {
                                    mainGoodsNum = quantity - Math.Floor(quantity);
                                    printedNum = printedNum + mainGoodsNum;
                                }
                                else
                                {
                                    printedNum = printedNum + 1;
                                }
                                // A new controller is built for each sticker, always with
                                // PrintKind.Local, since this method takes no print kind.
                                PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, _leftMargin, bottomBlankNum, print);
                                // The note text and the running position printedNum over
                                // stickerTotal go on each sticker, so the first of 10 stickers
                                // shows 1 of 10.
                                printController.LabelBillPrint(No, goods.ProdName, 0, des, leftMargin, topLine, stickerTotal, printedNum,isprice,print, tablecode);
                                if (stickerTotal==printedNum+Math.Floor(quantity))
                                {
                                    if (!(i < quantity))
                                    {
                                        mainGoodsNum = new decimal(0);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (!retail.IsDel)
                { 
                    // Plain items are looked up by GoodsId; the catalog's ispricetag flag, not the
                    // row's IsPricetag, decides whether stickers print.
                    var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == retail.GoodsId).FirstOrDefault();
                    if (good==null)
                    {
                        continue;
                    }
                    if (good.ispricetag.Value==true)
                    {
                        string des ="注:";
                        string split;
                        // Plain items build the note from their spec types rather than from taste
                        // rows: specs A and B with description X give "注:A,B,X".
                        if (retail.GoodsSpecs!=null&&retail.GoodsSpecs.Count>0)
                        {
                            split = ",";
                            foreach (var taste in retail.GoodsSpecs)
                            {
                                des = des + taste.goodsspectype + ",";
                            }
                            des = des.Remove(des.LastIndexOf(","), 1);
                        }
                        else
                        {
                            split = "";
                        }
                        if (!string.IsNullOrEmpty(retail.Description))
                        {
                            des = des + split + retail.Description;
                        }
                        // Unlike package goods, newDescription is appended here even when there
                        // are no specs.
                        if (!string.IsNullOrEmpty(CurrUserLogin.newDescription)) {
                            des += CurrUserLogin.newDescription;
                        }
                        // The same per-unit loop as for package goods, but each sticker carries
                        // the row's actual sale price.
                        for (int i = 0; i < retail.Quantity; i++)
                        {
                            if (((i < retail.Quantity && retail.Quantity < 1) || (i + 1 > Math.Floor(retail.Quantity) && i + 1 <= Math.Ceiling(retail.Quantity))))
                            {
                                mainGoodsNum = retail.Quantity - Math.Floor(retail.Quantity);
                                printedNum = printedNum + mainGoodsNum;
                            }
                            else
                            {
                                printedNum = printedNum+ 1;
                            }
                            
                            PrintFormatController printController = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, _leftMargin, bottomBlankNum, print);
                            printController.LabelBillPrint(No, retail.GoodsName, retail.SalePriceActual, des, leftMargin, topLine, stickerTotal, printedNum,isprice,print, tablecode);
                            if (stickerTotal==printedNum+Math.Floor(retail.Quantity))
                            {
                                if (!(i < retail.Quantity))
                                {
                                    mainGoodsNum = new decimal(0);
                                    break;
                                }

                            }

                        }
                    }
                         
                }
            }
        }

    }
}
