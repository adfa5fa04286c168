/*
 * Prints the receipts, labels and slips for a sale or order on a local printer: price-tag labels
 * for order lines, the checkout receipt, take-goods and pre-settlement slips, and kitchen slips.
 * Each public method filters or reshapes its input lines, often merging identical dishes with
 * MergePosSaleDetail. It then builds a new PrintFormatController for the print type and paper
 * settings and hands it the final lines. The logged-in user's options in
 * CurrUserLogin.CurrReadAllOpt are read throughout. IsLaunchTable (table mode) decides whether
 * already-printed lines are left out and which spec list is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosBill.View;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 打印接口 Local模式
    /// </summary>
    internal partial class LocalPrintApi
    {
        /// <summary>
        /// 打印标签
        /// </summary>
        /// <param name="print"></param>
        ///<param name="paperType">打印机型号</param>
        ///<param name="bottomBlankNum">出纸走纸空行</param>
        /// <param name="leftMargin">左边距</param>
        /// <param name="topLine">顶线</param>
        /// <param name="isprice">是否打印价格</param>
        public void JieDanLabelBillPrint(object print, int paperType, int bottomBlankNum, int leftMargin, int topLine, bool isprice, List<PosOrderDetail> posordertail,string ordercode,string tablecode)
        {
            // Label printing goes through three passes over posordertail. The first only counts
            // labels. The second prints package lines at price 0, and the third prints non-package
            // lines at their actual sale price.
            string _ordercode = ordercode;
            // Total label quantity for all price-tag goods, passed with every label so each one
            // can show its position in the whole run.
            decimal _PriceTagTotal = 0;
            decimal _total = 0;

            List<PosOrderDetail> _goodsDetails = posordertail.FindAll(h => h.goodsinfoid != 0 && h.goodsinfoid != -9999);
            // Running label position, shared by both printing loops so numbering carries on from
            // package labels into ordinary ones.
            decimal currTotalQty = 0;
            foreach (var item in _goodsDetails)
            {
                // Looks up the goods record by id in the cached goods list; only goods flagged
                // ispricetag add to the label total.
                Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == item.goodsinfoid).FirstOrDefault();
                if (goods.ispricetag ?? false)
                {
                    // The zero check is not needed for the sum: in both branches the quantity is
                    // added to the running total.
                    if (_PriceTagTotal == 0)
                    {
                        _PriceTagTotal = Convert.ToDecimal(item.quantity);
                    }
                    else
                    {
                        _PriceTagTotal = Convert.ToDecimal(item.quantity) + _PriceTagTotal;
                    }
                }
            }
            // Package lines with a zero sale price get labels in this pass; the price passed to
            // each label is 0.
            List<PosOrderDetail> _posOrderDetailsListZH = posordertail.FindAll(h => h.ispackage && h.goodsinfoid != 0 && h.saleprice == 0);
            if (_posOrderDetailsListZH.Count > 0)
            {
                foreach (var item in _posOrderDetailsListZH)
                {
                    Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == item.goodsinfoid).FirstOrDefault();
                    if (goods.ispricetag ?? false)
                    {
                        // The note text is "注:", then the taste, then the remark. The comma is
                        // added only when a taste is present, so a remark alone follows the prefix
                        // directly.
                        string remark = "注:";
                        string separator = "";
                        if (item.taste != null)
                        {
                            separator = ",";
                            remark = remark + item.taste;
                        }
                        if (!String.IsNullOrEmpty(item.remark))
                        {
                            remark = remark + separator + item.remark;
                        }
                        decimal qty = Convert.ToDecimal(item.quantity);
                        // One label per unit of quantity. A fractional quantity gets one extra
                        // label for the remainder, since the loop runs while j is below qty.
                        for (int j = 0; j < qty; j++)
                        {
                            // This branch catches the last, partial unit. For qty 2.5, j runs 0, 1
                            // and 2. At j = 2, j+1 = 3 is above floor 2 and within ceiling 3, so
                            // 0.5 is added, and the positions become 1, 2, 2.5. For qty 0.5, the
                            // first clause adds 0.5. For whole quantities such as 2, this branch
                            // never matches and each label adds 1.
                            if ((j < qty && qty < 1) || (j + 1 > Math.Floor(qty) && j + 1 <= Math.Ceiling(qty)))
                            {
                                _total = qty - Math.Floor(qty);
                                currTotalQty = currTotalQty + _total;
                            }
                            else
                            {
                                currTotalQty = currTotalQty + 1;
                            }
                            // The controller takes the class's _leftMargin field, while the label
                            // call below takes the leftMargin argument.
                            PrintFormatController pfc = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, this._leftMargin, bottomBlankNum, print);//创建打印控制类
                            pfc.LabelBillPrint(_ordercode, item.goodsinfoname, 0, remark, leftMargin, topLine, _PriceTagTotal, currTotalQty, isprice, print, tablecode);
                            if (_PriceTagTotal == currTotalQty + Math.Floor(qty))
                            {
                                if (j >= qty)
                                {
                                    _total = 0;
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            // Non-package lines are printed here whatever their price; lines whose goods record is
            // not found are skipped by the null check below.
            List<PosOrderDetail> _posOrderDetailsListList = posordertail.FindAll(l => !l.ispackage);
            if (_posOrderDetailsListList.Count > 0)
            {
                foreach (var item in _posOrderDetailsListList)
                {
                    Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(g => g.id == item.goodsinfoid).FirstOrDefault();
                    if (goods != null && (goods.ispricetag ?? false))
                    {
                        string remark = "注:";
                        string separator = "";
                        // This pass builds the note from tasteName, while the package pass uses
                        // the taste field.
                        if (item.tasteName != null)
                        {
                            separator = ",";
                            remark = remark + item.tasteName;
                        }
                        if (!String.IsNullOrEmpty(item.remark))
                        {
                            remark = remark + separator + item.remark;
                        }
                        decimal qty = Convert.ToDecimal(item.quantity);
                        for (int j = 0; j < qty; j++)
                        {
                            if ((j < qty && qty < 1) || (j + 1 > Math.Floor(qty) && j + 1 <= Math.Ceiling(qty)))
                            {
                                _total = qty - Math.Floor(qty);
                                currTotalQty = currTotalQty + _total;
                            }
                            else
                            {
                                currTotalQty = currTotalQty + 1;
                            }
                            PrintFormatController pfc = new PrintFormatController(PrintType.BillPrint, PrintKind.Local, paperType, this._leftMargin, bottomBlankNum, print);//创建打印控制类
                            pfc.LabelBillPrint(_ordercode, item.goodsinfoname, Convert.ToDecimal(item.salepriceactual), remark, leftMargin, topLine, _PriceTagTotal, currTotalQty, isprice, print, tablecode);
                            if (_PriceTagTotal == currTotalQty + Math.Floor(qty))
                            {
                                if (j >= qty)
                                {
                                    _total = 0;
                                    break;
                                }
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// 打印POS结账小票
        /// </summary>
        /// <param name="posSale"></param>
        /// <param name="postList"></param>
        /// <param name="printkind">热敏、针式</param>
        /// <param name="papertype">纸张型号</param>
        /// <param name="bottomBlankNum">走纸空行数</param>
        /// <param name="print"></param>
        /// <param name="isreview">是否预览</param>
        /// <param name="mIsPrintandVipphon">预览数据信息</param>
        public void BillPrint(PosSale posSale, List<PosSaleDetail> posList, List<PosSalePayment> payments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printkind, int paperType, int bottomBlankNum, object print, bool isreview = false, IsPrintandVipphon mIsPrintandVipphon = null,string title="")
        {
            // Stays empty unless merging runs; in table mode that empty list is what the receipt
            // receives as its specs.
            List<PosSaleGoodsSpec> mergedSpecs = new List<PosSaleGoodsSpec>();
            List<PosSaleDetail> _list = posList;
            //优惠卷，停车卷、会员号、刷卡支付小票打印要求不一样
            List<PosSalePayment> _paymentCheckList = payments.FindAll(v => v.paymentcode == "CKZF").ToList();
            if (_paymentCheckList == null || _paymentCheckList.Count == 0)
            {
                //合并小票相同菜品到同一行
                _list = MergePosSaleDetail(posList, posSale, out mergedSpecs, _printSaleGoodsSpec);
            }
            PosReportBC temPosReport = new PosReportBC();
            temPosReport.GetPosSaleGoodsSpec(posList);
            // A receipt is printed only when at least one detail line remains; an empty or null
            // list prints nothing.
            if (_list != null && _list.Count > 0)
            {
                PrintFormatController pfc = new PrintFormatController(PrintType.BillPrint, printkind, paperType, _leftMargin, bottomBlankNum, print);//创建打印控制类
                // In table mode the specs produced by merging are printed; otherwise the caller's
                // spec list is passed through unchanged.
                pfc.PrintBill(posSale, _list, payments, CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable ? mergedSpecs : _printSaleGoodsSpec, isreview, mIsPrintandVipphon,title);
            }

        }
        /// <summary>
        /// 打印POS结账小票
        /// </summary>
        /// <param name="posSale"></param>
        /// <param name="postList"></param>
        /// <param name="printkind">热敏</param>
        /// <param name="papertype">纸张型号</param>
        /// <param name="bottomBlankNum">走纸空行数</param>
        /// <param name="print"></param>
        public void BillPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, List<PosSalePayment> payments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printkind, int paperType, int bottomBlankNum, object print)
        {
            // Builds a PosSale from the order so the same receipt layout can be reused.
            // saleordercode is filled with the table code and salecode with the order code.
            PosSale posSale = new PosSale();
            posSale.saleordercode = posOrder.tablecode;
            posSale.tablecode = posOrder.tablecode;
            posSale.salecode = posOrder.ordercode;
            posSale.des = posOrder.remark;
            posSale.totalamount = Convert.ToDecimal(posOrder.totalamount);
            // The discount is whatever was not received; for a total of 100 with 88 received, it
            // is 12.
            posSale.discountamount = Convert.ToDecimal(posOrder.totalamount) - Convert.ToDecimal(posOrder.receivedamount);
            posSale.giveamount = 0;
            posSale.receivedamount = Convert.ToDecimal(posOrder.receivedamount);
            List<PosSaleDetail> saleDetails = new List<PosSaleDetail>();
            foreach (PosOrderDetail item in posOrderDetails)
            {
                // Original and current price are both set from the order line's sale price, so no
                // per-line markdown is shown.
                PosSaleDetail saleDetail = new PosSaleDetail();
                saleDetail.goodsid = item.goodsinfoid;
                saleDetail.datailname = item.goodsinfoname;
                saleDetail.quantity = Convert.ToDecimal(item.quantity);
                saleDetail.primeSaleprice = Convert.ToDecimal(item.saleprice);
                saleDetail.saleprice = Convert.ToDecimal(item.saleprice);
                saleDetail.totalamount = Convert.ToDecimal(item.totalamount);
                saleDetails.Add(saleDetail);
            }

            if (saleDetails.Count > 0)
            {
                PrintFormatController pfc = new PrintFormatController(PrintType.BillPrint, printkind, paperType, _leftMargin, bottomBlankNum, print);//创建打印控制类
                // Printed without specs, preview flag, extra display data or title.
                pfc.PrintBill(posSale, saleDetails, payments, null, false, null,"");
            }

        }

        /// <summary>
        /// 打印取货单
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="_printSaleDetais"></param>
        /// <param name="_printPayments"></param>
        public void TakeGoodPrint(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind, int paperType, int bottomBlankNum, object print,string tilte="")
        {
            // In table mode, only lines not yet printed go on the slip, so lines already sent are
            // not repeated.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // Lines still to print are those whose isprinted converts to false.
                List<PosSaleDetail> NotPrint = _printSaleDetais.FindAll(p => !Convert.ToBoolean(p.isprinted)).ToList();
                if (NotPrint.Count > 0)
                {//未有已落单菜品打印取货单，则不打印
                    PrintFormatController pfc = new PrintFormatController(PrintType.TakeGoodPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);//创建打印控制类
                    List<PosSaleGoodsSpec> mergedSpecs;
                    this.MergePosSaleDetail(_printSaleDetais, _printPosSale, out mergedSpecs, null);
                    if (NotPrint.Count > 0)//打印
                    {
                        // The unmerged, not-yet-printed lines are what get printed here.
                        pfc.TakeGoodPrint(_printPosSale, NotPrint,false,"",tilte);
                    }
                }
            }
            else
            {
                PrintFormatController pfc = new PrintFormatController(PrintType.TakeGoodPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);//创建打印控制类
                List<PosSaleGoodsSpec> mergedSpecs;
                // Outside table mode, all lines are merged with no caller specs, and the merged
                // result is printed.
                List<PosSaleDetail> _mergeSaleDetails = this.MergePosSaleDetail(_printSaleDetais, _printPosSale, out mergedSpecs, null);
                if (_mergeSaleDetails.Count > 0)//打印
                {
                    pfc.TakeGoodPrint(_printPosSale, _mergeSaleDetails,false,"",tilte);
                }
            }
        }

        /// <summary>
        /// 打印预结单号
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="_printSaleDetais"></param>
        /// <param name="_printPayments"></param>
        public void AdvancePrint(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind, int paperType, int bottomBlankNum, object print)
        {
            //打印预结算单
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // In table mode, an empty detail list prints nothing, and the caller's specs are
                // handed to the merge.
                if (_printSaleDetais.Count > 0)
                {
                    PrintFormatController pfc = new PrintFormatController(PrintType.TakeGoodPrint, printKind, paperType, this._leftMargin, bottomBlankNum, print);//创建打印控制类
                    List<PosSaleGoodsSpec> mergedSpecs;
                    List<PosSaleDetail> _mergeSaleDetails = this.MergePosSaleDetail(_printSaleDetais, _printPosSale, out mergedSpecs, _printSaleGoodsSpec);

                    if (_mergeSaleDetails != null && _mergeSaleDetails.Count > 0)//打印
                    {
                        // True here and false in the non-table branch; that flag is the only
                        // difference in how the slip is printed between the two modes.
                        pfc.TakeGoodPrint(_printPosSale, _mergeSaleDetails, true, "", "");
                    }
                }
            }
            else
            {
                // Outside table mode, the merge is given no specs.
                PrintFormatController pfc = new PrintFormatController(PrintType.TakeGoodPrint, printKind, paperType, this._leftMargin, bottomBlankNum, print);//创建打印控制类
                List<PosSaleGoodsSpec> mergedSpecs;
                List<PosSaleDetail> _mergeSaleDetails = this.MergePosSaleDetail(_printSaleDetais, _printPosSale, out mergedSpecs, null);

                if (_mergeSaleDetails != null && _mergeSaleDetails.Count > 0)//打印
                {
                    pfc.TakeGoodPrint(_printPosSale, _mergeSaleDetails, false, "", "");
                }
            }
        }

        /// <summary>
        /// 打印厨打单
        /// </summary>
        /// <param name="_printPosSale"></param>
        /// <param name="printSaleDetais"></param>
        /// <param name="_printPayments"></param>
        public void ChudaPrint(PosSale _printPosSale, List<PosSaleDetail> printSaleDetais, List<PosSalePayment> _printPayments, List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind, PosPrintPlan posPrintPlan, int papertype, object print, bool isWaiDai, string titile="")
        {
            // AddPosSaleDetail decides, per line and print plan, what goes into the list for this
            // kitchen printer; if nothing is added, no slip is printed.
            List<PosSaleDetail> _detailList = new List<PosSaleDetail>();
            for (int j = 0, count = printSaleDetais.Count(); j < count; j++)
            {
                AddPosSaleDetail(_detailList, posPrintPlan, printSaleDetais[j]);
            }
            if (_detailList.Count <= 0) return;
            // Print type 0 prints one slip per dish. Table mode otherwise puts all unprinted lines
            // on one slip, and the remaining case prints every line on one slip.
            if (CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint.PrintType == 0)//散菜单点
            {
                #region 散菜单点
                // currentIndex must equal the index of the current item in _detailList, because the
                // set-meal scan starts there. For that reason every path through the loop,
                // including each skip, increments it.
                int currentIndex = 0;//当前下标
                // Each dish becomes its own slip. A package parent also carries its child lines
                // when packages are printed as a whole (ChuDaPacPrnTyp 0).
                foreach (var item in _detailList)//已经厨打过的商品和已独立的商品不再打印，条件增加已经照单不在打印
                {
                    // Lines marked issupply are always skipped. Already-printed lines are skipped
                    // only in table mode.
                    if ((Convert.ToBoolean(item.isprinted) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) || Convert.ToBoolean(item.issupply))
                    {
                        currentIndex++;
                        continue;//过滤掉已经厨打的子菜，并且当点菜模式为餐台模式
                    }
                    // With ChuDaPacPrnTyp 0, child lines are printed with their package parent and
                    // are skipped here. With any other setting, children get slips of their own.
                    if (item.parentpackagid > 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0)
                    {
                        currentIndex++;
                        continue;//过滤掉子菜单
                    }

                    List<PosSaleDetail> _printItem = new List<PosSaleDetail>();//打印套菜时一个传输的结构
                    _printItem.Add(item);//每次添加一个item
                    if (item.ispackage == true && CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0)
                    {
                        //是套餐并且按套打印，那么下一个主键等于前一个item，那么下一个的主键就等于接下来的套菜数量直到出现不是前一个父的值，
                        if ((item.packageid != null && item.packageid != 0 && item.ispackage.Value) || (item.parentpackagid != null && item.parentpackagid != 0))//传进来的是最大套
                        {
                            if (item.ispackage == null) continue;
                            if (!(bool)item.ispackage) continue;
                            // Scans forward from the parent's index and gathers rows that belong
                            // to the package. Row i+1 joins if its parentpackagid equals row i's
                            // packageid, or if it shares row i's nonzero parentpackagid. For a
                            // parent with packageid 7 at index 3, children with parentpackagid 7
                            // at 4 and 5, and an unrelated row at 6, rows 4 and 5 are added and
                            // the scan stops at 6.
                            for (int i = currentIndex; i < _detailList.Count - 1; i++)
                            {
                                if (!(_detailList[i].packageid != null && _detailList[i].packageid != 0 && _detailList[i].packageid == _detailList[i + 1].parentpackagid)
                                    && (_detailList[i].parentpackagid != _detailList[i + 1].parentpackagid || _detailList[i].parentpackagid == 0))
                                {
                                    break;
                                }
                                _printItem.Add(_detailList[i + 1]);
                            }
                        }
                    }
                    // A fresh controller is made for each slip, using the bottom blank-line count
                    // from the print plan.
                    PrintFormatController pfcData = new PrintFormatController(PrintType.ChuDaPrint, printKind, papertype, _leftMargin, Convert.ToInt32(posPrintPlan.bottomblank), print);
                    // The table code is passed only when it is set; otherwise an empty string is
                    // sent.
                    if (!string.IsNullOrEmpty(_printPosSale.tablecode))
                    {
                        pfcData.ChudaPrint(_printPosSale, _printItem, _printSaleGoodsSpec, print, 0, _printPosSale.tablecode,"",null,titile);
                    }
                    else
                    {
                        pfcData.ChudaPrint(_printPosSale, _printItem, _printSaleGoodsSpec, print, 0, "", "",null,titile);
                    }
                    currentIndex++;
                }
                #endregion
            }
            else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                // Table mode puts every line not yet printed and not marked issupply onto one
                // slip.
                List<PosSaleDetail> _printSaleDetaiLists = _detailList.FindAll(p => !Convert.ToBoolean(p.isprinted) && !Convert.ToBoolean(p.issupply)).ToList();
                if (_printSaleDetaiLists.Count > 0)//未有已落单菜品打印厨打单，则不打印
                {
                    PrintFormatController pfc = new PrintFormatController(PrintType.ChuDaPrint, printKind, papertype, _leftMargin, System.Convert.ToInt32(posPrintPlan.bottomblank), print);//创建打印控制类
                    if (!string.IsNullOrEmpty(_printPosSale.tablecode))
                    {
                        int k = 0;
                        // The flag value passed to the kitchen slip is 1 for isWaiDai orders and 0
                        // otherwise.
                        if (isWaiDai)
                        {
                            k = 1;
                        }
                        pfc.ChudaPrint(_printPosSale, _printSaleDetaiLists, _printSaleGoodsSpec, print, k, _printPosSale.tablecode, "", null, titile);
                    }
                    else
                    {
                        int k = 0;
                        if (isWaiDai)
                        {
                            k = 1;
                        }
                        pfc.ChudaPrint(_printPosSale, _printSaleDetaiLists, _printSaleGoodsSpec, print, k, "", "",null,titile);
                    }
                }
            }
            else
            {
                // Outside table mode, every line chosen for this printer goes on one slip, with no
                // printed or issupply filtering.
                PrintFormatController pfc = new PrintFormatController(PrintType.ChuDaPrint, printKind, papertype, _leftMargin, System.Convert.ToInt32(posPrintPlan.bottomblank), print);//创建打印控制类
                if (!string.IsNullOrEmpty(_printPosSale.tablecode))
                {
                    pfc.ChudaPrint(_printPosSale, _detailList, _printSaleGoodsSpec, print, 0, _printPosSale.tablecode, "", null, titile);
                }
                else
                {
                    pfc.ChudaPrint(_printPosSale, _detailList, _printSaleGoodsSpec, print, 0, "", "",null,titile);
                }
            }
        }
    }
}
