using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosOrder;
using belbebex.wpos.App.POS.PosTrade;
using MetroFramework.Controls;
using Xunit;

namespace Tests
{
    /// <summary>The POS sale screen (FormMain): goods keyed in by code are totalled, and the checkout button takes a cash payment and writes the sale.</summary>
    public class SaleScreenTests
    {
        /// <summary>The till of POS pos with the options of its database read, table service on or off, Ann logged in.</summary>
        internal static void LogIn(string pos, bool tables)
        {
            CurrUserLogin.GetInstance();
            CurrUserLogin.CurrentUserRight = null;
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            ReadAllOpt.InitParam();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable = tables;
            CurrUserLogin.PosCode = pos;
            CurrUserLogin.CurrSaleTradeInfo = new CurrTradeInfo { LsNo = "T0" + pos };
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            CurrUserLogin.CurrHistLsPayDetailEntityInfo = new List<HistLsPayDetailEntityInfo>();
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
        }

        [Fact]
        public void GoodsKeyedOnTheSaleScreenAreTotalledAndPaidInCash()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Goods", "Pos_Payment", "Pos_Sale", "Pos_Sale_Detail", "Pos_Sale_Payment" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertAllOnSubmit(new[]
            {
                new Goods { localid = "g1", id = 1, goodsname = "Tea", goodscode = "G1", barcode = "6900001", mnemonic = "CHA", saleprice = 12m, memprice = 12m, memprice2 = 12m, isdsc = true },
                new Goods { localid = "g2", id = 2, goodsname = "Cake", goodscode = "G2", barcode = "6900002", mnemonic = "DG", saleprice = 20m, memprice = 20m, memprice2 = 20m, isdsc = false },
            });
            db.PosPayment.InsertOnSubmit(new PosPayment { id = 31, paymentname = "现金", paymentcode = "CSH", paymentstatus = 0, currencyrate = 100, tochange = true });
            // The day's receipts so far end at 0007, so the sale made here is numbered 0008.
            string today = "009" + DateTime.Now.ToString("yyMMdd");
            db.PosSale.InsertOnSubmit(new PosSale { id = "s7", salecode = today + "0007", totalamount = 5m, receivedamount = 5m, changeamount = 0m, discountamount = 0m, giveamount = 0m, truncamount = 0m, createat = DateTime.Now, payat = DateTime.Now, salemode = 0 });
            db.SubmitChanges();
            LogIn("009", false);
            CurrUserLogin.CurrentUserRight.Authority.Add(AuthorityRight.jiesuan);
            using (var host = new Form { Width = 1024, Height = 768 })
            {
                var main = new FormMain { Dock = DockStyle.Fill };
                host.Controls.Add(main);
                main.SetInit(0);
                main.BindEvent();
                host.Show();
                foreach (string code in new[] { "G1", "G1", "G2" })
                {
                    main.keyCodeSaleView1.metroTextBox1.Text = code;
                    main._frmMainController.CodeSaleClick();
                }
                Assert.Equal(new[] { "Tea 2", "Cake 1" }, CurrUserLogin.CurrRetailProdInfo.Select(p => p.GoodsName + " " + p.Quantity));
                Assert.Equal("44.00", main.myretailListProdView.labTotal.Text);

                // The pay window and its confirmation are modal: once the window is up, 50.00 is paid in cash, then the change confirmed.
                string due = null, confirmed = null;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var confirm = Application.OpenForms.OfType<FrmConfirmDialog>().FirstOrDefault(f => f.Visible);
                    var pay = Application.OpenForms.OfType<FrmPayOutNew>().FirstOrDefault(f => f.Visible);
                    if (confirm != null && confirmed == null)
                    {
                        confirmed = string.Join("|", Texts(confirm));
                        confirm.BeginInvoke(new Action(() => Find<Button>(confirm, "确认").PerformClick()));
                    }
                    else if (pay != null && due == null)
                    {
                        due = pay.payOutKeyView1.labWF.Text;
                        pay.payOutKeyView1.txtPayOut.Text = "50.00";
                        pay.BeginInvoke(new Action(() => pay.payOutKeyView1.paymentPanel.Controls.OfType<MetroButton>().Single(b => (string)b.Tag == "CSH").PerformClick()));
                    }
                };
                timer.Start();
                main.bottomControllView1.btnjiezhang.PerformClick();
                timer.Stop();

