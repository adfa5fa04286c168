using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.PosTableView;
using MetroFramework.Controls;
using Xunit;

namespace Tests
{
    /// <summary>The sale view (FormMain) in its hosts: the table ordering screen, code entry by keyboard, the tiles after 获取数据.</summary>
    public class SaleViewTests
    {
        static void NewTill(bool tables)
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Goods", "Category", "Pos_Download", "Pos_Sale", "Pos_Sale_Order" }) db.ExecuteCommand("DELETE FROM " + table);
            db.Goods.InsertOnSubmit(new Goods { localid = "g1", id = 1, goodsname = "Tea", goodscode = "0102", saleprice = 12m, memprice = 12m, memprice2 = 12m });
            // a receipt of today's (an order's in table mode), so the next number comes from this till (not from whichever cloud an earlier test left set)
            db.PosSale.InsertOnSubmit(new PosSale { id = "v1", salecode = "010" + DateTime.Now.ToString("yyMMdd") + "0001", createat = DateTime.Now, payat = DateTime.Now });
            db.PosSaleOrder.InsertOnSubmit(new PosSaleOrder { id = "v1", salecode = "010" + DateTime.Now.ToString("yyMMdd") + "0001", status = 1, createat = DateTime.Now });
            db.SubmitChanges();
            SaleScreenTests.LogIn("010", tables);
        }

        static FrmTableGoods OpenTableGoods()
        {
            NewTill(true);
            var goods = new FrmTableGoods();
            goods.SetInit(1);
            goods.Show();
            goods.Activate();
            Application.DoEvents();
            return goods;
        }

        static FormMain Sale(Form host)
        {
            return host.Controls.OfType<FormMain>().Single();
        }

        /// <summary>Each key reaches the box as the keyboard brings it: key down (which the form previews), then its character.</summary>
        static void TypeInto(Control box, string keys)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in keys)
                foreach (int msg in new[] { 0x100, 0x102 })
                    wndProc.Invoke(box, new object[] { Message.Create(box.Handle, msg, (IntPtr)key, IntPtr.Zero) });
        }

        [Fact]
        public void TableOrderingScreenShowsTheSaleButtons()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            using (var goods = OpenTableGoods())
            {
                // Each button's middle, where a click lands, lies in the window.
                Rectangle window = goods.RectangleToScreen(goods.ClientRectangle);
                foreach (Control button in Sale(goods).bottomControllView1.Controls)
                    Assert.True(window.Contains(button.PointToScreen(new Point(button.Width / 2, button.Height / 2))), button.Text + " lies outside the window");
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void CodeTypedAfterCodeEntryIsSold()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            using (var goods = OpenTableGoods())
            {
                FormMain sale = Sale(goods);
                sale.bottomControllView1.Controls.OfType<MetroButton>().Single(b => b.Text == "码录入").PerformClick();
                TypeInto(sale.keyCodeSaleView1.metroTextBox1, "0102");
                Assert.Equal("0102", sale.keyCodeSaleView1.metroTextBox1.Text);
                TypeInto(sale.keyCodeSaleView1.metroTextBox1, "\r");
                Assert.Equal("Tea", CurrUserLogin.CurrRetailProdInfo.Single().GoodsName);
            }
            File.Delete(dataFile);
        }

        /// <summary>码录入 of an unknown code, 快速建档: Enter pressed twice in the goods form saves the goods once.</summary>
        [Fact]
        public void QuickCreatedGoodsAreSavedOnceForTwoEnters()
        {
            string dataFile;
            var said = new List<string>();
            bool filled = false;
            using (var server = TestCloud.Start(out dataFile))
            using (var host = new Form { Width = 1024, Height = 768 })
            {
                NewTill(false);
                var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
                db.ExecuteCommand("DELETE FROM Goods_Unit");
                db.ExecuteCommand("DELETE FROM Goods");
                db.Category.InsertOnSubmit(new Category { localid = "c1", id = 1, catname = "主食", catcode = "01", parentid = -1 });
                db.GoodsUnit.InsertOnSubmit(new GoodsUnit { localid = "u1", id = 1, goodsunitname = "份" });
                db.SubmitChanges();
                SaleScreenTests.LogIn("010", false);
                var sale = new FormMain { Dock = DockStyle.Fill };
                host.Controls.Add(sale);
                sale.SetInit(0);
                sale.BindEvent();
                host.Show();
                // each message is noted and answered 确定, but the closing offer to reload the goods is declined; the goods form gets a price and two Enters
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var confirm = Application.OpenForms.OfType<FrmConfirmDialog>().FirstOrDefault(f => f.Visible);
                    var create = Application.OpenForms.OfType<GoodsQuickCreateS>().FirstOrDefault(f => f.Visible);
                    if (confirm != null)
                    {
                        said.Add(confirm.lbltext.Text);
                        confirm.DialogResult = confirm.lbltext.Text.Contains("更新本地") ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else if (create != null && !filled)
                    {
                        filled = true;
                        create.goodsName.Text = "Water";
                        Control price = create.Controls.Find("price", true)[0];
                        price.Text = "3";
                        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                        for (int i = 0; i < 2; i++)
                            wndProc.Invoke(price, new object[] { Message.Create(price.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero) });
                    }
                };
                timer.Start();
                sale.keyCodeSaleView1.metroTextBox1.Text = "6900000098";
                sale._frmMainController.CodeSaleClick();
                // a second save would answer after the first
                for (var clock = Stopwatch.StartNew(); clock.ElapsedMilliseconds < 2000; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
                timer.Stop();
            }
            File.Delete(dataFile);
            // the question, then the one save's success (a second save is refused by the cloud, the barcode being taken)
            Assert.Equal(2, said.Count);
            Assert.Contains("添加新", said[1]);
        }

        [Fact]
        public void TilesShowTheGoodsOnceTheDownloadEnds()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            using (var host = new Form { Width = 1024, Height = 768 })
            {
                NewTill(false);
                CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect = true;
                var sale = new FormMain { Dock = DockStyle.Fill };
                host.Controls.Add(sale);
                sale.SetInit(0);
                sale.BindEvent();
                host.Show();
                sale.GetNewData_Click(null, EventArgs.Empty);
                Func<string[]> tiles = () => sale.myclsProdView.pBody.Controls.OfType<MetroButton>().Select(b => b.Tag as GoodTemp).Where(g => g != null).Select(g => g.ProdName + " " + g.SalePrice.ToString("0.00")).ToArray();
                for (var clock = Stopwatch.StartNew(); !tiles().Contains("炒饭 15.00") && clock.ElapsedMilliseconds < 30000; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
                Assert.Contains("炒饭 15.00", tiles());
            }
            File.Delete(dataFile);
        }
    }
}
