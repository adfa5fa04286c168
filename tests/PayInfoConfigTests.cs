using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosConfig;
using CloudService;
using Xunit;

namespace Tests
{
    /// <summary>The POS payment settings page (FrmPayInfoConfig and its PayInfoConfigController) over the cloud stand-in.</summary>
    public class PayInfoConfigTests
    {
        [Fact]
        public void VoucherWithAFaceValueInCentsIsSavedFromThePaymentDialog()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                var form = new CreateorUpdatePayment();
                form.SetInit(0);
                form.Show();
                form.Controls.Find("metrotbPayName", true)[0].Text = "代金券";
                ((Button)form.Controls.Find("btnIsDjq", true)[0]).PerformClick();
                form.Controls.Find("metrotbFixValue", true)[0].Text = "12.5";
                form.Controls.Find("metrotbFixNum", true)[0].Text = "2";
                ((Button)form.Controls.Find("metrobtnSave", true)[0]).PerformClick();
                for (int i = 0; i < 100 && form.DialogResult == DialogResult.None; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                form.Close();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(12.5m, ((PosPayment)form.Tag).fixvalue);
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void PaymentDeletedIsRemovedFromTheLocalStore()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Payment");
            db.PosPayment.InsertOnSubmit(new PosPayment { id = 1, localid = "p1", paymentcode = "CSH", paymentname = "现金", paymentstatus = 1, isdeleted = false });
            db.PosPayment.InsertOnSubmit(new PosPayment { id = 2, localid = "p2", paymentcode = "CRD", paymentname = "银行卡", paymentstatus = 1, isdeleted = false });
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.PayInfoList = new PosConfigBC().Payments();

            new PosConfigBC().DeletePosPayment(new PosConfigBC().ReadPosPayment().FindAll(p => p.id == 2));

            Assert.Equal(new[] { "现金" }, new BasicInfor(ReadAllOpt.GetConnectionNew()).PosPayment.ToList().Select(p => p.paymentname));
        }

        [Fact]
        public void PaymentAddedOnThePaymentPageIsSavedInTheCloudAndLocally()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Payment");
            db.PosPayment.InsertOnSubmit(new PosPayment { id = 1, localid = "p1", paymentcode = "CSH", paymentname = "现金", paymentstatus = 1, isdeleted = false });
            db.SubmitChanges();
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.CurrReadAllOpt.PayInfoList = new PosConfigBC().Payments();
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                CurrUserLogin.BranchCode = "000";
                var page = new FrmPayInfoConfig();
                page.setpostion();
                page.Show();
                // The add dialog gets a name and is saved; the dialog telling the result is confirmed.
                var answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().Last();
                    Control[] name = top.Controls.Find("metrotbPayName", true), save = top.Controls.Find("metrobtnSave", true), ok = top.Controls.Find("btnOk", true);
                    if (name.Length > 0 && save[0].Enabled) { name[0].Text = "云闪付"; ((Button)save[0]).PerformClick(); }
                    else if (ok.Length > 0) ((Button)ok[0]).PerformClick();
                };
                answer.Start();
                ((Button)page.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == "新增")).PerformClick();
                answer.Stop();
                page.Close();

                PosPayment added = new BasicInfor(ReadAllOpt.GetConnectionNew()).PosPayment.ToList().Single(p => p.paymentname == "云闪付");
                Assert.Equal(7, added.id);
                Assert.Contains(CurrUserLogin.CurrReadAllOpt.PayInfoList, p => p.paymentname == "云闪付");
            }
            File.Delete(dataFile);
        }
    }
}
