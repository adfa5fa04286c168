using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>The till: goods added to the current trade through TradeProdBC, totalled by PosCalculate, settled by the pay-out BC and written to the sale history.</summary>
    public class TradeTests
    {
        static TradeProdBC NewTrade()
        {
            CurrUserLogin.GetInstance();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0001" };
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            return new TradeProdBC();
        }

        static RetailProdInfo Add(TradeProdBC trade, int id)
        {
            int row = 0;
            return trade.AddEntity(1, new GoodTemp(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Single(g => g.id == id)), "", false, false, "", "", "0", 0, 0, 1, ref row);
        }

        /// <summary>A member whose grade takes 20% off discountable goods buys two teas (discountable, 12.00) and a cake (not, 20.00).</summary>
        static TradeProdBC MemberTrade()
        {
            TradeProdBC trade = NewTrade();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>
            {
                new Goods { id = 1, goodsname = "Tea", goodscode = "G1", saleprice = 12m, isdsc = true },
                new Goods { id = 2, goodsname = "Cake", goodscode = "G2", saleprice = 20m, isdsc = false },
            };
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "V1001";
            CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade { preferentialpolicy = 3, discountrate = 80m };
            Add(trade, 1);
            Add(trade, 1);
            Add(trade, 2);
            return trade;
        }

        [Fact]
        public void GoodsAddedArePricedDiscountedAndTotalled()
        {
            MemberTrade();
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);
            Assert.Equal(new[] { "Tea 2 9.60", "Cake 1 20.00" }, CurrUserLogin.CurrRetailProdInfo.Select(p => p.GoodsName + " " + p.Quantity + " " + p.SalePrice.ToString("0.00")));
            Assert.Equal(39.2m, CurrUserLogin.CurrSaleTradeInfo.Total);
        }

        [Fact]
        public void PaymentCompletesTheTradeAndWritesItsHistory()
        {
            MemberTrade();
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment" }) db.ExecuteCommand("DELETE FROM " + table);
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(new HistLsPayDetailEntityInfo { PayType = "CSH", PayName = "现金", PayTotal = 39.2m, ExchgRate = 1, IsNeedInsert = true });
            Assert.True(new PosPayOutNewBC().SaveSaleInfo(0, CurrUserLogin.CurrRetailProdInfo));
            PosSale sale = db.PosSale.Single(s => s.salecode == "T0001");
            Assert.Equal(2, db.PosSaleDetail.Count(d => d.saleid == sale.id));
            Assert.Equal(39.2m, db.PosSalePayment.Where(p => p.possaleid == sale.id).ToList().Sum(p => p.amount));
        }

        [Fact]
        public void APhoneOrderStoresEachLineTotalAsPriceTimesQuantity()
        {
            MemberTrade();
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Order_Detail");
            string dataFile;
            using (TestCloud.Start(out dataFile))
            {
                Assert.True(new PosPayOutNewBC().SaveOrder());
            }
            System.IO.File.Delete(dataFile);
            Assert.Equal(new[] { 19.2m, 20m }, db.PosOrderDetail.ToList().OrderBy(d => d.goodsinfoid).Select(d => (decimal)d.totalamount));
        }

        [Fact]
        public void AnAmountRoundedToTenthsGoesUpFromHalfATenth()
        {
            NewTrade();
            CurrUserLogin.Mstep = "交易";
            CurrUserLogin.CurrSaleTradeInfo.Total = 12.35m;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 1;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree = 3;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel = 5;
            decimal rounded = new PayOutNewController(null, null).CalcWBTotal(12.35m, 100m);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut = 0;
            Assert.Equal(12.4m, rounded);
        }

        [Fact]
        public void ARefundedLinesOrderDiscountIsTakenOffTheTradesDiscount()
        {
            NewTrade();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = true;
            CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsName = "Tea", Quantity = 2, SalePrice = 10m, Total = 18m, DscZhengDan = 2m });
            CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { GoodsName = "Tea", Quantity = 1, SalePrice = 10m, Total = 9m, DscZhengDan = 1m, IsRefund = true });
            CurrTradeInfo info = new CurrTradeInfo();
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo, ref info);
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);
            Assert.Equal(new[] { 1m, 1m }, new[] { info.DscTotal, CurrUserLogin.CurrSaleTradeInfo.DscTotal });
        }

        /// <summary>A set meal of 10.00 (parts listed at 1.00 and 2.00) with 1.00 off the whole order: its parts' prices, cut to cents, leave 0.01 over.</summary>
        [Fact]
        public void ASetMealWithAnOrderDiscountIsSavedWithWhatWasReceived()
        {
            NewTrade();
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment" }) db.ExecuteCommand("DELETE FROM " + table);
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
            CurrUserLogin.CurrRetailProdInfo.Add(new RetailProdInfo { IsPackage = true, GoodsId = 100, GoodsName = "Set", Quantity = 1, SalePrice = 10m, PrimeSalePrice = 10m, SalePriceActual = 10m, DscRate = 100, Total = 9m, DscZhengDan = 1m,
                GoodTemps = new List<GoodTemp> { new GoodTemp { Id = 1, ProdName = "Tea", Amount = 1, SalePrice = 1m }, new GoodTemp { Id = 2, ProdName = "Cake", Amount = 1, SalePrice = 2m } } });
            PosCalculate.CalTotal(false, CurrUserLogin.CurrRetailProdInfo);
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(new HistLsPayDetailEntityInfo { PayType = "CSH", PayName = "现金", PayTotal = 9m, ExchgRate = 1, IsNeedInsert = true });
            Assert.True(new PosPayOutNewBC().SaveSaleInfo(0, CurrUserLogin.CurrRetailProdInfo));
            PosSale sale = db.PosSale.Single(s => s.salecode == "T0001");
            List<PosSaleDetail> details = db.PosSaleDetail.Where(d => d.saleid == sale.id).ToList();
            Assert.Equal(9m, details.Single(d => d.goodsid == 0).receivedamount);
            Assert.Equal(10m, details.Where(d => d.goodsid != 0).Sum(d => d.totalamount));
        }

        [Fact]
        public void AHeldFreeSetMealIsBoundBackAtNoCharge()
        {
            NewTrade();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods>();
            PosCalculate.BindingDataDetail(new List<PosSaleOrderDetail>
            {
                new PosSaleOrderDetail { id = 1, ispackage = true, goodsid = 0, packageid = 100, datailname = "Set", quantity = 2, saleprice = 10m, primeSaleprice = 10m, salepriceactual = 10m, DscRate = 100, VipDscPrice = 0, isfreeofcharge = true, status = 0, DetailLocalCode = "L1" },
                new PosSaleOrderDetail { id = 2, ispackage = true, goodsid = 7, packageid = 100, parentpackagid = 100, datailname = "Tea", quantity = 1, saleprice = 10m, DscRate = 100, VipDscPrice = 0, status = 0, DetailLocalCode = "L1" },
            });
            RetailProdInfo meal = CurrUserLogin.CurrRetailProdInfo.Single();
            Assert.Equal(0m, meal.Total);
            Assert.Equal(10m, meal.GoodTemps.Single().SalePrice);
        }

        /// <summary>Tea has a buy-one-get-a-cake promotion for members only (forcustomertype 1).</summary>
        [Fact]
        public void AMembersOnlyBuyGiveIsNotGivenToAWalkInCustomer()
        {
            NewTrade();
            var promotion = CurrUserLogin.CurrReadAllOpt.TradePromotion;
            promotion.isPromition = true;
            promotion.PosPromotions = new List<PosPromotion> { new PosPromotion { id = 5, promotiontype = 4, forcustomertype = 1 } };
            promotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive> { new PosDietPromotionBuyGive { dietpromotionid = 5, goodsid = 1, givegoodsid = 2, isdeleted = false } };
            promotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
            promotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
            promotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
            var walkIn = new RetailProdInfo { GoodsId = 1 };
            PosCalculate.CheckPromotion(walkIn);
            Assert.Null(walkIn.Promotion);
            CurrUserLogin.CurrSaleTradeInfo.VipName = "Bob";
            var member = new RetailProdInfo { GoodsId = 1 };
            PosCalculate.CheckPromotion(member);
            Assert.NotNull(member.Promotion);
        }

        /// <summary>The same members-only buy-one-get-a-cake promotion on tea, met when tea is scanned.</summary>
        [Fact]
        public void AMembersOnlyBuyGiveIsNotGivenToAWalkInCustomersScan()
        {
            TradeProdBC trade = NewTrade();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = new List<Goods> { new Goods { id = 1, goodsname = "Tea" }, new Goods { id = 2, goodsname = "Cake" } };
            var promotion = CurrUserLogin.CurrReadAllOpt.TradePromotion;
            promotion.isPromition = true;
            promotion.PosPromotions = new List<PosPromotion> { new PosPromotion { id = 5, promotiontype = 4, forcustomertype = 1 } };
            promotion.PosDietPromotionBuyGives = new List<PosDietPromotionBuyGive> { new PosDietPromotionBuyGive { dietpromotionid = 5, goodsid = 1, buynum = 1, givegoodsid = 2, givenum = 1, isdeleted = false } };
            promotion.PosDietPromotionSatisfyReduces = new List<PosDietPromotionSatisfyReduce>();
            promotion.PosDietPromotionDiscounts = new List<PosDietPromotionDiscount>();
            promotion.PosDietPromotionSpecial = new List<PosDietPromotionSpecial>();
            var walkIn = new GoodTemp(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Single(g => g.id == 1));
            trade.CheckPromotion(walkIn);
            Assert.Null(walkIn.Promotion);
            CurrUserLogin.CurrSaleTradeInfo.VipName = "Bob";
            var member = new GoodTemp(CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Single(g => g.id == 1));
            trade.CheckPromotion(member);
            Assert.Equal("买1赠Cake1", member.PromotionName);
        }

        /// <summary>An 18-digit scale label: prefix 27, PLU 00123, 1.250 kg, 10.00.</summary>
        [Fact]
        public void ALongScaleLabelGivesItsWeightAsTheQuantity()
        {
            TradeProdBC trade = NewTrade();
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Goods");
            db.Goods.InsertOnSubmit(new Goods { localid = "w1", id = 9, goodsname = "Apples", weighplu = "123", saleprice = 8m, toweigh = 1, isdeleted = false });
            db.SubmitChanges();
            var opt = CurrUserLogin.CurrReadAllOpt.PosOptPrm;
            opt.optScalePreFlag = "27"; opt.optScalePluLength = 5; opt.WeightLen = 5; opt.WeightQty = 3; opt.sBarPrice = "分"; opt.ScaleBarMode = 0; opt.ScaleTotalType = 0;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm = opt;
            string code = "", weighFlag = "", color = "", size = "", msg = "";
            decimal subTotal = 0, price = 0, amount = 0;
            bool tiWeight = false;
            Assert.True(trade.GetScaleInfo("270012301250010000", ref code, ref weighFlag, ref subTotal, ref price, ref amount, ref color, ref size, ref msg, ref tiWeight));
            Assert.Equal(new[] { 1.25m, 8m, 10m }, new[] { amount, price, subTotal });
            Assert.True(tiWeight);
        }

        [Fact]
        public void TheSaleListShowsTheLinesItIsGivenWithTheirTotals()
        {
            MemberTrade();
            var view = new RetailListProdView();
            view.SetBindingSource(CurrUserLogin.CurrRetailProdInfo, -999);
            Assert.Equal(new[] { "2.0*9.60 19.20", "1.0*20.00 20.00" }, view.ProdGridView.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[3].Value));
            decimal count = 0, total = 0, discount = 0;
            view.GetCurrTotal(ref count, ref total, ref discount);
            Assert.Equal(3m, count);
            Assert.Equal("39.20", view.labTotal.Text);
            Assert.Equal(1, view.GetCurrRow());
            view.UpProdGridView();
            Assert.Equal(0, view.GetCurrRow());
        }

        /// <summary>Enter on the set-meal choice's 确定: the form (KeyPreview) sees the key go down and up.</summary>
        [Fact]
        public void ASetMealConfirmedWithEnterTakesItsSurchargeOnce()
        {
            NewTrade();
            var info = CurrUserLogin.CurrReadAllOpt.GoodsInfo;
            info.Goodses = new List<Goods> { new Goods { id = 1, goodsname = "Tea", goodscode = "G1", saleprice = 12m } };
            info.PackageGroups = new List<PackageGroup> { new PackageGroup { id = 1, packageid = 7, groupname = "Drinks", quantityrequired = 0 } };
            info.PackageGroupGoodses = new List<PackageGroupGoods> { new PackageGroupGoods { groupid = 1, goodsid = 1, quantity = 2, addprice = 3m } };
            var meal = new GoodTemp { Id = 7, ProdName = "Set", SalePrice = 30m };
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var choice = new FrmPackageChoice(new TradeProdBC(), meal))
            {
                choice.Shown += (s, e) => choice.BeginInvoke(new Action(() =>
                {
                    Control ok = choice.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Single(c => c.Text == "确定");
                    foreach (int msg in new[] { 0x100, 0x101 })
                        wndProc.Invoke(ok, new object[] { Message.Create(ok.Handle, msg, (IntPtr)Keys.Return, IntPtr.Zero) });
                }));
                Assert.Equal(DialogResult.OK, choice.ShowDialog());
            }
            Assert.Equal(36m, meal.SalePrice);
        }

        /// <summary>The 美团团购 page's notice of an event other than a checked coupon, which carries no codes, clears the coupon result.</summary>
        [Fact]
        public void AMeiTuanNoticeOtherThanACheckedCouponClearsTheCouponResult()
        {
            PropertyInfo result = typeof(GetMeiTuanMessage).Assembly.GetType("belbebex.wpos.App.Components.PosPayOut.View.MeiTuanMsg").GetProperty("Result");
            result.SetValue(null, true);
            new GetMeiTuanMessage().receiveMessage("{\"event\":\"msg-page-loaded\"}");
            Assert.False((bool)result.GetValue(null));
        }
    }
}
