using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.CheckData;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.DAL.CSPos;
using CloudService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>009 PosLogin (the employee login) and PosWeb.PosApi against the cloud service stand-in.</summary>
    public class LoginWebTests
    {
        [Fact]
        public void AnEmployeeIsLetInWithHisPasswordAndRefusedWithAnother()
        {
            string code = "E" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"));
            BasicInfor db = new BasicInfor(ReadAllOpt.GetConnectionNew(0));
            db.PosEmployee.InsertOnSubmit(new PosEmployee { localid = code, id = 77, code = code, loginname = code, name = "收银员", branchid = 1, passwordforlocal = UseMD5.UserMd5("123456"), state = false, isdeleted = false, OrgLoginType = "1" });
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            string message;
            loginController controller = new loginController();
            CashierRight right = controller.crBack(code, "123456", out message);
            Assert.Equal(code, right.CashierCode);
            Assert.Equal(77, right.CashierID);
            Assert.Null(controller.crBack(code, "654321", out message));
            Assert.Equal("1", message);
        }

        [Fact]
        public void PosApiDownloadsTheShopDataAndUploadsAJournal()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                Assert.Equal("true", (string)JObject.Parse(PosApi.CheckData(PosApi.ObjectToJson(new CheckDataS())))["NewData"]);
                var tables = new Dictionary<string, JArray>();
                JObject page = JObject.Parse(PosApi.DownloadData(""));
                for (; (string)page["TableName"] != null; page = JObject.Parse(PosApi.DownloadData("{\"LastTableName\":\"" + page["TableName"] + "\",\"EndIndex\":\"" + page["EndIndex"] + "\"}")))
                    tables[(string)page["TableName"]] = (JArray)page["Data"];
                Assert.Equal(new[] { "1001", "1002" }, tables["Employee"].Select(x => (string)x["code"]).ToArray());

                PosSaleS journal = new PosSaleS
                {
                    Sale = new List<SalesTableS> { new SalesTableS { saleCode = "0010009", localId = "L9", totalAmount = 18m, PayType = 1, TransTerminal = 1 } },
                    SaleDetail = new List<SaleDetailTableS>(),
                    SalePayment = new List<SalesAndPaymentTableS>()
                };
                Assert.Equal("SUCCESS", (string)JObject.Parse(PosApi.SaveJournalAccount(JsonConvert.SerializeObject(journal)))["Result"]);
                JObject sales = JObject.Parse(PosApi.SimuDownloadData("{\"Sale\":\"1900-01-01 00:00:00\"}"));
                Assert.Equal(18m, (decimal)sales["Data"].Single(x => (string)x["saleCode"] == "0010009")["totalAmount"]);
            }
            File.Delete(dataFile);
        }
    }
}
