/*
 * Runs the online order screen of the POS. It pages the shared order list in
 * LoginInfo.PosOrderInfos into one grid, loads the selected order's lines into a second grid and
 * three labels, and sets four buttons' captions and visibility from the order's mode, order status
 * and pay status. Button handlers send status or pay changes through PosApi on background threads,
 * print tickets through PosPrintController on success, and then Invoke ShowResult on the grid's
 * thread to rebind. Accepting a dine-in or table order first books it onto a local table sale in
 * DealTangshiOrder, merging it with that table's open unpaid sale, while settling an unpaid order
 * runs rebuilt sale lines through the payment dialog. The constructor only stores controls;
 * SetConClick must set a non-zero page size before ShowResult is called, and BindEvent wires the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosOrder;
using LoginInfo = belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;
using MetroFramework.Controls;
namespace belbebex.wpos.App.POS.PosOrder.Controller
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    /// <summary>
    /// Keeps only paging state and the last order list shown; orders and their lines live in the
    /// static LoginInfo members, which the handlers and their worker threads read and write.
    /// </summary>
    public class OrderMainController
    {
        /// <summary>
        /// Order grid. BindingGrid adds rows as id, order code, source, time, pay text and status
        /// text, and GetCurrentPosSale reads the id cell back to find the order.
        /// </summary>
        private readonly MetroGrid _dataGridView;
        /// <summary>
        /// Line grid for the selected order, filled by the PosOrderDetail overload of BindingGrid
        /// and hidden while the order list is empty.
        /// </summary>
        private readonly MetroGrid _detailGridView;
        /// <summary>
        /// Header labels for the selected order; ShowDetailLink fills them by order mode and
        /// BindingGrid resets them when there are no orders.
        /// </summary>
        private readonly MetroLabel _labname;
        private readonly MetroLabel _labaddress;
        private readonly MetroLabel _labAR;
        /// <summary>
        /// List the paging handlers slice: the full order list after ShowResult(), or the search
        /// result after ShowResult(text). After ShowResult() it is the same list object as
        /// LoginInfo.PosOrderInfos, not a copy.
        /// </summary>
        private List<PosOrderInfo> LastPosOrderInfos = new List<PosOrderInfo>();
        /// <summary>
        /// Set to the lines of the selected order when their download finishes, at the same moment
        /// as LoginInfo.PosOrderDetails.
        /// </summary>
        private List<PosOrderDetail> CopyposOrderDetails = new List<PosOrderDetail>();
        private readonly PosOrderBc _posOrderBc;

        /// <summary>
        /// 订单状态
        /// </summary>
        private readonly string PosOrderStatusPaisongZhong = "ORDERSTATUS_PAISONGZHONG";

        /// <summary>
        /// Server-side status codes sent through PosApi.ChangeOrderStatus; the local numeric status
        /// is changed only after the server answers with success.
        /// </summary>
        private readonly string PosOrderStatusJujue = "ORDERSTATUS_REFUSED";

        private readonly string PosOrderStatusYiPaisong = "ORDERSTATUS_YIPAISONG";

        private readonly string PosOrderStatusYiJieDan = "ORDERSTATUS_YIJIEDAN";

        private readonly string PayOrderStatusYiZhiFu = "PAYSTATUS_YES";

        /// <summary>
        /// Shown filling its area in place of the line grid when the order list is empty.
        /// </summary>
        private readonly MetroLabel _labPrompt;
        /// <summary>
        /// _btn1 starts as the constructor's btnqueren but is wired to PeiSongClick; _btn2
        /// (btnjujue) goes to QueRenClick and _btn3 (btnpeisong) to JuJueClick. ShowDetailLink
        /// changes their captions, so the handlers test status or caption, not the button's name.
        /// </summary>
        private MetroButton _btn1;
        private MetroButton _btn2;
        private MetroButton _btn3;
        /// <summary>
        /// Extra button handled by BtnAllgClick, which acts on its caption text.
        /// </summary>
        private MetroButton _btnall;
        /// <summary>
        /// Never assigned in this class, so it stays 0, the same value the handlers compare pay
        /// status against as a literal for unpaid orders.
        /// </summary>
        private int PayStatusWeiZhiFu;
        private PosMemberBC _posMemberBc;


        /// <summary>
        /// Numeric order statuses; BindingGrid's status switch shows 1 as placed, 2 accepted, 3
        /// delivering, 4 completed, 7 picked up and 9 refused, and also has captions for 5, 6 and
        /// 8.
        /// </summary>
        private int OrderStatusXiaDan = 1;
        private int OrderStatusJieDan = 2;
        private int OrderStatusPaiSonging = 3;
        private int OrderStatusYiPaiSong = 4;
        private int ORDERSTATUS_YIZITI = 7;
        private int OrderStatusYiJuJue = 9;
        private Paging _paging;
        /// <summary>
        /// Current page, 1-based; GetCurrPageData pulls it back to nMaxPageNum when the list has
        /// shrunk.
        /// </summary>
        private int nCurrPageNum;
        /// <summary>
        /// Rows per page, taken from the page-size combo box or 100 when nothing is selected; it
        /// divides the list count, so it must not be 0 when pages are counted.
        /// </summary>
        private int nCurrPageCount;
        /// <summary>
        /// Page count of the list last measured, at least 1; the next and last-page buttons stop at
        /// it.
        /// </summary>
        private int nMaxPageNum;
        /// <summary>
        /// Shown as the total in the paging label text; this class reads it but never assigns it.
        /// </summary>
        public int nTotal;
        /// <summary>
        /// Counts the rows added by the last order-grid bind and is reset to 0 at each bind.
        /// </summary>
        public int RowIndex;
        private int PayStatusYiZhiFu = 1;

        /// <summary>
        /// Only stores the controls and creates a PosMemberBC; nothing is wired or shown until
        /// SetConClick and BindEvent are called.
        /// </summary>
        public OrderMainController(MetroGrid dataGridView1, MetroGrid detailGridView, MetroButton btnqueren,
            MetroButton btnjujue, MetroButton btnpeisong, MetroLabel labname, MetroLabel labaddress,
            MetroLabel labAR, PosOrderBc posOrderBc, MetroLabel labPrompt, Paging paging, MetroButton btnall)
        {
            _dataGridView = dataGridView1;
            _detailGridView = detailGridView;
            _labname = labname;
            _labaddress = labaddress;
            _labAR = labAR;
            _btn1 = btnqueren;
            _btn2 = btnjujue;
            _btn3 = btnpeisong;
            _posOrderBc = posOrderBc;
            _labPrompt = labPrompt;
            _paging = paging;
            _posMemberBc = new PosMemberBC();
            _btnall = btnall;
        }

        /// <summary>
        /// Sets the starting captions, hides _btn2 and resets paging to page 1. It must run before
        /// the first ShowResult: with a page size of 0 the page-count division yields infinity or
        /// NaN and Convert.ToInt32 throws.
        /// </summary>
        public void SetConClick()
        {
            _btn1.Text = "打印";
            _btn2.Visible = false;
            _btn3.Text = "修改";

            nCurrPageNum = 1;
            // No selected size falls back to 100 rows per page.
            if (_paging.cobCurrPageCount.SelectedItem == null)
            {
                nCurrPageCount = 100;
                return;
            }
            // The selected item's text is parsed as a whole number, so an entry of 20 gives 20
            // rows per page; non-numeric text throws.
            nCurrPageCount = Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        public void BindEvent()
        {
            // Each click handler finds its order through GetCurrentPosSale, so it only acts on the
            // grid's current row.
            _btn1.Click += new EventHandler(PeiSongClick);
            _btn2.Click += new EventHandler(QueRenClick);
            _btn3.Click += new EventHandler(JuJueClick);
            // Both CellClick and CurrentCellChanged below call ShowDetailLink, so a click that
            // also moves the current cell starts two detail downloads; ShowDetailLink keeps only a
            // result whose order is still selected.
            _dataGridView.CellClick += GridViewCellClick;
            _btnall.Click += BtnAllgClick;

            //分页——首页
            _paging.btnFirstPage.Click += Paging_btnFirstPageClick;
            //分页——上一页
            _paging.btnPrePage.Click += Paging_btnPrePageClick;
            //分页——下一页
            _paging.btnNextPage.Click += Paging_btnNextPageClick;
            //分页——尾页
            _paging.btnEndPage.Click += Paging_btnEndPageClick;
            //分页——第几页
            _paging.tbCurrPageNum.TextChanged += Paging_tbCurrPageNumChanged;
            //分页——下拉框
            _paging.cobCurrPageCount.TextChanged += Paging_cobCurrPageCountChanged;
            // Invoke runs the refresh on the grid's own thread and blocks until it is done; the
            // grid's handle must already exist or Invoke throws.
            _dataGridView.Invoke(new Action(() =>
            {
                _dataGridView.Refresh();
            }));
            _dataGridView.CurrentCellChanged += new System.EventHandler(CurrentChangedEvent);
        }

        #region 订单按钮事件

        /// <summary>
        /// 配送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeiSongClick(object sender, EventArgs e)
        {
            // Sends an accepted order out for delivery. Only status 2 qualifies; any other status,
            // or no current order, leaves the click without effect.
            var posSale = GetCurrentPosSale();
            if (posSale != null)
            {
                if (posSale.orderstatus == OrderStatusJieDan && posSale.orderstatus != null)
                {
                    new Thread(() =>
                    {
                        // The status call runs on a new thread, off the UI thread; posSale is the
                        // same object the grid's order list holds and is updated from here.
                        string re = PosApi.ChangeOrderStatus(posSale.id, PosOrderStatusPaisongZhong);
                        JObject data = PosApi.JsonToJobject(re);
                        // Only a success field whose string value is exactly "true" counts; any
                        // other answer leaves the local status unchanged and the grid is not
                        // refreshed.
                        if ("true".Equals((string)data["success"]))
                        {
                            posSale.orderstatus = OrderStatusPaiSonging;
                            var printController = new PosPrintController();
                            // LoginInfo.PosOrderDetails holds the lines last loaded by
                            // ShowDetailLink for the order selected at that time; print kind 1 is
                            // used here.
                            printController.OrderPrint(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 1);
                            // ShowResult must run on the grid's thread; it rebinds the current
                            // page, which reloads the selected order's lines and button states.
                            _dataGridView.Invoke(new ThreadStart(ShowResult));
                        }
                    }).Start();
                }
            }
        }

        /// <summary>
        /// 拒绝/修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JuJueClick(object sender, EventArgs e)
        {
            // Handler of _btn3, whose caption ShowDetailLink sets to the refuse text or the print
            // text depending on the order's state.
            var btn = sender as MetroButton;
            var posSale = GetCurrentPosSale();
            if (posSale != null)
            {
                // && binds tighter than ||, so this reads: placed (1), or accepted (2) in any mode
                // but 1. A mode 1 accepted order falls to the reprint branch below instead.
                if (posSale.orderstatus == OrderStatusXiaDan || posSale.orderstatus == OrderStatusJieDan && posSale.ordermode != 1)
                {
                    // With the print caption on a placed or non-mode-1 accepted order, the click
                    // only rebinds the grid; nothing is printed here.
                    if (btn.Text.Contains("打印"))
                    {
                        new Thread(() =>
                        {
                            _dataGridView.Invoke(new ThreadStart(ShowResult));
                        }).Start();
                    }
                    else
                    {
                        new Thread(() =>
                        {
                            // Refusal: the server code PosOrderStatusJujue maps to local status 9
                            // on success.
                            string re = PosApi.ChangeOrderStatus(posSale.id, PosOrderStatusJujue);
                            JObject data = PosApi.JsonToJobject(re);
                            if ("true".Equals((string)data["success"]))
                            {
                                posSale.orderstatus = OrderStatusYiJuJue;
                                _dataGridView.Invoke(new ThreadStart(ShowResult));
                            }
                        }).Start();
                    }
                }
                else if (posSale.orderstatus == OrderStatusPaiSonging || posSale.ordermode == 1 && posSale.paystatus == PayStatusYiZhiFu && posSale.orderstatus == OrderStatusJieDan)
                {
                    // Delivering orders, and paid mode 1 orders still at accepted, reprint the
                    // receipt with kind 0 and no status change.
                    new Thread(() =>
                    {
                        var printController = new PosPrintController();
                        printController.OrderPrint(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 0);
                    }).Start();
                }
            }
        }

        /// <summary>
        /// 完成或打票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueRenClick(object sender, EventArgs e)
        {
            // Handler of _btn2, which carries the accept, settle or finish caption. A fresh local
            // connection is wrapped in BasicInfor for the goods and package lookups below, and the
            // finally block closes and disposes it even if a branch throws.
            var db = ReadAllOpt.GetConnectionNew();
            var mybasicMsg = new BasicInfor(db);
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            try
            {
                // The button is disabled while the click is handled and re-enabled at the end;
                // work started on background threads may still be running when it comes back.
                _btn2.Enabled = false;
                var posSale = GetCurrentPosSale();
                if (posSale != null)
                {

                    WXLog.Info("手动接单接口返回信息1" + posSale.id);
                    // Accept branch for a placed order (status 1); the finish and settle branches
                    // follow.
                    if (posSale.orderstatus == 1)
                    {
                        string tableName = "";
                        var tempCurrSaleTradeInfo = new CurrTradeInfo();
                        var tempCurrRetailProdInfo = new List<RetailProdInfo>();
                        // Marks the order's sale channel before booking: mode 1 with payway 5,
                        // mode 4 with payway 3, and mode 0 each get their own CTransTerminal
                        // value; any other pair keeps the TransTerminal it already had.
                        if (posSale.ordermode == 1 && posSale.payway == 5)
                        {
                            posSale.TransTerminal = Convert.ToInt32(CTransTerminal.RetailWineCacheMachine);
                        }
                        else if (posSale.ordermode == 4 && posSale.payway == 3)
                        {
                            posSale.TransTerminal = Convert.ToInt32(CTransTerminal.RetailWineCacheQRCode);
                        }
                        else if (posSale.ordermode == 0)
                        {
                            posSale.TransTerminal = Convert.ToInt32(CTransTerminal.WineRetail);
                        }
                        // Dine-in orders (mode 0) and unpaid mode 1 orders with a table code are
                        // booked onto their table. This runs on the UI thread, detail download
                        // included, and before the accept call below, so the table is booked
                        // whatever the server answers.
                        if (posSale.ordermode == 0 || (posSale.ordermode == 1 && posSale.paystatus == 0 && !string.IsNullOrEmpty(posSale.tablecode)))
                        {
                            WXLog.Info("手动接单接口返回信息2" + posSale.id);
                            DealTangshiOrder(posSale, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo, mybasicMsg);
                        }

                        // No table code means no desk number is asked for or printed while its
                        // tickets print; the setting is restored afterwards.
                        var oldNeedDeskNum = LoginInfo.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum;
                        // The option value saved just above is put back inside the worker thread
                        // after printing, whether or not the accept call succeeded.
                        if (string.IsNullOrEmpty(posSale.tablecode))
                        {
                            LoginInfo.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
                            LoginInfo.CurrSaleTradeInfo.DeskNoCopy = "";
                        }
                        else
                        {
                            // The ticket shows the table's name when the code is found among the
                            // cached tables; otherwise the raw table code is printed and tableName
                            // stays empty.
                            var tables = LoginInfo.CurrReadAllOpt.PosTableInfo.PosTableList;
                            var table =
                                tables.FindAll(p => p.Code == posSale.tablecode).FirstOrDefault();
                            if (table != null)
                            {
                                LoginInfo.CurrSaleTradeInfo.DeskNoCopy = table.Name;
                                tableName = table.Name;
                            }
                            else
                            {
                                LoginInfo.CurrSaleTradeInfo.DeskNoCopy = posSale.tablecode;
                            }
                        }
                        new Thread(() =>
                        {
                            // The status code is passed as a literal here, with an extra "1"
                            // argument that the other status calls in this class do not pass.
                            string re = PosApi.ChangeOrderStatus(posSale.id, "ORDERSTATUS_YIJIEDAN", "1");
                            JObject data = PosApi.JsonToJobject(re);
                            if ("true".Equals((string)data["success"]))
                            {
                                // Local status becomes 2 (accepted) only after a successful
                                // answer.
                                posSale.orderstatus = 2;
                                // Groups package lines again before printing; running it on lines
                                // ShowDetailLink already grouped keeps the names, since the "("
                                // prefix is only added when missing.
                                LoginInfo.PosOrderDetails = handlePackage(LoginInfo.PosOrderDetails);
                                var printController = new PosPrintController();

                                // Tickets depend on the mode: unpaid mode 1 table orders and mode
                                // 0 orders print from the table sale built by DealTangshiOrder;
                                // other mode 1 orders print kind 2, mode 2 prints kind 3, and
                                // every other mode prints kind 1. The non-table paths also print
                                // labels for lines flagged ispricetag.
                                if (posSale.ordermode == 1)
                                {
                                    if (posSale.paystatus == 0 && !string.IsNullOrEmpty(posSale.tablecode))
                                    {
                                        printController.ChudaOrderToTableOrTag(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, posSale.ordercode, tableName);
                                        printController.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                    }
                                    else
                                    {
                                        printController.ChudaOrder(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 2);
                                        printController.WaiMaijieDanLabel(LoginInfo.PosOrderDetails.FindAll(v => v.ispricetag == true), posSale.ordercode,tableName);
                                    }
                                }
                                else if (posSale.ordermode == 2)
                                {
                                    printController.ChudaOrder(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 3);
                                    printController.WaiMaijieDanLabel(LoginInfo.PosOrderDetails.FindAll(v => v.ispricetag == true), posSale.ordercode, tableName);
                                }
                                else if (posSale.ordermode == 0)
                                {
                                    printController.ChudaOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                    printController.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                }
                                else
                                {
                                    // Lines whose goodsinfoid is -9999 are left out of this kind-1
                                    // ticket only; the labels below still see all lines.
                                    printController.ChudaOrder(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails.FindAll(v => v.goodsinfoid != -9999).ToList()), 1);
                                    printController.WaiMaijieDanLabel(LoginInfo.PosOrderDetails.FindAll(v => v.ispricetag == true), posSale.ordercode, tableName);
                                    // Status was set to 2 just above, so in practice only the
                                    // isAutoSendPeisong option decides; when it is on, a second
                                    // thread moves the order on to delivery the same way
                                    // PeiSongClick does.
                                    if(LoginInfo.CurrReadAllOpt.PosOptPrm.isAutoSendPeisong&&posSale.orderstatus==OrderStatusJieDan)
                                    {
                                        new Thread(() =>
                                        {
                                            string res = PosApi.ChangeOrderStatus(posSale.id, PosOrderStatusPaisongZhong);
                                            JObject datas = PosApi.JsonToJobject(res);
                                            if ("true".Equals((string)datas["success"]))
                                            {
                                                posSale.orderstatus = OrderStatusPaiSonging;
                                                var printController = new PosPrintController();
                                                printController.OrderPrint(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 1);
                                                _dataGridView.Invoke(new ThreadStart(ShowResult));
                                            }
                                        }).Start();
                                    }
                                }

                                // Rebinds after the accept; when the auto-delivery thread also
                                // succeeds, it rebinds again from that thread.
                                _dataGridView.Invoke(new ThreadStart(ShowResult));
                            }
                            LoginInfo.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = oldNeedDeskNum;
                        }).Start();
                    }
                    else if (posSale.orderstatus == OrderStatusPaiSonging && posSale.paystatus == PayStatusYiZhiFu ||
                             posSale.ordermode == 1 && posSale.paystatus == PayStatusYiZhiFu && posSale.orderstatus == OrderStatusJieDan ||
                             posSale.ordermode == 2 && posSale.orderstatus == OrderStatusJieDan && posSale.paystatus == PayStatusYiZhiFu)
                    {
                        // Finish branch: a delivering order that is paid, or a paid mode 1 or mode
                        // 2 order still at accepted. The server is sent ORDERSTATUS_YIPAISONG and
                        // the local status becomes 4.
                        new Thread(() =>
                        {
                            string re = PosApi.ChangeOrderStatus(posSale.id, "ORDERSTATUS_YIPAISONG");
                            JObject data = PosApi.JsonToJobject(re);
                            if ("true".Equals((string)data["success"]))
                            {
                                posSale.orderstatus = OrderStatusYiPaiSong;
                                _dataGridView.Invoke(new ThreadStart(ShowResult));
                            }
                        }).Start();
                    }
                    else if ((posSale.orderstatus == OrderStatusPaiSonging ||
                             posSale.orderstatus == OrderStatusYiPaiSong || posSale.orderstatus == OrderStatusJieDan) && posSale.paystatus == 0)
                    {

                        // Settle branch: an unpaid (0) order that is accepted, delivering or
                        // completed. Its lines are converted to RetailProdInfo here and run
                        // through the payment dialog below.
                        var detailEntitys = new List<RetailProdInfo>();

                        // Works from LoginInfo.PosOrderDetails, the lines ShowDetailLink loaded
                        // for the selected order, not from a new download.
                        foreach (PosOrderDetail temp in LoginInfo.PosOrderDetails)
                        {
                            var prodTrans = new RetailProdInfo();
                            if (temp.ispackage)
                            {
                                // A package line with goodsinfoid 0 is the package header; its
                                // price comes from the local package table, or 0 if the package is
                                // not found, and its children are the other lines with the same
                                // retailLocalId.
                                if (temp.goodsinfoid == 0)
                                {
                                    prodTrans.IsPackage = true;
                                    prodTrans.GoodsId = Convert.ToInt32(temp.goodspackageid);
                                    prodTrans.GoodsName = temp.goodspackagename;
                                    prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                                    var package =
                                        mybasicMsg.Package.Where(o => o.id == temp.goodspackageid).ToList().FirstOrDefault();
                                    prodTrans.SalePrice = package != null ? Convert.ToDecimal(package.saleprice) : 0;
                                    prodTrans.PrimeSalePrice = package != null ? Convert.ToDecimal(package.saleprice) : 0;
                                    prodTrans.RetailLocalId = temp.retailLocalId;
                                    var partDetails = LoginInfo.PosOrderDetails
                                        .FindAll(v => (v.goodsinfoid != 0 || v.goodsinfoid == null) && v.retailLocalId == temp.retailLocalId).ToList();
                                    prodTrans.GoodTemps = new List<GoodTemp>();
                                    if (partDetails != null && partDetails.Count > 0)
                                    {
                                        foreach (var partDetail in partDetails)
                                        {
                                            var partGoods = mybasicMsg.Goods.Where(o => o.id == partDetail.goodsinfoid).ToList().FirstOrDefault();
                                            if (partGoods != null)
                                            {
                                                // Children are added as zero-priced GoodTemps so the
                                                // header alone carries the price; children missing
                                                // from the local goods table are skipped.
                                                var goodTemp = new GoodTemp(partGoods);
                                                goodTemp.ParterRetailLocalId = prodTrans.RetailLocalId;
                                                goodTemp.Memprice = 0;
                                                goodTemp.Memprice2 = 0;
                                                goodTemp.SalePrice = 0m;
                                                prodTrans.GoodTemps.Add(goodTemp);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A package child line becomes its own row linked to its
                                    // header through ParentRetailLocalId; handlePackage has
                                    // already set its prices to 0.
                                    prodTrans.GoodsId = Convert.ToInt32(temp.goodsinfoid);
                                    prodTrans.GoodsName = temp.goodsinfoname;
                                    prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                                    prodTrans.IsPackageRetail = true;
                                    prodTrans.RetailLocalId = temp.localid;
                                    prodTrans.ParentRetailLocalId = temp.retailLocalId;
                                    prodTrans.IsPackage = false;
                                    prodTrans.SalePrice = Convert.ToDecimal(temp.saleprice);
                                    prodTrans.PrimeSalePrice = Convert.ToDecimal(temp.saleprice);

                                }
                            }
                            else
                            {
                                // Plain goods take the order's price only when the local goods
                                // record allows price changes; otherwise the local sale price is
                                // used, or 0 when the goods is not found locally.
                                prodTrans.IsPackage = false;
                                prodTrans.GoodsId = Convert.ToInt32(temp.goodsinfoid);
                                prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                                prodTrans.GoodsName = temp.goodsinfoname;
                                var goods = mybasicMsg.Goods.Where(o => o.id == prodTrans.GoodsId).ToList().FirstOrDefault();
                                if (goods != null && goods.ischangeprice)
                                {
                                    prodTrans.SalePrice = Convert.ToDecimal(temp.saleprice);
                                    prodTrans.PrimeSalePrice = Convert.ToDecimal(temp.saleprice);
                                }
                                else
                                {
                                    prodTrans.SalePrice = goods != null ? Convert.ToDecimal(goods.saleprice) : 0;
                                    prodTrans.PrimeSalePrice = goods != null ? Convert.ToDecimal(goods.saleprice) : 0;
                                }
                            }

                            // In every branch the order's actual price and quantity decide the
                            // total. For example, sale price 12, actual price 10 and quantity 2
                            // give Total 20 and, on the not-free path, DscTotal (12 − 10) × 2 = 4.
                            prodTrans.SalePriceActual = Convert.ToDecimal(temp.salepriceactual);
                            prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                            prodTrans.Total = prodTrans.SalePriceActual * prodTrans.Quantity;
                            prodTrans.DscRate = 100;
                            // Each comma-separated taste name becomes a GoodsSpec holding only its
                            // type text; unlike GetGoodsSpecIds, there is no lookup and empty
                            // pieces are kept.
                            prodTrans.GoodsSpecs = new List<GoodsSpec>();
                            if (!string.IsNullOrEmpty(temp.tasteName))
                            {
                                var stastenames = temp.tasteName.Split(',').ToList();
                                foreach (var s in stastenames)
                                {
                                    var gs = new GoodsSpec();
                                    gs.goodsspectype = s;
                                    prodTrans.GoodsSpecs.Add(gs);
                                }
                            }
                            // A free line keeps its full value as discount and drops to zero: with
                            // actual price 10 and quantity 2, DscTotal is 20 and SalePrice,
                            // SalePriceActual and Total become 0. A null flag is treated as not
                            // free.
                            if (temp.isfreeofcharge != null)
                            {
                                if (temp.isfreeofcharge.Value)
                                {
                                    prodTrans.IsFree = true;
                                    prodTrans.DscTotal = (prodTrans.SalePriceActual) *
                                                         (prodTrans.Quantity);
                                    prodTrans.SalePrice = 0;
                                    prodTrans.SalePriceActual = 0;
                                    prodTrans.Total = 0;
                                }
                                else
                                {
                                    prodTrans.IsFree = false;
                                    prodTrans.DscTotal = (prodTrans.SalePrice - prodTrans.SalePriceActual) *
                                                         prodTrans.Quantity;
                                }
                            }
                            else
                            {
                                prodTrans.IsFree = false;
                                prodTrans.DscTotal = (prodTrans.SalePrice - prodTrans.SalePriceActual) * prodTrans.Quantity;
                            }
                            detailEntitys.Add(prodTrans);
                        }

                        FrmPayOutNew _rv = null;
                        try
                        {
                            // IsOrderTrade is set while the payment dialog is open, and the
                            // dialog's results are read back from LoginInfo.CurrSaleTradeInfo
                            // afterwards.
                            LoginInfo.CurrReadAllOpt.IsOrderTrade = true;
                            _rv = new FrmPayOutNew(detailEntitys);
                            _rv.SetConPosition();
                            var rs = _rv.ShowDialog();
                            // OK and Yes both count as paid; Cancel clears the cart; any other
                            // result leaves the shared trade state as it is.
                            if (rs == DialogResult.OK || rs == DialogResult.Yes)
                            {
                                // Copies the dialog's totals onto the order, with the discount
                                // excluding the free part: DscTotal 24 with FreeTotal 20 gives
                                // discountamount 4 and giveamount 20. The shared totals are then
                                // zeroed so the next sale starts from 0.
                                posSale.totalamount = LoginInfo.CurrSaleTradeInfo.Total;
                                posSale.discountamount = LoginInfo.CurrSaleTradeInfo.DscTotal -
                                                         LoginInfo.CurrSaleTradeInfo.FreeTotal;
                                posSale.giveamount = LoginInfo.CurrSaleTradeInfo.FreeTotal;
                                posSale.truncamount = LoginInfo.CurrSaleTradeInfo.AutoDscTotal;
                                LoginInfo.CurrSaleTradeInfo.DscTotal = 0;
                                LoginInfo.CurrSaleTradeInfo.FreeTotal = 0;
                                LoginInfo.CurrSaleTradeInfo.AutoDscTotal = 0;
                                LoginInfo.CurrSaleTradeInfo.Total = 0;
                                LoginInfo.CurrReadAllOpt.IsOrderTrade = false;
                                new Thread(() =>
                                {
                                    // Pay status and discount go to the server first; the local
                                    // save, pay status 1, receipt print (kind 0) and trade reset
                                    // only follow a successful answer.
                                    string re = PosApi.ChangePayStatus(posSale.id, "PAYSTATUS_YES",posSale.discountamount);
                                    JObject data = PosApi.JsonToJobject(re);
                                    if ("true".Equals((string)data["success"]))
                                    {
                                        _posOrderBc.SaveSale(posSale, LoginInfo.PosOrderDetails);//执行保存操作
                                        posSale.paystatus = 1;
                                        var printController = new PosPrintController();
                                        printController.OrderPrint(posSale, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 0);
                                        LoginInfo.CurrHistLsPayDetailEntityInfo.Clear();
                                        PosCalculate.TradeDataReset(false, true, LoginInfo.CurrRetailListProdView);
                                        _dataGridView.Invoke(new ThreadStart(ShowResult));
                                    }
                                }).Start();
                            }
                            else if (rs == DialogResult.Cancel)
                            {
                                LoginInfo.CurrRetailProdInfo.Clear();
                                LoginInfo.CurrSaleTradeInfo.DscTotal = 0;
                                LoginInfo.CurrSaleTradeInfo.FreeTotal = 0;
                                LoginInfo.CurrSaleTradeInfo.AutoDscTotal = 0;
                                LoginInfo.CurrSaleTradeInfo.Total = 0;
                            }

                        }
                        finally
                        {
                            // The dialog, once created, is disposed whether or not it was shown.
                            _rv?.Dispose();
                        }

                    }
                }
                _btn2.Enabled = true;
            }
            finally
            {
                // Closes and disposes the connection opened at the start of the handler, also when
                // a branch above threw.
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                db.Dispose();
            }
            
        }

        #endregion


        #region 切换分页
        /// <summary>
        /// 获取当前选中数据
        /// </summary>
        /// <returns></returns>
        public PosOrderInfo GetCurrentPosSale()
        {
            // Finds the order behind the grid's current row by matching its "id" cell against
            // LoginInfo.PosOrderInfos. Returns null with no rows, no current row, or no order with
            // that id. It reads the grid, so it must run on the grid's thread, as the Invoke in
            // ShowDetailLink does.
            if (_dataGridView.RowCount > 0 && _dataGridView.CurrentRow != null)
            {
                return LoginInfo.PosOrderInfos.FirstOrDefault(p => p.id == _dataGridView.Rows[_dataGridView.CurrentRow.Index].Cells["id"].Value.ToString());
            }

            return null;
        }

        private void GridViewCellClick(object sender, EventArgs e)
        {
            ShowDetailLink();
        }

        /// <summary>
        /// Shows the selected order: labels and button states are set at once from the order
        /// header, while its lines are downloaded on a worker thread and bound later.
        /// </summary>
        private void ShowDetailLink()
        {
            if (_dataGridView.CurrentRow != null)
            {
                var posOrder = GetCurrentPosSale();
                if (posOrder != null)
                {
                    new Thread(() =>
                    {
                        // Download and package grouping run off the UI thread; only the binding is
                        // marshalled back.
                        var res = PosApi.DownloadOrderDetail(posOrder.id);
                        var details = handlePackage(DownloadPosOrder.ConvertPosOrderDetails(res,posOrder.remark));
                        _dataGridView.Invoke(new Action(() =>
                        {
                            // The user may move to another order while the download runs; a result
                            // for an order that is no longer selected is dropped, so
                            // LoginInfo.PosOrderDetails matches the selection.
                            var current = GetCurrentPosSale();
                            if (current == null || current.id != posOrder.id)
                                return;
                            CopyposOrderDetails = details;
                            LoginInfo.PosOrderDetails = details;
                            ShowDetail();
                        }));
                    }).Start();

                    // Mode 0 shows the source and the table name, falling back to the
                    // unknown-table text when the code is not among the cached tables.
                    if (posOrder.ordermode == 0)
                    {
                        var name = "未知桌台";
                        var tableses = LoginInfo.CurrReadAllOpt.PosTableInfo.PosTableList;
                        var table =
                            tableses.FindAll(p => p.Code == posOrder.tablecode).FirstOrDefault();
                        if (table != null)
                        {
                            name = table.Name;
                        }

                        _labname.Text = "订餐源：" + posOrder.consignee + "    桌台：" + name;
                        _labaddress.Text = "";
                        _labAR.Text = "";
                    }
                    else if (posOrder.ordermode == 1 && posOrder.paystatus == 0 && posOrder.orderstatus == 1 && !string.IsNullOrEmpty(posOrder.tablecode))
                    {
                        // An unpaid, placed mode 1 order with a table code is shown as
                        // self-service table ordering, with the same table lookup.
                        var name = "未知桌台";
                        var tableses = LoginInfo.CurrReadAllOpt.PosTableInfo.PosTableList;
                        var table =
                            tableses.FindAll(p => p.Code == posOrder.tablecode).FirstOrDefault();
                        if (table != null)
                        {
                            name = table.Name;
                        }

                        _labname.Text = "订餐源：微信自助点餐    桌台：" + name;
                        _labaddress.Text = "";
                        _labAR.Text = "";
                    }
                    else
                    {
                        // Every other order shows the customer, phone, address and amount due.
                        _labname.Text = "订餐人：" + posOrder.consignee + "    电话：" + posOrder.mobilephone;
                        _labaddress.Text = "地址：" + posOrder.address;
                        _labAR.Text = "应收：" + posOrder.receivedamount;
                    }
        
                    // The branches below are tested in order and the first match sets the buttons;
                    // the three checks after the chain can then hide _btn1 to _btn3 again. A
                    // branch that does not set a button leaves it as the previous order left it.
                    // Placed orders get accept on _btn2 and refuse on _btn3.
                    if (OrderStatusXiaDan == posOrder.orderstatus)
                    {
                        WXLog.Info("订单按钮状态1");
                        //查看哪个按钮隐藏哪个
                        _btn1.Visible = false;
                        _btn2.Text = "接单";
                        _btn2.Visible = true;
                        _btn3.Visible = true;
                        _btn3.Text = "拒绝";
                        _btnall.Visible = false;
                        _btnall.Text = "打印";
                    }
                    else if (OrderStatusJieDan == posOrder.orderstatus && PayStatusYiZhiFu == posOrder.paystatus &&
                             posOrder.ordermode != 1)
                    {
                        // Accepted and paid, mode other than 1: mode 2 gets finish on _btn2,
                        // handled by QueRenClick's finish branch, and other modes get delivery on
                        // _btn1 for PeiSongClick. Refuse stays on _btn3.
                        WXLog.Info("订单按钮状态2");
                        if (posOrder.ordermode != 2)
                        {
                            _btn1.Visible = true;
                            _btn1.Text = "配送";
                            _btn2.Visible = false;
                            _btnall.Text = "打印";
                            _btnall.Visible = true;
                        }
                        else
                        {
                            _btn1.Visible = false;
                            _btn2.Visible = true;
                            _btn2.Text = "完成";
                        }
                        _btn3.Visible = true;
                        _btn3.Text = "拒绝";
                        _btnall.Text = "打印";
                    }
                    else if (OrderStatusJieDan == posOrder.orderstatus && !(posOrder.ordermode == 1 && posOrder.paystatus == PayStatusYiZhiFu))
                    {
                        // An accepted order that is not paid reaches here: settle is captioned on
                        // _btn2 but kept hidden, and mode 6 also hides _btnall.
                        WXLog.Info("订单按钮状态3");
                        if (posOrder.ordermode != 2)
                        {
                            _btn1.Text = "配送";
                            _btn1.Visible = true;
                        }

                        _btn2.Text = "结算";
                        _btn2.Visible = false;
                        _btn3.Text = "拒绝";
                        _btn3.Visible = true;
                        if (posOrder.ordermode == 6)
                        {
                            _btnall.Visible = false;
                        }
                        _btnall.Text = "打印";
                    }
                    else if (OrderStatusPaiSonging == posOrder.orderstatus &&
                             PayStatusWeiZhiFu == posOrder.paystatus)
                    {
                        // Delivering and unpaid: settle on _btn2 goes to QueRenClick's settle
                        // branch and print on _btn3 to JuJueClick's reprint branch; _btnall's
                        // caption becomes refuse but its visibility is not changed here.
                        WXLog.Info("订单按钮状态4");
                        _btn2.Text = "结算";
                        _btn1.Visible = false;
                        _btn3.Text = "打印";
                        _btn2.Visible = true;
                        _btn3.Visible = true;
                        _btnall.Text = "拒绝";
                    }
                    else if ((OrderStatusPaiSonging == posOrder.orderstatus ||
                              posOrder.ordermode == 1 && posOrder.paystatus == PayStatusYiZhiFu && posOrder.orderstatus == OrderStatusJieDan) &&
                             PayStatusYiZhiFu == posOrder.paystatus)
                    {
                        // Delivering and paid, or a paid mode 1 order still at accepted: finish on
                        // _btn2. The refuse caption on _btnall is hidden only for orders whose
                        // consignee is "app点餐".
                        WXLog.Info("订单按钮状态5");
                        _btn1.Visible = false;
                        _btn2.Text = "完成";
                        _btn3.Text = "打印";
                        _btn2.Visible = true;
                        _btn3.Visible = true;
                        _btnall.Text = "拒绝";
                        if (posOrder.consignee=="app点餐")
                        {
                            _btnall.Visible = false;
                        }
                        else
                        {
                            _btnall.Visible = true;
                        }
                    }
                    else if (OrderStatusYiPaiSong == posOrder.orderstatus && PayStatusWeiZhiFu == posOrder.paystatus)
                    {
                        // Completed but unpaid: settle on _btn2 and print on _btn3.
                        WXLog.Info("订单按钮状态6");
                        _btn1.Visible = false;
                        _btn2.Text = "结算";
                        _btn3.Text = "打印";
                        _btn2.Visible = true;
                        _btn3.Visible = true;
                    }
                    else
                    {
                        // Any other combination, refused orders included, hides all four buttons.
                        WXLog.Info("订单按钮状态7");
                        _btn1.Visible = false;
                        _btn2.Visible = false;
                        _btn3.Visible = false;
                        _btnall.Visible = false;
                    }
                    // Mode 0 orders while the IsLaunchTable option is off, and unpaid accepted
                    // mode 1 table orders, get no action on _btn1 to _btn3; _btnall is left as set
                    // above.
                    if (posOrder.ordermode == 0 && !LoginInfo.CurrReadAllOpt.PosOptPrm.IsLaunchTable ||
                        posOrder.ordermode == 1 && OrderStatusJieDan == posOrder.orderstatus && posOrder.paystatus == 0 &&
                        !string.IsNullOrEmpty(posOrder.tablecode))
                    {
                        WXLog.Info("订单按钮状态8");
                        _btn1.Visible = false;
                        _btn2.Visible = false;
                        _btn3.Visible = false;
                    }
                    // Unpaid mode 1 table orders also lose the three buttons while IsLaunchTable
                    // is off, whatever their status.
                    if (posOrder.ordermode == 1 && !LoginInfo.CurrReadAllOpt.PosOptPrm.IsLaunchTable &&
                        posOrder.paystatus == 0 &&
                        !string.IsNullOrEmpty(posOrder.tablecode))
                    {
                        WXLog.Info("订单按钮状态9");
                        _btn1.Visible = false;
                        _btn2.Visible = false;
                        _btn3.Visible = false;
                    }
                    // Modes 6 and 7 end with _btn1 to _btn3 hidden.
                    if(posOrder.ordermode == 6 || posOrder.ordermode == 7)
                    {
                        WXLog.Info("订单按钮状态10");
                        _btn1.Visible = false;
                        _btn2.Visible = false;
                        _btn3.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Groups package lines in place and returns the same list. Each header (ispackage with
        /// goodsinfoid 0) is moved to where the first line with its retailLocalId stood; the other
        /// lines in that group get a "(" name prefix and zero prices, and every line in the group,
        /// header included, takes the header's status. Null or empty input is returned as is.
        /// </summary>
        private List<PosOrderDetail> handlePackage(List<PosOrderDetail> orderdetailList)
        {
            if (orderdetailList != null && orderdetailList.Count > 0)
            {
                List<PosOrderDetail> packs = orderdetailList.FindAll(v => v.ispackage == true && v.goodsinfoid == 0).ToList();
                foreach (PosOrderDetail pack in packs)
                {
                    // The group includes the header itself, in list order.
                    List<PosOrderDetail> tempSon = orderdetailList.FindAll(v => v.retailLocalId == pack.retailLocalId).ToList();
                    int proStatus = 0;
                    try
                    {
                        // A header status that cannot be converted to int counts as 0.
                        proStatus = Convert.ToInt32(pack.status);
                    }
                    catch
                    {
                        proStatus = 0;
                    }
              
                    int i = 0;
                    foreach (PosOrderDetail detail in tempSon)
                    {
                        if (i == 0)
                        {
                            // Example: [child A, header, child B], all with one retailLocalId,
                            // gives index 0; removing the header and inserting it there yields
                            // [header, child A, child B]. The index is found before the removal,
                            // and since the first group member is never after the header, the
                            // removal does not shift it.
                            int index = orderdetailList.IndexOf(detail);
                            orderdetailList.Remove(pack);
                            orderdetailList.Insert(index, pack);
                        }
                        i++;
                        // Lines other than the header are treated as children.
                        if (detail.goodsinfoid != 0 || detail.goodsinfoid == null)
                        {
                            // The prefix is only added when missing, so grouping the same list
                            // twice does not double it.
                            if (detail.goodsinfoname.Substring(0, 1) != "(")
                            {
                                detail.goodsinfoname = "(" + detail.goodsinfoname;
                            }
                            detail.salepriceactual = 0;
                            detail.saleprice = 0;
                        }
                        detail.status = proStatus;
                    }
                }
            }
            return orderdetailList;
        }



        /// <summary>
        /// 显示匹配文本的订单
        /// </summary>
        public void ShowResult()
        {
            // Drops any search filter: the full list becomes the paging source again.
            LastPosOrderInfos = LoginInfo.PosOrderInfos;
            // Page count rounds up: 250 orders at 100 per page give 3 pages, and an empty list
            // still counts as 1 page.
            nMaxPageNum = Convert.ToInt32((Math.Ceiling((double)LoginInfo.PosOrderInfos.Count / nCurrPageCount)));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            // The page number is not reset here. If the list shrinks below the current page,
            // GetCurrPageData moves it back to the last page.
            SetBindingSource(GetCurrPageData(LoginInfo.PosOrderInfos));
        }

        /// <summary>
        /// 绑定数据到列表
        /// </summary>
        /// <param name="myPosEntity"></param>
        public void SetBindingSource(List<PosOrderInfo> myPosEntity)
        {
            BindingGrid(myPosEntity);
        }

        /// <summary>
        /// Rebuilds the order grid from the given page. Row values are added in column order, and
        /// the first value must stay the id that GetCurrentPosSale reads.
        /// </summary>
        private void BindingGrid(List<PosOrderInfo> list)
        {
            // Rows are added by hand, so any data source is detached.
            _dataGridView.Rows.Clear();
            _dataGridView.DataSource = null;
            RowIndex = 0;
            Action<List<PosOrderInfo>> addRows = s =>
            {

                s.ForEach(g =>
                {
                    RowIndex++;
                    string ordercode = g.ordercode;
                    string source = "微信";
                    // Unknown modes keep the default source text; modes 1 and 4 pick between two
                    // captions by LoginInfo.Bussiness.
                    switch (g.ordermode)
                    {
                        case 0:
                            source = "APP点餐";
                            break;
                        case 1:
                            source = LoginInfo.Bussiness == "1" ? "堂食" : "店售";
                            break;
                        case 2:
                            source = "店内自提";
                            break;
                        case 3:
                            source = "预约点餐";
                            break;
                        case 4:
                            source = LoginInfo.Bussiness == "1" ? "外卖" : "外送";
                            break;
                        case 6:
                            source = "美团";
                            break;
                        case 7:
                            source = "饿了么";
                            break;
                    }
                    string time = g.allocationdate;
                    string status = "已下单";
                    // Unknown statuses keep the default placed text; 4 and 6 share the completed
                    // text.
                    switch (g.orderstatus)
                    {
                        case 1:
                            status = "已下单";
                            break;
                        case 2:
                            status = "已接单";
                            break;
                        case 3:
                            status = "正在派送";
                            break;
                        case 4:
                            status = "已完成";
                            break;
                        case 5:
                            status = "已上菜";
                            break;
                        case 6:
                            status = "已完成";
                            break;
                        case 7:
                            status = "已自提";
                            break;
                        case 8:
                            status = "排队中";
                            break;
                        case 9:
                            status = "已拒绝";
                            break;
                    }
                    // Only pay status 1 shows as paid; every other value shows as unpaid.
                    string payStatus = g.paystatus == 1 ? "已支付" : "未支付";
                    string id = g.id;
                    object[] value = { id, ordercode, source, time, payStatus, status };
                    _dataGridView.Rows.Add(value);
                });
            };
            if (list != null && list.Count > 0)
            {
                _labPrompt.Visible = false;
                _detailGridView.Visible = true;
                _detailGridView.Dock = System.Windows.Forms.DockStyle.Fill;
                addRows(list);
                if (_dataGridView.Rows.Count > 0)
                {
                    // Alternates backgrounds: rows 0, 2, 4 get light grey (245) and rows 1, 3, 5
                    // white.
                    for (int i = 0; i < _dataGridView.Rows.Count; i++)
                    {
                        if ((i + 1) % 2 != 0)
                        {
                            _dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                        }
                        else
                        {
                            _dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                }
                // Reloads the lines and buttons for whichever row is now current, which starts a
                // new detail download.
                ShowDetailLink();
            }
            else
            {
                // With no orders, _btn1 to _btn3 are hidden, the prompt replaces the line grid,
                // and the labels show empty captions; _btnall is not changed here.
                _btn1.Visible = false;
                _btn2.Visible = false;
                _btn3.Visible = false;
                _detailGridView.Visible = false;
                _labPrompt.Visible = true;
                _labPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
                _labname.Text = "订餐人：                              " + "电话：";
                _labaddress.Text = "地址：";
                _labAR.Text = "应付：";
            }
        }
        /// <summary>
        /// Binds whatever LoginInfo.PosOrderDetails holds; ShowDetailLink sets it just before
        /// calling this.
        /// </summary>
        public void ShowDetail()
        {
            SetBindingSource(LoginInfo.PosOrderDetails);
        }

        /// <summary>
        /// 绑定数据到列表
        /// </summary>
        /// <param name="myPosEntity"></param>
        public void SetBindingSource(List<PosOrderDetail> myPosEntity)
        {
            BindingGrid(myPosEntity);
        }

        /// <summary>
        /// Rebuilds the line grid; an empty or null list leaves it cleared.
        /// </summary>
        private void BindingGrid(List<PosOrderDetail> list)
        {
            _detailGridView.Rows.Clear();
            _detailGridView.DataSource = null;
            Action<List<PosOrderDetail>> addRows = s =>
            {
                s.ForEach(g =>
                {
                    string resultName = "";
                    // Any line flagged ispackage, header or child, shows the package name.
                    if (g.ispackage)
                    {
                        resultName = g.goodspackagename;
                    }
                    else
                    {   
                        resultName= g.goodsinfoname;
                    }
                    // Columns are name, quantity, actual price, line total (quantity × actual
                    // price) and id, with four spaces appended to the three numbers; a line of 2
                    // at 10 shows 20 as its total.
                    object[] value = { resultName, g.quantity.ToString() + "    ", g.salepriceactual.ToString() + "    ", (g.quantity * g.salepriceactual).ToString() + "    ", g.id };
                    _detailGridView.Rows.Add(value);

                });
            };
            if (list != null && list.Count > 0)
            {
                addRows(list);
            }

        }

        #endregion

        /// <summary>
        /// Search by order code: keeps orders whose code contains the text (ordinal,
        /// case-sensitive) and makes that the paging source. Empty or null text goes back to the
        /// full list, and a null order list changes nothing.
        /// </summary>
        internal void ShowResult(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                if (LoginInfo.PosOrderInfos != null)
                {
                    var result = LoginInfo.PosOrderInfos.FindAll(p => p.ordercode.Contains(text));
                    LastPosOrderInfos = result;

                    // The page number is kept across searches; for example, 30 matches at 100 per
                    // page give 1 page, and GetCurrPageData returns all 30 rows.
                    nMaxPageNum = Convert.ToInt32((Math.Ceiling((double)LastPosOrderInfos.Count / nCurrPageCount)));
                    nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
                    SetBindingSource(GetCurrPageData(LastPosOrderInfos));
                }
            }
            else
            {
                ShowResult();
            }
        }
        #region 处理逻辑堂食店售


        /// <summary>
        /// Books a dine-in order onto its table locally. The details are downloaded again, not
        /// taken from the grid, and merged into the table's open unpaid sale if there is one;
        /// otherwise a new sale is opened. With book false only the ticket lines are built, and
        /// nothing is saved.
        /// </summary>
        private void DealTangshiOrder(PosOrderInfo po, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo, BasicInfor mybasicMsg, bool book = true)
        {
            // Marks whether the order joins a sale already open on the table.
            var isOrderFull = false;
            var listPosOrderDetail = new List<PosOrderDetail>();
            var tdp = new TradeProdBC();
            // Downloads the lines again on the calling thread, with an empty remark, and groups
            // packages the way the detail grid does.
            var re = PosApi.DownloadOrderDetail(po.id);
            listPosOrderDetail.AddRange(DownloadPosOrder.ConvertPosOrderDetails(re, ""));
            listPosOrderDetail = handlePackage(listPosOrderDetail);
            bool IsExistJC = false;
            // Only lines with status 0 are booked; with none left, or with a table code not among
            // the cached tables, nothing is booked and the temp objects stay as they were.
            var posOrderDetails = GetValidData(listPosOrderDetail, ref IsExistJC);
            if (posOrderDetails.Count == 0)
            {
                return;
            }
            var tableses = LoginInfo.CurrReadAllOpt.PosTableInfo.PosTableList;
            var table =
                tableses.FindAll(p => p.Code == po.tablecode).FirstOrDefault();
            if (table == null)
                return;
            WXLog.Info("手动接单接口返回信息:桌台");
            // Queues the table to be redrawn, once.
            AddNewTablControl(table);
            WXLog.Info("手动接单接口返回信息:刷新桌台");
            // Loads the table's open unpaid sale, if any, into the temp objects; the order's lines
            // are then added on top of it.
            isOrderFull = GetTableNotPayInfo(table.Id, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo);//查询出当前桌台的订单信息
            if (!string.IsNullOrEmpty(po.remark))
                tempCurrSaleTradeInfo.Des = po.remark;
            else
                tempCurrSaleTradeInfo.Des = "";
            tempCurrSaleTradeInfo.DeskNo = table.Name;
            // Joining an open sale appends this order's id to the sale's comma-separated list: "a"
            // becomes "a,b" for order b.
            if (isOrderFull)
            {
                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.PosOrderId))
                {
                    tempCurrSaleTradeInfo.PosOrderId = tempCurrSaleTradeInfo.PosOrderId + "," + po.id;
                }
                else
                {
                    tempCurrSaleTradeInfo.PosOrderId = po.id;
                }
            }
            else
            {
                // A new sale takes a fresh sale code, which GetSaleCode leaves in
                // LoginInfo.CurrSaleTradeInfo.LsNo, and opens the table at the order's allocation
                // date or at the current time.
                PosCalculate.GetSaleCode();
                tempCurrSaleTradeInfo.LsNo = LoginInfo.CurrSaleTradeInfo.LsNo;
                tempCurrSaleTradeInfo.PosOrderId = po.id;
                tempCurrSaleTradeInfo.TableId = table.Id;
                if (!string.IsNullOrEmpty(po.allocationdate))
                {
                    // DateTime.Parse uses the current culture and throws on text it cannot read.
                    tempCurrSaleTradeInfo.TableopenAt = DateTime.Parse(po.allocationdate);
                }
                else
                {
                    tempCurrSaleTradeInfo.TableopenAt = DateTime.Now;
                }
                tempCurrSaleTradeInfo.PeopleAmount = po.eatpeople == null ? 0 : po.eatpeople.Value;
                // Looks up the order's member over the network; no member id gives null, but a
                // failed lookup still returns an empty PosMember, whose fields are then copied.
                var privm = GetVipInfo(po.vipid);
                if (privm != null)
                {
                    tempCurrSaleTradeInfo.CustType = "2";
                    tempCurrSaleTradeInfo.VipID = privm.id;
                    tempCurrSaleTradeInfo.VipCode = privm.vipcode;
                    tempCurrSaleTradeInfo.VipName = privm.vipname;
                    var memberBc = new PosMemberBC();
                    tempCurrSaleTradeInfo.VipType = memberBc.GetPosMemberGrade(privm.gradeid);
                }
            }
            //deal good temp
            foreach (PosOrderDetail temp in posOrderDetails)
            {
                // Builds one sale line per booked order line, splitting headers, children and
                // plain goods as QueRenClick's settle branch does, but with prices taken from
                // local records rather than from the order.
                var prodTrans = new RetailProdInfo();
                if (temp.ispackage)
                {
                    if (temp.goodsinfoid == 0)
                    {
                        prodTrans.GoodsId = Convert.ToInt32(temp.goodspackageid);
                        prodTrans.GoodsName = temp.goodspackagename;
                        prodTrans.IsPackage = true;
                        prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                        prodTrans.RetailLocalId = temp.retailLocalId;
                        var partDetails = posOrderDetails.FindAll(v => v.retailLocalId == temp.retailLocalId && v.goodsinfoid != 0).ToList();
                        if (partDetails != null && partDetails.Count > 0)
                        {
                            prodTrans.GoodTemps = new List<GoodTemp>();
                            foreach (var partDetail in partDetails)
                            {
                                var partGoods = mybasicMsg.Goods.Where(o => o.id == partDetail.goodsinfoid).ToList().FirstOrDefault();
                                if (partGoods != null)
                                {
                                    var goodTemp = new GoodTemp(partGoods);
                                    goodTemp.ParterRetailLocalId = prodTrans.RetailLocalId;
                                    goodTemp.Memprice = 0;
                                    goodTemp.Memprice2 = 0;
                                    // Child quantities go into Amount as Int16.
                                    goodTemp.Amount = Convert.ToInt16(partDetail.quantity);
                                    goodTemp.RetailLocalId = partDetail.localid;
                                    prodTrans.GoodTemps.Add(goodTemp);
                                }
                            }
                        }
                    }
                    else
                    {
                        prodTrans.GoodsId = Convert.ToInt32(temp.goodsinfoid);
                        prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                        prodTrans.GoodsName = temp.goodsinfoname;
                        prodTrans.IsPackageRetail = true;
                        prodTrans.RetailLocalId = temp.localid;
                        prodTrans.ParentRetailLocalId = temp.retailLocalId;
                        prodTrans.IsPackage = false;
                    }
                }
                else
                {
                    prodTrans.GoodsId = Convert.ToInt32(temp.goodsinfoid);
                    prodTrans.GoodsName = temp.goodsinfoname;
                    prodTrans.Quantity = Convert.ToDecimal(temp.quantity);
                    prodTrans.IsPackage = false;
                }
                var mg = new Goods();
                // When menu goods are loaded, price and unit come from the local menu-goods table,
                // otherwise from the goods table. A line not found there is skipped, except a
                // package child, which is kept at zero.
                if (LoginInfo.CurrReadAllOpt.PosMenuGoodses != null && LoginInfo.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                {
                    var posMg = mybasicMsg.PosMenuGoods.Where(o => o.goodsid == prodTrans.GoodsId).ToList().FirstOrDefault();
                    if (posMg != null)
                    {
                        mg = PosApi.CopyToT(posMg, new Goods());
                        prodTrans.SalePrice = Convert.ToDecimal(mg.saleprice);
                        prodTrans.PrimeSalePrice = Convert.ToDecimal(mg.saleprice);
                        prodTrans.UnitName = mg.goodsunitname;
                    }
                    else if (!prodTrans.IsPackageRetail) continue;
                }
                else
                {
                    var goods = mybasicMsg.Goods.Where(o => o.id == prodTrans.GoodsId).ToList().FirstOrDefault();
                    if (goods != null)
                    {
                        mg = PosApi.CopyToT(goods, new Goods());
                        prodTrans.SalePrice = Convert.ToDecimal(mg.saleprice);
                        prodTrans.PrimeSalePrice = Convert.ToDecimal(mg.saleprice);
                        prodTrans.UnitName = mg.goodsunitname;
                    }
                    else if (!prodTrans.IsPackageRetail) continue;
                }


                // Headers and plain goods get promotion data from CheckPromotion and their actual
                // price from GetGoodsSalepriceactual for the sale's member grade; an id not in the
                // goods table is looked up as a package.
                if (!prodTrans.IsPackageRetail)
                {
                    var good = mybasicMsg.Goods.Where(o => o.id == prodTrans.GoodsId).ToList().FirstOrDefault();
                    if (good != null)
                    {
                        var highGoodTemp = new GoodTemp(good);
                        _posOrderBc.CheckPromotion(highGoodTemp, tempCurrSaleTradeInfo.VipName);
                        prodTrans.PosPromotionId = highGoodTemp.PosPromotionId;
                        prodTrans.PosPromotionObject = highGoodTemp.PosPromotionObject;
                        prodTrans.PackageNotice = highGoodTemp.PackageNotice;
                        prodTrans.PromotionId = highGoodTemp.PosPromotionId;
                        prodTrans.PromotionType = highGoodTemp.PromotionType;
                        prodTrans.Promotion = highGoodTemp.Promotion;
                        prodTrans.IsPricetag = highGoodTemp.isPricetag;
                        prodTrans.SalePriceActual = GetGoodsSalepriceactual(prodTrans.GoodsId, tempCurrSaleTradeInfo.VipType,tempCurrSaleTradeInfo.VipCode);
                    }
                    else
                    {
                        var package = mybasicMsg.Package.Where(o => o.id == prodTrans.GoodsId).ToList().FirstOrDefault();
                        var highGoodTemp = new GoodTemp(package);
                        _posOrderBc.CheckPromotion(highGoodTemp, tempCurrSaleTradeInfo.VipName);
                        prodTrans.PosPromotionId = highGoodTemp.PosPromotionId;
                        prodTrans.PosPromotionObject = highGoodTemp.PosPromotionObject;
                        prodTrans.PackageNotice = highGoodTemp.PackageNotice;
                        prodTrans.PromotionId = highGoodTemp.PosPromotionId;
                        prodTrans.PromotionType = highGoodTemp.PromotionType;
                        prodTrans.Promotion = highGoodTemp.Promotion;
                        prodTrans.IsPricetag = highGoodTemp.isPricetag;
                        prodTrans.SalePriceActual = GetGoodsSalepriceactual(prodTrans.GoodsId, tempCurrSaleTradeInfo.VipType, tempCurrSaleTradeInfo.VipCode);
                    }
                }
                // With a member, the member price replaces the sale price: prime price 20 and
                // member price 18 give SalePrice 18 and VipDscPrice 2. Without one, no member
                // discount is kept.
                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode))
                {
                    prodTrans.SalePrice = prodTrans.SalePriceActual;
                    prodTrans.Vip1Price = prodTrans.SalePriceActual;
                    prodTrans.VipDscPrice = prodTrans.PrimeSalePrice - prodTrans.SalePrice;
                }
                else
                {
                    prodTrans.SalePrice = prodTrans.SalePrice;
                    prodTrans.VipDscPrice = 0;
                }
                // Package children carry no money; every price and total is zeroed so the header
                // alone is charged.
                if (prodTrans.IsPackageRetail)
                {
                    prodTrans.SalePrice = 0;
                    prodTrans.SalePriceActual = 0;
                    prodTrans.DscTotal = 0;
                    prodTrans.Total = 0;
                    prodTrans.PrimeSalePrice = 0;
                    prodTrans.PreTotal = 0;
                    prodTrans.PreDscTotal = 0;
                    prodTrans.Vip1Price = 0;
                    prodTrans.Vip2Price = 0;
                    prodTrans.VipDscPrice = 0;
                    prodTrans.HandDscTotal = 0;
                    prodTrans.MljTotal = 0;
                }
                prodTrans.DscRate = 100;
                prodTrans.Taste = temp.tasteName;
                var des = "";
                // Taste names found among the cached goods specs become GoodsSpecs; the rest are
                // joined into the line's description.
                if (temp.tasteName != null)
                {
                    var gss = GetGoodsSpecIds(temp.tasteName, ref des);
                    prodTrans.GoodsSpecs = gss;
                }

                // Total is the member price times quantity with a member, otherwise the actual
                // price times quantity, so 18 × 2 gives 36. A free line then drops to 0.
                if (!string.IsNullOrEmpty(tempCurrSaleTradeInfo.VipCode))
                {
                    prodTrans.Total = prodTrans.Vip1Price * prodTrans.Quantity;
                }
                else
                {
                    prodTrans.Total = prodTrans.SalePriceActual * prodTrans.Quantity;
                }
                prodTrans.Description = des;
                // A null free flag counts as not free, as on the settle path.
                prodTrans.IsFree = temp.isfreeofcharge == true;
                if (prodTrans.IsFree)
                {
                    prodTrans.Total = 0;
                }
                // The order line's remark is added after any unknown taste names, comma-separated.
                if (!string.IsNullOrEmpty(temp.remark))
                {
                    if (!string.IsNullOrEmpty(prodTrans.Description))
                    {
                        prodTrans.Description = prodTrans.Description + "," + temp.remark;
                    }
                    else
                    {
                        prodTrans.Description = temp.remark;
                    }
                }
                // The channel chosen in QueRenClick is copied onto each line when it is positive;
                // a value Convert.ToInt32 rejects falls back to TransTerminal.Self.
                if (po.TransTerminal > 0 && po.TransTerminal != null)
                {
                    try
                    {
                        prodTrans.TransTerminal = Convert.ToInt32(po.TransTerminal);
                    }
                    catch (Exception)
                    {
                        prodTrans.TransTerminal = (int)TransTerminal.Self;
                    }
                }
                tempCurrRetailProdInfo.Add(prodTrans);
                WXLog.Info("手动接单接口返回信息:" + prodTrans.GoodsId + "/" + prodTrans.Total);

                // After each line is added, a FrmMainController over the same temp lists is given
                // the index of that new, last line.
                var controller = new Components.PosTrade.Controller.FrmMainController(tdp, (RetailListProdView)null, ref tempCurrRetailProdInfo, ref tempCurrSaleTradeInfo);
                controller.UpdateOrderPlu(prodTrans.GoodsId, true, tempCurrRetailProdInfo.Count - 1);
            }
            // With book false the lines stop here: no save, no table update and no order flag.
            if (!book)
                return;

            //保存到本地
            try
            {
                // Saves the sale to the local database through a new BasicInfor. On failure it
                // logs and retries once with the caller's BasicInfor, and a second failure is only
                // logged, so booking carries on either way.
                BasicInfor basicMsg = new BasicInfor(ReadAllOpt.GetConnection());
                _posOrderBc.SaveSaleInfoTable_Order(3, tempCurrRetailProdInfo, tempCurrSaleTradeInfo, basicMsg);
                basicMsg.Connection.Close();
                basicMsg.Dispose();
            }
            catch (Exception e1)
            {
                try
                {
                    WXLog.Error("数据库操作失败", e1);
                    ReadAllOpt.GetConnectionNew();
                    _posOrderBc.SaveSaleInfoTable_Order(3, tempCurrRetailProdInfo, tempCurrSaleTradeInfo, mybasicMsg);
                }
                catch (Exception e2)
                {
                    WXLog.Error("第二次链接失败",e2);
                }
            }

            //更改桌台信息
            int tableid = tempCurrSaleTradeInfo.TableId;
            // Updates the cached table control so the table view shows it occupied, with the
            // sale's total, head count and open time.
            var cur = LoginInfo.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == tableid).FirstOrDefault();
            if (cur != null)
            {
                WXLog.Info("手动接单接口返回信息:桌台信息" + tempCurrSaleTradeInfo.Total + "/" + tempCurrSaleTradeInfo.TableopenAt + "/");
                cur.total = tempCurrSaleTradeInfo.Total;
                cur.TableAmount = Convert.ToInt32(tempCurrSaleTradeInfo.PeopleAmount);
                cur.OpenTableAt = tempCurrSaleTradeInfo.TableopenAt;
                cur.TableStatus = 1;
            }
            // Raises the shared flag for an order booked from outside; this class never clears it.
            LoginInfo.CurrReadAllOpt.IsExistWXOrder = true;
        }

        /// <summary>
        /// Returns the lines with status 0 as a new list, or an empty list when there are none. The
        /// flag is set to true when any exist and is never set back to false.
        /// </summary>
        private List<PosOrderDetail> GetValidData(List<PosOrderDetail> datas, ref bool IsExistJC)
        {
            var listPosOrderDetail = new List<PosOrderDetail>();
            PosOrderDetail dind = datas.FindAll(p => p.status == 0).FirstOrDefault();
            if (dind != null)
            {
                IsExistJC = true;
                listPosOrderDetail = datas.FindAll(p => p.status == 0).ToList();
            }

            return listPosOrderDetail;
        }

        #region 根据订单的会员id获取会员信息
        /// <summary>
        /// 根据订单的会员id获取会员信息
        /// </summary>
        /// <param name="vipid"></param>
        /// <returns></returns>
        private PosMember GetVipInfo(int? vipid)
        {
            // Returns null for a missing or zero member id; otherwise returns the parsed member on
            // a SUCCESS result and an empty PosMember on any other result.
            var vipModel = new PosMember();
            if (vipid != null && vipid != 0)
            {
                var re = PosApi.QryVipById(vipid.ToString());
                var data = PosApi.JsonToJobject(re);
                if ("SUCCESS".Equals((string)data["result"]))
                {
                    var vip = (JObject)data["data"];
                    vipModel = DowloadBaseDate.JsonToPosMember(vip);
                    WXLog.Debug("成功查找到订单中会员信息！");
                }
                else
                {
                    WXLog.Debug("查找到订单中会员信息失败！");
                }

            }
            else
            {
                return null;
            }
            return vipModel;
        }
        #endregion

        #region 获取单个桌台对应的订单
        /// <summary>
        /// 获取单个桌台对应的订单
        /// </summary>
        /// <param name="tableId"></param>
        /// <param name="tempCurrSaleTradeInfo"></param>
        /// <param name="tempCurrRetailProdInfo"></param>
        /// <returns></returns>
        private bool GetTableNotPayInfo(int tableId, ref CurrTradeInfo tempCurrSaleTradeInfo, ref List<RetailProdInfo> tempCurrRetailProdInfo)
        {
            // Takes the first of the table's local sales with status 0. When one is found, the
            // temp trade info takes its sale code, member, head count, discount plus given amount
            // and order ids, its saved lines are loaded into the cart, totals are recomputed, and
            // true is returned. Otherwise the temp objects are untouched and false is returned.
            var result = false;
            //获取未支付的订单
            var posSaleOrders = _posOrderBc.FindPosSaleOrderByTableId(tableId);
            var posSaleOrder = posSaleOrders.FindAll(p => p.status == 0).FirstOrDefault();
            if (posSaleOrder != null)
            {
                result = true;
                tempCurrSaleTradeInfo.LsNo = posSaleOrder.salecode;
                // A stored member id is looked up again over the network, and the member grade is
                // taken from the result.
                if (posSaleOrder.vipid != null)
                {
                    var mprivm = GetVipInfo(posSaleOrder.vipid);
                    if (mprivm != null)
                    {
                        tempCurrSaleTradeInfo.CustType = "2";
                        tempCurrSaleTradeInfo.VipID = mprivm.id;
                        tempCurrSaleTradeInfo.VipCode = mprivm.vipcode;
                        tempCurrSaleTradeInfo.VipName = mprivm.vipname;
                        tempCurrSaleTradeInfo.VipType = _posMemberBc.GetPosMemberGrade(mprivm.gradeid);
                    }
                }
                tempCurrSaleTradeInfo.PeopleAmount = Convert.ToInt32(posSaleOrder.tableamount);
                tempCurrSaleTradeInfo.TableId = tableId;
                tempCurrSaleTradeInfo.DscTotal = posSaleOrder.discountamount + posSaleOrder.giveamount;
                tempCurrSaleTradeInfo.PosOrderId = posSaleOrder.posOrderid;

                var posDetails = _posOrderBc.FindDetailListById(posSaleOrder.id.ToString());

                // 根据本地临时数据初始化购物车对象
                PosCalculate.tempBindingData(posSaleOrder, posDetails, ref tempCurrSaleTradeInfo,
                    ref tempCurrRetailProdInfo);
                //计算商品总价
                PosCalculate.CalTotal(true, tempCurrRetailProdInfo, ref tempCurrSaleTradeInfo, true,false);

            }

            return result;
        }
        #endregion

        #region 获取规格主键

        /// <summary>
        /// Splits the taste text on commas and skips empty pieces. A piece matching a cached goods
        /// spec type exactly is returned as that spec; others are appended to des, comma-separated.
        /// For "a,,b" with only a known, the result holds a's spec and des becomes "b" when it
        /// started empty.
        /// </summary>
        private List<GoodsSpec> GetGoodsSpecIds(string stastename, ref string des)
        {
            var gssList = new List<GoodsSpec>();
            var stastenames = stastename.Split(',').ToList();
            if (stastenames.Count > 0)
            {
                foreach (var t in stastenames)
                {
                    if (string.IsNullOrEmpty(t)) continue;
                    var gs = LoginInfo.CurrReadAllOpt.GoodsInfo.GoodsSpecs.FindAll(p => p.goodsspectype.Equals(t))
                        .FirstOrDefault();
                    if (gs != null)
                    {
                        gssList.Add(gs);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(des))
                            des = des + t;
                        else
                            des = des + "," + t;
                    }
                }
            }

            return gssList;
        }

        #endregion
        /// <summary>
        /// 获取实际售价
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="vipCode"></param>
        /// <returns></returns>
        private decimal GetGoodsSalepriceactual(int goodsId, PosMemberGrade tempVipType, string vipCode)
        {
            // Resolves a line's actual price for a member grade. Goods are checked first, then
            // packages; when menu goods are loaded the menu entry supplies the price, and an item
            // missing from the menu gets 0. Without a member code or grade, the plain sale price
            // is used.
            var mprice = 0m;
            var prodInfo = LoginInfo.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == goodsId).FirstOrDefault();
            if (prodInfo!=null)
            {
                if (LoginInfo.CurrReadAllOpt.PosMenuGoodses != null&&LoginInfo.CurrReadAllOpt.PosMenuGoodses.Count>0)
                {
                    var posMenuGoods = LoginInfo.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodsId).FirstOrDefault();                   
                    if (posMenuGoods != null)
                    {
                        if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                        {
                            // Policy Nothing uses the menu sale price; Vipprice uses vipprice or
                            // vipprice2 by usevipprice; any other policy applies the percentage
                            // rate to the goods sale price when a rate is set and the goods allows
                            // discount, so 20 at rate 90 gives 18.
                            if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                            {
                                mprice = posMenuGoods.saleprice.Value;
                            }
                            else if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)//按会员价折扣
                            {
                                if (tempVipType.usevipprice == 1)
                                {
                                    mprice = posMenuGoods.vipprice.Value;
                                }
                                else
                                {
                                    mprice = posMenuGoods.vipprice2.Value;
                                }
                            }
                            else
                            {
                                mprice = tempVipType.discountrate != null && prodInfo.isdsc.Value
                                    ? prodInfo.saleprice * tempVipType.discountrate.Value / 100
                                    : prodInfo.saleprice;
                            }
                        }
                        else
                        {
                            mprice = posMenuGoods.saleprice.Value;
                        }
                    }
                    
                }
                else
                {
                    // Without menu goods, the goods record's own sale price and its member prices
                    // memprice and memprice2 are used under the same three policies.
                    if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                    {
                        if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                        {//直接取优惠价
                            mprice = prodInfo.saleprice;
                        }
                        else if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)
                        {//按会员价折扣
                            if (tempVipType.usevipprice == 1)//使用会员价
                            {
                                mprice = prodInfo.memprice;
                            }
                            else
                            {
                                mprice = prodInfo.memprice2;
                            }
                        }
                        else
                        {//原价优惠
                            mprice = tempVipType.discountrate != null && prodInfo.isdsc.Value
                                ? prodInfo.saleprice * tempVipType.discountrate.Value / 100
                                : prodInfo.saleprice;
                        }

                    }
                    else
                    {//赋值原价
                        mprice = prodInfo.saleprice;
                    }
                }
            }
            else
            {
                // Packages follow the same policies. The menu path treats isDsc "0" as no
                // discount, the other path treats "false" as no discount, and there a missing
                // package member price falls back to the sale price.
                var packageProdInfo = LoginInfo.CurrReadAllOpt.GoodsInfo.Packages.FindAll(p => p.id == goodsId).FirstOrDefault();
                if (LoginInfo.CurrReadAllOpt.PosMenuGoodses != null&&LoginInfo.CurrReadAllOpt.PosMenuGoodses.Count>0)
                {
                    var posMenuGoods = LoginInfo.CurrReadAllOpt.PosMenuGoodses.FindAll(p => p.goodsid == goodsId).FirstOrDefault();                    
                    if (posMenuGoods != null)
                    {
                        if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                        {
                            if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                            {
                                mprice = posMenuGoods.saleprice.Value;
                            }
                            else if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)//按会员价折扣
                            {
                                if (tempVipType.usevipprice == 1)
                                {
                                    mprice = posMenuGoods.vipprice.Value;
                                }
                                else
                                {
                                    mprice = posMenuGoods.vipprice2.Value;
                                }
                            }
                            else
                            {
                                mprice = tempVipType.discountrate != null && !(!string.IsNullOrEmpty(packageProdInfo.isDsc) && packageProdInfo.isDsc.Equals("0"))
                                    ? packageProdInfo.saleprice * tempVipType.discountrate.Value / 100
                                    : packageProdInfo.saleprice;
                            }
                        }
                        else
                        {
                            mprice = posMenuGoods.saleprice.Value;
                        }
                    }
                }
                else if (packageProdInfo != null)
                {
                    if (!string.IsNullOrEmpty(vipCode) && tempVipType != null)
                    {
                        if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Nothing)
                        {//直接取优惠价
                            mprice = packageProdInfo.saleprice;
                        }
                        else if (tempVipType.preferentialpolicy == (int)Vip.LACTATE.Vipprice)
                        {//按会员价折扣
                            mprice = tempVipType.usevipprice == 1 ? (packageProdInfo.vipprice == null ? packageProdInfo.saleprice : Convert.ToDecimal(packageProdInfo.vipprice)) : (packageProdInfo.vipPrice2 == null ? packageProdInfo.saleprice : Convert.ToDecimal(packageProdInfo.vipPrice2));
                        }
                        else
                        {//原价优惠

                            mprice = tempVipType.discountrate != null && !(!string.IsNullOrEmpty(packageProdInfo.isDsc) && packageProdInfo.isDsc.Equals("false"))
                                ? packageProdInfo.saleprice * tempVipType.discountrate.Value / 100
                                : packageProdInfo.saleprice;
                        }

                    }
                    else
                    {//赋值原价
                        mprice = packageProdInfo.saleprice;
                    }
                }
            }

            // Stays 0 when the id is in neither list, or is missing from loaded menu goods.
            return mprice;
        }
        #endregion

        #region 分页
        /// <summary>
        /// Paging buttons step nCurrPageNum within 1 to nMaxPageNum and rebind a slice of
        /// LastPosOrderInfos; a click that would not move the page returns at once.
        /// </summary>
        private void Paging_btnFirstPageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == 1) {
                return;
            }
            nCurrPageNum = 1;
            // Setting the box text fires Paging_tbCurrPageNumChanged, which binds the same page as
            // well.
            _paging.tbCurrPageNum.Text = "1";
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        private void Paging_btnPrePageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == 1)
            {
                return;
            }
            nCurrPageNum--;
            _paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));

        }

        private void Paging_btnNextPageClick(object sender, EventArgs e)
        {
            // nMaxPageNum is the count from the last ShowResult or page-size change, so it must be
            // current for LastPosOrderInfos.
            if (nCurrPageNum == nMaxPageNum)
            {
                return;
            }
            nCurrPageNum++;
            _paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        private void Paging_btnEndPageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == nMaxPageNum)
            {
                return;
            }
            nCurrPageNum = nMaxPageNum;
            _paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        /// <summary>
        /// An empty box is refilled with the current page, and "0" becomes 1. Numbers above the
        /// last page, numbers below 1 and text that is not a number are put back to the current
        /// page.
        /// </summary>
        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e)
        {
            // Each Text assignment in this handler fires it again; the nested call sees a valid
            // page number and rebinds, then the outer call carries on.
            if (_paging.tbCurrPageNum.Text == "")
            {
                _paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            }
            if (_paging.tbCurrPageNum.Text == "0")
            {
                _paging.tbCurrPageNum.Text = "1";
            }
            int curr;
            if (!int.TryParse(_paging.tbCurrPageNum.Text, out curr) || curr < 1)
            {
                _paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
                return;
            }
            // A number above the last page is replaced by the current one; with 3 pages, typing 5
            // shows the current page number again.
            if (curr > nMaxPageNum)
            {
                _paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
                return;
            }
            nCurrPageNum = curr;
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        /// <summary>
        /// A new page size goes back to page 1 and recounts pages, so 45 orders at 20 per page give
        /// 3. A change that leaves no item selected is ignored.
        /// </summary>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e)
        {
            if (_paging.cobCurrPageCount.SelectedItem == null)
            {
                return;
            }
            nCurrPageNum = 1;
            _paging.tbCurrPageNum.Text = "1";
            nCurrPageCount = Convert.ToInt32(_paging.cobCurrPageCount.SelectedItem.ToString());
            nMaxPageNum = Convert.ToInt32((Math.Ceiling(Convert.ToDouble(LastPosOrderInfos.Count) / Convert.ToDouble(nCurrPageCount))));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            SetBindingSource(GetCurrPageData(LastPosOrderInfos));
        }

        /// <summary>
        /// Returns the rows for the current page and writes the range label. A list shorter than
        /// one page is returned whole, whatever the page number. Otherwise the page is clamped to
        /// nMaxPageNum: 250 orders, 100 per page, page 3 gives items 200 to 249 and the label range
        /// 201 to 250. The label's total is nTotal, not the list's count.
        /// </summary>
        private List<PosOrderInfo> GetCurrPageData(List<PosOrderInfo> PosOrderInfos)
        {
            var lstFileDisplay = new List<PosOrderInfo>();
            // A list exactly one page long takes the else branch, where with a single page it also
            // comes back whole.
            if (PosOrderInfos.Count < nCurrPageCount)
            {
                foreach (var posMem in PosOrderInfos)
                {
                    lstFileDisplay.Add(posMem);
                }
                _paging.LabInfo.Text = "显示1到" + PosOrderInfos.Count.ToString() + ",共" + nTotal.ToString() + "条记录";
            }
            else
            {
                if (nCurrPageNum > nMaxPageNum)
                {
                    nCurrPageNum = nMaxPageNum;
                }
                int iStart = (nCurrPageNum - 1) * nCurrPageCount;
                int iEnd;
                // The last page runs to the end of the list, so it may hold fewer rows than a full
                // page.
                if (nCurrPageNum == nMaxPageNum)
                {
                    iEnd = PosOrderInfos.Count;
                }
                else
                {
                    iEnd = nCurrPageCount + iStart;
                }
                for (int i = iStart; i < iEnd; i++)
                {
                    lstFileDisplay.Add(PosOrderInfos[i]);
                }
                _paging.LabInfo.Text = "显示" + (iStart + 1).ToString() + "到" + (iEnd).ToString() + ",共" + nTotal.ToString() + "条记录";
            }
            return lstFileDisplay;
        }
        #endregion

        /// <summary>
        /// Queues a table to be redrawn, adding it only if List.Contains does not already find it;
        /// both branches leave the table in the list once.
        /// </summary>
        public void AddNewTablControl(PosTableControl table)
        {
            if (LoginInfo.CurrReadAllOpt.NeedReflushTable.Count > 0)
            {
                bool isFullAdd = LoginInfo.CurrReadAllOpt.NeedReflushTable.Contains(table);
                if (!isFullAdd)
                {
                    LoginInfo.CurrReadAllOpt.NeedReflushTable.Add(table);
                }
            }
            else
            {
                LoginInfo.CurrReadAllOpt.NeedReflushTable.Add(table);
            }
        }
        #region 选中某条

        /// <summary>
        /// 操作选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentChangedEvent(object sender, EventArgs e)
        {
            // Moving the current row by keyboard or code reloads lines and buttons the same way a
            // click does.
            ShowDetailLink();
        }

        #endregion
        /// <summary>
        /// The extra button refuses the order when its caption says so. Otherwise, for an accepted
        /// order whose mode is not 1, it reprints the accept tickets without booking the table again.
        /// </summary>
        private void BtnAllgClick(object sender, EventArgs e)
        {
            var btn = sender as MetroFramework.Controls.MetroButton;
            if (btn != null)
            {
                var po = GetCurrentPosSale();
                if (po != null)
                {
                    // A caption containing the refuse text refuses the order in any status.
                    if (btn.Text.Contains("拒绝"))
                    {
                        new Thread(() =>
                        {
                            string re = PosApi.ChangeOrderStatus(po.id, PosOrderStatusJujue);
                            JObject data = PosApi.JsonToJobject(re);
                            if ("true".Equals((string)data["success"]))
                            {
                                po.orderstatus = OrderStatusYiJuJue;
                                _dataGridView.Invoke(new ThreadStart(ShowResult));
                            }
                        }).Start();
                    }
                    else
                    {
                        // Same test as JuJueClick: placed, or accepted in any mode but 1. Only
                        // accepted orders go further, so a placed order does nothing here.
                        if (po.orderstatus == OrderStatusXiaDan || po.orderstatus == OrderStatusJieDan && po.ordermode != 1)
                        {
                            if (po.orderstatus == OrderStatusJieDan)
                            {
                                var tableName = "";
                                if (btn.Text.Contains("打印"))
                                {
                                    var tempCurrSaleTradeInfo = new CurrTradeInfo();
                                    var tempCurrRetailProdInfo = new List<RetailProdInfo>();
                                    // A fresh connection serves DealTangshiOrder's lookups and is
                                    // closed in the finally block; the print thread started below
                                    // uses only the temp lists and LoginInfo.
                                    var db = ReadAllOpt.GetConnectionNew();
                                    var mybasicMsg = new BasicInfor(db);
                                    if (mybasicMsg.Connection.State == ConnectionState.Closed)
                                        mybasicMsg.Connection.Open();
                                    try
                                    {
                                        // The ticket lines are built again, but the order was
                                        // booked onto its table when it was accepted.
                                        DealTangshiOrder(po, ref tempCurrSaleTradeInfo, ref tempCurrRetailProdInfo, mybasicMsg, false);
                                        // The desk-number option is saved, cleared for orders
                                        // without a table, and restored inside the print thread
                                        // after the tickets, as in QueRenClick.
                                        var oldNeedDeskNum = LoginInfo.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum;
                                        if (string.IsNullOrEmpty(po.tablecode))
                                        {
                                            LoginInfo.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = 0;
                                            LoginInfo.CurrSaleTradeInfo.DeskNoCopy = "";
                                        }
                                        else
                                        {
                                            var tables = LoginInfo.CurrReadAllOpt.PosTableInfo.PosTableList;
                                            var table =
                                                tables.FindAll(p => p.Code == po.tablecode).FirstOrDefault();
                                            if (table != null)
                                            {
                                                LoginInfo.CurrSaleTradeInfo.DeskNoCopy = table.Name;
                                                tableName = table.Name;
                                            }
                                            else
                                            {
                                                LoginInfo.CurrSaleTradeInfo.DeskNoCopy = po.tablecode;
                                            }
                                        }
                                        new Thread(() =>
                                        {
                                            var printController = new PosPrintController();
                                            // Ticket choice mirrors QueRenClick's accept path,
                                            // except that no auto-delivery follows and the grid is
                                            // rebound after printing.
                                            if (po.ordermode == 1)
                                            {
                                                if (po.paystatus == 0 && !string.IsNullOrEmpty(po.tablecode))
                                                {
                                                    printController.ChudaOrderToTableOrTag(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, po.ordercode, tableName);
                                                    printController.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                                }
                                                else
                                                {
                                                    printController.ChudaOrder(po, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 2);
                                                    printController.WaiMaijieDanLabel(LoginInfo.PosOrderDetails.FindAll(v => v.ispricetag == true), po.ordercode, tableName);
                                                }
                                            }
                                            else if (po.ordermode == 2)
                                            {
                                                printController.ChudaOrder(po, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails), 3);
                                                printController.WaiMaijieDanLabel(LoginInfo.PosOrderDetails.FindAll(v => v.ispricetag == true), po.ordercode, tableName);
                                            }
                                            else if (po.ordermode == 0)
                                            {
                                                printController.ChudaOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo,false);
                                                printController.TakeGoodOrderToTable(tempCurrSaleTradeInfo, tempCurrRetailProdInfo, false);
                                            }
                                            else
                                            {
                                                printController.ChudaOrder(po, PosConvert.ConvertToListObject(LoginInfo.PosOrderDetails.FindAll(v => v.goodsinfoid != -9999).ToList()), 1);
                                                printController.WaiMaijieDanLabel(LoginInfo.PosOrderDetails.FindAll(v => v.ispricetag == true), po.ordercode, tableName);
                                            }
                                            LoginInfo.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum = oldNeedDeskNum;
                                            _dataGridView.Invoke(new ThreadStart(ShowResult));
                                        }).Start();
                                    }
                                    finally
                                    {
                                        mybasicMsg.Connection.Close();
                                        mybasicMsg.Dispose();
                                        db.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
