using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.POSMain.Controller;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>Configuration saved by PosConfigBC, and printing through the POS's and the order monitor's print classes onto a
    /// serial printer, which a pseudo-terminal stands in for (PtyPrinter).</summary>
    public class ConfigPrintTests
    {
        [Fact]
        public void GoodsCategoriesAndPaymentsSavedAreReadBack()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (var table in new[] { "Goods", "Category", "Pos_Payment" }) db.ExecuteCommand("DELETE FROM " + table);
            var bc = new PosConfigBC();
            bc.SaveCategory(new Category { id = 11, catname = "Noodles", catcode = "01", parentid = -1, isdeleted = false });
            bc.SaveGoods(new Goods { id = 21, goodsname = "Beef noodles", catid = 11, isdeleted = false });
            bc.SavePosPayment(new PosPayment { id = 31, paymentname = "Cash", paymentcode = "CSH" });
            string localid = new BasicInfor(ReadAllOpt.GetConnectionNew()).Goods.Single(g => g.id == 21).localid;
            bc.SaveGoods(new Goods { id = 21, goodsname = "Beef noodles L", catid = 11, isdeleted = false, localid = "other" });

            var read = new BasicInfor(ReadAllOpt.GetConnectionNew());
            Assert.Equal(new[] { "Beef noodles L " + localid }, read.Goods.Where(g => g.id == 21).ToList().Select(g => g.goodsname + " " + g.localid));
            Assert.Equal("Noodles", read.Category.Single(c => c.id == 11).catname);
            Assert.Equal("CSH", bc.Payments().Single().paymentcode);
        }

        [Fact]
        public void GoodsPickedAgainForAKitchenPlanReplacesItsOldLink()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_PrintPlan_Good_r");
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            var bc = new PosConfigBC();
            bc.InsertPosPrintPlanGoodsR(new PosPrintPlanGoodr { localid = "old", chooseid = 21, idtype = 2, choosename = "Tea", newplanid = "plan1" });
            bc.InitPrintPlan();

            bc.DeletePosPrintPlanGoodsR(new List<PosPrintPlanGoodr> { new PosPrintPlanGoodr { chooseid = 21, idtype = 2, choosename = "Tea" } }, new PosPrintPlan { localid = "plan1" });

            var links = new BasicInfor(ReadAllOpt.GetConnectionNew()).PosPrintPlanGoodr.ToList();
            Assert.Equal(new[] { "Tea plan1" }, links.Select(g => g.choosename + " " + g.newplanid));
            Assert.NotEqual("old", links[0].localid);
        }

        [Fact]
        public void ReceiptOfAFinishedTradeIsFormattedOnTheBillPlansPrinter()
        {
            using (var printer = new PtyPrinter())
            {
            BillPlanOn(printer);

            var sale = new PosSale { id = "s1", salecode = "T0002", cashier = 1, totalamount = 39.2m, discountamount = 4.8m, receivedamount = 50m, changeamount = 10.8m, checkoutat = new DateTime(2024, 5, 3, 12, 0, 0) };
            var details = new List<PosSaleDetail>
            {
                new PosSaleDetail { id = 1, saleid = "s1", goodsid = 1, datailname = "Tea", quantity = 2m, saleprice = 12m, salepriceactual = 9.6m, totalamount = 19.2m },
                new PosSaleDetail { id = 2, saleid = "s1", goodsid = 2, datailname = "Cake", quantity = 1m, saleprice = 20m, salepriceactual = 20m, totalamount = 20m },
            };
            var specs = new List<PosSaleGoodsSpec> { new PosSaleGoodsSpec { saledetailid = 1, goodsspecdescription = "less sugar" } };
            // paid 50 in cash: the change is kept as a negative payment row
            var payments = new List<PosSalePayment> { new PosSalePayment { pospaymentname = "现金", paymentcode = "CSH", amount = 50m }, new PosSalePayment { pospaymentname = "现金", paymentcode = "CSH", amount = -10.8m } };
            new PosPrintController().PayOutPrint(sale, details, payments, specs);

            var lines = printer.Lines("Thank you");
            Assert.Contains("\x1d!\x11" + PosPub.StrByCenterFormat("Demo Shop", 35), lines);
            Assert.Contains(lines, l => l.Contains("T0002"));
            Assert.Contains(lines, l => l.Contains("Tea") && l.Contains("2.00") && l.Contains("9.60") && l.Contains("19.20"));
            Assert.Contains("  less sugar", lines.Select(PtyPrinter.Text));
            Assert.Contains(lines, l => l.Contains("合计:") && l.Contains("44.00"));
            Assert.Contains(lines, l => l.Contains("应收:") && l.Contains("39.20"));
            Assert.Equal(new[] { "现金:50.00", "找零:10.80" }, lines.Select(l => l.Replace(" ", "")).Where(l => l.StartsWith("\x1d!\x00现金") || l.StartsWith("\x1d!\x00找零")).Select(PtyPrinter.Text));
            Assert.Contains(lines, l => l.Contains("Thank you"));
            }
        }

        /// <summary>预打 on a table (PrePrint -> AdvancePrint): the pre-bill shows the table, the dishes with their prices and the amount due.</summary>
        [Fact]
        public void TablePreBillShowsTheDishesPricesAndAmountDue()
        {
            using (var printer = new PtyPrinter())
            {
                BillPlanOn(printer);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
                var sale = new PosSale { id = "s2", salecode = "T0003", tablecode = "A01", totalamount = 33m };
                var details = new List<PosSaleDetail>
                {
                    new PosSaleDetail { id = 1, saleid = "s2", goodsid = 1, datailname = "牛肉面", quantity = 1m, saleprice = 18m, salepriceactual = 18m, primeSaleprice = 18m, totalamount = 18m, packageid = 0, isrefund = false, isfreeofcharge = false },
                    new PosSaleDetail { id = 2, saleid = "s2", goodsid = 2, datailname = "炒饭", quantity = 1m, saleprice = 15m, salepriceactual = 15m, primeSaleprice = 15m, totalamount = 15m, packageid = 0, isrefund = false, isfreeofcharge = false },
                };
                new PosPrintController().PrePrint(sale, details, new List<PosSalePayment>(), new List<PosSaleGoodsSpec>());

                var lines = printer.Lines("应收").Select(l => PtyPrinter.Text(l).Replace(" ", "")).ToList();
                Assert.Contains("预结单", lines);
                Assert.Contains("台号:A01", lines);
                Assert.Contains("牛肉面1.0018.0018.00", lines);
                Assert.Contains("炒饭1.0015.0015.00", lines);
                Assert.Contains("应收:33.00", lines);
            }
        }

        /// <summary>A table's bill merges the lines of one dish, and two equal set meals, into one line each, with the quantity
        /// and amount of all of them.</summary>
        [Fact]
        public void TableBillMergesRepeatedDishesAndSetMealsOnce()
        {
            using (var printer = new PtyPrinter())
            {
                BillPlanOn(printer);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
                var sale = new PosSale { id = "s4", salecode = "T0004", tablecode = "A02", totalamount = 84m, receivedamount = 84m, checkoutat = DateTime.Now };
                Func<int, int, int, int?, string, string, decimal, PosSaleDetail> line = (id, goods, package, parent, code, name, price) => new PosSaleDetail { id = id, saleid = "s4", goodsid = goods, packageid = package, parentpackagid = parent, ispackage = package > 0, DetailLocalCode = code, datailname = name, quantity = 1m, saleprice = price, salepriceactual = price, primeSaleprice = price, totalamount = price, isrefund = false, isfreeofcharge = false };
                var details = new List<PosSaleDetail>
                {
                    line(1, 1, 0, null, "t1", "Tea", 12m), line(2, 1, 0, null, "t2", "Tea", 12m),
                    line(3, 0, 5, null, "m1", "SetA", 30m), line(4, 3, 0, 5, "m1", "Fries", 0m),
                    line(5, 0, 5, null, "m2", "SetA", 30m), line(6, 3, 0, 5, "m2", "Fries", 0m),
                };
                new PosPrintController().PayOutPrint(sale, details, new List<PosSalePayment> { new PosSalePayment { pospaymentname = "现金", paymentcode = "CSH", amount = 84m } }, null);

                var lines = printer.Lines("Thank you").Select(l => PtyPrinter.Text(l).Replace(" ", "")).ToList();
                Assert.Equal(new[] { "Tea2.0012.0024.00" }, lines.Where(l => l.StartsWith("Tea")));
                Assert.Equal(new[] { "SetA2.0030.0060.00" }, lines.Where(l => l.StartsWith("SetA")));
            }
        }

        /// <summary>交班's hand-over amounts (TranferInputView, as FrmMainChoose opens it): row 1 shows the cash its record holds
        /// though cash is not first among the payments, and a row kept when the one above it is removed keeps its method.</summary>
        [Fact]
        public void HandOverRowsShowTheMethodsTheirRecordsHold()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            var wx = new PosPayment { id = 2, paymentcode = "WX", paymentname = "微信", paymentstatus = 0 };
            var ali = new PosPayment { id = 3, paymentcode = "ALI", paymentname = "支付宝", paymentstatus = 0 };
            CurrUserLogin.CurrReadAllOpt.PayInfoList = new List<PosPayment> { wx, new PosPayment { id = 1, paymentcode = "CSH", paymentname = "现金", paymentstatus = 0 }, ali };
            string[] shown = null;
            using (var view = new TranferInputView())
            {
                view.SetInit();
                Func<string, System.Windows.Forms.Control> named = name => view.Controls.Find(name, true).Single();
                view.Shown += (s, e) => view.BeginInvoke(new Action(() =>
                {
                    ((System.Windows.Forms.Button)named("metroButton01")).PerformClick();
                    ((System.Windows.Forms.ComboBox)named("metroComboBox2")).SelectedItem = wx;
                    ((System.Windows.Forms.Button)named("metroButton01")).PerformClick();
                    ((System.Windows.Forms.ComboBox)named("metroComboBox3")).SelectedItem = ali;
                    ((System.Windows.Forms.Button)named("metroButton2")).PerformClick();
                    shown = new[] { named("metroComboBox01").Text, named("metroComboBox2").Text };
                    view.Close();
                }));
                view.ShowDialog();
            }
            Assert.Equal(new[] { "现金", "支付宝" }, shown);
        }

        /// <summary>交班 as FrmMainChoose closes the shift (MainClose's payments, then TransferPrint): the slip's 销售金额 sums the
        /// sales' totals, not the cash tendered, with no refunds among them, and the detail report's rows sum each goods' own lines.</summary>
        [Fact]
        public void HandOverSlipShowsTheSalesTotalsAndEachGoodsSold()
        {
            using (var printer = new PtyPrinter())
            {
                BillPlanOn(printer);
                DateTime now = DateTime.Now;
                var db = Shift(now, "Goods", "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment");
                db.Goods.InsertAllOnSubmit(new[] { new Goods { localid = "g1", id = 1, goodsname = "Tea", saleprice = 12m }, new Goods { localid = "g2", id = 2, goodsname = "Cake", saleprice = 20m } });
                // 44.00 paid with 50 in cash (the change kept as a negative payment row), then a tea with 2.40 off paid exactly
                db.PosSale.InsertAllOnSubmit(new[] { new PosSale { id = "h1", salecode = "H1", totalamount = 44m, receivedamount = 50m, changeamount = 6m, createat = now }, new PosSale { id = "h2", salecode = "H2", totalamount = 9.6m, discountamount = 2.4m, receivedamount = 9.6m, createat = now } });
                db.PosSaleDetail.InsertAllOnSubmit(new[]
                {
                    new PosSaleDetail { localid = "d1", saleid = "h1", goodsid = 1, quantity = 2m, totalamount = 24m, receivedamount = 24m, packageid = 0, createat = now },
                    new PosSaleDetail { localid = "d2", saleid = "h1", goodsid = 2, quantity = 1m, totalamount = 20m, receivedamount = 20m, packageid = 0, createat = now },
                    new PosSaleDetail { localid = "d3", saleid = "h2", goodsid = 1, quantity = 1m, totalamount = 12m, receivedamount = 9.6m, packageid = 0, createat = now },
                });
                db.PosSalePayment.InsertAllOnSubmit(new[] { 50m, -6m, 9.6m }.Select((amount, i) => new PosSalePayment { localid = "p" + i, possaleid = i < 2 ? "h1" : "h2", salecode = i < 2 ? "H1" : "H2", pospaymentid = 31, pospaymentname = "现金", paymentcode = "CSH", amount = amount }));
                db.SubmitChanges();

                List<PosPrintPayment> payments, refunds;
                List<VipTradeHistory> topUps;
                string text;
                Assert.True(new PosMainChooseController(null, null).MainClose(out payments, out text, out refunds, out topUps));
                new PosPrintController().TransferPrint(1, payments, new List<TransferPaymentPrintRecord>(), refunds, topUps);

                var lines = printer.Lines("合计").Select(l => PtyPrinter.Text(l).Replace(" ", "")).ToList();
                Assert.Contains("销售金额:53.60", lines);
                Assert.DoesNotContain("退款", lines);
                Assert.Contains("Tea311.2033.60", lines);
                Assert.Contains("Cake120.0020.00", lines);
                Assert.Contains("合计:53.60", lines);
            }
        }

        /// <summary>交班's detail report: a set meal's row sums that set meal's own lines (its header rows, which hold what the set
        /// meals took), not every line of the shift, and with nothing refunded it has no reversal row.</summary>
        [Fact]
        public void HandOverDetailShowsEachSetMealSold()
        {
            using (var printer = new PtyPrinter())
            {
                BillPlanOn(printer);
                DateTime now = DateTime.Now;
                var db = Shift(now, "Goods", "Pos_Sale", "Pos_Sale_Detail");
                db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Tea", saleprice = 12m });
                db.Package.InsertOnSubmit(new Package { localid = "p905", id = 905, packagecode = "P905", packagename = "SetA", saleprice = 30m });
                db.PosSale.InsertOnSubmit(new PosSale { id = "s1", salecode = "S1", totalamount = 62m, receivedamount = 62m, createat = now });
                // a tea, and two set meals of a tea each: the set meal's header row (goodsid 0), then its component
                db.PosSaleDetail.InsertAllOnSubmit(new[]
                {
                    new PosSaleDetail { localid = "d1", saleid = "s1", goodsid = 1, quantity = 1m, totalamount = 12m, receivedamount = 12m, packageid = 0, createat = now },
                    new PosSaleDetail { localid = "d2", saleid = "s1", goodsid = 0, ispackage = true, packageid = 905, quantity = 2m, totalamount = 60m, receivedamount = 50m, createat = now },
                    new PosSaleDetail { localid = "d3", saleid = "s1", goodsid = 1, ispackage = true, packageid = 905, parentpackagid = 905, quantity = 1m, totalamount = 24m, receivedamount = 20m, createat = now },
                });
                db.SubmitChanges();
                try
                {
                    new PosPrintController().TransferPrint(1, new List<PosPrintPayment>(), new List<TransferPaymentPrintRecord>(), null, null);
                    var lines = printer.Lines("交班对账明细表").Select(l => PtyPrinter.Text(l).Replace(" ", "")).SkipWhile(l => !l.StartsWith("交班对账明细表")).ToList();
                    Assert.Contains("Tea112.0012.00", lines);
                    Assert.Equal(new[] { "SetA225.0050.00" }, lines.Where(l => l.StartsWith("SetA")));
                    Assert.Contains("合计:62.00", lines);
                }
                finally
                {
                    // the other tests' goods lists know no such set meal
                    db.ExecuteCommand("DELETE FROM Package WHERE local_id = {0}", "p905");
                }
            }
        }

        /// <summary>What the prints take from a sale: a rounded sale's bill (合计 its lines, then 抹零 and 应收 as charged) and its
        /// reprint (the lines as the bill printed them, though the first stored line keeps the 抹零 share), a reprint's stored line
        /// (what it charged, not its list total), a refund copy's change (its payments negated) once, and a
        /// 交班 slip's head without the refunded sale and its refund copy (both cancelled), as the screen and the detail count, and
        /// a 挂单's 备货单 (the parked lines and their 合计).</summary>
        [Fact]
        public void BillsReprintsAndHandOverSlipPrintWhatTheSalesCharged()
        {
            using (var printer = new PtyPrinter())
            {
                BillPlanOn(printer);
                DateTime now = DateTime.Now;
                // 33.60 rounded to 34.00; two noodles at 80% paid with 60, then refunded (the sale and its copy cancelled)
                var rounded = new PosSale { id = "r1", salecode = "R1", totalamount = 34m, truncamount = -0.4m, receivedamount = 34m, checkoutat = now, createat = now };
                var refunded = new PosSale { id = "d1", salecode = "D1", totalamount = 28.8m, discountamount = 7.2m, receivedamount = 60m, changeamount = 31.2m, iscancel = true, checkoutat = now, createat = now };
                var copy = new PosSale { id = "d2", salecode = "D2", totalamount = 28.8m, discountamount = 7.2m, receivedamount = 60m, changeamount = 31.2m, iscancel = true, isrefund = true, checkoutat = now, createat = now };
                Func<string, string, decimal, decimal, decimal, decimal?, PosSaleDetail> line = (sale, name, quantity, price, total, received) => new PosSaleDetail { localid = Guid.NewGuid().ToString(), saleid = sale, goodsid = 1, datailname = name, quantity = quantity, salepriceactual = price, totalamount = total, receivedamount = received, packageid = 0, createat = now };
                Func<decimal, PosSalePayment> cash = amount => new PosSalePayment { pospaymentname = "现金", paymentcode = "CSH", amount = amount };
                var lines = new[] { line("r1", "牛肉面", 1m, 18m, 18m, null), line("r1", "炒饭", 1m, 15.6m, 15.6m, null), line("d1", "牛肉面", 2m, 14.4m, 36m, 28.8m), line("d2", "牛肉面", 2m, 14.4m, 36m, 28.8m) };
                var db = Shift(now, "Pos_Sale", "Pos_Sale_Detail");
                db.PosSale.InsertAllOnSubmit(new[] { rounded, refunded, copy });
                db.PosSaleDetail.InsertAllOnSubmit(lines);
                db.SubmitChanges();

                var print = new PosPrintController();
                print.PayOutPrint(rounded, lines.Take(2).ToList(), new List<PosSalePayment> { cash(34m) }, null);
                // its lines as the checkout stores them: the 抹零 share is in the first line's actual price and what it charged
                print.ReBillPrint(rounded, new List<PosSaleDetail> { line("r1", "牛肉面", 1m, 18.4m, 18m, 18.4m), line("r1", "炒饭", 1m, 15.6m, 15.6m, 15.6m) }, new List<PosSalePayment>(), null, true);
                print.ReBillPrint(refunded, new List<PosSaleDetail> { lines[2] }, new List<PosSalePayment> { cash(60m), cash(-31.2m) }, null, true);
                print.ReBillPrint(copy, new List<PosSaleDetail> { lines[3] }, new List<PosSalePayment> { cash(-60m), cash(31.2m) }, null, true);
                print.TransferPrint(1, new List<PosPrintPayment>(), new List<TransferPaymentPrintRecord>(), null, null);

                var text = printer.Lines("交班对账明细表").Select(l => PtyPrinter.Text(l).Replace(" ", "")).ToList();
                Assert.Equal(new[] { "合计:33.60", "抹零:-0.40", "应收:34.00" }, text.SkipWhile(l => l != "炒饭1.0015.6015.60").Skip(2).Take(3));
                Assert.Equal(2, text.Count(l => l == "牛肉面1.0018.0018.00"));
                Assert.Equal(2, text.Count(l => l == "牛肉面2.0014.4028.80"));
                Assert.Equal(new[] { "现金:60.00", "找零:31.20", "现金:-60.00", "找零:31.20" }, text.Where(l => l.StartsWith("现金:") || l.StartsWith("找零:")).Skip(1));
                Assert.Equal(new[] { "交易笔数:1", "商品数量:2.00", "销售金额:34.00" }, text.SkipWhile(l => !l.StartsWith("交易笔数")).Take(3));

                // 挂单 (FrmMainController.RemainProd): the sale is parked, then its 备货单 printed under the new order number
                CurrUserLogin.PosCode = "001";
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { CustType = "0" };
                CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo> { new RetailProdInfo { GoodsName = "牛肉面", Quantity = 2m, SalePrice = 18m, DscRate = 80m, SalePriceActual = 14.4m, Total = 28.8m }, new RetailProdInfo { GoodsName = "炒饭", Quantity = 1m, SalePrice = 15.6m, SalePriceActual = 15.6m, Total = 15.6m } };
                string message, orderNo;
                Assert.True(new RemainProdBC().RemainProdWrite(new RetailListProdView(), out message, out orderNo));
                print.PrintRemainProd(orderNo);
                text = printer.Lines("备货单").Select(l => PtyPrinter.Text(l).Replace(" ", "")).SkipWhile(l => l != "备货单").Where(l => !l.StartsWith("时间:") && !l.StartsWith("-")).ToList();
                Assert.Equal(new[] { "备货单", "单号:" + orderNo, "牛肉面x228.80", "炒饭x115.60", "合计:44.40" }, text.Take(5));
            }
        }

        /// <summary>Cashier 1001's shift from yesterday to now, as the close leaves it before printing, over the given tables emptied.</summary>
        private static BasicInfor Shift(DateTime now, params string[] tables)
        {
            DateTime login = DateTime.Today.AddDays(-1);
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            ServiceLocator.CurrentUser = new UserInfo { LoginName = "1001", LoginTime = login };
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in tables.Concat(new[] { "Pos_CashierWork" })) db.ExecuteCommand("DELETE FROM " + table);
            db.PosCashierWork.InsertOnSubmit(new PosCashierWork { localid = "w1", empcode = "1001", loginat = login, logoutat = now });
            return db;
        }

        /// <summary>A 58 mm serial printer on the pty, with the bill plan and one receipt copy.</summary>
        private static void BillPlanOn(PtyPrinter printer)
        {
            var config = new PosConfigS { BillPrint = new BillPrintS { PrintCount = 1, IsPrintHead = true, Head = "Demo Shop", FirstRow = "Thank you" }, ComPrint = new List<ComPrints> { new ComPrints { ID = "p1", Port = printer.Port, type = "0" } } };
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Config");
            db.PosConfig.InsertOnSubmit(new PosConfig { localid = "c", id = 1, packagename = "printconfig.pos", config = JsonConvert.SerializeObject(config), isdeleted = false });
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt { PosConfig = config };
            CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans = new List<PosPrintPlan> { new PosPrintPlan { plantype = 0, isPrintBill = 1, printtype = 1, posprintid = "p1", iscancle = false } };
        }

        [Fact]
        public void OrderBillIsFormattedOnThePrinterOfTheBillPlan()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), before = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(Path.Combine(folder, "Database"));
            var printer = new PtyPrinter();
            string port = printer.Port;
            Directory.SetCurrentDirectory(folder);
            try
            {
                // The database where PosPrintControlBc opens it: the program folder's Database\BasicInfor.db.
                var db = new BasicInfor(new SQLiteConnection(string.Format("Data Source =\"{0}\";", folder + "\\Database\\BasicInfor.db")));
                var config = new PosConfigS { BillPrint = new BillPrintS { PrintCount = 1, IsPrintHead = true, Head = "Demo Shop", FirstRow = "Thank you" }, ChudaPrint = new ChudaPrintS { PrintCount = 1, PrintType = 1, IsPrintHead = true }, ComPrint = new List<ComPrints> { new ComPrints { ID = "p1", Port = port, type = "1" } } };
                db.PosConfig.InsertOnSubmit(new PosConfig { localid = "c", id = 1, packagename = "printconfig.pos", config = JsonConvert.SerializeObject(config), isdeleted = false });
                db.PosPrintPlan.InsertOnSubmit(new PosPrintPlan { localid = "b", planname = "bill", plantype = 0, isPrintBill = 1, printtype = 1, posprintid = "p1", iscancle = false, bottomblank = 0, leftmargin = 0 });
                db.PosPrintPlan.InsertOnSubmit(new PosPrintPlan { localid = "k", planname = "kitchen", plantype = 1, isPrintBill = 1, printtype = 1, posprintid = "p1", iscancle = false });
                db.SubmitChanges();

                var order = new OrderDal.PosOrderInfo { ordercode = "WM20240501001", createat = new DateTime(2024, 5, 1, 12, 0, 0), ordermode = 6, totalamount = 43m, deliverFee = 5m, receivedamount = 40m, paystatus = 1, consignee = "Li", mobilephone = "13800000001", address = "1 Road" };
                var details = new List<OrderDal.PosOrderDetail> { new OrderDal.PosOrderDetail { goodsinfoname = "Noodles", salepriceactual = 19m, quantity = 2m, tasteName = "spicy" } };
                new OrderPrint.PosPrintController.PosPrintController().OrderPrint(order, details, "");
                new OrderPrint.PosPrintController.PosPrintController().ChudaOrder(order, details, 1, "厨打单");

                var lines = printer.Lines("厨打单-美团").Select(PtyPrinter.Text).ToList();
                Assert.Contains(lines, l => l.Contains("Demo Shop"));
                Assert.Contains(lines, l => l.Contains("WM20240501001"));
                Assert.Contains(lines, l => l.Contains("Noodles") && l.Contains("38"));
                Assert.Contains(lines, l => l.Contains("spicy"));
                Assert.Contains(lines, l => l.Contains("40"));
                Assert.Single(lines, l => l.Contains("Thank you"));
                Assert.Equal(2, lines.Count(l => l.Contains("Noodles")));
                Assert.Contains(lines, l => l.Contains("厨打单-美团"));
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
                printer.Dispose();
            }
        }

        /// <summary>A kitchen plan's goods saved while another connection reads the database (so the commit finds it locked):
        /// the save fails to its caller, and the same goods saved again once the reader is done are linked to the plan.</summary>
        [Fact]
        public void PlanGoodsSavedWhileTheDatabaseIsLockedFailAndAreSavedByTheNextSave()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_PrintPlan_Good_r");
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            var bc = new PosConfigBC();
            bc.InitPrintPlan();
            var goods = new List<PosPrintPlanGoodr> { new PosPrintPlanGoodr { chooseid = 21, idtype = 2, choosename = "Tea" } };
            using (var reader = (SQLiteConnection)ReadAllOpt.GetConnectionNew())
            {
                reader.Open();
                var read = reader.CreateCommand();
                read.CommandText = "BEGIN; SELECT COUNT(*) FROM Pos_PrintPlan_Good_r;";
                read.ExecuteScalar();
                // the commit waits for the reader as long as SQLite's busy timeout (30 s), then fails
                Assert.Throws<SQLiteException>(() => bc.DeletePosPrintPlanGoodsR(goods, new PosPrintPlan { localid = "plan1" }));
                read.CommandText = "ROLLBACK";
                read.ExecuteNonQuery();
            }

            bc.DeletePosPrintPlanGoodsR(goods, new PosPrintPlan { localid = "plan1" });

            var links = new BasicInfor(ReadAllOpt.GetConnectionNew()).PosPrintPlanGoodr.ToList();
            Assert.Equal(new[] { "Tea plan1 " + goods[0].localid }, links.Select(g => g.choosename + " " + g.newplanid + " " + g.localid));
        }

        /// <summary>The hand-over detail's reversal rows of goods and set meals given back (退货, negative quantities) show what
        /// was paid back, as their sold rows show what was paid: here 20% off, so less than the list price.</summary>
        [Fact]
        public void HandOverDetailReversalRowsShowWhatWasPaidBack()
        {
            using (var printer = new PtyPrinter())
            {
                BillPlanOn(printer);
                DateTime now = DateTime.Now;
                var db = Shift(now, "Goods", "Pos_Sale", "Pos_Sale_Detail");
                db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Tea", saleprice = 12m });
                db.Package.InsertOnSubmit(new Package { localid = "p906", id = 906, packagecode = "P906", packagename = "SetB", saleprice = 30m });
                db.PosSale.InsertAllOnSubmit(new[]
                {
                    new PosSale { id = "s1", salecode = "S1", totalamount = 54m, discountamount = 10.8m, receivedamount = 43.2m, createat = now },
                    new PosSale { id = "s2", salecode = "S2", totalamount = -42m, discountamount = -8.4m, receivedamount = -33.6m, createat = now },
                });
                // two teas and a set meal sold at 80%, then a tea and the set meal given back at the same 80%
                db.PosSaleDetail.InsertAllOnSubmit(new[]
                {
                    new PosSaleDetail { localid = "d1", saleid = "s1", goodsid = 1, quantity = 2m, totalamount = 24m, receivedamount = 19.2m, packageid = 0, createat = now },
                    new PosSaleDetail { localid = "d2", saleid = "s1", goodsid = 0, ispackage = true, packageid = 906, quantity = 1m, totalamount = 30m, receivedamount = 24m, createat = now },
                    new PosSaleDetail { localid = "d3", saleid = "s2", goodsid = 1, quantity = -1m, totalamount = -12m, receivedamount = -9.6m, packageid = 0, isrefund = true, createat = now },
                    new PosSaleDetail { localid = "d4", saleid = "s2", goodsid = 0, ispackage = true, packageid = 906, quantity = -1m, totalamount = -30m, receivedamount = -24m, isrefund = true, createat = now },
                });
                db.SubmitChanges();
                try
                {
                    new PosPrintController().TransferPrint(1, new List<PosPrintPayment>(), new List<TransferPaymentPrintRecord>(), null, null);
                    var lines = printer.Lines("交班对账明细表").Select(l => PtyPrinter.Text(l).Replace(" ", "")).SkipWhile(l => !l.StartsWith("交班对账明细表")).ToList();
                    Assert.Equal(new[] { "Tea29.6019.20", "Tea-19.60-9.60" }, lines.Where(l => l.StartsWith("Tea")));
                    Assert.Equal(new[] { "SetB124.0024.00", "SetB-124.00-24.00" }, lines.Where(l => l.StartsWith("SetB")));
                    Assert.Contains("合计:9.60", lines);
                }
                finally
                {
                    db.ExecuteCommand("DELETE FROM Package WHERE local_id = {0}", "p906");
                }
            }
        }
    }

    /// <summary>
    /// A serial receipt printer, stood in for as the README says: a pseudo-terminal made by socat at Port, which appends what
    /// it receives to a file (the test process runs with the modem-line library stubs/ModemLines preloaded, as SerialPort needs).
    /// </summary>
    internal sealed class PtyPrinter : IDisposable
    {
        public readonly string Port;
        private readonly string file;
        private readonly Process socat;

        public PtyPrinter()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Port = Path.Combine(folder, "ttyUSB0");
            file = Path.Combine(folder, "print.bin");
            socat = Process.Start(new ProcessStartInfo("socat", "-u pty,raw,echo=0,link=" + Port + " OPEN:" + file + ",creat,append") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(Port); i++) Thread.Sleep(100);
        }

        /// <summary>The lines printed, decoded from GB2312 with their ESC/POS size commands (GS ! n); waits for a line holding
        /// text, then until socat has written the rest.</summary>
        public string[] Lines(string text)
        {
            byte[] bytes = new byte[0], before = null;
            for (int i = 0; i < 100 && (before == null || before.Length != bytes.Length); i++, Thread.Sleep(200))
            {
                if (before != null || Encoding.GetEncoding("GB2312").GetString(bytes).Contains(text)) before = bytes;
                if (File.Exists(file)) bytes = File.ReadAllBytes(file);
            }
            return Encoding.GetEncoding("GB2312").GetString(bytes).Split('\n');
        }

        /// <summary>A printed line without its ESC/POS commands.</summary>
        public static string Text(string line)
        {
            return Regex.Replace(line, "\x1d[!V].", "");
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
        }
    }
}
