using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>The data contexts of 010 (POS basic database) and 002 (order database) on new SQLite files.</summary>
    public class DalTests
    {
        /// <summary>A new database file as the code names one, where a start-up upgrade step (StartingUtil.CheckDbVersion) has made one table first.</summary>
        static string NewDatabase()
        {
            var connectionString = string.Format("Data Source =\"{0}\";", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "CREATE TABLE Pos_PrintPlan (local_id varchar(36) primary key,plan_name varchar(50),  plan_type int,print_id int,  paper_type int)";
                command.ExecuteNonQuery();
            }
            return connectionString;
        }

        [Fact]
        public void BasicInforRowsAreQueriedUpdatedAndDeleted()
        {
            var file = NewDatabase();
            var db = new BasicInfor(new SQLiteConnection(file));
            db.PosMember.InsertAllOnSubmit(new[]
            {
                new PosMember { localid = "a", id = 1, vipcode = "V001", phone1 = "13800000001", isdeleted = false },
                new PosMember { localid = "b", id = 2, vipcode = "V002", phone1 = "13800000002", isdeleted = false },
            });
            db.ClsItem.InsertOnSubmit(new belbebex.wpos.App.DAL.Authorization.ClsItem { ClsCode = "01", ClsName = "Drinks", ID = 5 });
            db.SubmitChanges();
            db.ExecuteCommand("INSERT INTO Pos_Member (local_id, id, vip_code, phone1, is_deleted, create_at, grade_id, status) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {6})",
                "c", 3, "V003", "13800000003", true, "2024-05-01T12:00:00", 0);

            var rectionCRM = new BasicInfor(new SQLiteConnection(file));
            string num = "0000";
            var qy = from oo in rectionCRM.PosMember where oo.isdeleted == false && ((oo.vipcode != null && oo.vipcode.Contains(num)) || (oo.phone1 != null && oo.phone1.Contains(num))) orderby oo.vipcode descending select oo.vipcode;
            Assert.Equal(new[] { "V002", "V001" }, qy.ToList());
            Assert.Equal("Drinks", (from k in rectionCRM.ClsItem where k.ID == 5 select k.ClsName).FirstOrDefault());
            var member = rectionCRM.PosMember.Where(o => o.id == 3).FirstOrDefault();
            member.phone1 = "13900000003";
            rectionCRM.PosMember.DeleteOnSubmit(rectionCRM.PosMember.First(o => o.vipcode == "V002"));
            rectionCRM.SubmitChanges();

            var check = new BasicInfor(new SQLiteConnection(file));
            Assert.Equal(new[] { "V001 13800000001", "V003 13900000003" }, check.PosMember.OrderBy(o => o.id).Select(o => new { o.vipcode, o.phone1 }).ToList().Select(o => o.vipcode + " " + o.phone1));
            Assert.Equal("V003", (from good in check.PosMember where check.PosMember.Where(g => g.isdeleted == true).Select(g => g.id).Contains(good.id) select good.vipcode).Single());
        }

        [Fact]
        public void OrderDalKeepsOrdersWithTheirDetails()
        {
            var file = NewDatabase();
            var bcInfo = new OrderDal.BasicInfor(new SQLiteConnection(file));
            bcInfo.PosOrderInfo.InsertOnSubmit(new OrderDal.PosOrderInfo { id = "o1", ordercode = "1001", orderstatus = 1, totalamount = 12.5m, createat = new DateTime(2024, 5, 1, 12, 0, 0) });
            bcInfo.PosOrderDetail.InsertOnSubmit(new OrderDal.PosOrderDetail { orderinfoid = "o1", goodsinfoname = "rice", quantity = 2 });
            bcInfo.PosOrderDetail.InsertOnSubmit(new OrderDal.PosOrderDetail { orderinfoid = "o1", goodsinfoname = "tea", quantity = 1 });
            bcInfo.SubmitChanges();

            var read = new OrderDal.BasicInfor(new SQLiteConnection(file));
            var order = (from o in read.PosOrderInfo.Where(o => o.id == "o1" && o.orderstatus == 1).ToList() select o).FirstOrDefault();
            Assert.Equal(12.5m, order.totalamount);
            Assert.Equal(new DateTime(2024, 5, 1, 12, 0, 0), order.createat);
            var details = read.PosOrderDetail.Where(d => d.orderinfoid == order.id).OrderBy(d => d.id).ToList();
            Assert.Equal(new[] { "rice", "tea" }, details.Select(d => d.goodsinfoname));
            Assert.True(details[1].id > details[0].id);
        }
    }
}
