using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosTableView
{
    /// <summary>
    /// One table of the table screen: its open orders as PosSaleInfoShow rows and the chosen order's lines.
    /// 点菜 opens a free table (people count) or binds the chosen order into the till and shows the ordering
    /// screen, where the order is placed or settled (直接结账); 预打 prints the bill preview. A row's 结算
    /// settles its order through the ordering screen's 直接结账, 转台 moves it to another table
    /// (PosTableInfoChange 2, ClientListen.ChangeTable) and 人数 changes its guests (PosTableInfoChange 1).
    /// Yes when the table was settled, with the sale's total, received and change amounts for the change panel.
    /// </summary>
    public class TableDetail : MetroForm
    {
        public PosTableControl PosTable;
        public decimal total;
        public decimal payTotal;
        public decimal changeTotal;
        private PosSaleOrder _order;
        private readonly Label _info = new Label { Dock = DockStyle.Top, Height = 70, Font = new Font("宋体", 11F) };
        private readonly Panel _rows = new Panel { Dock = DockStyle.Top, Height = 250, AutoScroll = true };
        private readonly ListBox _lines = new ListBox { Dock = DockStyle.Fill, Font = new Font("宋体", 11F) };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 50 };

        public TableDetail()
        {
            Size = new Size(1024, 640);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(_lines);
            Controls.Add(_rows);
            Controls.Add(_info);
            Controls.Add(_buttons);
            AddButton("点菜", (s, e) => Order(false));
            AddButton("预打", (s, e) => excutePreprint(_order == null ? null : _order.salecode));
            AddButton("关闭", (s, e) => Close());
        }

        /// <summary>Shows the table's open orders, the chosen one (else the last) expanded with its lines; without a table (one outside the shown list) there is nothing to show.</summary>
        public void SetInit()
        {
            if (PosTable == null) return;
            List<PosSaleOrder> orders = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(o => o.tableid == PosTable.Id && o.status == 0);
            if (!orders.Contains(_order)) _order = orders.LastOrDefault();
            _rows.Controls.Clear();
            foreach (PosSaleOrder o in orders)
            {
                PosEmployee cashier = CurrUserLogin.CurrReadAllOpt.PosEmployeeList.Find(p => p.id == o.cashier);
                var row = new PosSaleInfoShow { Dock = DockStyle.Top, PosSaleOrder = o, Selected = o == _order, IsPay = o.totalamount > 0 && o.receivedamount >= o.totalamount,
                    PosSaleInfoForTable = new PosSaleInfoForTable { SaleCode = o.salecode, TotalAmount = o.totalamount, ReceivedAmout = o.receivedamount, TableOpenAt = o.tableopenat,
                        TableAmout = Convert.ToInt32(o.tableamount), Cashier = o.cashier, CashierName = cashier == null ? "" : cashier.name, PosCode = o.poscode } };
                row.ControlClick += r => { _order = ((PosSaleInfoShow)r).PosSaleOrder; SetInit(); };
                row.OrderClick += r => { _order = ((PosSaleInfoShow)r).PosSaleOrder; Order(false); };
                row.PayOutClick += r => { _order = ((PosSaleInfoShow)r).PosSaleOrder; Order(true); };
                row.PerPrintClick += r => excutePreprint(((PosSaleInfoShow)r).PosSaleOrder.salecode);
                row.ZhuanTaiClick += r => Change(2, ((PosSaleInfoShow)r).PosSaleOrder);
                row.ChangeNumClick += r => Change(1, ((PosSaleInfoShow)r).PosSaleOrder);
                _rows.Controls.Add(row);
                row.BringToFront(); // docked last, below the rows before it
            }
            List<PosSaleOrderDetail> details = Details();
            Text = PosTable.Name;
            _info.Text = "桌台：" + PosTable.Code + "  " + PosTable.Name + Environment.NewLine
                + (_order == null ? "空闲" : "人数：" + _order.tableamount + "  开台：" + _order.tableopenat.ToString("HH:mm")
                + Environment.NewLine + "金额：" + _order.totalamount.ToString("0.00"));
            _lines.Items.Clear();
            foreach (PosSaleOrderDetail d in details.Where(d => d.packageid == 0 || d.goodsid == 0))
                _lines.Items.Add(d.datailname + "  x" + d.quantity.ToString("0.##") + "  " + d.totalamount.ToString("0.00"));
        }

        /// <summary>Binds the order of this sale code (or the table's open one) into the till and prints its bill preview.</summary>
        public void excutePreprint(string saleCode)
        {
            PosSaleOrder order = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(o => o.salecode == saleCode).LastOrDefault() ?? OpenOrder();
            if (order == null) return;
            _order = order;
            Bind();
            CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();
            List<RetailProdInfo> prints = CurrUserLogin.CurrReadAllOpt._printRetails;
            PosSale sale = PosConvert.ConvertToPrintSale(CurrUserLogin.CurrReadAllOpt._printTradeInfo, prints.Where(p => !p.IsDel).Sum(p => p.flavor_price * p.Quantity));
            List<PosSaleGoodsSpec> specs;
            List<PosSaleDetail> saleDetails = PosConvert.ConverToPrintSaleDetail(prints, out specs);
            new PosPrintController().PrePrint(sale, saleDetails, PosConvert.ConverToPrintSalePayments(CurrUserLogin.CurrReadAllOpt._printTradeInfo.LsNo, CurrUserLogin.CurrReadAllOpt._printPayments), specs);
        }

        /// <summary>Orders on the chosen order (a free table is opened first); settle pays it through the ordering screen's 直接结账 instead of showing the screen.</summary>
        private void Order(bool settle)
        {
            try
            {
                int people = 0;
                if (_order == null)
                {
                    var open = new PosTableInfoChange(0) { Code = PosTable.Code, TableName = PosTable.Name, nNum = "1" };
                    open.SetInit();
                    if (open.ShowDialog() != DialogResult.OK) return;
                    int.TryParse(open.txtTableAmount.Text, out people);
                }
                string saleCode;
                using (var goods = new FrmTableGoods())
                {
                    // The ordering screen starts a clean trade; the table's order is bound into it afterwards.
                    goods.SetInit(1);
                    CurrUserLogin.CurrSaleTradeInfo.TableId = PosTable.Id;
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = PosTable.Name;
                    if (_order == null)
                    {
                        CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = people;
                        CurrUserLogin.CurrSaleTradeInfo.TableopenAt = CurrentDateTime.Now;
                    }
                    else
                    {
                        CurrUserLogin.CurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(_order.tableamount);
                        Bind();
                        CurrUserLogin.CurrRetailListProdView.SetBindingSource(CurrUserLogin.CurrRetailProdInfo, -999);
                    }
                    saleCode = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    if (settle) goods.btnDirectBill_Click(null, EventArgs.Empty);
                    else goods.ShowDialog();
                }
                PosSale settled = new PosTableBc().GetPosSaleBySaleCode(saleCode);
                if (settled != null && OpenOrder() == null)
                {
                    total = settled.totalamount;
                    payTotal = settled.receivedamount;
                    changeTotal = settled.changeamount;
                    DialogResult = DialogResult.Yes;
                    return;
                }
                SetInit();
            }
            catch (Exception ex)
            {
                WXLog.Error("桌台详情点菜时发生异常", ex);
            }
        }

        /// <summary>
        /// 人数 (sign 1): the order's guests, saved; 转台 (sign 2): the order moved to the table whose code is
        /// entered, as the handheld's ClientListen.ChangeTable moves it (its tableid saved, the 转台单 printed).
        /// The tables are read again, so an open target asks first the next time.
        /// </summary>
        private void Change(int sign, PosSaleOrder order)
        {
            var change = new PosTableInfoChange(sign) { Code = PosTable.Code, TableName = PosTable.Name, nNum = sign == 1 ? Convert.ToString(order.tableamount) : "" };
            change.SetInit();
            if (change.ShowDialog() != DialogResult.OK) return;
            if (sign == 1)
            {
                var db = new BasicInfor(ReadAllOpt.GetConnectionNew(0));
                db.PosSaleOrder.Single(o => o.id == order.id).tableamount = order.tableamount = (int)change.Tag;
                db.SubmitChanges();
            }
            else
            {
                var table = (PosTableControl)change.Tag;
                CurrUserLogin.CurrReadAllOpt.clientls.ChangeTable(new RquestJsonClass { Method = "ChangeTable", ParaList = PosApi.ObjectToJson(
                    new ChangeTableClass { oldTableId = PosTable.Id, tableId = table.Id, tableCode = table.Code, tableName = table.Name, posSaleOrderId = order.id }) });
            }
            CurrUserLogin.CurrReadAllOpt.RefreshTable();
            SetInit();
        }

        private PosSaleOrder OpenOrder()
        {
            return PosTable == null ? null : CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(o => o.tableid == PosTable.Id && o.status == 0).LastOrDefault();
        }

        private List<PosSaleOrderDetail> Details()
        {
            return _order == null ? new List<PosSaleOrderDetail>() : CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.FindAll(d => d.saleid == _order.id);
        }

        private void Bind()
        {
            CurrUserLogin.CurrSaleTradeInfo.TableId = PosTable == null ? _order.tableid : PosTable.Id;
            // the sale's table code (PosSale.tablecode) is the desk name, as the ordering screen sets it
            PosTableControl table = PosTable ?? CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Find(t => t.Id == _order.tableid);
            if (table != null) CurrUserLogin.CurrSaleTradeInfo.DeskNo = table.Name;
            PosCalculate.BindingData(_order, Details());
            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true);
        }

        private void AddButton(string text, EventHandler click)
        {
            var button = new MetroButton { Text = text, Size = new Size(120, 40) };
            button.Click += click;
            _buttons.Controls.Add(button);
        }
    }
}