                Assert.Equal("44.00", due);
                Assert.Contains("找零：6.00元", confirmed);
                PosSale sale = new BasicInfor(ReadAllOpt.GetConnectionNew()).PosSale.Single(x => x.salecode == today + "0008");
                Assert.Equal(new[] { 44m, 50m, 6m }, new[] { sale.totalamount, sale.receivedamount, sale.changeamount });
                Assert.Empty(CurrUserLogin.CurrRetailProdInfo);
                Assert.Equal("0.00", main.myretailListProdView.labTotal.Text);
            }
        }

        /// <summary>取单 (FrmRemainProd): with the list sorted by a column header, the parked sale clicked is the one restored and deleted.</summary>
        [Fact]
        public void ParkedSaleClickedInTheSortedListIsTheOneRestored()
        {
            new BasicInfor(ReadAllOpt.GetConnectionNew()).ExecuteCommand("DELETE FROM RSum");
            LogIn("009", false);
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
            string message, first, second;
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo> { new RetailProdInfo { GoodsName = "Tea", Quantity = 1m, SalePrice = 12m, SalePriceActual = 12m, Total = 12m } };
            Assert.True(new RemainProdBC().RemainProdWrite(new RetailListProdView(), out message, out first));
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo> { new RetailProdInfo { GoodsName = "Cake", Quantity = 1m, SalePrice = 20m, SalePriceActual = 20m, Total = 20m } };
            Assert.True(new RemainProdBC().RemainProdWrite(new RetailListProdView(), out message, out second));
            CurrUserLogin.CurrRetailProdInfo = new List<RetailProdInfo>();
            using (var form = new FrmRemainProd(new RetailListProdView(), true, false))
            {
                form.Show();
                var lv = (DataGridView)form.Controls.Find("lv", true)[0];
                // 挂账号 sorted from the last parked down, the top row (the Cake) clicked, then 确认 and its confirmation
                lv.Sort(lv.Columns[1], System.ComponentModel.ListSortDirection.Descending);
                lv.CurrentCell = lv.Rows[0].Cells[1];
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { new DataGridViewCellEventArgs(1, 0) });
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var confirm = Application.OpenForms.OfType<FrmConfirmDialog>().FirstOrDefault(f => f.Visible);
                    if (confirm != null) confirm.BeginInvoke(new Action(() => Find<Button>(confirm, "确定").PerformClick()));
                };
                timer.Start();
                Find<Button>(form, "确认").PerformClick();
                timer.Stop();
            }
            Assert.Equal(new[] { "Cake" }, CurrUserLogin.CurrRetailProdInfo.Select(p => p.GoodsName));
            Assert.Equal(new[] { first }, new BasicInfor(ReadAllOpt.GetConnectionNew()).RSum.Select(r => r.OrderNo).ToList());
        }

        /// <summary>整单折扣 at 80, then 整单折扣 again and cancelled: the pay window shows the undiscounted amount due again.</summary>
        [Fact]
        public void DiscountCancelledOnThePayWindowShowsTheAmountDueAgain()
        {
            string discounted = null, after = null;
            int step = 0;
            Checkout((pay, dsc) =>
            {
                if (dsc != null)
                {
                    // the first entry 80, the second cancelled
                    dsc.DscPer = 80;
                    dsc.DialogResult = step++ == 1 ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (step == 0 || step == 2)
                {
                    if (step++ == 2) discounted = pay.payOutKeyView1.labWF.Text;
                    pay.BeginInvoke(new Action(() => Find<MetroButton>(pay, "整单折扣").PerformClick()));
                }
                else if (step == 4)
                {
                    step++;
                    after = pay.payOutKeyView1.labWF.Text + " " + pay.payOutKeyView1.txtPayOut.Text;
                    pay.BeginInvoke(new Action(pay.Close));
                }
            });
            Assert.Equal("19.20", discounted);
            Assert.Equal("24.00 24.00", after);
        }

        /// <summary>Closing the pay window while an Alipay payment is listed whose refund the provider refuses: the window stays open with the payment.</summary>
        [Fact]
        public void PayWindowStaysOpenWhenTheRefundOnClosingIsRefused()
        {
            string dataFile, refused = null;
            bool stayedOpen = false;
            int step = 0;
            using (TestCloud.Start(out dataFile))
            {
                // The customer has not paid this order, so the provider refuses its refund.
                PosApi.AlipayBar("T9", "24.00", "280000");
                var paid = new HistLsPayDetailEntityInfo { PayType = "ZFB", PayName = "支付宝", PayTotal = 24m, OutTradeNo = "T9" };
                Checkout((pay, dsc) =>
                {
                    if (step == 0)
                    {
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(paid);
                    }
                    else if (step == 1)
                    {
                        // back on the pay window after the refusal; without the payment it closes
                        stayedOpen = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Remove(paid);
                    }
                    else return;
                    step++;
                    pay.BeginInvoke(new Action(pay.Close));
                }, text => refused = refused ?? (text.Contains("退款") ? text : null));
            }
            File.Delete(dataFile);
            Assert.Equal("支付宝退款失败", refused);
            Assert.True(stayedOpen);
        }

        /// <summary>Two Tea (12.00, discount allowed) keyed on the sale screen and 结账 pressed; tick runs on the open pay window (with the discount dialog if up) while
        /// each confirmation is answered 确定 and its text passed to told.</summary>
        static void Checkout(Action<FrmPayOutNew, FrmProdDsc> tick, Action<string> told = null)
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Goods", "Pos_Payment", "Pos_Sale_Payment" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Tea", goodscode = "G1", barcode = "6900001", mnemonic = "CHA", saleprice = 12m, memprice = 12m, memprice2 = 12m, isdsc = true });
            db.PosPayment.InsertOnSubmit(new PosPayment { id = 31, paymentname = "现金", paymentcode = "CSH", paymentstatus = 0, currencyrate = 100, tochange = true });
            db.SubmitChanges();
            LogIn("009", false);
            CurrUserLogin.CurrentUserRight.Authority.AddRange(new[] { AuthorityRight.jiesuan, AuthorityRight.zhengdanzhekou });
            CurrUserLogin.CurrentUserRight.HDscRate = 50;
            using (var host = new Form { Width = 1024, Height = 768 })
            {
                FormMain main = Till(host, "G1");
                main.keyCodeSaleView1.metroTextBox1.Text = "G1";
                main._frmMainController.CodeSaleClick();
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    var confirm = Application.OpenForms.OfType<FrmConfirmDialog>().FirstOrDefault(f => f.Visible);
                    var dsc = Application.OpenForms.OfType<FrmProdDsc>().FirstOrDefault(f => f.Visible);
                    var pay = Application.OpenForms.OfType<FrmPayOutNew>().FirstOrDefault(f => f.Visible);
                    if (confirm != null)
                    {
                        if (told != null) told(confirm.lbltext.Text);
                        confirm.BeginInvoke(new Action(() => Find<Button>(confirm, "确定").PerformClick()));
                    }
                    else if (pay != null) tick(pay, dsc);
                };
                timer.Start();
                main.bottomControllView1.btnjiezhang.PerformClick();
                timer.Stop();
                EndSale();
            }
        }

        /// <summary>The line popup (FrmOnDetaliView) on a line with a priced add-on: + and − keep its unit price (base + add-on).</summary>
        [Fact]
        public void PlusAndMinusOnALineWithAnAddOnKeepItsUnitPrice()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Goods", "Goods_Spec", "Goods_Goods_Spec_r" }) db.ExecuteCommand("DELETE FROM " + table);
            // id 7: SoldOutTests leaves goods 1 sold out for today
            db.Goods.InsertOnSubmit(new Goods { localid = "g7", id = 7, goodsname = "Noodles", goodscode = "G1", saleprice = 18m, memprice = 18m, memprice2 = 18m, isdsc = true });
            db.GoodsSpec.InsertOnSubmit(new GoodsSpec { localid = "s1", id = 1, goodsspectype = "Egg", price = 2m, isdeleted = false });
            db.SubmitChanges();
            LogIn("009", false);
            using (var host = new Form { Width = 1024, Height = 768 })
            try
            {
                Till(host, "G1").ChangeGoodsInfoView();
                Func<FrmOnDetaliView> popup = () => Application.OpenForms.OfType<FrmOnDetaliView>().Single(f => f.Visible);
                Find<MetroButton>(popup(), "Egg ￥2").PerformClick();
                RetailProdInfo line = CurrUserLogin.CurrRetailProdInfo.Single();
                Assert.Equal(20m, line.SalePriceActual);
                Find<MetroButton>(popup(), "+").PerformClick();
                Find<MetroButton>(popup(), "+").PerformClick();
                Assert.Equal(new[] { 3m, 60m }, new[] { line.Quantity, line.Total });
                Find<MetroButton>(popup(), "-").PerformClick();
                Assert.Equal(new[] { 2m, 40m }, new[] { line.Quantity, line.Total });
                Assert.Equal(20m, line.SalePriceActual);
            }
            finally { EndSale(); }
        }

        /// <summary>Enter in the line popup on a line whose quantity, discount or price may not change leaves the line as it was.</summary>
        [Fact]
        public void EnterOnALineThatMayNotChangeLeavesIt()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Goods");
            db.Goods.InsertOnSubmit(new Goods { localid = "g2", id = 2, goodsname = "Cake", goodscode = "G2", saleprice = 20m, memprice = 20m, memprice2 = 20m, isdsc = false, ischangeprice = false });
            db.SubmitChanges();
            LogIn("009", false);
            CurrUserLogin.CurrentUserRight.Authority.AddRange(new[] { AuthorityRight.zhekou, AuthorityRight.gaijia });
            using (var host = new Form { Width = 1024, Height = 768 })
            try
            {
                FormMain main = Till(host, "G2");
                RetailProdInfo line = CurrUserLogin.CurrRetailProdInfo.Single();
                // a quantity locked as on a promotion's line; the goods allows neither discount nor a price change
                line.IsQtyOpen = false;
                foreach (string mode in new[] { "luruxiugaishuliang", "danpinzhekou", "gaijia" })
                {
                    main.ChangeGoodsInfoView();
                    FrmOnDetaliView popup = Application.OpenForms.OfType<FrmOnDetaliView>().Single(f => f.Visible);
                    popup.ShotcutClick(mode);
                    popup.txtbox.Text = "5";
                    popup.ChangeGoods();
                    Assert.True(line.Quantity == 1m && line.SalePriceActual == 20m && line.Total == 20m, mode + ": " + line.Quantity + " x " + line.SalePriceActual + " = " + line.Total);
                }
            }
            finally { EndSale(); }
        }

        /// <summary>The line popup closed and the sale cleared, as 清空 leaves them: a later test's 交班 finds no sale open.</summary>
        static void EndSale()
        {
            foreach (FrmOnDetaliView popup in Application.OpenForms.OfType<FrmOnDetaliView>().ToList()) popup.Close();
            PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrRetailListProdView);
        }

        /// <summary>The sale screen in host, code keyed in.</summary>
        static FormMain Till(Form host, string code)
        {
            // a receipt of today's, so the next number comes from this till
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Pos_Sale");
            db.PosSale.InsertOnSubmit(new PosSale { id = "s1", salecode = "009" + DateTime.Now.ToString("yyMMdd") + "0001", createat = DateTime.Now, payat = DateTime.Now });
            db.SubmitChanges();
            var main = new FormMain { Dock = DockStyle.Fill };
            host.Controls.Add(main);
            main.SetInit(0);
            main.BindEvent();
            host.Show();
            main.keyCodeSaleView1.metroTextBox1.Text = code;
            main._frmMainController.CodeSaleClick();
            return main;
        }

        /// <summary>外卖 checkout of a sale that holds its member's phone: the delivery details dialog, cancelled, leaves the phone on the sale.</summary>
        [Fact]
        public void DeliveryDetailsCancelledAtCheckoutKeepTheSalesPhone()
        {
            LogIn("009", false);
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "13800000000";
            using (var form = new FrmTakeOutInfo(new FormMain()))
            {
                form.SetInit();
                form.Show();
                Assert.Equal("13800000000", form.Controls.Find("txttel", true)[0].Text);
                ((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
            }
            Assert.Equal("13800000000", CurrUserLogin.CurrSaleTradeInfo.MobilePhone);
        }

        static T Find<T>(Control c, string text) where T : Control
        {
            return c is T && c.Text == text ? (T)c : c.Controls.Cast<Control>().Select(k => Find<T>(k, text)).FirstOrDefault(k => k != null);
        }

        static IEnumerable<string> Texts(Control c)
        {
            if (!string.IsNullOrEmpty(c.Text) && c.Visible) yield return c.Text;
            foreach (Control k in c.Controls)
                foreach (string t in Texts(k)) yield return t;
        }
    }
}
