using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The member card security and member actions as the POS's member screens call them, over the cloud stand-in.</summary>
    public class MemberCardTests
    {
        private static JObject Json(string text) => JObject.Parse(text);

        private static JObject Table(string dataFile, string table, string id) =>
            (JObject)JObject.Parse(File.ReadAllText(dataFile))["tables"][table].First(x => (string)x["id"] == id);

        /// <summary>A POS of the demo shop logged in as 1001; business 2 takes the grant dialog as given.</summary>
        private static void LogIn()
        {
            Directory.CreateDirectory(Path.Combine(SystemFilePath.DirBin, "Database"));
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

        [Fact]
        public void AuthorisedPosCreatesAMemberWithACardAndATopUp()
        {
            string dataFile;
            using (TestCloud.Start(out dataFile))
            {
                LogIn();
                try
                {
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
                    Assert.Equal("FAILURE", (string)Json(PosApi.InitUserCard("C0002", CurrUserLogin.AuthCard, (string)vip["id"], CurrUserLogin.SecretKey))["Result"]);
                }
                finally
                {
                    CurrUserLogin.Bussiness = "";
                }
            }
            File.Delete(dataFile);
        }
    }
}
