using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using allaZa;
using allaZa.FrmOrderMainControl;
using allaZa.View;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.DAL.CSPos;
using CloudService;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The order monitor (004) in a program folder of its own, against the cloud stand-in holding four take-out orders of
    /// today with just the fields the README names: MT001 (Meituan, new), ELM002 (Ele.me, new), MT003 (Meituan, cancelled), MT004 (Meituan, refund asked), made a second apart in that order; its kitchen tickets go to the
    /// serial printer, a pseudo-terminal (PtyPrinter).
    /// </summary>
    public class OrderMonitorTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), before = Directory.GetCurrentDirectory();
        private readonly PtyPrinter printer = new PtyPrinter();
        private readonly CloudServer server;
        private readonly OrderDataBc orderDataBc;

        public OrderMonitorTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Database"));
            Directory.SetCurrentDirectory(folder);
            string seed = Path.Combine(folder, "seed.json");
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json")));
            var orders = new[] { "MT001", "ELM002", "MT003", "MT004" };
            data["tables"]["OrderInfo"] = new JArray(orders.Select((code, i) => new JObject
            {
                ["id"] = i + 1, ["orderCode"] = code, ["orderMode"] = code.StartsWith("MT") ? 6 : 7, ["orderStatus"] = new[] { 1, 1, 9, 10 }[i], ["payStatus"] = i == 3 ? 2 : 1,
                ["createAt"] = DateTime.Now.AddSeconds(i - 4).ToString("yyyy-MM-dd HH:mm:ss"), ["totalAmount"] = 38m, ["receivedAmount"] = 38m
            }));
            data["tables"]["OrderDetail"] = new JArray(orders.Select((code, i) => new JObject
            {
                ["id"] = i + 1, ["orderInfoId"] = (i + 1).ToString(), ["goodsId"] = 1, ["goodsName"] = "Noodles " + code,
                ["salePrice"] = 19m, ["quantity"] = 2m, ["totalAmount"] = 38m
            }));
            File.WriteAllText(seed, data.ToString());
            int port = TestCloud.FreePort();
            server = new CloudServer(port, Path.Combine(folder, "cloud.json"), seed);
            server.Start();
            // The POS hands the monitor its cloud address (PosHome + PosServicePort), where PosService also takes its token.
            belbebex.wpos.App.Components.PosWeb.PosServiceConfig.PosHome = "http://127.0.0.1:";
            belbebex.wpos.App.Components.PosWeb.PosServiceConfig.PosServicePort = port.ToString();

            // The monitor's own options, as ReadParam reads them when the POS's shared block is not there.
            ReadAllOpt.SystemFilePathDirBin = folder;
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            orderDataBc = new OrderDataBc();
            foreach (var option in new Dictionary<string, string> { ["url"] = "http://127.0.0.1:" + port, ["clientId"] = "demo-pos-001", ["clientSecret"] = "demo-secret-001", ["isSendOrder"] = "1", ["sendIsByHand"] = "true", ["tenantId"] = "1", ["branchId"] = "1", ["branchCode"] = "001" })
                orderDataBc.SavePosOptInfo(option.Key, option.Value);
            CurrUserLogin.CurrReadAllOpt.ReadParam();
            CurrUserLogin.CurrReadAllOpt.IsYunConnect = true;

            // The POS's print configuration: the kitchen plan on a serial printer (PosPrintControlBc reads Database\BasicInfor.db).
            var db = new BasicInfor(new System.Data.SQLite.SQLiteConnection(string.Format("Data Source =\"{0}\";", folder + "\\Database\\BasicInfor.db")));
            var config = new PosConfigS { BillPrint = new BillPrintS { PrintCount = 1 }, ChudaPrint = new ChudaPrintS { PrintCount = 1, PrintType = 1 }, ComPrint = new List<ComPrints> { new ComPrints { ID = "p1", Port = printer.Port, type = "1" } } };
            db.PosConfig.InsertOnSubmit(new PosConfig { localid = "c", id = 1, packagename = "printconfig.pos", config = JsonConvert.SerializeObject(config), isdeleted = false });
            db.PosPrintPlan.InsertOnSubmit(new PosPrintPlan { localid = "k", planname = "kitchen", plantype = 1, isPrintBill = 1, printtype = 1, posprintid = "p1", iscancle = false });
            db.SubmitChanges();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            server.Dispose();
            printer.Dispose();
            Directory.SetCurrentDirectory(before);
            Directory.Delete(folder, true);
        }

        /// <summary>One poll of the round widget (FrmMain's order timer): today's orders are fetched from the cloud and saved.</summary>
        private FrmMain Poll()
        {
            var widget = new FrmMain();
            widget.Show();
            typeof(FrmMain).GetMethod("LoadOrderInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(widget, null);
            return widget;
        }

        private int CloudStatus(string id, string status = "orderStatus")
        {
            return (int)JObject.Parse(File.ReadAllText(Path.Combine(folder, "cloud.json")))["tables"]["OrderInfo"].Single(o => (string)o["id"] == id)[status];
        }

        private FrmNewsNotice Notice(string id, bool timer = false)
        {
            var notice = new FrmNewsNotice();
            notice.SetInit(true, timer, orderDataBc.GetOrderInfosByOrderId(id), orderDataBc.GetOrderDetailByOrderId(id));
            notice.Show();
            return notice;
        }

        [Fact]
        public void NewOrdersFromTheCloudShowInTheOrderList()
        {
            using (var list = new FrmOrderMain(Poll()))
            {
                list.Show();
                var grid = (DataGridView)list.Controls.Find("metroGridOrderInfos", true)[0];
                Assert.Equal(new[] { "ELM002", "MT001", "MT003" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ColOrderCode"].Value).OrderBy(c => c));
            }
            Assert.Equal(new[] { "1", "2", "4" }, CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Select(u => u.order.id).OrderBy(c => c));
        }

        [Fact]
        public void TheTwentySecondPollFetchesTheOrdersOfTheLastTenMinutes()
        {
            CurrUserLogin.CurrReadAllOpt.isFirstDownOrder = false;
            Poll();
            Assert.Equal(new[] { "1", "2", "4" }, CurrUserLogin.CurrReadAllOpt.UnDealOrderInfoList.Select(u => u.order.id).OrderBy(c => c));
        }

        [Fact]
        public void FromItsStartTheMonitorAcceptsEachNewOrderOnceAndOffersTheNext()
        {
            CurrUserLogin.CurrReadAllOpt.IsYunConnect = false;
            Poll();
            // the widget's order list, still hidden, checks the cloud connection
            for (int i = 0; i < 100 && !CurrUserLogin.CurrReadAllOpt.IsYunConnect; i++, Thread.Sleep(100)) Application.DoEvents();
            Assert.True(CurrUserLogin.CurrReadAllOpt.IsYunConnect);
            // the Ele.me order first, then the Meituan one in the same pop-up, each under its own title
            var notice = Notice("2", true);
            var receive = (Button)notice.Controls.Find("metroBtnReceive", true)[0];
            var title = notice.Controls.Find("metroLabel1", true)[0];
            var titles = new List<string> { title.Text };
            receive.PerformClick();
            Assert.Equal("1", notice.order.id);
            titles.Add(title.Text);
            Assert.Equal(new[] { "饿了么外卖新订单", "美团外卖新订单" }, titles);
            receive.PerformClick();
            Assert.True(notice.IsDisposed);
            Assert.Equal(new[] { 2, 2 }, new[] { CloudStatus("1"), CloudStatus("2") });
            Assert.All(new[] { "Noodles MT001", "Noodles ELM002" }, text => Assert.Contains(printer.Lines(text), l => l.Contains(text)));
        }

        /// <summary>With auto-send on, the Meituan order accepted second in the same pop-up is the one dispatched (SendWay 2: Meituan's riders) and marked sent.</summary>
        [Fact]
        public void WithAutoSendEachOrderAcceptedInThePopUpIsTheOneDispatched()
        {
            Poll();
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
            orderDataBc.SavePosOptInfo("SendWay", ((int)SendWayMode.SendMT).ToString());
            var notice = Notice("2", true);
            var receive = (Button)notice.Controls.Find("metroBtnReceive", true)[0];
            receive.PerformClick();
            Assert.Equal("1", notice.order.id);
            receive.PerformClick();
            // in the cloud the Meituan order is on its way (3), the Ele.me one accepted (2); locally both are sent
            Assert.Equal(new[] { 3, 2 }, new[] { CloudStatus("1"), CloudStatus("2") });
            Assert.All(new[] { "1", "2" }, id => Assert.Equal((int)OrderStatusMode.Yipeisong, orderDataBc.GetOrderInfosByOrderId(id).orderstatus));
            // both kitchen tickets, printed on threads of their own, are out before the clean-up
            Assert.All(new[] { "Noodles MT001", "Noodles ELM002" }, text => Assert.Contains(printer.Lines(text), l => l.Contains(text)));
        }

        [Fact]
        public void ARefusedOrderIsCancelledWithTheReasonTyped()
        {
            Poll();
            var notice = Notice("2");
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                var reason = Application.OpenForms.OfType<FrmRefusalReason>().FirstOrDefault();
                if (reason == null) return;
                answer.Stop();
                reason.Controls.Find("metroTbReason", true)[0].Text = "sold out";
                ((Button)reason.Controls.Find("metroBtnCommit", true)[0]).PerformClick();
            };
            answer.Start();
            ((Button)notice.Controls.Find("metroBtnReject", true)[0]).PerformClick();
            Assert.Equal(9, CloudStatus("2"));
            Assert.Equal((int)OrderStatusMode.YiQuxiao, orderDataBc.GetOrderInfosByOrderId("2").orderstatus);
        }

        [Fact]
        public void AnAskedRefundIsAgreedInTheCloudAndLocally()
        {
            Poll();
            var refund = new FrmRefundOrder();
            refund.SetInit(true, false, orderDataBc.GetOrderInfosByOrderId("4"), orderDataBc.GetOrderDetailByOrderId("4"));
            refund.Show();
            ((Button)refund.Controls.Find("metroBtnReceive", true)[0]).PerformClick();
            Assert.Equal(3, CloudStatus("4", "payStatus"));
            Assert.Equal(3, orderDataBc.GetOrderInfosByOrderId("4").paystatus);
        }

        [Fact]
        public void ACancelledOrderShowsTheRefundNotice()
        {
            Poll();
            var refund = Application.OpenForms.OfType<FrmNewsNoticeRefund>().Single();
            Assert.True(refund.Visible);
            Assert.Equal("MT003", refund.order.ordercode);
        }

        [Fact]
        public void AnOrdersLinesAreReadWhenTheCloudSaysSuccessAsABoolean()
        {
            var details = allaZa.PosWeb.DownloadPosOrder.ConvertPosOrderDetails("{\"success\":true,\"object\":{\"dietOrderDetailShowVoList\":[{\"goodsId\":1,\"goodsName\":\"Noodles\",\"isPackage\":false,\"price\":19,\"quantity\":2,\"totalPrice\":38}]}}");
            Assert.Equal("Noodles", Assert.Single(details).goodsinfoname);
        }

        [Fact]
        public void ASerialKitchenTicketShowsEachPortionOfAGroupOrder()
        {
            var order = new OrderDal.PosOrderInfo { id = "9", ordercode = "G009", ordermode = 6 };
            var details = new[] { "a", "b" }.Select(g => new OrderDal.PosOrderDetail { goodsinfoid = 1, goodsinfoname = "Rice " + g, quantity = 1m, groupId = g }).ToList();
            new OrderPrint.PosPrintController.PosPrintController().ChudaOrder(order, details, 1, "厨打单");
            Assert.Contains(printer.Lines("Rice b"), l => l.Contains("第2份"));
        }

        /// <summary>With auto receive on, the notice tick of a Meituan order (here the refund asked, MT004) hands its sound to the widget and
        /// goes on to the notice; before, it waited up to 7 s on the sound thread, which itself waited on the widget.</summary>
        [Fact]
        public void AMeituanNoticeWithAutoReceiveComesUpWithoutHoldingTheWidget()
        {
            var widget = Poll();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            typeof(FrmMain).GetMethod("_showLastOrderTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(widget, new object[] { null, EventArgs.Empty });
            watch.Stop();
            Assert.Equal("MT004", Application.OpenForms.OfType<FrmRefundOrder>().Single().order.ordercode);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5), "the tick took " + watch.Elapsed);
        }

        /// <summary>With auto receive, the poll that accepts the new orders pauses 6 s after their sound; the widget keeps answering
        /// meanwhile (a 100 ms timer of its thread ticks), where before its thread slept and the sound waited on it.</summary>
        [Fact]
        public void WhileThePollPausesAfterTheAutoReceivedOrdersSoundTheWidgetAnswers()
        {
            CurrUserLogin.sendIsByHand = false;
            int ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => ticks++;
                timer.Start();
                Poll();
                timer.Stop();
            }
            Assert.True(ticks > 0);
            Assert.All(new[] { "Noodles MT001", "Noodles ELM002" }, text => Assert.Contains(printer.Lines(text), l => l.Contains(text)));
        }

        /// <summary>With auto-send on, a Meituan order accepted in the pop-up is not saved as sent when no dispatch happened: no
        /// delivery way saved (SendWay empty), or a cloud that refuses the dispatch (one without Meituan's dispatchShip).</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WithAutoSendAMeituanOrderNotDispatchedStaysAcceptedAndUnsent(bool dispatchRefused)
        {
            Poll();
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
            CloudServer refusing = null;
            if (dispatchRefused)
            {
                orderDataBc.SavePosOptInfo("SendWay", ((int)SendWayMode.SendMT).ToString());
                refusing = ChangedCloud(seed => ((JObject)seed["platformActions"]).Remove("meiTuan/dispatchShip"));
            }
            try
            {
                ((Button)Notice("1").Controls.Find("metroBtnReceive", true)[0]).PerformClick();
            }
            finally
            {
                if (refusing != null) refusing.Dispose();
            }
            Assert.Contains(printer.Lines("Noodles MT001"), l => l.Contains("Noodles MT001"));
            // accepted (2) and left for staff to send by hand, not marked sent (3)
            var order = orderDataBc.GetOrderInfosByOrderId("1");
            Assert.Equal(2, order.orderstatus);
            Assert.NotEqual("true", order.IsSend);
        }

        /// <summary>With auto-send on and the shop's riders chosen (SendWay 1), accepting an Ele.me order keeps that choice, so the
        /// Meituan order accepted next in the same pop-up still goes with the shop's rider.</summary>
        [Fact]
        public void WithAutoSendAnEleMeOrderAcceptedKeepsTheDeliveryWayForTheNextMeituanOrder()
        {
            Poll();
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
            foreach (var option in new Dictionary<string, string> { ["SendWay"] = ((int)SendWayMode.Myself).ToString(), ["SenderName"] = "Li", ["SenderTel"] = "13800138000" })
                orderDataBc.SavePosOptInfo(option.Key, option.Value);
            var notice = Notice("2", true);
            var receive = (Button)notice.Controls.Find("metroBtnReceive", true)[0];
            receive.PerformClick();
            Assert.Equal("1", notice.order.id);
            receive.PerformClick();
            Assert.All(new[] { "Noodles MT001", "Noodles ELM002" }, text => Assert.Contains(printer.Lines(text), l => l.Contains(text)));
            Assert.Equal(((int)SendWayMode.Myself).ToString(), orderDataBc.GetPosOptInfoByKey("SendWay"));
            Assert.Equal((int)SendWayMode.Myself, orderDataBc.GetOrderInfosByOrderId("1").mtOrMySend);
        }

        /// <summary>With auto-send on, a new Meituan order that the widget's poll accepts (the Ele.me one accepted already) and whose
        /// dispatch the cloud refuses, by Meituan's riders (SendWay 2, no meiTuan/dispatchShip) or by the shop's own (SendWay 1, no
        /// meiTuan/delivering), stays accepted and unsent for staff to send by hand, and is not handed to Meituan's riders.</summary>
        [Theory]
        [InlineData(SendWayMode.SendMT, "meiTuan/dispatchShip")]
        [InlineData(SendWayMode.Myself, "meiTuan/delivering")]
        public void WithAutoSendTheWidgetLeavesAMeituanOrderWhoseDispatchIsRefusedAcceptedAndUnsent(SendWayMode way, string refused)
        {
            CurrUserLogin.sendIsByHand = false;
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
            foreach (var option in new Dictionary<string, string> { ["SendWay"] = ((int)way).ToString(), ["SenderName"] = "Li", ["SenderTel"] = "13800138000" })
                orderDataBc.SavePosOptInfo(option.Key, option.Value);
            using (ChangedCloud(seed => { ((JObject)seed["platformActions"]).Remove(refused); seed["tables"]["OrderInfo"][1]["orderStatus"] = 2; }))
            {
                Poll();
                Assert.All(new[] { "Noodles MT001", "Noodles MT003" }, text => Assert.Contains(printer.Lines(text), l => l.Contains(text)));
            }
            var order = orderDataBc.GetOrderInfosByOrderId("1");
            Assert.Equal(2, order.orderstatus);
            Assert.NotEqual("true", order.IsSend);
            // in the cloud accepted (2), not on its way (3)
            Assert.Equal(2, (int)JObject.Parse(File.ReadAllText(Path.Combine(folder, "changed-cloud.json")))["tables"]["OrderInfo"][0]["orderStatus"]);
        }

        /// <summary>With auto-send on and the shop's riders chosen (SendWay 1), the Ele.me order that the widget's poll accepts (the
        /// Meituan one accepted already) is marked sent and leaves that choice as it is for the next Meituan order.</summary>
        [Fact]
        public void WithAutoSendTheWidgetAcceptingAnEleMeOrderKeepsTheDeliveryWay()
        {
            CurrUserLogin.sendIsByHand = false;
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
            orderDataBc.SavePosOptInfo("SendWay", ((int)SendWayMode.Myself).ToString());
            using (ChangedCloud(seed => seed["tables"]["OrderInfo"][0]["orderStatus"] = 2))
            {
                Poll();
                Assert.All(new[] { "Noodles ELM002", "Noodles MT003" }, text => Assert.Contains(printer.Lines(text), l => l.Contains(text)));
            }
            Assert.Equal((int)OrderStatusMode.Yipeisong, orderDataBc.GetOrderInfosByOrderId("2").orderstatus);
            Assert.Equal(((int)SendWayMode.Myself).ToString(), orderDataBc.GetPosOptInfoByKey("SendWay"));
        }

        /// <summary>A cloud stand-in on a copy of the seed as change leaves it (its data in changed-cloud.json), which the monitor then uses.</summary>
        private CloudServer ChangedCloud(Action<JObject> change)
        {
            JObject seed = JObject.Parse(File.ReadAllText(Path.Combine(folder, "seed.json")));
            change(seed);
            File.WriteAllText(Path.Combine(folder, "changed.json"), seed.ToString());
            int port = TestCloud.FreePort();
            var cloud = new CloudServer(port, Path.Combine(folder, "changed-cloud.json"), Path.Combine(folder, "changed.json"));
            cloud.Start();
            belbebex.wpos.App.Components.PosWeb.PosServiceConfig.PosServicePort = port.ToString();
            CurrUserLogin.CurrReadAllOpt.PosUrl = "http://127.0.0.1:" + port;
            return cloud;
        }
    }
}
