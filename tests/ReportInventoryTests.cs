using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using CloudService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The report BC over the POS database and the stock count through the cloud service stand-in.</summary>
    public class ReportInventoryTests
    {
        /// <summary>The program's Database folder, where ReadAllOpt opens the basic database.</summary>
        public ReportInventoryTests()
        {
            Directory.CreateDirectory(Path.Combine(SystemFilePath.DirBin, "Database"));
        }

        [Fact]
        public void CashierReportSumsTheTradesOfTheDay()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale");
            db.ExecuteCommand("DELETE FROM Pos_Employee");
            db.PosEmployee.InsertOnSubmit(new PosEmployee { id = 7, code = "1007", name = "Ann" });
            var day = new DateTime(2024, 5, 3, 12, 0, 0);
            Func<string, int, decimal, DateTime, PosSale> sale = (id, status, total, at) => new PosSale { id = id, cashier = 7, orderstatus = status, totalamount = total, createat = at, checkoutat = at, tableopenat = at };
            db.PosSale.InsertAllOnSubmit(new[] { sale("a", 4, 30m, day), sale("b", 4, 20m, day.AddHours(3)), sale("c", 2, 5m, day), sale("d", 4, 99m, day.AddDays(1)) });
            db.SubmitChanges();

            var row = new PosReportBC().GetCashierByTime(day.Date, day.Date.AddDays(1).AddSeconds(-1)).Single();
            Assert.Equal(new object[] { "1007", 50m, 5m, 45m }, new object[] { row.bar, row.recivedtotal, row.refundtotal, row.total });
        }

        [Fact]
        public void StockCountSetsTheStockTheStoreQueryReads()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
                CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
                var lines = new List<RetailProdInfo>();
                int row = 0;
                new InventoryBc(lines).AddEntity(1, new GoodTemp(new Goods { id = 1, goodsname = "牛肉面", barcode = "6900000001" }) { Amount = 8 }, ref row);

                Assert.True((bool)JObject.Parse(PosApi.SaveCheckOrder(lines))["isSuccess"]);
                JObject stock = JObject.Parse(new InventoryReportBc().QueryStorePager(1, 20, "6900000001"));
                Assert.Equal(8m, (decimal)stock["data"]["rows"][0]["quantity"]);
            }
            File.Delete(dataFile);
        }
    }
}
