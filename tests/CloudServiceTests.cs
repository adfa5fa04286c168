using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using CloudService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// PosService against the cloud service stand-in on a free 127.0.0.1 port, with the requests PosApi builds
    /// (PosApi itself does not compile yet).
    /// </summary>
    public class CloudServiceTests : IDisposable
    {
        private readonly string dataFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json");
        private CloudServer server;

        public CloudServiceTests()
        {
            Start();
            TakenInfo.PosRegisterEd = new PosRegister { client_id = "demo-pos-001", client_secret = "demo-secret-001" };
        }

        private void Start()
        {
            int port = TestCloud.FreePort();
            server = new CloudServer(port, dataFile, seed);
            server.Start();
            PosServiceConfig.PosHome = "http://127.0.0.1:";
            PosServiceConfig.PosServicePort = port.ToString();
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete(dataFile);
        }

        [Fact]
        public void CheckThenDownloadPagesThroughTheShopTablesThatChanged()
        {
            string check = "{\"Employee\":\"1900-01-01 00:00:00\",\"Goods\":null,\"Payment\":\"2099-01-01 00:00:00\"}";
            JObject checkReply = JObject.Parse(PosService.WebGet("?acn=" + PosServiceConfig.PosCheck + "&json=" + check, PosServiceConfig.PosApiDataUrl));
            Assert.Equal("true", (string)checkReply["NewData"]);

            var tables = new Dictionary<string, JArray>();
            string next = "";
            JObject page;
            do
            {
                page = JObject.Parse(PosService.WebGet("?acn=" + PosServiceConfig.PosDownload + "&json=" + next, PosServiceConfig.PosApiDataUrl));
                tables[(string)page["TableName"]] = (JArray)page["Data"];
                next = "{\"LastTableName\": \"" + page["TableName"] + "\",\"BeginIndex\":\"" + page["BeginIndex"] + "\",\"EndIndex\":\"" + page["EndIndex"] + "\"}";
            } while ((string)page["NewData"] == "true");

            Assert.Equal(new[] { "Employee", "Goods" }, tables.Keys.ToArray());
            Assert.Equal(new[] { "1001", "1002" }, tables["Employee"].Select(x => (string)x["code"]).ToArray());
            Assert.Equal(4, tables["Goods"].Count);
            Assert.Equal(18m, (decimal)tables["Goods"][0]["salePrice"]);
        }

        [Fact]
        public void UploadedJournalIsKeptInTheDataFileAndDownloadsAgain()
        {
            PosSaleS journal = new PosSaleS
            {
                Sale = new List<SalesTableS> { new SalesTableS { saleCode = "0010001", localId = "L1", totalAmount = 22m, PayType = 1 } },
                SaleDetail = new List<SaleDetailTableS> { new SaleDetailTableS { saleCode = "0010001", localId = "D1", goodsId = 1, quantity = 1m } },
                SalePayment = new List<SalesAndPaymentTableS> { new SalesAndPaymentTableS { saleCode = "0010001", localId = "P1", paymentCode = "CSH", amount = 22m } }
            };
            string json = JsonConvert.SerializeObject(journal).Replace("TransTerminal", "transTerminal").Replace("PayType", "payType");
            JObject reply = JObject.Parse(PosService.WebPost("acn=" + PosServiceConfig.PosUpload + "&json=" + json, PosServiceConfig.PosApiDataUrl, 50000));
            Assert.Equal("SUCCESS", (string)reply["Result"]);

            server.Dispose();
            Start();
            JObject sales = JObject.Parse(PosService.WebGet("?acn=" + PosServiceConfig.PosSimuDownload + "&json={\"Sale\":\"1900-01-01 00:00:00\"}", PosServiceConfig.PosApiDataUrl));
            // the POS's own upload after a payment in another test may have sent its sales here too
            JObject sale = (JObject)sales["Data"].Single(s => (string)s["saleCode"] == "0010001");
            Assert.Equal(22m, (decimal)sale["totalAmount"]);
            Assert.Equal("001", (string)sale["posCode"]);
        }

        [Fact]
        public void TakeoutOrderSavedByThePosIsListedWithDetailsAndTakesTheStateItIsChangedTo()
        {
            string order = "{\"JsonMap\":[{\"goodsName\":\"牛肉面\",\"tasteName\":\"少辣\",\"size\":3,\"isPackage\":false,\"quantity\":2.0,\"salePrice\":18.0,\"goodsId\":1,\"totalAmount\":36.0}],"
                + "\"orderCode\":\"T0001\",\"orderStatus\":1,\"payStatus\":0,\"orderMode\":4,\"totalAmount\":36.0,\"isDeleted\":false,\"id\":1}";
            string listPara = "?acn=" + PosServiceConfig.PosDownload + "&startDate=" + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss")
                + "&endDate=" + DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss") + "&page=1&rows=100";
            JObject saved = JObject.Parse(PosService.WebPost("json=" + order, PosServiceConfig.SaveTakeoutOrderByTelPosUrl, 10000));
            Assert.True((bool)saved["success"]);

            JObject list = JObject.Parse(PosService.WebGet(listPara, PosServiceConfig.ListOrderInfoByTelPosUrl));
            JObject row = (JObject)list["jsonMap"]["rows"].Single();
            Assert.Equal("T0001", (string)row["orderCode"]);
            JObject detail = JObject.Parse(PosService.WebGet("?dietOrderInfoId=" + row["id"], PosServiceConfig.ShowOrderDetailByTelPosUrl));
            Assert.Equal(36m, (decimal)detail["object"]["dietOrderDetailShowVoList"][0]["totalPrice"]);

            JObject changed = JObject.Parse(PosService.WebGet("?acn=" + PosServiceConfig.PosChange + "&dietOrderInfoId=" + row["id"] + "&order_status=ORDERSTATUS_YIJIEDAN ", PosServiceConfig.ChangeOrderStatusByTelPosUrl));
            Assert.True((bool)changed["success"]);
            list = JObject.Parse(PosService.WebGet(listPara, PosServiceConfig.ListOrderInfoByTelPosUrl));
            Assert.Equal(2, (int)list["jsonMap"]["rows"][0]["orderStatus"]);
        }
    }
}
