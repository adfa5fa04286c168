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

        /// <summary>The sales of a cashier whose employee record was since removed keep their row, without a code.</summary>
        [Fact]
        public void CashierReportKeepsTheSalesOfARemovedEmployee()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale");
            db.ExecuteCommand("DELETE FROM Pos_Employee");
            var day = new DateTime(2024, 5, 3, 12, 0, 0);
            db.PosSale.InsertOnSubmit(new PosSale { id = "e", cashier = 9, orderstatus = 4, totalamount = 30m, createat = day, checkoutat = day, tableopenat = day });
            db.SubmitChanges();

            var row = new PosReportBC().GetCashierByTime(day.Date, day.Date.AddDays(1).AddSeconds(-1)).Single();
            Assert.Equal(new object[] { "9", "", 30m }, new object[] { row.id, row.bar, row.total });
        }

        /// <summary>The goods report nets a set meal's refunds from its quantity, and reads a row without a refund flag as sold.</summary>
        [Fact]
        public void GoodsReportNetsTheRefundsOfASetMeal()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (var table in new[] { "Pos_Sale", "Pos_Sale_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            var day = new DateTime(2024, 5, 3, 12, 0, 0);
            db.Package.InsertOnSubmit(new Package { localid = "p905", id = 905, packagecode = "P905", packagename = "SetA" });
            db.PosSale.InsertOnSubmit(new PosSale { id = "g", totalamount = 30m, createat = day, checkoutat = day, tableopenat = day });
            // sold twice (one row without a refund flag, as a downloaded sale may have it), refunded once
            db.PosSaleDetail.InsertAllOnSubmit(new bool?[] { null, false, true }.Select((refund, i) => new PosSaleDetail { localid = "d" + i, saleid = "g", packageid = 905, goodsid = 0, ispackage = true, quantity = 1m, saleprice = 30m, receivedamount = 30m, isrefund = refund, createat = day }));
            db.SubmitChanges();
            try
            {
                var row = new PosReportBC().GetGoodsesByTimeNew(day.Date, day.Date.AddDays(1).AddSeconds(-1)).Single();
                Assert.Equal(new object[] { "SetA", 1m, 30m }, new object[] { row.goodsname, row.mount, row.goodsprice });
            }
            finally
            {
                // the other tests' goods lists know no such set meal
                db.ExecuteCommand("DELETE FROM Package WHERE local_id = {0}", "p905");
            }
        }

        /// <summary>The goods report's set meal line counts the set meals sold (their header rows), not their components too.</summary>
        [Fact]
        public void GoodsReportCountsASetMealsHeaderRowsOnly()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (var table in new[] { "Pos_Sale", "Pos_Sale_Detail" }) db.ExecuteCommand("DELETE FROM " + table);
            var day = new DateTime(2024, 5, 3, 12, 0, 0);
            db.Package.InsertOnSubmit(new Package { localid = "p905", id = 905, packagecode = "P905", packagename = "SetA" });
            db.PosSale.InsertOnSubmit(new PosSale { id = "h", totalamount = 20m, createat = day, checkoutat = day, tableopenat = day });
            // two set meals of a tea and two cakes each, as the till saves them: the header row (goodsid 0), then its components
            db.PosSaleDetail.InsertAllOnSubmit(new[]
            {
                new PosSaleDetail { localid = "h0", saleid = "h", packageid = 905, goodsid = 0, ispackage = true, quantity = 2m, saleprice = 10m, totalamount = 20m, receivedamount = 20m, isrefund = false, createat = day },
                new PosSaleDetail { localid = "h1", saleid = "h", packageid = 905, parentpackagid = 905, goodsid = 1, ispackage = true, quantity = 1m, saleprice = 2m, totalamount = 4m, receivedamount = 4m, isrefund = false, createat = day },
                new PosSaleDetail { localid = "h2", saleid = "h", packageid = 905, parentpackagid = 905, goodsid = 2, ispackage = true, quantity = 2m, saleprice = 4m, totalamount = 16m, receivedamount = 16m, isrefund = false, createat = day },
            });
            db.SubmitChanges();
            try
            {
                var row = new PosReportBC().GetGoodsesByTimeNew(day.Date, day.Date.AddDays(1).AddSeconds(-1)).Single();
                Assert.Equal(new object[] { "SetA", 2m, 10m, 20m }, new object[] { row.goodsname, row.mount, row.goodsprice, row.total });
            }
            finally
            {
                db.ExecuteCommand("DELETE FROM Package WHERE local_id = {0}", "p905");
            }
        }

        /// <summary>A bill's lines for the kitchen reprint: a set meal's components count per set meal sold, its header row keeps its own quantity.</summary>
        [Fact]
        public void BillDetailScalesASetMealsComponentsOnly()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale_Detail");
            var day = new DateTime(2024, 5, 3, 12, 0, 0);
            // two set meals 905 of one tea and two cakes each
            db.PosSaleDetail.InsertAllOnSubmit(new[] { 0, 1, 2 }.Select(goods => new PosSaleDetail { localid = "k" + goods, saleid = "k", packageid = 905, goodsid = goods, ispackage = true, quantity = goods == 0 ? 2m : goods, createat = day }));
            db.SubmitChanges();

            var lines = new PosReportBC().GetPosSaleDetail("k");
            Assert.Equal(new[] { 2m, 2m, 4m }, lines.OrderBy(l => l.goodsid).Select(l => l.quantity));
        }
    }
}
