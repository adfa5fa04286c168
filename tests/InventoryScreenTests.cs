using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosInventory;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Configuration;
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
            Directory.CreateDirectory(Path.Combine(SystemFilePath.DirBin, "Database"));
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string dataFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (var server = new CloudServer(port, dataFile, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json")))
            {
                server.Start();
                PosServiceConfig.PosHome = "http://127.0.0.1:";
                PosServiceConfig.PosServicePort = port.ToString();
                TakenInfo.PosRegisterEd = new PosRegister { client_id = "demo-pos-001", client_secret = "demo-secret-001" };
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
