using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosInventory;
using CloudService;
using Xunit;

namespace Tests
{
    /// <summary>The POS stock query screen lists the stock the cloud service keeps.</summary>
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
                // A purchase receipt of 5 bowls goes in first (status 1: into stock).
                var lines = new List<RetailProdInfo>();
                int row = 0;
                new InventoryBc(lines).AddEntity(1, new GoodTemp(new Goods { id = 1, goodsname = "牛肉面", barcode = "6900000001" }) { Amount = 5 }, ref row);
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
    }
}
