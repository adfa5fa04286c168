using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosConfig.CardManager;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosOrder;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The member card security and member actions as the POS's member screens call them, over the cloud stand-in.</summary>
    public class MemberCardTests : IDisposable
    {
        public void Dispose() => CurrUserLogin.Bussiness = "1";

        private static JObject Json(string text) => JObject.Parse(text);

        private static JObject Table(string dataFile, string table, string id) =>
            (JObject)JObject.Parse(File.ReadAllText(dataFile))["tables"][table].First(x => (string)x["id"] == id);

        /// <summary>A POS of the demo shop logged in as 1001; business 2 takes the grant dialog as given.</summary>
        private static void LogIn()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.PosTenant = "demo";
            CurrUserLogin.PosTenantId = "1";
            CurrUserLogin.PosCode = "001";
            CurrUserLogin.BranchCode = "001";
            CurrUserLogin.BranchId = 1;
            CurrUserLogin.BranchName = "演示门店";
            CurrUserLogin.SecretKey = "";
            CurrUserLogin.AuthCard = "";
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierCode = "1001", CashierName = "店长" };
            CurrUserLogin.Bussiness = "2";
            ServiceLocator.CurrentUser = new UserInfo { LoginName = "1001", LoginTime = DateTime.Now };
        }

        /// <summary>The cloud with the demo shop, this POS authorised, and the demo member (id 1, 200 stored) holding card K1.</summary>
        private static CloudService.CloudServer Start(out string dataFile)
        {
            var server = TestCloud.Start(out dataFile);
            LogIn();
            Assert.True(CurrUserLogin.CurrentUserRight.GetSecretKey(false));
            Assert.Equal("SUCCESS", (string)Json(PosApi.InitUserCard("K1", CurrUserLogin.AuthCard, "1", CurrUserLogin.SecretKey))["Result"]);
            return server;
        }

        [Fact]
        public void AuthorisedPosCreatesAMemberWithACardAndATopUp()
        {
            string dataFile;
            using (TestCloud.Start(out dataFile))
            {
                LogIn();
                // No card yet: the shop's master card and this POS's auth card are made, the AES key opened with the RSA key.
                Assert.True(CurrUserLogin.CurrentUserRight.GetSecretKey(false));
                Assert.Equal("demo0011", CurrUserLogin.AuthCard);
                Assert.Equal("SUCCESS", (string)Json(PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, CurrUserLogin.SecretKey))["Result"]);
                Assert.Equal("FAILURE", (string)Json(PosApi.VerifyAuthCard(CurrUserLogin.AuthCard, Convert.ToBase64String(new byte[16])))["Result"]);

                CurrUserLogin.CurrReadAllOpt.PayInfoList.Add(new PosPayment { id = 1, paymentcode = "CSH", paymentname = "现金", isStore = 1 });
                CurrUserLogin.CurrReadAllOpt.PosMemberGrades = new PosMemberBC().GetPosMemberGrades();
                var create = new FrmMemberCreate();
                create.SetInit("C0001");
                create.Show();
                create.GetStoreRule();
                create.Controls.Find("txtName", true)[0].Text = "韩梅梅";
                create.Controls.Find("txtTel", true)[0].Text = "13911112222";
                create.Controls.Find("txtPay", true)[0].Text = "100";
                ((Button)create.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, create.DialogResult);

                JObject card = Json(PosApi.VerifyUserCard("C0001", CurrUserLogin.SecretKey));
                JObject vip = Table(dataFile, "Vip", (string)card["Vip"]);
                Assert.Equal("韩梅梅", (string)vip["vipName"]);
                Assert.Equal("C0001", (string)vip["cardCode"]);
                // 100 paid, 10 given by the demo shop's rule for 100.
                Assert.Equal(110m, (decimal)vip["vipStore"]);
                Assert.Equal("C0001", (string)Json((string)Json(PosApi.checkCard((int)vip["id"], CurrUserLogin.SecretKey))["Card"])["code"]);
                // A new card (卡补办) only once the old one is deleted.
                Assert.Equal("FAILURE", (string)Json(PosApi.InitUserCard("C0002", CurrUserLogin.AuthCard, (string)vip["id"], CurrUserLogin.SecretKey))["Result"]);
                Assert.Equal("SUCCESS", (string)Json(PosApi.DeleCard("C0001", CurrUserLogin.AuthCard, CurrUserLogin.SecretKey))["Result"]);
                Assert.Equal("SUCCESS", (string)Json(PosApi.InitUserCard("C0002", CurrUserLogin.AuthCard, (string)vip["id"], CurrUserLogin.SecretKey))["Result"]);
                Assert.Equal("C0002", (string)Table(dataFile, "Vip", (string)vip["id"])["cardCode"]);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void MotherCardTakesTheSmsCodeTheCloudKept()
        {
            string dataFile;
            using (TestCloud.Start(out dataFile))
            {
                LogIn();
                // 卡务管理 -> 母卡: the card number asks for the SMS code, which the cloud keeps; the code typed makes the card.
                var form = new FrmMotherCard();
                form.SetInit();
                form.Show();
                Control box = form.Controls.Find("metroTxt", true)[0];
                var confirm = (Button)form.Controls.Find("btnConfirm", true)[0];
                box.Text = "M1";
                confirm.PerformClick();
                box.Text = (string)JObject.Parse(File.ReadAllText(dataFile))["cardSecurity"]["demo"]["smsCode"];
                // the dialog telling 母卡创建成功 is confirmed
                var answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) => Application.OpenForms.OfType<FrmConfirmDialog>().ToList().ForEach(d => ((Button)d.Controls.Find("btnOk", true)[0]).PerformClick());
                answer.Start();
                confirm.PerformClick();
                answer.Stop();
                Assert.True(form.IsDisposed);
                Assert.Equal("M1", (string)Json((string)Json(PosApi.getMasterCardCode())["Card"])["code"]);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void StoredValueHistoryIsCorrectedAndARefundGoesBackToTheWallet()
        {
            string dataFile;
            using (Start(out dataFile))
            {
                // The report screen's rows, its correction of a top-up, and the bill screen's refund of a wallet payment.
                Assert.Equal("SUCCESS", (string)Json(PosApi.VipStore("1", "40", "1", "", "1", "t1"))["result"]);
                JObject row = (JObject)Json(PosApi.checkVipStory("", "", "1", "", "", "1", "true"))["jsonMap"]["rows"].Single();
                Assert.Equal(40m, (decimal)row["payAmount"]);
                Assert.True((bool)Json(PosApi.correctStoreHistory("1", "240", (string)row["id"], "1"))["isSuccess"]);
                Assert.False((bool)Json(PosApi.correctStoreHistory("1", "200", (string)row["id"], "1"))["isSuccess"]);
                Assert.Equal("SUCCESS", (string)Json(PosApi.VipStoreCorrectForPos("1", "18", "R1", "S1"))["result"]);
                Assert.Equal(218m, (decimal)Table(dataFile, "Vip", "1")["vipStore"]);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void CardDeskVouchersShowTheBalanceBeforeAndAfter()
        {
            string dataFile;
            using (Start(out dataFile))
            {
                // A top-up of 40 on the 200 stored, a sale's wallet payment of 15 (as checkout uploads it), a refund of 18 to the wallet.
                Assert.Equal("SUCCESS", (string)Json(PosApi.VipStore("1", "40", "1", "", "1", "t1"))["result"]);
                Assert.Equal("SUCCESS", (string)Json(PosApi.UploadVipGlide("S1", new JArray(new JObject { ["vipId"] = "1", ["paymentCode"] = "HYQB", ["amount"] = "15.00" }).ToString(Newtonsoft.Json.Formatting.None)))["result"]);
                Assert.Equal("SUCCESS", (string)Json(PosApi.VipStoreCorrectForPos("1", "18", "R1", "S1"))["result"]);
                // 卡务 reads the card (读卡) and previews the member's last two vouchers, the newest first.
                CurrUserLogin.CurrReadAllOpt.PosConfig = new PosConfigS { BillPrint = new BillPrintS() };
                var desk = new FrmMemberManage();
                var form = new Form();
                form.Controls.Add(desk);
                form.Show();
                desk.Controls.Find("txtCode", true)[0].Text = "K1";
                typeof(FrmMemberManage).GetMethod("GetNo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(desk, null);
                Func<string, string> voucher = name => string.Join("|", ((PrintPreview)desk.Controls.Find(name, true)[0]).ps.Select(p => Regex.Replace(p.str, @"\s+", "")));
                Assert.Contains("变动金额:18.00|原余额:225.00|现余额:243.00", voucher("printPreview1"));
                Assert.Contains("(会员消费凭据)", voucher("printPreview2"));
                Assert.Contains("变动金额:-15.00|原余额:240.00|现余额:225.00", voucher("printPreview2"));
                form.Close();
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void LabelAddedToAGroupIsGivenToAMember()
        {
            string dataFile;
            using (Start(out dataFile))
            {
                string code = (string)Json(PosApi.qryMemberLabelCode("1"))["data"];
                Assert.True((bool)Json(PosApi.addMemberLabel("1", code, "素食"))["isSuccess"]);
                Assert.False((bool)Json(PosApi.addMemberLabel("1", code, "素食"))["isSuccess"]);
                JToken label = Json(PosApi.qryMemberLabel())["data"].Single()["label"].Single();
                PosApi.updateMemberLabel("1", (string)label["labelId"]);
                Assert.Equal("素食", (string)Table(dataFile, "Vip", "1")["labelName"]);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void TimesCardBoughtIsUsedUpToItsTimes()
        {
            string dataFile;
            using (Start(out dataFile))
            {
                JToken type = Json(PosApi.TimesAllCard())["jsonMap"]["rows"].First();
                Assert.Equal("SUCCESS", (string)Json(PosApi.BuyTimesCard("1", "K1", (string)type["id"], ""))["result"]);
                JToken card = Json(PosApi.FromVipCheckTimesCard("1", "", "", ""))["data"]["rows"].Single();
                string use = new JArray(new JObject { ["id"] = card["id"], ["amounts"] = 3, ["accountType"] = 1 }).ToString();
                Assert.True((bool)Json(PosApi.UpdateOrRefundCheckTimesCard(use, "1", ""))["isSuccess"]);
                Assert.Equal((int)type["tmTotalTimes"] - 3, (int)Json(PosApi.FromVipCheckTimesCard("1", "", "", ""))["data"]["rows"].Single()["tmRemainTimes"]);
                string tooMany = new JArray(new JObject { ["id"] = card["id"], ["amounts"] = 99, ["accountType"] = 1 }).ToString();
                Assert.False((bool)Json(PosApi.UpdateOrRefundCheckTimesCard(tooMany, "1", ""))["isSuccess"]);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void PointsAreAdjustedAndAReturnedCardEndsItsBalance()
        {
            string dataFile;
            using (Start(out dataFile))
            {
                Assert.Equal("SUCCESS", (string)Json(PosApi.AddVipScore(true, "20", "", 1))["result"]);
                Assert.Equal("FAILURE", (string)Json(PosApi.AddVipScore(false, "500", "", 1))["result"]);
                Assert.Equal(120m, (decimal)Table(dataFile, "Vip", "1")["remainingScore"]);
                Assert.Equal("FAILURE", (string)Json(PosApi.VipRefundCard("K1", "", "300"))["result"]);
                Assert.Equal("SUCCESS", (string)Json(PosApi.VipRefundCard("K1", "", "200"))["result"]);
                Assert.Equal(0m, (decimal)Table(dataFile, "Vip", "1")["vipStore"]);
                Assert.Equal("FAILURE", (string)Json(PosApi.VerifyUserCard("K1", CurrUserLogin.SecretKey))["Result"]);
            }
            File.Delete(dataFile);
        }
    }
}
