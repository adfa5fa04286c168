using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using CloudService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The shop's jobs the POS sends to the cloud stand-in through PosApi and its BCs: tables, stock, backup, sale numbers, third-party payments, activation.</summary>
    public class CloudShopTests : IDisposable
    {
        private readonly string dataFile;
        private readonly CloudServer server;

        public CloudShopTests()
        {
            server = TestCloud.Start(out dataFile);
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "0012612130001" };
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierCode = "1001", CashierName = "Ann" };
            CurrUserLogin.PosCode = "001";
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete(dataFile);
        }

        private JArray Table(string name)
        {
            return (JArray)JObject.Parse(File.ReadAllText(dataFile))["tables"][name];
        }

        [Fact]
        public void AreaAndTableSavedOnThePosAreDownloadedAndDeleted()
        {
            int area = (int)JObject.Parse(PosApi.AddOrUpdateArea("二楼"))["data"]["id"];
            JObject saved = JObject.Parse(PosApi.AddOrUpdateTable(new PosTable { name = "B1", code = "B01", num = 2, status = 1, areaid = area }));
            Assert.True((bool)saved["isSuccess"]);

            List<PosTable> tables = DowloadBaseDate.GetNewData("BranchTable", true).Cast<PosTable>().ToList();
            Assert.Equal(new[] { "A1", "A2", "B1" }, tables.Select(t => t.name));
            Assert.Equal(area, tables.Last().areaid);
            Assert.Contains(DowloadBaseDate.GetNewData("BranchArea", true).Cast<PosArea>(), a => a.name == "二楼");

            Assert.True((bool)JObject.Parse(PosApi.DelTableById(tables.Last().id.ToString()))["isSuccess"]);
            Assert.True(DowloadBaseDate.GetNewData("BranchTable", true).Cast<PosTable>().Single(t => t.name == "B1").isdeleted);
        }

        private static List<RetailProdInfo> Lines(int goodsId, decimal quantity, decimal price)
        {
            return new List<RetailProdInfo> { new RetailProdInfo { GoodsId = goodsId, Quantity = quantity, TakeOutPrice = price } };
        }

        [Fact]
        public void PurchasesSentAreListedAsStockInOrders()
        {
            PosApi.SaveStoreOrder(Lines(1, 2, 6m), 1);
            PosApi.SaveStoreOrder(Lines(1, 2, 8m), 1);
            PosApi.SaveStoreOrder(Lines(1, 1, 8m), 2);

            JArray bought = (JArray)JObject.Parse(new InventoryReportBc().QueryOrderPagesIn(DateTime.Today, DateTime.Today.AddDays(1), 1, 100))["data"]["rows"];
            Assert.Equal(new[] { 12m, 16m }, bought.Select(x => (decimal)x["amount"]));
            Assert.Equal("1001", (string)bought[0]["empCode"]);
        }

        [Fact]
        public void StockInOrdersAreListedPageByPage()
        {
            PosApi.SaveStoreOrder(Lines(1, 2, 6m), 1);
            PosApi.SaveStoreOrder(Lines(1, 2, 8m), 1);

            JArray second = (JArray)JObject.Parse(new InventoryReportBc().QueryOrderPagesIn(DateTime.Today, DateTime.Today.AddDays(1), 2, 1))["data"]["rows"];
            Assert.Equal(new[] { 16m }, second.Select(x => (decimal)x["amount"]));
        }

        [Fact]
        public void DownloadedGoodsKeepTheirOwnDiscountFlag()
        {
            // 牛肉面 counts for points but takes no discount
            JObject shop = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json")));
            shop["tables"]["Goods"][0]["isDsc"] = false;
            string file = Path.GetTempFileName();
            File.WriteAllText(file, shop.ToString());
            int port = TestCloud.FreePort();
            using (var own = new CloudServer(port, file, null))
            {
                own.Start();
                PosServiceConfig.PosServicePort = port.ToString();
                Assert.False(DowloadBaseDate.GetNewData("Goods", true).Cast<Goods>().Single(g => g.goodsname == "牛肉面").isdsc);
            }
            File.Delete(file);
            // the download queued these goods for a commit (DowloadBaseDate.CommitData) that this test does not make
            object queue = typeof(DowloadBaseDate).GetField("posWebBc", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var batches = (System.Collections.IList)typeof(PosWebBC).GetField("_syncInfos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
            batches.RemoveAt(batches.Count - 1);
        }

        [Fact]
        public void AFirstSyncLinksPackageGroupsAndItemsAndKeepsConfigValues()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Package", "Package_Group", "Package_Group_Goods", "Pos_Config" }) db.ExecuteCommand("DELETE FROM " + table + " WHERE id = 9001");
            // packages, their groups and the groups' items come in one batch, as a first download brings them
            var bc = new PosWebBC();
            bc.SyncEmployee(new List<object> { new Package { id = 9001, packagename = "双人餐" } }, "2026-01-01 00:00:00", "Tests", true);
            bc.SyncEmployee(new List<object> { new PackageGroup { id = 9001, packageid = 9001 } }, "2026-01-01 00:00:00", "Tests", true);
            bc.SyncEmployee(new List<object> { new PackageGroupGoods { id = 9001, groupid = 9001, goodsid = 1 } }, "2026-01-01 00:00:00", "Tests", true);
            bc.SyncEmployee(new List<object> { new PosConfig { id = 9001, config = "menu" } }, "2026-01-01 00:00:00", "Tests", true);
            bc.SyncEmployee();

            var check = new BasicInfor(ReadAllOpt.GetConnectionNew());
            PackageGroup group = check.PackageGroup.Single(g => g.id == 9001);
            Assert.Equal(check.Package.Single(p => p.id == 9001).localid, group.parentlocalid);
            Assert.Equal(group.localid, check.PackageGroupGoods.Single(g => g.id == 9001).parentlocalid);
            Assert.Equal("menu", check.PosConfig.Single(c => c.id == 9001).config);
            foreach (string table in new[] { "Package", "Package_Group", "Package_Group_Goods", "Pos_Config" }) db.ExecuteCommand("DELETE FROM " + table + " WHERE id = 9001");
            db.ExecuteCommand("DELETE FROM Pos_Download WHERE tablename = {0}", "Tests");
        }

        [Fact]
        public void ALaterSyncMarksAnEmployeeDeletedAndKeepsThePackageSelfLink()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Employee WHERE id = 9001");
            db.ExecuteCommand("DELETE FROM Package WHERE id = 9001");
            db.PosEmployee.InsertOnSubmit(new PosEmployee { localid = "e9001", id = 9001, code = "9001", loginname = "9001", passwordforlocal = "123456", isdeleted = false });
            db.Package.InsertOnSubmit(new Package { localid = "p9001", parentlocalid = "p9001", id = 9001, packagename = "双人餐" });
            db.SubmitChanges();
            // head office has since deleted the employee and renamed the package
            var bc = new PosWebBC();
            bc.SyncEmployee(new List<object> { new PosEmployee { id = 9001, code = "9001", loginname = "9001", passwordforlocal = "123456", isdeleted = true } }, "2026-01-02 00:00:00", "Tests", false);
            bc.SyncEmployee(new List<object> { new Package { id = 9001, packagename = "三人餐" } }, "2026-01-02 00:00:00", "Tests", false);
            bc.SyncEmployee();

            var check = new BasicInfor(ReadAllOpt.GetConnectionNew());
            Assert.True(check.PosEmployee.Single(e => e.id == 9001).isdeleted);
            Assert.Equal("p9001", check.Package.Single(p => p.id == 9001).parentlocalid);
            db.ExecuteCommand("DELETE FROM Pos_Employee WHERE id = 9001");
            db.ExecuteCommand("DELETE FROM Package WHERE id = 9001");
            db.ExecuteCommand("DELETE FROM Pos_Download WHERE tablename = {0}", "Tests");
        }

        [Fact]
        public void PackingMovesStockAtItsCostAndIsInTheStockAccount()
        {
            PosApi.SaveStoreOrder(Lines(1, 2, 6m), 1);
            Assert.Equal("SUCCESS", (string)JObject.Parse(PosApi.GoodsPackageIn(1, 2m, 2, 4m))["result"]);

            JArray stock = (JArray)JObject.Parse(new InventoryReportBc().QueryStorePager(1, 20, null))["data"]["rows"];
            Assert.Equal(new[] { "牛肉面 0 6", "炒饭 4 3" }, stock.Select(x => x["goodsName"] + " " + (decimal)x["quantity"] + " " + (decimal)x["avgAmount"]));
            JArray account = (JArray)JObject.Parse(new InventoryReportBc().QueryStoreAccountPager(DateTime.Today, DateTime.Today.AddDays(1), 1, 100))["data"]["rows"];
            Assert.Equal(new[] { 3, 9, 8 }, account.Select(x => (int)x["occurType"]));
            Assert.Equal("FAILURE", (string)JObject.Parse(PosApi.GoodsPackageOut(1, 1m, 99, 1m))["result"]);
        }

        [Fact]
        public void SettingsBackupIsRecoveredByItsCodeAndTheShopDateIsServed()
        {
            CurrUserLogin.BranchId = 1;
            CurrUserLogin.PosTenantId = "1";
            string code = (string)JObject.Parse(PosApi.uploadPosSysConfig("{\"posopt\":[]}"))["data"]["recoverCode"];

            Assert.Equal("{\"posopt\":[]}", (string)JObject.Parse(PosApi.recoverPosSysConfig(code))["data"]["data"]);
            Assert.False((bool)JObject.Parse(PosApi.recoverPosSysConfig("000000"))["isSuccess"]);
            Assert.Equal("2027-12-31 00:00:00", (string)JObject.Parse(PosApi.GetLimitDate())["data"]);
        }

        [Fact]
        public void SaleNumberContinuesFromTheUploadedSalesUntilTheyAreCleared()
        {
            PosApi.SaveJournalAccount("{\"Sale\":[{\"saleCode\":\"0012612130007\",\"localId\":\"L7\"}],\"SaleDetail\":[],\"SalePayment\":[]}");
            Assert.Equal("0012612130007", (string)JObject.Parse(PosApi.GetMaxLsNo())["data"]);

            Assert.True((bool)JObject.Parse(PosApi.clearData())["isSuccess"]);
            Assert.Equal("", (string)JObject.Parse(PosApi.GetMaxLsNo())["data"]);
        }

        [Fact]
        public void ThirdPartyPaymentWaitsUnpaidUntilTheTestMarksItPaid()
        {
            Assert.Equal("ORDER_SUCCESS_PAY_INPROGRESS", (string)JObject.Parse(PosApi.AlipayBar("T1", "18.00", "280000"))["data"]);
            Func<string> state = () => (string)JObject.Parse((string)JObject.Parse(PosApi.AlipayQueryRetry("T1"))["data"])["alipay_trade_query_response"]["trade_status"];
            Assert.Equal("WAIT_BUYER_PAY", state());
            Assert.Equal("FAILURE", (string)JObject.Parse(PosApi.AlipayRefund("T1", "T1", "18.00"))["result"]);

            server.MarkPaid("T1");
            Assert.Equal("TRADE_SUCCESS", state());
            Assert.Equal("SUCCESS", (string)JObject.Parse(PosApi.AlipayRefund("T1", "T1", "18.00"))["result"]);

            Assert.Equal("USERPAYING", (string)JObject.Parse(PosApi.WxPayScan("T2", 1800, "130000"))["error"]);
            Assert.Equal("SUCCESS", (string)JObject.Parse(PosApi.WxPayScanReverse("T2"))["result"]);
            Assert.Equal("CLOSED", (string)JObject.Parse(PosApi.wxAlipayQueryRetry("T2"))["data"]["trade_state"]);
            Assert.False((bool)JObject.Parse(PosApi.HZFScanPay("T3", "desc", "1800", "", "130000", "[]"))["isSuccess"]);
            Assert.Equal("FAILURE", (string)JObject.Parse(PosApi.HZFPayQuery("T3"))["result"]);
        }

        [Fact]
        public void GuidesAreTheShopsEmployeesInUse()
        {
            Assert.Equal(new[] { "店长", "收银员" }, new ReadAllOpt().GuideList.Select(e => e.name));
        }

        [Fact]
        public void ProductActivationAlwaysRefuses()
        {
            Assert.NotEqual("true", (string)JObject.Parse(PosApi.ActivateProduct("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY"))["success"]);
        }

        [Fact]
        public void UnknownBarcodeIsNamedFromTheGoodsLibraryAndRecordedForDownload()
        {
            JObject found = JObject.Parse(PosApi.SelectGoods(1, "6900000099", 1, 10));
            Assert.Equal("矿泉水", (string)found["data"]["rows"][0]["name"]);

            CurrUserLogin.BranchId = 1;
            CurrUserLogin.PosTenantId = "1";
            var goods = new Goods { catid = 2, goodsname = "矿泉水", barcode = "6900000099", mnemonic = "KQS", goodsunitid = 2, saleprice = 2m, memprice = 2m, takeoutprice = 1m, goodsstatus = 1, isdsc = true, isstore = true, ischangeprice = false };
            Assert.Equal("SUCCESS", (string)JObject.Parse(PosApi.SaveGoods(goods))["result"]);
            JObject row = (JObject)Table("Goods").Last;
            Assert.Equal(new object[] { "矿泉水", "杯", 0 }, new object[] { (string)row["goodsName"], (string)row["goodsUnitName"], (int)row["goodsStatus"] });
        }
    }
}
