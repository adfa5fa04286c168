using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosInventory;
using CloudService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The POS stock screens: the stock query lists the stock the cloud service keeps, a purchase sends only its kept lines.</summary>
    public class InventoryScreenTests
    {
        [Fact]
        public void StockQueryScreenListsThePurchasedGoods()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
                CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
                // A purchase receipt of 5 bowls at 7.20 goes in first (status 1: into stock).
                var lines = new List<RetailProdInfo>();
                int row = 0;
                new InventoryBc(lines).AddEntity(1, new GoodTemp(new Goods { id = 1, goodsname = "牛肉面", barcode = "6900000001", takeoutprice = 7.2m }) { Amount = 5 }, ref row);
                PosApi.SaveStoreOrder(lines, 1);

                var screen = new PosInventoryQueryStorePager();
                screen.SetInit();
                screen.Show();
                var grid = (DataGridView)screen.Controls.Find("metroGrid1", true)[0];
                var wait = Stopwatch.StartNew();
                while (grid.Rows.Count == 0 && wait.Elapsed < TimeSpan.FromSeconds(20)) Application.DoEvents();
                Assert.Equal(new object[] { "6900000001", "牛肉面", 5m, 36m }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[4].Value, grid.Rows[0].Cells[5].Value });
                screen.Close();
            }
            File.Delete(dataFile);
        }

        /// <summary>Noodles at 10.00 keyed in as 5, then again as 3: the line's 金额 is 3 × 10.00, as a new line's would be.</summary>
        [Fact]
        public void GoodsKeyedInAgainKeepTheirLinesTotalAtTheSalePrice()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            var lines = new List<RetailProdInfo>();
            int row = 0;
            var bc = new InventoryBc(lines);
            bc.AddEntity(1, new GoodTemp(new Goods { id = 1, goodsname = "牛肉面", saleprice = 10m, takeoutprice = 7.2m }) { Amount = 5 }, ref row);
            bc.AddEntity(1, new GoodTemp(new Goods { id = 1, goodsname = "牛肉面", saleprice = 10m, takeoutprice = 7.2m }) { Amount = 3 }, ref row);
            Assert.Equal(new[] { "3 30" }, lines.Select(p => p.Quantity + " " + p.Total.ToString("0.##")));
        }

        [Fact]
        public void PurchaseSubmittedAfterADeleteStocksOnlyTheKeptGoods()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            using (var host = new Form())
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo();
                CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
                // 采购进货: two goods keyed in, the second deleted (its line flagged) before 提交.
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
                var purchase = new InventoryControl(0);
                host.Controls.Add(purchase);
                purchase.SetmyControl();
                int row = 0;
                purchase._tradeProdBC.AddEntity(1, new GoodTemp(new Goods { id = 1, goodsname = "牛肉面", barcode = "6900000001", takeoutprice = 7.2m }) { Amount = 5 }, ref row);
                purchase._tradeProdBC.AddEntity(1, new GoodTemp(new Goods { id = 2, goodsname = "炒饭", barcode = "6900000002", takeoutprice = 3m }) { Amount = 4 }, ref row);
                purchase._retailProdInfo[1].IsDel = true;
                Assert.True((bool)typeof(InventoryControl).GetMethod("UploadStoreOrder", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(purchase, null));

                JArray stock = (JArray)JObject.Parse(new InventoryReportBc().QueryStorePager(1, 20, null))["data"]["rows"];
                Assert.Equal(new[] { "牛肉面 5" }, stock.Select(x => x["goodsName"] + " " + (decimal)x["quantity"]));
            }
            File.Delete(dataFile);
        }
    }
}
