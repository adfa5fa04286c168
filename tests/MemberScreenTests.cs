using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember;
using CloudService;
using Xunit;

namespace Tests
{
    /// <summary>The POS's member screens over the cloud stand-in: a member made on FrmMemberCreate is listed and found by phone on the member list of 会员管理 (FrmMemberMain).</summary>
    public class MemberScreenTests
    {
        [Fact]
        public void MemberCreatedOnItsScreenIsFoundOnTheMemberList()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
                CurrUserLogin.CurrentUserRight.Authority.Add(AuthorityRight.chuzhi);
                CurrUserLogin.CurrReadAllOpt.PayInfoList.Add(new PosPayment { id = 1, paymentcode = "CSH", paymentname = "现金", isStore = 1 });
                // The member types as the grade list screen reads them from the cloud.
                CurrUserLogin.CurrReadAllOpt.PosMemberGrades = new PosMemberBC().GetPosMemberGrades();

                var create = new FrmMemberCreate();
                create.SetInit();
                create.Show();
                create.Controls.Find("txtName", true)[0].Text = "李雷";
                create.Controls.Find("txtTel", true)[0].Text = "13912345678";
                ((Button)create.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, create.DialogResult);
                Assert.Equal("普通会员", ((PosMemberUtil)create.Tag).posMemberGrade.gradename);

                // 设置 -> 会员管理 lists the cloud's members.
                var page = new FrmMemberMain();
                page.Show();
                var list = page.Controls.OfType<MemberListView>().Single();
                Assert.Contains(list.metroGrid1.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["name"].Value == "李雷" && (string)r.Cells["grade"].Value == "普通会员");
                list.txtnum.Text = "13912345678";
                list.btnSearch.PerformClick();
                Assert.Equal("李雷", list.metroGrid1.Rows.Cast<DataGridViewRow>().Single().Cells["name"].Value);
            }
            File.Delete(dataFile);
        }

        /// <summary>The member dialog (FrmNumPutIn in member mode): a member's card number typed and Enter pressed returns that member.</summary>
        [Fact]
        public void MemberNumberEnteredInTheMemberDialogReturnsThatMember()
        {
            string dataFile;
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => Application.OpenForms.OfType<FrmConfirmDialog>().Where(f => f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
            using (TestCloud.Start(out dataFile))
            using (var dialog = new FrmNumPutIn())
            {
                dialog.Shown += (s, e) => dialog.BeginInvoke(new Action(() =>
                {
                    dialog.txt.Text = "V0001";
                    wndProc.Invoke(dialog.txt, new object[] { Message.Create(dialog.txt.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero) });
                }));
                timer.Start();
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                timer.Stop();
                Assert.Equal("演示会员", ((PosMember)dialog.Tag).vipname);
            }
            File.Delete(dataFile);
        }
    }
}
