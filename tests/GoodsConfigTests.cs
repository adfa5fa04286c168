using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.DAL.CSPos;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The goods form of the goods settings page (GoodsCreateOrUpdate), as GoodsConfigController opens it.</summary>
    public class GoodsConfigTests
    {
        /// <summary>The shop's units 份 (1) and 杯 (2), in the database and the login's lists, without flavour specs.</summary>
        static void ShopUnits()
        {
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            db.ExecuteCommand("DELETE FROM Goods_Unit");
            db.GoodsUnit.InsertAllOnSubmit(new[] { new GoodsUnit { localid = "u1", id = 1, goodsunitname = "份" }, new GoodsUnit { localid = "u2", id = 2, goodsunitname = "杯" } });
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits = db.GoodsUnit.ToList();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs = new List<GoodsSpec>();
            CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsGoodsSpecrs = new List<GoodsGoodsSpecr>();
        }

        /// <summary>A goods that may be taken out shows 允许外卖 on, as its sibling options show theirs; one that may not, off.</summary>
        [Fact]
        public void GoodsEditedShowsItsTakeoutFlag()
        {
            ShopUnits();
            foreach (bool takeout in new[] { true, false })
                using (var form = new GoodsCreateOrUpdate(1) { Tag = new Goods { id = 5, catid = 1, goodsname = "Tea", goodsunitid = 1, istakeout = takeout, isforpoints = takeout, isdsc = takeout } })
                {
                    form.SetInit();
                    Control shown = form.Controls.Find("BtnisTakeOut", true)[0], sibling = form.Controls.Find("BtnisDsc", true)[0];
                    Assert.Equal(new[] { sibling.BackColor, sibling.ForeColor }, new[] { shown.BackColor, shown.ForeColor });
                }
        }

        /// <summary>A goods of the shop's second unit, edited and saved as it is, is sent to the cloud with that unit.</summary>
        [Fact]
        public void GoodsEditedKeepsItsUnit()
        {
            Assert.Equal("2", (string)SentOnSave(new Goods { id = 5, catid = 1, goodsname = "Tea", mnemonic = "T", saleprice = 6m, memprice = 6m, goodsunitid = 2 })["goodsUnitId"]);
        }

        /// <summary>A goods that takes no discount but counts for points shows 允许折扣 off, in its edit form and its properties; one that takes a discount but counts for no points, on.</summary>
        [Fact]
        public void GoodsEditedShowsItsOwnDiscountFlag()
        {
            ShopUnits();
            foreach (bool discount in new[] { false, true })
                using (var form = new GoodsCreateOrUpdate(1) { Tag = new Goods { id = 5, catid = 1, goodsname = "Tea", goodsunitid = 1, isdsc = discount, isforpoints = !discount } })
                {
                    form.SetInit();
                    Assert.Equal(discount ? System.Drawing.Color.FromArgb(235, 128, 4) : System.Drawing.Color.FromArgb(238, 238, 238), form.Controls.Find("BtnisDsc", true)[0].BackColor);
                }
            using (var property = new GoodsProperty { Tag = new Goods { id = 5, catid = 1, goodsname = "Tea", goodsunitid = 1, isdsc = false, isforpoints = true } })
            {
                property.Show();
                var labels = property.Controls.OfType<TableLayoutPanel>().Single().Controls.Cast<Control>().Select(c => c.Text).ToList();
                Assert.Equal("否", labels[labels.IndexOf("允许折扣：") + 1]);
            }
        }

        /// <summary>A goods with a member price 2 of 9.50 (a box the form keeps hidden), edited and saved as it is, is sent to the
        /// cloud with that price, not 0.00.</summary>
        [Fact]
        public void GoodsEditedKeepsItsMemberPrice2()
        {
            Assert.Equal("9.50", (string)SentOnSave(new Goods { id = 5, catid = 1, goodsname = "Tea", mnemonic = "T", saleprice = 12m, memprice = 11m, memprice2 = 9.5m, goodsunitid = 1 })["vipPrice2"]);
        }

        /// <summary>The goods edited in its form and saved as it is, with what the cloud's update of goods was sent for it.</summary>
        private static JObject SentOnSave(Goods goods)
        {
            ShopUnits();
            ServiceLocator.CurrentUser = new UserInfo { LoginName = "1001", UserName = "Ann" };
            // the cloud's update of goods, noting what it is sent
            var sent = new List<JObject>();
            int port = TestCloud.FreePort();
            var cloud = new HttpListener();
            cloud.Prefixes.Add("http://127.0.0.1:" + port + "/");
            cloud.Start();
            cloud.BeginGetContext(answer =>
            {
                HttpListenerContext context;
                try { context = cloud.EndGetContext(answer); } catch (Exception) { return; } // closed: nothing was sent
                sent.Add(JObject.Parse(HttpUtility.ParseQueryString(context.Request.Url.Query, Encoding.UTF8)["paramsJson"]));
                byte[] reply = Encoding.UTF8.GetBytes("{\"isSuccess\":false,\"error\":\"noted\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }, null);
            PosServiceConfig.PosHome = "http://127.0.0.1:";
            PosServiceConfig.PosServicePort = port.ToString();
            TakenInfo.PosRegisterEd = null;
            try
            {
                using (var form = new GoodsCreateOrUpdate(1) { Tag = goods })
                {
                    form.SetInit();
                    form.Show();
                    ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
                    for (int i = 0; i < 100 && form.DialogResult == DialogResult.None; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.Equal(DialogResult.No, form.DialogResult);
                }
            }
            finally
            {
                cloud.Close();
            }
            return sent.Single();
        }
    }
}
