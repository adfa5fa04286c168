using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosOrder;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosOrder.Controller;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace belbebex.wpos.App.POS.PosOrder
{
    /// <summary>
    /// The take-out order screen: the order list with its pager and code search on the left, the
    /// selected order's header, lines and action buttons on the right. OrderMainController drives it.
    /// </summary>
    public class OrderMain : UserControl
    {
        public MetroGrid dataGridView1 = NewGrid("id", "订单号", "来源", "时间", "支付状态", "订单状态");
        public MetroGrid detailGridView = NewGrid("商品", "数量", "单价", "金额", "id");
        public MetroButton btnqueren = new MetroButton(), btnjujue = new MetroButton(), btnpeisong = new MetroButton(), btnall = new MetroButton();
        public MetroLabel labname = new MetroLabel { AutoSize = true }, labaddress = new MetroLabel { AutoSize = true }, labAR = new MetroLabel { AutoSize = true };
        public MetroLabel labPrompt = new MetroLabel { Text = "暂无订单", TextAlign = ContentAlignment.MiddleCenter, Visible = false };
        public Paging paging = new Paging { Dock = DockStyle.Bottom };
        public TextBox txtSearch = new TextBox { Dock = DockStyle.Top };
        private readonly OrderMainController _controller;

        public OrderMain()
        {
            dataGridView1.Columns["id"].Visible = false;
            detailGridView.Columns["id"].Visible = false;
            paging.cobCurrPageCount.Items.AddRange(new object[] { 50, 100, 200 });
            paging.cobCurrPageCount.Text = "100";
            var left = new Panel { Dock = DockStyle.Left, Width = 600 };
            left.Controls.Add(dataGridView1);
            left.Controls.Add(paging);
            left.Controls.Add(txtSearch);
            var head = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 84, FlowDirection = FlowDirection.TopDown };
            head.Controls.AddRange(new Control[] { labname, labaddress, labAR });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48 };
            foreach (var b in new[] { btnqueren, btnjujue, btnpeisong, btnall })
            {
                b.Size = new Size(110, 38);
                buttons.Controls.Add(b);
            }
            var right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(detailGridView);
            right.Controls.Add(labPrompt);
            right.Controls.Add(buttons);
            right.Controls.Add(head);
            Controls.Add(right);
            Controls.Add(left);
            _controller = new OrderMainController(dataGridView1, detailGridView, btnqueren, btnjujue, btnpeisong,
                labname, labaddress, labAR, new PosOrderBc(), labPrompt, paging, btnall);
            txtSearch.TextChanged += (s, e) => _controller.ShowResult(txtSearch.Text.Trim());
        }

        private static MetroGrid NewGrid(params string[] columns)
        {
            var grid = new MetroGrid
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White
            };
            foreach (var c in columns)
                grid.Columns.Add(c, c);
            return grid;
        }

        /// <summary>Captions and paging state for a fresh show.</summary>
        public void SetInit()
        {
            _controller.SetConClick();
        }

        public void BindEvent()
        {
            _controller.BindEvent();
        }

        /// <summary>
        /// Downloads today's orders page by page (100 a page, as the server serves them) off the UI
        /// thread, keeps them as the current orders and shows them.
        /// </summary>
        public void LOadData()
        {
            new Thread(() =>
            {
                var orders = new List<PosOrderInfo>();
                int total = 0;
                try
                {
                    for (int page = 1; ; page++)
                    {
                        var list = DownloadPosOrder.ConvertToPosOrder(PosApi.DownloadOrder(CurrentDateTime.Now.Date, CurrentDateTime.Now, page), ref total);
                        orders.AddRange(list);
                        if (list.Count < 100)
                            break;
                    }
                }
                catch (Exception ex)
                {
                    WXLog.Error("下载订单失败", ex);
                }
                if (!IsHandleCreated)
                    return;
                BeginInvoke(new Action(() =>
                {
                    CurrUserLogin.PosOrderInfos = orders;
                    _controller.nTotal = total;
                    _controller.ShowResult();
                }));
            }) { IsBackground = true }.Start();
        }
    }
}
