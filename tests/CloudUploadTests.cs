using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.DAL.CSPos;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>What the POS sends to the cloud (the stand-in): its sales (HistLsBC.UploadSale) and a phone take-out order (TradeProdBC.SaveOrder).</summary>
    public class CloudUploadTests
    {
        [Fact]
        public void ASaleNotYetUploadedIsSentAndMarked()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment" }) db.ExecuteCommand("DELETE FROM " + table);
            DateTime at = DateTime.Now.AddMinutes(-2);
            db.PosSale.InsertOnSubmit(new PosSale { id = "u1", salecode = "0010001", totalamount = 22m, receivedamount = 22m, changeamount = 0m, discountamount = 0m, giveamount = 0m, truncamount = 0m, createat = at, payat = at, checkoutat = at });
            db.PosSaleDetail.InsertOnSubmit(new PosSaleDetail { localid = "d1", saleid = "u1", goodsid = 1, datailname = "牛肉面", quantity = 1m, saleprice = 22m, primeSaleprice = 22m, totalamount = 22m });
            db.PosSalePayment.InsertOnSubmit(new PosSalePayment { localid = "p1", possaleid = "u1", paymentcode = "CSH", amount = 22m, lastupdateat = at });
            // the POS's link to the cloud, as FrmLinkItem keeps it
            db.ExecuteCommand("DELETE FROM PosOpt WHERE Ftype = {0} AND OptName IN ({1}, {2})", "1", "Client_Id", "Client_Secret");
            db.PosOpt.InsertAllOnSubmit(new[] { new PosOpt { Ftype = "1", OptName = "Client_Id", OptValue = "demo-pos-001" }, new PosOpt { Ftype = "1", OptName = "Client_Secret", OptValue = "demo-secret-001" } });
            db.SubmitChanges();
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                new HistLsBC().UploadSale();
                Assert.NotNull(new BasicInfor(ReadAllOpt.GetConnectionNew()).PosSale.Single(s => s.id == "u1").lastsyncat);
                JObject sales = JObject.Parse(PosApi.SimuDownloadData("{\"Sale\":\"1900-01-01 00:00:00\"}"));
                Assert.Equal(22m, (decimal)sales["Data"].Single(s => (string)s["saleCode"] == "0010001")["totalAmount"]);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void APhoneTakeoutOrderIsSavedAndListedOnTheOrderScreen()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0001", Total = 36m, TotalPay = 36m };
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo> { new RetailProdInfo { GoodsId = 1, GoodsName = "牛肉面", Quantity = 2m, SalePrice = 18m, SalePriceActual = 18m, PrimeSalePrice = 36m, Total = 36m, DscRate = 100 } };
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                Assert.True(new TradeProdBC().SaveOrder("李雷", "13912345678", "1 Main St", "12:30"));
                // as the order screen (OrderMain) downloads today's orders
                int total = 0;
                PosOrderInfo order = DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(DateTime.Now.Date, DateTime.Now.AddMinutes(1), 1), ref total).Single();
                Assert.Equal(new object[] { "李雷", "13912345678", 36m }, new object[] { order.consignee, order.mobilephone, order.totalamount });
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void ATakeoutOrderWithoutRemarkIsConvertedForUpload()
        {
            // as the take-out payment (PosPayOutNewBC) saves an order: no remark is set
            CurrUserLogin.PosCode = "001";
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            var order = new PosOrderInfo { ordercode = "T0002", totalamount = 18m, amount = 1 };
            Assert.Equal("", PosConvert.NewOrderInfoS(order, new List<PosOrderDetail>()).remark);
        }

        [Fact]
        public void AnOrderDetailWithoutTotalPriceIsStillRead()
        {
            string reply = "{\"success\":\"true\",\"object\":{\"dietOrderDetailShowVoList\":[{\"goodsId\":1,\"goodsName\":\"牛肉面\",\"isPackage\":false,\"price\":18,\"quantity\":2}]}}";
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
            PosOrderDetail detail = DownloadPosOrder.ConvertPosOrderDetails(reply).Single();
            Assert.Equal(new object[] { "牛肉面", 2m, 0m }, new object[] { detail.goodsinfoname, detail.quantity, detail.totalamount });
        }
    }
}
