using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosTableView;
using CloudService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>A table's order put down through PosCalculate (restaurant mode) on the POS database, and moved to another table from the table detail.</summary>
    public class TableOrderTests
    {
        [Fact]
        public void TableOpenedAndOrderedOnKeepsItsLines()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale_Order");
            db.ExecuteCommand("DELETE FROM Pos_Sale__Order_Detail");
            db.ExecuteCommand("DELETE FROM Goods");
            db.Goods.InsertAllOnSubmit(new[] { new Goods { localid = "g1", id = 1, goodsname = "Noodles" }, new Goods { localid = "g2", id = 2, goodsname = "Tea" }, new Goods { localid = "g3", id = 3, goodsname = "Rice" } });
            db.SubmitChanges();
            CurrUserLogin.CurrentUserRight = null;
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            ReadAllOpt.InitParam();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            CurrUserLogin.PosCode = "001";
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0001", TableId = 5, DeskNo = "A5", PeopleAmount = 2, TableopenAt = new DateTime(2024, 5, 3, 12, 0, 0) };
            Func<int, string, decimal, RetailProdInfo> line = (id, name, qty) => new RetailProdInfo { GoodsId = id, GoodsName = name, Quantity = qty, SalePrice = 10m, SalePriceActual = 10m, Total = 10m * qty };

            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { line(1, "Noodles", 2), line(2, "Tea", 1) }));
            // The table opened again: its order is bound back into the till (the lines keep their detail ids), one more line is ordered.
            PosSaleOrder open = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Single(o => o.salecode == "T0001");
            PosCalculate.BindingData(open, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(d => d.saleid == open.id).ToList());
            CurrUserLogin.CurrRetailProdInfo.Add(line(3, "Rice", 1));
            Assert.True(PosCalculate.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo));

            var read = new BasicInfor(ReadAllOpt.GetConnectionNew());
            PosSaleOrder order = read.PosSaleOrder.Single(o => o.salecode == "T0001");
            Assert.Equal(5, order.tableid);
            Assert.Equal(new[] { "Noodles", "Rice", "Tea" }, read.PosSaleOrderDetail.Where(d => d.saleid == order.id).ToList().Select(d => d.datailname).OrderBy(n => n));
            Assert.Equal(new[] { "Noodles", "Rice", "Tea" }, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(d => d.saleid == order.id).Select(d => d.datailname).OrderBy(n => n));
        }

        /// <summary>A table's bill settled at once: Tea, whose parent goods is gone, and a set meal of 10.00 whose parts, listed at 1.00 and 2.00, leave a cent over.</summary>
        [Fact]
        public void ABillSettledAtOnceIsSavedWithItsSetMealAndAChildGoods()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment", "Pos_Sale_Order", "Pos_Sale__Order_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods> { new Goods { id = 1, goodsname = "Tea", parentid = 50 } };
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(new HistLsPayDetailEntityInfo { PayType = "CSH", PayName = "现金", PayTotal = 20m, ExchgRate = 1, IsNeedInsert = true });
            var lines = new List<RetailProdInfo>
            {
                new RetailProdInfo { GoodsId = 1, GoodsName = "Tea", Quantity = 1, SalePrice = 10m, PrimeSalePrice = 10m, SalePriceActual = 10m, DscRate = 100, Total = 10m },
                new RetailProdInfo { IsPackage = true, GoodsId = 100, GoodsName = "Set", Quantity = 1, SalePrice = 10m, PrimeSalePrice = 10m, SalePriceActual = 10m, DscRate = 100, Total = 10m,
                    GoodTemps = new List<GoodTemp> { new GoodTemp { Id = 2, ProdName = "Rice", Amount = 1, SalePrice = 1m }, new GoodTemp { Id = 3, ProdName = "Soup", Amount = 1, SalePrice = 2m } } },
            };
            PosCalculate.CalTotal(false, lines);
            Assert.True(PosCalculate.SaveSaleInfo(0, lines, true));
            PosSale sale = db.PosSale.Single(s => s.salecode == "T0001");
            List<PosSaleDetail> details = db.PosSaleDetail.Where(d => d.saleid == sale.id).ToList();
            Assert.Equal(new[] { "Rice", "Set", "Soup", "Tea" }, details.Select(d => d.datailname).OrderBy(n => n));
            Assert.Equal(10m, details.Where(d => d.packageid == 100 && d.goodsid != 0).Sum(d => d.totalamount));
        }

        [Fact]
        public void DirectBillOfATableOrderSavesItsChangedLines()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale_Order", "Pos_Sale__Order_Detail", "Goods" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Noodles" });
            db.SubmitChanges();
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0002", TableId = 5, DeskNo = "A5", PeopleAmount = 2, TableopenAt = DateTime.Now };
            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { new RetailProdInfo { GoodsId = 1, GoodsName = "Noodles", Quantity = 2, SalePrice = 10m, SalePriceActual = 10m, Total = 20m } }));
            PosSaleOrder open = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Single(o => o.salecode == "T0002");
            PosCalculate.BindingData(open, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(d => d.saleid == open.id).ToList());
            // Half a bowl is returned before the table pays: the placed line is written again by the direct bill (直接结账).
            RetailProdInfo noodles = CurrUserLogin.CurrRetailProdInfo.Single();
            noodles.Quantity = 1.5m;
            noodles.ReFundAmount = 0.5m;

            var args = new object[] { new PosSaleOrder(), new List<PosSaleOrderDetail>(), true };
            typeof(FormMain).GetMethod("GetOrderInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new FormMain(), args);

            PosSaleOrderDetail saved = new BasicInfor(ReadAllOpt.GetConnectionNew()).PosSaleOrderDetail.Single(d => d.saleid == open.id);
            Assert.Equal(new[] { 1.5m, 0.5m }, new[] { saved.quantity, saved.refundamount.GetValueOrDefault() });
        }

        /// <summary>A table's add-on bill (续单) settled at once (直接结账) whose first sale is not in the till: nothing is settled, and the
        /// table's line and sale number stay in the till.</summary>
        [Fact]
        public void DirectBillOfAnAddOnWithoutItsSaleLeavesTheTillAsItWas()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale", "Pos_Sale_Order", "Pos_Sale__Order_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0003", TableId = 5, DeskNo = "A5", PeopleAmount = 2, TableopenAt = DateTime.Now, IsInXudan = true };
            CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsId = 1, GoodsName = "Noodles", Quantity = 1, SalePrice = 10m, SalePriceActual = 10m, Total = 10m });

            new FormMain().btnDirectBill_Click(null, EventArgs.Empty);

            Assert.Equal(new[] { "Noodles" }, CurrUserLogin.CurrRetailProdInfo.Select(p => p.GoodsName));
            Assert.Equal(new[] { "T0003", "001" }, new[] { CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.PosCode });
        }

        [Fact]
        public void ATableBillWithASetMealKeepsTheSetMealsPriceOnItsOwnLine()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment", "Pos_Sale_Order", "Pos_Sale__Order_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(new HistLsPayDetailEntityInfo { PayType = "CSH", PayName = "现金", PayTotal = 10m, ExchgRate = 1, IsNeedInsert = true });
            var lines = new List<RetailProdInfo> { new RetailProdInfo { IsPackage = true, GoodsId = 100, GoodsName = "Set", Quantity = 1, SalePrice = 10m, PrimeSalePrice = 10m, SalePriceActual = 10m, DscRate = 100, Total = 10m, Status = 1,
                GoodTemps = new List<GoodTemp> { new GoodTemp { Id = 2, ProdName = "Rice", Amount = 1, SalePrice = 1m }, new GoodTemp { Id = 3, ProdName = "Soup", Amount = 1, SalePrice = 2m } } } };
            PosCalculate.CalTotal(false, lines);
            Assert.True(PosCalculate.SaveSaleInfo(0, lines, false));
            List<PosSaleDetail> details = db.PosSaleDetail.ToList();
            Assert.Equal(new[] { 10m, 10m }, new[] { details.Single(d => d.goodsid == 0).totalamount, details.Where(d => d.goodsid != 0).Sum(d => d.totalamount) });
        }

        /// <summary>A table's set meal put down (下单) while the bill stays open: it goes to the order's lines only, none to the sale lines.</summary>
        [Fact]
        public void ASetMealPutDownOnAnOpenBillWritesNoSaleLine()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale_Detail", "Pos_Sale_Order", "Pos_Sale__Order_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { new RetailProdInfo { IsPackage = true, GoodsId = 100, GoodsName = "Set", Quantity = 1, SalePrice = 10m, PrimeSalePrice = 10m, SalePriceActual = 10m, DscRate = 100, Total = 10m,
                GoodTemps = new List<GoodTemp> { new GoodTemp { Id = 2, ProdName = "Rice", Amount = 1, SalePrice = 1m }, new GoodTemp { Id = 3, ProdName = "Soup", Amount = 1, SalePrice = 2m } } } }));
            Assert.Contains("Set", db.PosSaleOrderDetail.Select(d => d.datailname).ToList());
            Assert.Empty(db.PosSaleDetail.ToList());
        }

        /// <summary>A table's order put down again with a wallet payment the cloud refuses (the member's balance is short) and the retry
        /// cancelled: the table keeps its order and its lines in the till.</summary>
        [Fact]
        public void AnOrderPutDownAgainWithARefusedWalletPaymentStaysOnItsTable()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale_Order", "Pos_Sale__Order_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
            CurrUserLogin.CurrSaleTradeInfo.TableId = 1;
            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { new RetailProdInfo { GoodsId = 1, GoodsName = "Noodles", Quantity = 1, SalePrice = 10m, SalePriceActual = 10m, Total = 10m } }));
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(new HistLsPayDetailEntityInfo { PayType = "HYQB", PayName = "储值", PayTotal = 500m, VipID = 1, ExchgRate = 1, IsNeedInsert = true });
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => Application.OpenForms.OfType<PaymentInfoDialog>().Where(f => f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
            string dataFile;
            using (TestCloud.Start(out dataFile))
            {
                timer.Start();
                Assert.False(PosCalculate.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo));
                timer.Stop();
            }
            PosSaleOrder order = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Single(o => o.tableid == 1);
            Assert.Equal("T0001", order.salecode);
            Assert.Equal(new[] { "Noodles" }, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(d => d.saleid == order.id).Select(d => d.datailname));
        }

        [Fact]
        public void AnOrderMovedOntoAnOpenTableAsksFirstAndJoinsItsOrders()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale_Order", "Pos_Sale__Order_Detail", "Pos_Table", "Goods" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Noodles" });
            db.PosTable.InsertAllOnSubmit(new[] { new PosTable { localid = "t1", id = 1, code = "A01", name = "A1", status = 1, isdeleted = false }, new PosTable { localid = "t2", id = 2, code = "A02", name = "A2", status = 1, isdeleted = false } });
            db.SubmitChanges();
            SaleScreenTests.LogIn("001", true);
            CurrUserLogin.CurrReadAllOpt.clientls = new ClientListen();
            // A1 and A2 each hold an open order, placed as the ordering screen's 落单 places it.
            foreach (int table in new[] { 1, 2 })
            {
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "M000" + table, TableId = table, DeskNo = "A" + table, PeopleAmount = 2, TableopenAt = DateTime.Now };
                Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { new RetailProdInfo { GoodsId = 1, GoodsName = "Noodles", Quantity = table, SalePrice = 10m, SalePriceActual = 10m, Total = 10m * table } }));
            }
            CurrUserLogin.CurrReadAllOpt.RefreshTable();
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));

            // A1's row 转台: the new table code A02 is entered, and A2 being open, the move is asked first.
            string asked = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var confirm = Application.OpenForms.OfType<FrmConfirmDialog>().FirstOrDefault(f => f.Visible);
                var change = Application.OpenForms.OfType<PosTableInfoChange>().FirstOrDefault(f => f.Visible);
                if (confirm != null && asked == null)
                {
                    asked = string.Join("|", all(confirm).Select(c => c.Text));
                    confirm.BeginInvoke(new Action(() => ((Button)confirm.Controls.Find("btnOk", true)[0]).PerformClick()));
                }
                else if (confirm == null && change != null && change.txtTableAmount.Text == "")
                {
                    change.txtTableAmount.Text = "A02";
                    change.BeginInvoke(new Action(() => all(change).OfType<Button>().Single(b => b.Text == "确定").PerformClick()));
                }
            };
            using (var detail = new TableDetail { PosTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Single(t => t.Id == 1) })
            {
                detail.SetInit();
                detail.Show();
                timer.Start();
                ((Button)all(detail).OfType<PosSaleInfoShow>().Single().Controls.Find("btnZhuanTai", true)[0]).PerformClick();
                timer.Stop();
                Assert.Empty(all(detail).OfType<PosSaleInfoShow>());
            }

            Assert.Contains("该桌台已开台，是否继续？", asked);
            Assert.Equal(new[] { 2, 2 }, new BasicInfor(ReadAllOpt.GetConnectionNew()).PosSaleOrder.OrderBy(o => o.salecode).Select(o => o.tableid).ToList());
            Assert.Equal(new[] { 0, 1 }, CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.OrderBy(t => t.Id).Select(t => t.TableStatus));
            using (var detail = new TableDetail { PosTable = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Single(t => t.Id == 2) })
            {
                detail.SetInit();
                Assert.Equal(new[] { "M0001", "M0002" }, all(detail).OfType<PosSaleInfoShow>().Select(r => r.PosSaleInfoForTable.SaleCode).OrderBy(c => c));
            }
        }

        /// <summary>A scan-to-order order for table A01, paid later, booked onto the table by the order scan (OrderAutoPrint): its line given
        /// free of charge adds nothing to the table's bill.</summary>
        [Fact]
        public void ScannedOrderBookedOntoItsTableChargesNothingForAFreeLine()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale_Order", "Pos_Sale__Order_Detail", "Pos_Table", "Goods" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertAllOnSubmit(new[] { new Goods { localid = "g1", id = 1, goodsname = "Noodles", saleprice = 18m, memprice = 18m, memprice2 = 18m, ispricetag = false }, new Goods { localid = "g2", id = 2, goodsname = "Tea", saleprice = 5m, memprice = 5m, memprice2 = 5m, ispricetag = false } });
            db.PosTable.InsertOnSubmit(new PosTable { localid = "t1", id = 1, code = "A01", name = "A1", status = 1, isdeleted = false });
            db.SubmitChanges();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json")));
            data["tables"]["OrderInfo"] = new JArray(new JObject { ["id"] = 1, ["orderCode"] = "WX001", ["orderMode"] = 1, ["orderStatus"] = 1, ["payStatus"] = 0, ["payWay"] = 5, ["tableCode"] = "A01", ["createAt"] = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"), ["totalAmount"] = 18m });
            data["tables"]["OrderDetail"] = new JArray(
                new JObject { ["id"] = 1, ["orderInfoId"] = "1", ["goodsId"] = 1, ["goodsName"] = "Noodles", ["salePrice"] = 18m, ["quantity"] = 1m, ["totalAmount"] = 18m },
                new JObject { ["id"] = 2, ["orderInfoId"] = "1", ["goodsId"] = 2, ["goodsName"] = "Tea", ["salePrice"] = 5m, ["quantity"] = 2m, ["totalAmount"] = 0m, ["isFreeOfCharge"] = true });
            File.WriteAllText(Path.Combine(folder, "seed.json"), data.ToString());
            int port = TestCloud.FreePort();
            using (var server = new CloudServer(port, Path.Combine(folder, "cloud.json"), Path.Combine(folder, "seed.json")))
            {
                server.Start();
                PosServiceConfig.PosHome = "http://127.0.0.1:";
                PosServiceConfig.PosServicePort = port.ToString();
                TakenInfo.PosRegisterEd = new PosRegister { client_id = "demo-pos-001", client_secret = "demo-secret-001" };
                SaleScreenTests.LogIn("001", true);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder = 1;
                CurrUserLogin.CurrReadAllOpt.RefreshTable();
                new OrderAutoPrint().SetInit(new BasicInfor(ReadAllOpt.GetConnectionNew()));
                // the order is acknowledged (已接单, status 2) on a thread of its own: the cloud stays up until it shows so
                int total = 0;
                for (int i = 0; i < 50 && DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(DateTime.Now.AddHours(-1), DateTime.Now, 1, "100"), ref total).Single().orderstatus != 2; i++) System.Threading.Thread.Sleep(100);
            }
            Directory.Delete(folder, true);
            PosSaleOrder order = new BasicInfor(ReadAllOpt.GetConnectionNew()).PosSaleOrder.Single();
            Assert.Equal(1, order.tableid);
            Assert.Equal(18m, order.totalamount);
        }

        /// <summary>An accepted, paid dine-in order of table A01 whose Noodles are on the table's open bill: its tickets printed again
        /// from the order screen (打印) leave the bill as it was.</summary>
        [Fact]
        public void AnAcceptedTableOrderPrintedAgainIsNotBookedAgain()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale_Order", "Pos_Sale__Order_Detail", "Pos_Table", "Goods" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Noodles", saleprice = 18m, memprice = 18m, memprice2 = 18m, ispricetag = false });
            db.PosTable.InsertOnSubmit(new PosTable { localid = "t1", id = 1, code = "A01", name = "A1", status = 1, isdeleted = false });
            // the bill's upload, on a thread of its own, reads the till's cloud account from here
            db.ExecuteCommand("DELETE FROM PosOpt WHERE Ftype = {0} AND OptName IN ({1}, {2})", "1", "Client_Id", "Client_Secret");
            db.PosOpt.InsertAllOnSubmit(new[] { new PosOpt { Ftype = "1", OptName = "Client_Id", OptValue = "demo-pos-001" }, new PosOpt { Ftype = "1", OptName = "Client_Secret", OptValue = "demo-secret-001" } });
            db.SubmitChanges();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json")));
            data["tables"]["OrderInfo"] = new JArray(new JObject { ["id"] = 1, ["orderCode"] = "WX001", ["orderMode"] = 0, ["orderStatus"] = 2, ["payStatus"] = 1, ["tableCode"] = "A01", ["createAt"] = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"), ["totalAmount"] = 18m });
            data["tables"]["OrderDetail"] = new JArray(new JObject { ["id"] = 1, ["orderInfoId"] = "1", ["goodsId"] = 1, ["goodsName"] = "Noodles", ["salePrice"] = 18m, ["quantity"] = 1m, ["totalAmount"] = 18m });
            File.WriteAllText(Path.Combine(folder, "seed.json"), data.ToString());
            int port = TestCloud.FreePort();
            using (var server = new CloudServer(port, Path.Combine(folder, "cloud.json"), Path.Combine(folder, "seed.json")))
            {
                server.Start();
                PosServiceConfig.PosHome = "http://127.0.0.1:";
                PosServiceConfig.PosServicePort = port.ToString();
                SaleScreenTests.LogIn("001", true);
                CurrUserLogin.CurrReadAllOpt.RefreshTable();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "W0001", TableId = 1, DeskNo = "A1", PeopleAmount = 2, TableopenAt = DateTime.Now, PosOrderId = "1" };
                Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { new RetailProdInfo { GoodsId = 1, GoodsName = "Noodles", Quantity = 1, SalePrice = 18m, SalePriceActual = 18m, Total = 18m } }));
                TakenInfo.PosRegisterEd = new PosRegister { client_id = "demo-pos-001", client_secret = "demo-secret-001" };
                Action<Func<bool>> until = done => { for (int i = 0; i < 100 && !done(); i++, System.Threading.Thread.Sleep(50)) Application.DoEvents(); };
                using (var host = new Form { Width = 1024, Height = 768 })
                {
                    var screen = new OrderMain { Dock = DockStyle.Fill };
                    host.Controls.Add(screen);
                    host.Show();
                    screen.SetInit();
                    screen.BindEvent();
                    screen.LOadData();
                    until(() => screen.dataGridView1.Rows.Count == 1);
                    screen.dataGridView1.CurrentCell = screen.dataGridView1.Rows[0].Cells[1];
                    until(() => screen.detailGridView.Rows.Count > 0);
                    Assert.Equal("打印", screen.btnall.Text);
                    // the reprint ends by drawing the order list again, on new rows
                    screen.dataGridView1.Rows[0].Tag = "before";
                    screen.btnall.PerformClick();
                    until(() => screen.dataGridView1.Rows.Count == 1 && screen.dataGridView1.Rows[0].Tag == null);
                }
            }
            Directory.Delete(folder, true);
            var read = new BasicInfor(ReadAllOpt.GetConnectionNew());
            PosSaleOrder order = read.PosSaleOrder.Single();
            Assert.Equal(new[] { "Noodles 1" }, read.PosSaleOrderDetail.Where(d => d.saleid == order.id).ToList().Select(d => d.datailname + " " + d.quantity.ToString("0")));
        }
    }
}
