using System;
using System.Linq;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>The report BC over the POS database.</summary>
    public class ReportTests
    {
        [Fact]
        public void CashierReportSumsTheTradesOfTheDay()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale");
            db.ExecuteCommand("DELETE FROM Pos_Employee");
            db.PosEmployee.InsertOnSubmit(new PosEmployee { id = 7, code = "1007", name = "Ann" });
            var day = new DateTime(2024, 5, 3, 12, 0, 0);
            Func<string, int, decimal, DateTime, PosSale> sale = (id, status, total, at) => new PosSale { id = id, cashier = 7, orderstatus = status, totalamount = total, createat = at, checkoutat = at, tableopenat = at };
            db.PosSale.InsertAllOnSubmit(new[] { sale("a", 4, 30m, day), sale("b", 4, 20m, day.AddHours(3)), sale("c", 2, 5m, day), sale("d", 4, 99m, day.AddDays(1)) });
            db.SubmitChanges();

            var row = new PosReportBC().GetCashierByTime(day.Date, day.Date.AddDays(1).AddSeconds(-1)).Single();
            Assert.Equal(new object[] { "1007", 50m, 5m, 45m }, new object[] { row.bar, row.recivedtotal, row.refundtotal, row.total });
        }
    }
}
