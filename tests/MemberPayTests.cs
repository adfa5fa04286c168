using System;
using System.Linq;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>The member BC over the POS database: a member put in is found by phone or card and charged to its stored value.</summary>
    public class MemberPayTests
    {
        [Fact]
        public void MemberCreatedIsFoundAndCharged()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Member");
            db.ExecuteCommand("DELETE FROM Vip_Trade_History");
            db.ExecuteCommand("DELETE FROM Pos_CashierWork");
            var login = new DateTime(2024, 5, 3, 8, 0, 0);
            // A shift already handed over, so it keeps no other cashier from logging in.
            db.PosCashierWork.InsertOnSubmit(new PosCashierWork { empcode = "1007", loginat = login, logoutat = login.AddHours(8), chuzhitotal = 10m });
            db.SubmitChanges();
            var bc = new PosMemberBC();
            bc.InsertMember(new PosMember { localid = "m1", id = 1, vipcode = "V1001", phone1 = "13800000001", vipname = "Ann", vipstore = 100m, isdeleted = false });
            bc.InsertMember(new PosMember { localid = "m2", id = 2, vipcode = "V1002", phone1 = "13800000002", vipname = "Bob", vipstore = 5m, isdeleted = true });

            PosMember member = bc.GetPosMembers("1380").Single();
            Assert.Equal("Ann", member.vipname);
            Assert.Equal("m1", bc.GetPosMembers("V1001").Single().localid);

            Assert.True(bc.InsertVipTrade(new VipTradeHistory { localid = "t1", vipcode = member.vipcode, amount = 30m, tradedate = login }));
            Assert.True(bc.AddChuzhiTotal("1007", login, 30m));
            Assert.False(bc.AddChuzhiTotal("1007", login.AddHours(1), 30m));
            var read = new BasicInfor(ReadAllOpt.GetConnectionNew());
            Assert.Equal(30m, read.VipTradeHistory.Single(t => t.vipcode == "V1001").amount);
            Assert.Equal(40m, read.PosCashierWork.Single(c => c.empcode == "1007").chuzhitotal);
        }
    }
}
