using System.IO;
using System.Linq;
using System.Windows.Forms;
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

        static T Find<T>(Control parent) where T : Control
        {
            return parent as T ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }
    }
}
