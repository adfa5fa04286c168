/*
 * Prints table-transfer slips and builds the sale snapshot that print templates consume. Both
 * TurnGoods overloads create a PrintFormatController for PrintType.TurnGoods with the shared
 * _leftMargin and pass it only the old table, the new table and the sale. The first overload takes
 * its bottom blank from a print plan, and the second takes it as a number. GetPosSale fills a sale
 * header, detail rows, flavour/spec rows and payment rows through its out parameters. In preview
 * it uses fixed sample data; otherwise it reads the current trade state held on CurrUserLogin.
 * Spec rows point at their detail row through saledetailid, which must equal that detail row's id.
 */
#define FORMAT  //模板排列
#define _PRINT  //打印
using System;
using System.Data;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosWeb;
using System.Linq;
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 本地打印调用类,实现打印方法
    /// </summary>
    /// <CreateTime>2017-9-22</CreateTime>
    partial class LocalPrintApi
    {
        /// <summary>
        /// 转台打印
        /// </summary>
        /// <param name="printKind">打印机类型</param>
        ///<CreateTime>2017-9-22</CreateTime>
        public void TurnGoods(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,
        List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind, PosPrintPlan posPrintPlan, int papertype, object print, string oldTable, string newTable)
        {
            // A transfer with no detail lines prints nothing: the method returns before any
            // formatter is created, so an empty order produces no slip.
            if (_printSaleDetais.Count <= 0)
            {
                return;
            }
            // The bottom blank comes from the plan's bottomblank converted with Convert.ToInt32,
            // so a value that cannot convert throws here before anything prints.
            PrintFormatController format = new PrintFormatController(PrintType.TurnGoods, printKind, papertype, _leftMargin, Convert.ToInt32(posPrintPlan.bottomblank), print);
            // Only the two table codes and the sale header reach the formatter; the detail,
            // payment and spec lists given to this overload go no further than the count check
            // above.
            format.TurnGoods(oldTable,newTable,_printPosSale);

           
        }


        /// <summary>
        /// Differs from the overload above in two ways: the caller supplies the bottom blank
        /// directly, and there is no check for an empty detail list, so the slip is formatted even
        /// when no lines are given.
        /// </summary>
        public void TurnGoods(PosSale _printPosSale, List<PosSaleDetail> _printSaleDetais, List<PosSalePayment> _printPayments,
    List<PosSaleGoodsSpec> _printSaleGoodsSpec, PrintKind printKind, int paperType, int bottomBlankNum, object print, string oldTable, string newTable)
        {

            PrintFormatController format = new PrintFormatController(PrintType.TurnGoods, printKind, paperType, _leftMargin, bottomBlankNum, print);
            format.TurnGoods(oldTable, newTable, _printPosSale);


        }
       

        /// <summary>
        /// 获取打印流水信息
        /// </summary>
        ///<CreateTime>2017-9-22</CreateTime>
        void GetPosSale(bool isShowPackageDetail, bool isPreView, PosPrintPlan posPrintPlan, out PosSale posSale,
            out List<PosSaleDetail> saleDetailTableSs, out List<PosSalePayment> posSalePayments, out List<PosSaleGoodsSpec> posSaleGoodsSpecs)
        {
            // Preview builds a fixed sample order so a template can be laid out without a live
            // sale; only the sale code and desk number come from the current trade.
            if (isPreView)
            {
                posSale = new PosSale();

                posSale.salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                posSale.discountamount = 0;
                // The sample total matches the three sample lines: 96 + 16 + 36 = 148, against 150
                // received.
                posSale.totalamount = 148;
                posSale.receivedamount = 150;
                posSale.giveamount = 0;
                // Equals the price of the one sample spec row below, which hangs on detail id 3.
                posSale.flavorprice = 8;

                saleDetailTableSs = new List<PosSaleDetail>();

                PosSaleDetail newDetailRow = new PosSaleDetail();

                newDetailRow.id = 1;
                newDetailRow.datailname = "超级大龙虾";
                newDetailRow.salepriceactual = 48;
                newDetailRow.primeSaleprice = 48;
                newDetailRow.quantity = 2;
                newDetailRow.totalamount = 96;
                newDetailRow.isrefund = false;
                newDetailRow.goodsid = 1;
                newDetailRow.packageid = 0;
                newDetailRow.parentpackagid = 0;
                newDetailRow.isfreeofcharge = false;

                saleDetailTableSs.Add(newDetailRow); 

                PosSaleDetail newDetailRow2 = new PosSaleDetail();

                newDetailRow2.id = 2;
                newDetailRow2.datailname = "酸辣土豆丝";
                newDetailRow2.salepriceactual = 16;
                newDetailRow2.quantity = 1;
                newDetailRow2.primeSaleprice = 16;
                newDetailRow2.totalamount = 16;
                newDetailRow2.isrefund = false;
                newDetailRow2.goodsid = 2;
                newDetailRow2.packageid = 0;
                newDetailRow2.parentpackagid = 0;
                newDetailRow2.isfreeofcharge = false;

                saleDetailTableSs.Add(newDetailRow2);

                PosSaleDetail newDetailRow33 = new PosSaleDetail();

                newDetailRow33.id = 3;
                newDetailRow33.datailname = "水煮鱼";
                newDetailRow33.salepriceactual = 36;
                newDetailRow33.quantity = 1;
                newDetailRow33.totalamount = 36;
                newDetailRow33.primeSaleprice = 36;
                newDetailRow33.isrefund = false;
                newDetailRow33.goodsid = 3;
                newDetailRow33.packageid = 0;
                newDetailRow33.parentpackagid = 0;
                newDetailRow33.isfreeofcharge = false;

                saleDetailTableSs.Add(newDetailRow33);

                posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();

                PosSaleGoodsSpec newSpecRow = new PosSaleGoodsSpec();

                // Links this spec to the third sample detail row through its id (3), which is how
                // spec rows attach to detail rows.
                newSpecRow.saledetailid = 3;
                newSpecRow.goodsspecdescription = "微辣、少盐";
                newSpecRow.price = 8;

                posSaleGoodsSpecs.Add(newSpecRow);

                posSalePayments = new List<PosSalePayment>();

                PosSalePayment newPaymentRow = new PosSalePayment();

                newPaymentRow.paymentcode = "CHS";
                newPaymentRow.pospaymentname = "现金支付";
                newPaymentRow.amount = 150;

                posSalePayments.Add(newPaymentRow);

                PosSalePayment newPaymentRow2 = new PosSalePayment();

                newPaymentRow2.paymentcode = "0";
                newPaymentRow2.pospaymentname = "找零";
                // The change row is stored as a negative payment: 148 − 150 = −2, so the payment
                // amounts add up to the sale total.
                newPaymentRow2.amount = -2;

                posSalePayments.Add(newPaymentRow2);

                // Preview returns here, so none of the live-trade lookups below run and the
                // database is never touched.
                return;
            }
            // By default the received amount is the trade's TotalPay; a continued-payment order
            // replaces it below with the amount already stored for this sale code.
            string lsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;
            decimal totalpay = CurrUserLogin.CurrSaleTradeInfo.TotalPay;

            try
            {
                // For an order being paid again, reads the saved PosSale row with a matching
                // salecode from the database and takes its receivedamount.
                if (CurrUserLogin.CurrSaleTradeInfo.IsInXudan == true)//如果已经存在继续支付的
                {
                    var dataColl = ReadAllOpt.GetConnectionNew();
                    var tempPos = new BasicInfor(dataColl);
                   
                    // The connection is opened only when it is closed, and the finally block
                    // closes and disposes it together with the context whether the lookup succeeds
                    // or throws.
                    if (tempPos.Connection.State == ConnectionState.Closed) tempPos.Connection.Open();
                    try
                    {
                        var posSales = from oo in tempPos.PosSale where oo.salecode == lsno select oo;
                        PosSale foundSale = posSales.ToList().FirstOrDefault();

                        totalpay = foundSale.receivedamount;
                    }
                    finally
                    {
                        tempPos.Connection.Close();
                        tempPos.Dispose();
                        dataColl.Dispose();
                    }
                }
            }
            catch (Exception logEx)
            {

                // Any exception from the lookup, including when no row matches and foundSale is
                // null, is logged here, and totalpay keeps the TotalPay value.
                WXLog.Error("打印获取销售信息是报错：" + logEx);
            }

            // The discount excludes the free (give) part, which has its own field; for example,
            // DscTotal 20 and FreeTotal 5 give discountamount 15 and giveamount 5.
            decimal discounttotal = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
            int tableId = CurrUserLogin.CurrSaleTradeInfo.TableId;
            string orderCode = "";
            // Looks up the table code by TableId among the loaded tables; when none matches,
            // saleordercode stays the empty string.
            PosTableControl table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(da => da.Id == tableId).FirstOrDefault();
            if (table != null)
            {
                orderCode = table.Code;
            }
            WXLog.Info("当前流水号" + lsno + "  当前桌台ID" + tableId + "  查到找的桌台号" + orderCode);
            // The total adds the open Total to what was already paid (PayedTotal). flavorprice
            // sums flavor_price × Quantity over lines not marked deleted; for example, a flavour
            // of 2 on a quantity of 3 contributes 6.
            posSale = new PosSale
            {
                salecode = lsno,
                salemode = 0,
                tableid = 0,
                tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo,
                saleordercode = orderCode,
                poscode = CurrUserLogin.PosCode.ToString(),
                totalamount = CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal,
                discountamount = discounttotal,
                giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal,//原来是AutoDscTotal，跟后台订单读取到的数据进行核对发现有误，改正。
                truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal,//原来是FreeTotal.2015-11-23
                isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge,
                changeamount = CurrUserLogin.CurrSaleTradeInfo.Change,
                servicefee = 0,
                receivedamount = totalpay,
                des = CurrUserLogin.CurrSaleTradeInfo.Des,
                retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring,
                orderattendant = 1,
                serviceattendant = 1,
                tableopenat = CurrentDateTime.Now,
                openattendant = 0,
                cashier = CurrUserLogin.CurrentUserRight.CashierID,
                checkoutat = CurrentDateTime.Now,
                promotionid = 1,//后台需要
                isrefund = false,
                flavorprice =
                CurrUserLogin.CurrRetailProdInfo.ToList()
                    .FindAll(p => !p.IsDel)
                    .Sum(p => p.flavor_price * p.Quantity)
            };
            // The refund flag depends only on the current step text matching "退货".
            if (CurrUserLogin.Mstep == "退货")
            {
                posSale.isrefund = true;
            }

            posSale.orderstatus = (int)SaleOrderStatus.Fulfilled;
            posSale.payat = CurrentDateTime.Now;
            posSale.createat = CurrentDateTime.Now;

            // Detail and spec lists start empty, so a cart whose lines are all deleted yields no
            // detail rows.
            saleDetailTableSs = new List<PosSaleDetail>();
            posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
            int id = 0;
            // id increases once for each line that is not deleted. A line that is IsPackageRetail
            // but not IsPackage still uses up an id but adds no row, because neither branch below
            // takes it.
            foreach (RetailProdInfo p in CurrUserLogin.CurrRetailProdInfo)
            {
                if (p.IsDel) continue;
                id++;
                PosSaleDetail newDetailRow = new PosSaleDetail();
                newDetailRow.isrefund = p.IsRefund;
                // A line counts as already printed when its Status is anything other than 0.
                newDetailRow.isprinted = p.Status != 0;

                // A package line is stored with packageid set to the goods id and goodsid 0; its
                // components are added after it as separate rows.
                if (p.IsPackage)
                {
                    newDetailRow.packageid = p.GoodsId;
                    newDetailRow.goodsid = 0;
                    newDetailRow.ispackage = true;
                    newDetailRow.isfreeofcharge = p.IsFree;
                    newDetailRow.DetailLocalCode = p.DetailLocalCode;
                    newDetailRow.issupply = p.IsSupply;

                    newDetailRow.quantity = p.Quantity;
                    newDetailRow.saleprice = p.SalePrice;
                    newDetailRow.salepriceactual = p.SalePriceActual;
                    newDetailRow.primeSaleprice = p.PrimeSalePrice;
                    newDetailRow.totalamount = p.Total;
                    newDetailRow.datailname = p.GoodsName;
                    AddPosSaleDetail(saleDetailTableSs, posPrintPlan, newDetailRow);


                    // Component rows are added only when package detail is requested and the
                    // package has components.
                    if (isShowPackageDetail && p.GoodTemps != null && p.GoodTemps.Count > 0)
                    {
                        foreach (GoodTemp g in p.GoodTemps)
                        {

                            PosSaleDetail componentDetailRow = new PosSaleDetail();
                            componentDetailRow.goodsid = g.Id;
                            componentDetailRow.parentpackagid = p.GoodsId;
                            componentDetailRow.isrefund = p.IsRefund;
                            // The component quantity scales with the package count; for example, 2
                            // per package on a line of 3 packages gives 6.
                            componentDetailRow.quantity = g.Amount * p.Quantity;
                            componentDetailRow.saleprice = 0;
                            componentDetailRow.salepriceactual = 0;
                            // Component names start with "(" so the template can set them apart
                            // from the package line.
                            componentDetailRow.datailname = "(" + g.ProdName;
                            componentDetailRow.totalamount = 0;
                            componentDetailRow.DetailLocalCode = p.DetailLocalCode;
                            componentDetailRow.issupply = p.IsSupply;
                            componentDetailRow.id = id++;
                            // Only a true printed flag is copied from the package; otherwise the
                            // component keeps its default.
                            if (Convert.ToBoolean(newDetailRow.isprinted))
                            {
                                componentDetailRow.isprinted = newDetailRow.isprinted;
                            }

                            AddPosSaleDetail(saleDetailTableSs, posPrintPlan, componentDetailRow);

                            //带做法套餐子菜也记录做法
                            try
                            {
                                // Specs for a component come from the first cart line sharing the
                                // package's RetailLocalId, so every component of that package
                                // repeats the same spec and description rows.
                                if (p.RetailLocalId!=null&&g.GoodScode != null)
                                {
                                    RetailProdInfo prod = CurrUserLogin.CurrRetailProdInfo.FindAll(p1 => p1.RetailLocalId == p.RetailLocalId).FirstOrDefault();
                                    if (prod.GoodsSpecs != null && prod.GoodsSpecs.Count > 0)
                                    {
                                        foreach (GoodsSpec gs in prod.GoodsSpecs)
                                        {
                                            PosSaleGoodsSpec TempSpec = new PosSaleGoodsSpec();
                                            TempSpec.saledetailid = componentDetailRow.id;
                                            TempSpec.goodsspectype = gs.id;
                                            TempSpec.goodsspecdescription = gs.goodsspectype;
                                            TempSpec.price = Convert.ToDecimal(gs.price);
                                            posSaleGoodsSpecs.Add(TempSpec);
                                        }
                                    }
                                    // The free-text description is added as a zero-price spec row
                                    // so it prints under the line like a flavour.
                                    if (!string.IsNullOrEmpty(prod.Description))
                                    {
                                        PosSaleGoodsSpec TempSpec = new PosSaleGoodsSpec();
                                        TempSpec.saledetailid = componentDetailRow.id;
                                        TempSpec.goodsspecdescription = prod.Description;
                                        TempSpec.price = 0;
                                        posSaleGoodsSpecs.Add(TempSpec);
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                            }

                        }
                    }

                }
                else if (!p.IsPackageRetail)
                {
                    // The id is assigned before the spec rows below read it, which keeps their
                    // saledetailid in step with this detail row.
                    newDetailRow.id = id;
                    newDetailRow.packageid = 0;
                    newDetailRow.parentpackagid = 0;
                    newDetailRow.goodsid = p.GoodsId;
                    newDetailRow.promotionid = p.PromotionId;
                    newDetailRow.quantity = p.Quantity;
                    newDetailRow.saleprice = p.SalePrice;
                    newDetailRow.salepriceactual = p.SalePriceActual;
                    newDetailRow.primeSaleprice = p.PrimeSalePrice;
                    newDetailRow.datailname = p.GoodsName;
                    newDetailRow.totalamount = p.Total;
                    newDetailRow.isfreeofcharge = p.IsFree;
                    newDetailRow.freereason = p.FreeReasonString;
                    newDetailRow.createat = CurrentDateTime.Now;
                    newDetailRow.issupply = p.IsSupply;
                    AddPosSaleDetail(saleDetailTableSs, posPrintPlan, newDetailRow);
                    //口味做法

                    try
                    {
                        // Each flavour or method spec becomes a row that points at this detail row
                        // by id and keeps its own price.
                        if (p.GoodsSpecs != null && p.GoodsSpecs.Count > 0)
                        {
                            foreach (GoodsSpec gs in p.GoodsSpecs)
                            {
                                PosSaleGoodsSpec TempSpec = new PosSaleGoodsSpec();
                                TempSpec.saledetailid = newDetailRow.id;
                                TempSpec.goodsspectype = gs.id;
                                TempSpec.goodsspecdescription = gs.goodsspectype;
                                TempSpec.price = Convert.ToDecimal(gs.price);
                                posSaleGoodsSpecs.Add(TempSpec);
                            }
                        }

                        //说明
                        if (!string.IsNullOrEmpty(p.Description))
                        {
                            PosSaleGoodsSpec TempDescript = new PosSaleGoodsSpec();
                            TempDescript.saledetailid = newDetailRow.id;
                            TempDescript.goodsspecdescription = p.Description;
                            TempDescript.price = 0;
                            posSaleGoodsSpecs.Add(TempDescript);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

            }


            // One payment row is created per entry in the current payment history, in the same
            // order.
            posSalePayments = new List<PosSalePayment>();
            foreach (var p in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
            {
                var newSaleRow = new PosSalePayment();
                newSaleRow.salecode = lsno;
                newSaleRow.pospaymentid = p.id;
                newSaleRow.paymentcode = p.PayType;
                newSaleRow.pospaymentname = p.PayName;
                newSaleRow.amount = p.PayTotal;
                // memo holds the old balance as text with two decimals; for example, 12.5 becomes
                // "12.50", while oldbanlance keeps the number itself.
                newSaleRow.memo = p.OldBalance.ToString("0.00");
                newSaleRow.isbalance = p.IsBalance;
                newSaleRow.oldbanlance = p.OldBalance;
                newSaleRow.outtradeno = p.OutTradeNo;

                posSalePayments.Add(newSaleRow);
            }
        }
    }
}
