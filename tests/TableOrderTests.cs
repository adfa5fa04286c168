using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>A table's order put down through PosCalculate (restaurant mode) on the POS database.</summary>
    public class TableOrderTests
    {
        [Fact]
        public void TableOpenedAndOrderedOnKeepsItsLines()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale_Order");
            db.ExecuteCommand("DELETE FROM Pos_Sale__Order_Detail");
            db.ExecuteCommand("DELETE FROM Goods");
            db.Goods.InsertAllOnSubmit(new[] { new Goods { localid = "g1", id = 1, goodsname = "Noodles" }, new Goods { localid = "g2", id = 2, goodsname = "Tea" }, new Goods { localid = "g3", id = 3, goodsname = "Rice" } });
            db.SubmitChanges();
            CurrUserLogin.CurrentUserRight = null;
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            ReadAllOpt.InitParam();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            CurrUserLogin.PosCode = "001";
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0001", TableId = 5, DeskNo = "A5", PeopleAmount = 2, TableopenAt = new DateTime(2024, 5, 3, 12, 0, 0) };
            Func<int, string, decimal, RetailProdInfo> line = (id, name, qty) => new RetailProdInfo { GoodsId = id, GoodsName = name, Quantity = qty, SalePrice = 10m, SalePriceActual = 10m, Total = 10m * qty };

            Assert.True(PosCalculate.SaveSaleInfo(3, new List<RetailProdInfo> { line(1, "Noodles", 2), line(2, "Tea", 1) }));
            // The table opened again: its order is bound back into the till (the lines keep their detail ids), one more line is ordered.
            PosSaleOrder open = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Single(o => o.salecode == "T0001");
            PosCalculate.BindingData(open, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(d => d.saleid == open.id).ToList());
            CurrUserLogin.CurrRetailProdInfo.Add(line(3, "Rice", 1));
            Assert.True(PosCalculate.SaveSaleInfo(3, CurrUserLogin.CurrRetailProdInfo));

            var read = new BasicInfor(ReadAllOpt.GetConnectionNew());
            PosSaleOrder order = read.PosSaleOrder.Single(o => o.salecode == "T0001");
            Assert.Equal(5, order.tableid);
            Assert.Equal(new[] { "Noodles", "Rice", "Tea" }, read.PosSaleOrderDetail.Where(d => d.saleid == order.id).ToList().Select(d => d.datailname).OrderBy(n => n));
            Assert.Equal(new[] { "Noodles", "Rice", "Tea" }, CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Where(d => d.saleid == order.id).Select(d => d.datailname).OrderBy(n => n));
        }
    }
}
