using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosLogin;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosLogin;
using belbebex.wpos.App.Components.UserDefined.Controls;
using CloudService;
using Xunit;

namespace Tests
{
    /// <summary>The POS's first start: FrmLinkItem links it to the cloud and brings the shop's data, then FrmLogin lets an employee of that shop in.</summary>
    public class PosStartTests
    {
        [Fact]
        public void ANewPosIsLinkedToTheCloudAndItsEmployeeLogsIn()
        {
            int port = TestCloud.FreePort();
            string dataFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // A new POS has downloaded nothing yet.
            new BasicInfor(ReadAllOpt.GetConnectionNew()).ExecuteCommand("DELETE FROM Pos_Download");
            using (CloudServer server = new CloudServer(port, dataFile, Path.Combine(SystemFilePath.DirBin, "demo-shop.json")))
            {
                server.Start();
                // The cloud address and token are the process's; they are given back at the end for the tests after this one.
                string home = PosServiceConfig.PosHome, servicePort = PosServiceConfig.PosServicePort;
                PosRegister register = TakenInfo.PosRegisterEd;
                Taken taken = TakenInfo.TakenEd;
                PosServiceConfig.PosHome = "http://127.0.0.1:";
                PosServiceConfig.PosServicePort = port.ToString();
                StartingUtil.InitSystemSettings();
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();

                using (FrmLinkItem link = new FrmLinkItem(false))
                {
                    link.Show();
                    string[] typed = { "demo", "001", "001", "demo-pos-001", "demo-secret-001" };
                    MetroTextBox[] boxes = link.Controls.OfType<MetroTextBox>().ToArray();
                    for (int i = 0; i < typed.Length; i++) boxes[i].Text = typed[i];
                    ((Button)link.Controls.Find("btnOk", false)[0]).PerformClick();
                    Assert.True(link.HaveSet);
                }
                string message;
                Assert.True(new LinkItemBC().FindLink(out message));

                using (FrmLogin login = new FrmLogin())
                {
                    HandOverOpenShifts();
                    login.Show();
                    login.Controls.Find("txtUserCode", false)[0].Text = "1001";
                    login.Controls.Find("txtPassword", false)[0].Text = "123456";
                    ((Button)login.Controls.Find("btnLogin", false)[0]).PerformClick();
                    HandOverOpenShifts();
                    Assert.True(login.cr != null, login.Controls.Find("labMessage", false)[0].Text);
                    Assert.Equal("1001", login.cr.CashierCode);
                    Assert.Contains(AuthorityRight.baobiao, login.cr.Authority);
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                }
                PosServiceConfig.PosHome = home;
                PosServiceConfig.PosServicePort = servicePort;
                TakenInfo.PosRegisterEd = register;
                TakenInfo.TakenEd = taken;
            }
            File.Delete(dataFile);
        }

        /// <summary>Ends the shifts still open (as 交班 does), so a login starts a shift of its own and leaves none open to the next test.</summary>
        static void HandOverOpenShifts()
        {
            BasicInfor db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (PosCashierWork work in db.PosCashierWork.Where(w => w.logoutat == null)) work.logoutat = DateTime.Now;
            db.SubmitChanges();
        }
    }
}
