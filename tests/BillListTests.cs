using System;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosBill;
using Xunit;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace Tests
{
    /// <summary>The POS bill screen lists the trades of yesterday and today from the POS database, a page at a time.</summary>
    public class BillListTests
    {
        [Fact]
        public void TheBillListPagesThroughTheTradesOfItsDays()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale");
            DateTime now = DateTime.Now;
            db.PosSale.InsertAllOnSubmit(Enumerable.Range(0, 123).Select(i => new PosSale
            {
                id = "s" + i, salecode = "B" + i.ToString("000"), totalamount = 10m, receivedamount = 10m, changeamount = 0m, discountamount = 0m, giveamount = 0m, truncamount = 0m,
                createat = i < 120 ? now.AddMinutes(-i) : now.AddDays(-3), payat = now, salemode = 0,
                // already uploaded: a later test's payment uploads what is not (HistLsBC.UploadSale) to its own cloud stand-in
                lastsyncat = now
            }));
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();

            using (var host = new Form())
            {
                var bill = new FrmPosBill { Dock = DockStyle.Fill };
                host.Controls.Add(bill);
                host.Show();
                bill.BindEvent();
                bill.SetInit();
                var grid = Find<MetroGrid>(bill);
                var paging = Find<Paging>(bill);
                Assert.Equal(100, grid.Rows.Count);
                Assert.Equal("B000", grid.Rows[0].Cells[0].Value);
                Assert.Equal("显示1到100,共120条记录", paging.LabInfo.Text);

                paging.btnNextPage.PerformClick();
                Assert.Equal(20, grid.Rows.Count);
                Assert.Equal("B119", grid.Rows[19].Cells[0].Value);
                Assert.Equal("显示101到120,共120条记录", paging.LabInfo.Text);
            }
        }

        static T Find<T>(Control parent) where T : Control
        {
            return parent as T ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }
    }
}
