using System.IO;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosConfig.PrintNewConfig;
using Xunit;

namespace Tests
{
    /// <summary>The print settings screen: the receipt settings changed on its bill tile are saved and read back at the next start.</summary>
    public class PrintSettingsTests
    {
        [Fact]
        public void ReceiptSettingsSavedOnTheBillTileAreReadBack()
        {
            new BasicInfor(ReadAllOpt.GetConnectionNew()).ExecuteCommand("DELETE FROM Pos_Config");
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            string business = CurrUserLogin.Bussiness;
            CurrUserLogin.Bussiness = "1";
            try
            {
                var hub = new FrmPrintConfigNew();
                hub.SetInit();
                hub.Show();
                ((Button)hub.Controls.Find("localPrintConfig", true)[0]).PerformClick();
                var bill = Application.OpenForms.OfType<FrmBillPrintConfig>().Single();
                bill.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<FlowLayoutPanel>()).First().Controls.OfType<TextBox>().Single().Text = "Noodle House";
                Find<PrintContextConfig>(bill).IsPrintMember.Checked = false;
                var ok = new Timer { Interval = 200 };
                ok.Tick += (s, e) => { foreach (var d in Application.OpenForms.OfType<FrmConfirmDialog>().ToList()) { ok.Stop(); d.DialogResult = DialogResult.OK; } };
                ok.Start();
                bill.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
                bill.Close();
                hub.Close();
            }
            finally
            {
                CurrUserLogin.Bussiness = business;
            }

            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            ReadAllOpt.ReadPosConfig(new BasicInfor(ReadAllOpt.GetConnectionNew()));
            Assert.Equal("Noodle House", CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.Head);
            Assert.False(CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint.IsPrintMember);
        }

        [Fact]
        public void NetworkPrinterEditThatCannotConnectLeavesThePrinterAsItWas()
        {
            var printer = new WebPrintS { ID = "w1", name = "Bar", host = "127.0.0.2", type = "0", State = "0" };
            var edit = new AddWebPrintConfig { Tag = printer, WebPrintses = new System.Collections.Generic.List<WebPrintS> { printer } };
            edit.SetChangeInit();
            edit.Show();
            edit.Controls.Find("txtName", true)[0].Text = "Kitchen";
            edit.Controls.Find("txtIP", true)[0].Text = "127.0.0.3";
            bool told = false;
            var ok = new Timer { Interval = 200 };
            ok.Tick += (s, e) => { foreach (var d in Application.OpenForms.OfType<FrmConfirmDialog>().ToList()) { told = true; d.DialogResult = DialogResult.OK; } };
            ok.Start();
            ((Button)edit.Controls.Find("btnOK", true)[0]).PerformClick();
            for (int i = 0; i < 200 && !told; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            ok.Stop();
            edit.Close();

            Assert.True(told);
            Assert.Equal("Bar 127.0.0.2", printer.name + " " + printer.host);
        }

        static T Find<T>(Control parent) where T : Control
        {
            return parent as T ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        /// <summary>A network printer that takes the connection but never answers the status request counts as offline after a
        /// while, instead of holding the check (and the print or the settings screen waiting on it) forever.</summary>
        [Fact]
        public void NetworkPrinterThatNeverAnswersTheStatusRequestIsOffline()
        {
            var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Parse("127.0.91.100"), 9100);
            silent.Start();
            System.Net.Sockets.Socket client = null;
            silent.BeginAcceptSocket(r => client = silent.EndAcceptSocket(r), null);
            try
            {
                var check = System.Threading.Tasks.Task.Run(() => new belbebex.wpos.App.Components.PosPrintUtil.PosWebPrint("127.0.91.100").PrintConnect());
                Assert.True(check.Wait(20000));
                Assert.False(check.Result);
            }
            finally
            {
                if (client != null) client.Close();
                silent.Stop();
            }
        }
    }
}
