/*
 * Shows a paged, searchable list of POS bills for a date range in metroGrid1 and runs the actions
 * on the selected bill: a detail window, bill and kitchen-ticket reprints, refund, and upload of
 * bills not yet synced. SetInit creates _posReportBc, sets the default range and loads the first
 * page. ShowResult divides by the page size that BindEvent sets, so BindEvent has to run before
 * SetInit. Every load goes from a count to nMaxPageNum, then to GetCurrPageData, which queries one
 * page by offset and writes the paging label, then to SetBindingSource, which writes rows in the
 * designer's column order. Bill actions read the selected row through GetCurrRow, which also sets
 * cancelflg and refundflg, and reload the bill from the store by its hidden Id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosPrintUtil;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosReport.ReportView;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosBill.View;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmPosBill : UserControl
    {
        /// <summary>
        /// Created in SetInit; every handler and page load reads and writes the sales store through
        /// it, so none of them can run before SetInit.
        /// </summary>
        PosReportBC _posReportBc = null;

        /// <summary>
        /// Holds the result of the latest search or reload; TextKeyDown and BtnSearch_Click take
        /// their counts from it, while the grid itself is filled page by page from the store.
        /// </summary>
        List<PosSale> _PosSales = null;
        private List<PosSale> AllPosSales = new List<PosSale>();
        /// <summary>
        /// Set from the selected grid row at the start of each bill action, so it reflects the row
        /// chosen at that moment rather than an earlier selection.
        /// </summary>
        private PosSale _currentPosSale = null;

        /// <summary>
        /// This is the total number of bills in the date range that match the search text. The page count and the paging label
        /// come from it, not from the list on screen.
        /// </summary>
        int AllCountPosSales;
        // 当前页号
        int nCurrPageNum;
        // 当前页显示记录数
        int nCurrPageCount;
        // 总页号
        int nMaxPageNum;
        //传入的参数
        DateTime _startTime;
        /// <summary>
        /// Both bounds sit on day edges: SetInit puts them at 00:00:00 of yesterday and 23:59:59 of
        /// today, and every query passes them as "yyyy-MM-dd HH:mm:ss" strings.
        /// </summary>
        DateTime _endTime;
        /// <summary>
        /// At most one detail window is kept; DetailClick and FrmPosBill_Leave close this one
        /// before it is replaced or the control is left.
        /// </summary>
        private FrmBillDetail frmBillDetail;
        /// <summary>
        /// Both hold the ToString form of the hidden isRefund and isCancel cells of the last row
        /// read by GetCurrRow, so a true value appears as the text "True", which RefundClick
        /// compares against.
        /// </summary>
        string refundflg = "";
        string cancelflg = "";

        /// <summary>
        /// The Leave hook clears the search box and closes any detail window when focus moves off
        /// this control.
        /// </summary>
        public FrmPosBill()
        {
            InitializeComponent();
            Leave += FrmPosBill_Leave;
        }

        public void SetInit()
        {
            // The takeout column header and the takeout text written in SetBindingSource both
            // switch on Bussiness being "1".
            colTakeout.HeaderText = CurrUserLogin.Bussiness == "1" ? "外卖订单" : "外送订单";
            // Screen.GetBounds(this) gives the bounds of the monitor showing the control, so the
            // control is stretched to that whole screen.
            Rectangle s = Screen.GetBounds(this);
            int width = s.Width;
            int height = s.Height;
            this.Width = width;
            this.Height = height;

            _posReportBc = new PosReportBC();
            posBillTopControlView1.txtLookUp.Focus();
            // With IsLaunchTable on, the refund button and metroPanel5 are hidden and metroPanel4
            // is moved to start 5 pixels before the right edge of btnSync.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                posBillTopControlView1.btnRefund.Visible = false;
                posBillTopControlView1.metroPanel4.Location = new Point(posBillTopControlView1.btnSync.Location.X + posBillTopControlView1.btnSync.Width - 5, posBillTopControlView1.metroPanel4.Location.Y);
                posBillTopControlView1.metroPanel5.Visible = false;
            }
            // Formatting to "yyyy-MM-dd" and appending a fixed time drops the clock part: on any
            // day the range runs from 00:00:00 of the day before to 23:59:59 of that day.
            _startTime = Convert.ToDateTime(CurrentDateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            _endTime = Convert.ToDateTime(CurrentDateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
            // Text shows only the date while Tag keeps the full timestamp; TimePickClick hands Tag
            // to the picker and restores both when a range is rejected.
            posBillTopControlView1.starttime.Text = _startTime.ToString("yyyy-MM-dd");
            posBillTopControlView1.starttime.Tag = _startTime.ToString("yyyy-MM-dd") + " 00:00:00";
            posBillTopControlView1.starttime.Click += TimePickClick;
            posBillTopControlView1.endtime.Text = _endTime.ToString("yyyy-MM-dd");
            posBillTopControlView1.endtime.Tag = _endTime.ToString("yyyy-MM-dd") + " 23:59:59";
            posBillTopControlView1.endtime.Click += TimePickClick;

            ShowResult();
        }

        /// <summary>
        /// Wires the top bar buttons and the paging bar and sets the default page size of 100 that
        /// ShowResult divides by.
        /// </summary>
        public void BindEvent()
        {
            posBillTopControlView1.btnSearch.Click += BtnSearch_Click;
            posBillTopControlView1.txtLookUp.KeyDown += TextKeyDown;
            posBillTopControlView1.btnDetail.Click += DetailClick;
            posBillTopControlView1.btnSync.Click += UpdatePosBill;
            posBillTopControlView1.btnRefund.Click += RefundClick;
            posBillTopControlView1.btnRePrint.Click += RePrintClick;
            posBillTopControlView1.btnRePrintChu.Click += RePrintClickChu;

            // The combo text is set before its TextChanged handler is attached below, so this
            // assignment does not trigger a reload.
            paging.cobCurrPageCount.Items.AddRange(new object[] { 50, 100, 200 });
            paging.cobCurrPageCount.Text = "100";
            nCurrPageNum = 1;                                    // 当前页号
            nCurrPageCount = 100;                                // 当前页显示记录数
            paging.btnFirstPage.Click += new System.EventHandler(Paging_btnFirstPageClick);
            paging.btnPrePage.Click += new System.EventHandler(Paging_btnPrePageClick);
            paging.btnNextPage.Click += new System.EventHandler(Paging_btnNextPageClick);
            paging.btnEndPage.Click += new System.EventHandler(Paging_btnEndPageClick);
            paging.tbCurrPageNum.TextChanged += new System.EventHandler(Paging_tbCurrPageNumChanged);
            paging.cobCurrPageCount.TextChanged += new System.EventHandler(Paging_cobCurrPageCountChanged);

            // Outside Bussiness "1" the kitchen reprint button and the table column are hidden;
            // the column is found by its grid Name "i", not by the field name colTable.
            if (CurrUserLogin.Bussiness != "1")
            {
                posBillTopControlView1.btnRePrintChu.Visible = false;
                this.metroGrid1.Columns["i"].Visible = false;
            }
        }

        #region 上传未同步账单
        /// <summary>
        /// Uploads every bill the store reports as not uploaded in one request made of three lists:
        /// bills, their detail lines and their payments. Nothing is sent when the list is empty.
        /// btnSync stays disabled while the request is built and sent and is enabled again on
        /// success, failure or exception; on success each bill is marked synced and the page is
        /// redrawn.
        /// </summary>
        private void UpdatePosBill(object sender, EventArgs eventArgs)
        {
            List<PosSale> saleList = _posReportBc.GetPosSaleAllNotUp();
            if (saleList.Count > 0)
            {
                posBillTopControlView1.btnSync.Enabled = false;
            }
            else
            {
                return;
            }

            PosSaleS posSaleweb = new PosSaleS();
            List<SalesTableS> salesList = new List<SalesTableS>();
            List<SaleDetailTableS> saleDetailsList = new List<SaleDetailTableS>();
            List<SalesAndPaymentTableS> salesAndPaymentList = new List<SalesAndPaymentTableS>();
            foreach (PosSale saleNotUp in saleList)
            {
                List<PosSaleDetail> saleDetails = _posReportBc.GetPosSaleDetails(saleNotUp.id);
                List<PosSalePayment> payments = _posReportBc.GetPosSalePayment(saleNotUp.id);

                SalesTableS sale = PosConvert.NewSalesTableS(saleNotUp);
                salesList.Add(sale);
                // nindex numbers the detail lines of one bill from 1 and restarts for the next
                // bill.
                int nindex = 0;
                foreach (PosSaleDetail psd in saleDetails)
                {
                    // Lines without localid get a new GUID so each uploaded line carries one; the
                    // value is written onto the loaded detail object.
                    if (string.IsNullOrEmpty(psd.localid))
                    {
                        psd.localid = Guid.NewGuid().ToString();
                    }
                    nindex++;
                    SaleDetailTableS saleDetail = PosConvert.NewSaleDetial(psd, nindex);
                    saleDetail.saleCode = sale.saleCode;
                    // A top-level package row (ispackage true, no parentpackagid) uses its own
                    // flavorprice; any other row sums flavorprice over package rows whose
                    // parentpackagid equals its packageid within the same DetailLocalCode, giving
                    // 0 when none match. The total then adds this to primeSaleprice times
                    // quantity, e.g. 12 × 2 + 3 = 27.
                    saleDetail.specAmount = (psd.ispackage == true && psd.parentpackagid == null) ? Convert.ToDecimal(psd.flavorprice) : Convert.ToDecimal(saleDetails.FindAll(p => p.ispackage == true && p.parentpackagid == psd.packageid && p.DetailLocalCode == psd.DetailLocalCode).Sum(p => p.flavorprice));
                    saleDetail.totalAmount = psd.primeSaleprice * psd.quantity + saleDetail.specAmount;
                    saleDetail.receivedAmount = saleDetail.receivedAmount;
                    saleDetail.discountAmount = Convert.ToDecimal(psd.discountamount);
                    // Package component rows (goodsid and packageid positive, ispackage true) take
                    // the package's real price and stored total, and their quantity is scaled by
                    // the quantity of the row whose packageid is their parentpackagid in the same
                    // DetailLocalCode: 2 per package with 3 packages sends 6.
                    if (psd.goodsid > 0 && (psd.packageid > 0 && Convert.ToBoolean(psd.ispackage)))
                    {
                        saleDetail.salePriceActual = psd.packagerealprice;
                        saleDetail.totalAmount = psd.totalamount;//套餐成本 套餐实际优惠金额
                        saleDetail.quantity = saleDetail.quantity * saleDetails.FindAll(p => p.ispackage == true && p.packageid == psd.parentpackagid && p.DetailLocalCode == psd.DetailLocalCode).FirstOrDefault().quantity; ;//套餐明细包含的数量为成本真实数量
                    }
                    // A null vipid or cashier is sent as 0.
                    saleDetail.vip_id = psd.vipid == null ? 0 : (psd.vipid).Value;
                    saleDetail.cashier = psd.cashier == null ? 0 : (psd.cashier).Value;
                    saleDetailsList.Add(saleDetail);
                }

                // -999 marks a bill with no payment of code "0"; otherwise ChangeAmount is the sum
                // of those payments, which are folded into CSH payments below and are not uploaded
                // themselves.
                decimal ChangeAmount = -999;
                List<PosSalePayment> cashPays = payments.FindAll(g => g.paymentcode == "0");
                if (cashPays.FirstOrDefault() != null)
                {
                    ChangeAmount = cashPays.Sum(p => p.amount);
                }

                foreach (PosSalePayment posSalePayment in payments)
                {
                    if (!posSalePayment.paymentcode.Equals("0"))
                    {
                        SalesAndPaymentTableS salesAndPayment = PosConvert.NewSalesAndPaymentTableS(posSalePayment);
                        // Every uploaded payment gets salePaymentCode 1 and the bill's cashier and
                        // vipid; a null isrefund is sent as 0.
                        salesAndPayment.salePaymentCode = 1;
                        salesAndPayment.isRefund = posSalePayment.isrefund == null ? 0 : (posSalePayment.isrefund == true ? 1 : 0);
                        salesAndPayment.cashier = sale.cashier;
                        salesAndPayment.vipId = Convert.ToInt32(saleNotUp.vipid);

                        // The code-"0" balance is netted against CSH payments in order. With that
                        // balance at -20, a CSH payment of 100 exceeds 20, so 80 is sent and the
                        // balance drops to 0; a CSH payment of 10 does not, so it is sent as 0 and
                        // the balance becomes -10 for the next one, and a refund payment in that
                        // case carries the running balance instead. With no balance, payTotal
                        // keeps what PosConvert set.
                        if (posSalePayment.paymentcode == "CSH")
                        {
                            if (ChangeAmount != 0 && ChangeAmount != -999)
                            {
                                if (salesAndPayment.amount > Math.Abs(ChangeAmount))
                                {
                                    salesAndPayment.payTotal = salesAndPayment.amount + ChangeAmount;
                                    salesAndPayment.amount = salesAndPayment.amount + ChangeAmount;
                                    ChangeAmount = 0;
                                }
                                else
                                {
                                    ChangeAmount = ChangeAmount + salesAndPayment.amount;
                                    salesAndPayment.payTotal = 0;
                                    salesAndPayment.amount = 0;

                                    if (salesAndPayment.isRefund == 1)
                                    {
                                        salesAndPayment.payTotal = ChangeAmount;
                                        salesAndPayment.amount = ChangeAmount;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-cash payments are sent with payTotal equal to their amount.
                            salesAndPayment.payTotal = salesAndPayment.amount;
                        }

                        salesAndPaymentList.Add(salesAndPayment);
                    }
                }
            }

            posSaleweb.Sale = salesList;
            posSaleweb.SaleDetail = saleDetailsList;
            posSaleweb.SalePayment = salesAndPaymentList;

            try
            {
                // The request is logged only after SaveJournalAccount returns, so an exception
                // from the call skips the log line and lands in the catch below.
                string request = PosApi.ObjectToJson(posSaleweb);
                string returnJson = PosApi.SaveJournalAccount(request);
                WXLog.Debug("开始上传流水数据，json=" + request);
                JObject jo = PosApi.JsonToJobject(returnJson);
                // Only a Result field equal to "SUCCESS" counts as success; any other value shows
                // the Message field to the user.
                if ("SUCCESS".Equals((string)jo["Result"]))
                {
                    posBillTopControlView1.btnSync.Enabled = true;
                    foreach (PosSale p in saleList)
                    {
                        // Bills are marked one by one; an exception part way through goes to the
                        // catch, and the bills after it stay unmarked.
                        _posReportBc.UpdateSync(p.id);
                    }

                    // Invoke runs the dialog and reload on the control's UI thread and waits for
                    // them to finish.
                    Invoke(new ThreadStart(() =>
                    {
                        string strMsg = "当前账单上传成功";
                        FrmConfirmDialog dialogfrm = new FrmConfirmDialog();
                        dialogfrm.SetInit(strMsg, false);
                        dialogfrm.ShowDialog();

                        // ShowResult then redraws the current page from the store once the dialog
                        // is closed.
                        _PosSales = _posReportBc.GetPosSale("", "");
                        ShowResult();
                    }));

                }
                else
                {
                    posBillTopControlView1.btnSync.Enabled = true;
                    Invoke(new ThreadStart(() =>
                    {
                        string strMsg = "当前账单上传失败：" + (string)jo["Message"];
                        FrmConfirmDialog dialogfrm = new FrmConfirmDialog();
                        dialogfrm.SetInit(strMsg, false);
                        dialogfrm.ShowDialog();
                    }));
                }
            }
            catch (Exception e)
            {
                posBillTopControlView1.btnSync.Enabled = true;
                string strMsg = "当前账单同步上传过程中出现异常，上传请求失败";
                FrmConfirmDialog dialogfrm = new FrmConfirmDialog();
                dialogfrm.SetInit(strMsg, false);
                dialogfrm.ShowDialog();
                WXLog.Error("当前账单同步上传请求失败", e);
            }
            #endregion
        }


        /// <summary>
        /// Reprints the kitchen ticket of the selected bill, subject to the reprintchuda cashier
        /// right and a three-hour limit after payat.
        /// </summary>
        private void RePrintClickChu(object sender, EventArgs eventArgs)
        {
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.reprintchuda, false))
            {
                WindowsControl.ShowTextWindows("无此权限无法进行操作！");
                return;
            }
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale != null)
            {
                if (_currentPosSale.payat != null)
                {
                    DateTime dates = Convert.ToDateTime(_currentPosSale.payat);
                    // The limit compares payat plus three hours with the local clock: paid at
                    // 10:00 and checked at 13:30, 13:00 is earlier, so the reprint is refused. A
                    // null payat skips the check.
                    if (dates.AddHours(3).CompareTo(DateTime.Now) < 0)
                    {
                        string strMsg = "当前账单结算时间已超过三个小时，无法重打厨打单";
                        FrmConfirmDialog frmTable = new FrmConfirmDialog();
                        frmTable.SetInit(strMsg, false);
                        frmTable.ShowDialog();
                        return;
                    }
                }

                // This path loads lines through GetPosSaleDetail, while RePrintClick and
                // UpdatePosBill use GetPosSaleDetails.
                List<PosSaleDetail> posSaleDetail = _posReportBc.GetPosSaleDetail(_currentPosSale.id);

                if (posSaleDetail != null && posSaleDetail.Count > 0)
                {
                    bool start = false;
                    bool bStart = false;
                    // Rows that share a DetailLocalCode with the row before them get ispackage
                    // cleared, so only the first row of each run keeps it. With codes X, X, X, Y
                    // the second and third X rows are cleared and Y is untouched; a row with a
                    // null code changes nothing and resets start. Lists of 0 or 1 rows skip the
                    // loop.
                    for (int i = 0; i < posSaleDetail.Count - 1; i++)
                    {
                        if (posSaleDetail[i].DetailLocalCode != null)
                        {
                            if (posSaleDetail[i].DetailLocalCode == posSaleDetail[i + 1].DetailLocalCode)
                            {
                                bStart = true;
                            }
                            else
                            {
                                start = false;
                                bStart = false;
                            }

                            if (bStart)
                            {
                                if (!start)
                                    start = true;
                            }

                            posSaleDetail[i + 1].ispackage = bStart && start == true ? null : posSaleDetail[i + 1].ispackage;
                        }
                        else
                        {
                            start = false;
                        }
                    }
                }

                List<PosSalePayment> posSalePayment = _posReportBc.GetPosSalePayment(_currentPosSale.id);
                List<PosSaleGoodsSpec> posSaleGoodsSpec = _posReportBc.GetPosSaleGoodsSpec(posSaleDetail);
                PosPrintController prtController = new PosPrintController();

                // The adjusted lines, payments and specs go to TablePrint together with the
                // reprint label.
                prtController.TablePrint(_currentPosSale, posSaleDetail, posSalePayment, posSaleGoodsSpec, null, null, "厨打单-重打");
            }
            else
            {
                string strMsg = "请先选择账单！";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
            }
        }
        #region 重印打
        /// <summary>
        /// Reprints the bill of the selected sale with no right or time check; a bill with a
        /// vipPhone also sets IsPrint and the phone in bindInfo for the printer.
        /// </summary>
        private void RePrintClick(object sender, EventArgs eventArgs)
        {
            IsPrintandVipphon bindInfo = new IsPrintandVipphon();
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale != null)
            {
                if (!string.IsNullOrEmpty(_currentPosSale.vipPhone))
                {
                    bindInfo.IsPrint = true;
                    bindInfo.VipPhon = _currentPosSale.vipPhone;
                }
                List<PosSaleDetail> posSaleDetail = _posReportBc.GetPosSaleDetails(_currentPosSale.id);

                if (posSaleDetail != null && posSaleDetail.Count > 0)
                {
                    decimal bquantity = 0;
                    bool start = false;
                    bool bStart = false;
                    // Same run scan as in RePrintClickChu, but it also scales quantities:
                    // bquantity is taken from the first row of each run and each following row in
                    // that run is multiplied by it. A package row of quantity 2 followed by
                    // component rows of 1 and 3 prints them as 2 and 6, and those rows lose
                    // ispackage.
                    for (int i = 0; i < posSaleDetail.Count - 1; i++)
                    {
                        if (posSaleDetail[i].DetailLocalCode != null)
                        {
                            if (posSaleDetail[i].DetailLocalCode == posSaleDetail[i + 1].DetailLocalCode)
                            {
                                bStart = true;
                            }
                            else
                            {
                                start = false;
                                bStart = false;
                            }

                            if (bStart)
                            {
                                if (!start)
                                {
                                    start = true;
                                    bquantity = posSaleDetail[i].quantity;
                                }
                            }

                            posSaleDetail[i + 1].quantity = bStart && start == true ? posSaleDetail[i + 1].quantity * bquantity : posSaleDetail[i + 1].quantity;
                            posSaleDetail[i + 1].ispackage = bStart && start == true ? null : posSaleDetail[i + 1].ispackage;
                        }
                        else
                        {
                            start = false;
                        }
                    }
                }

                List<PosSalePayment> posSalePayment = _posReportBc.GetPosSalePayment(_currentPosSale.id);
                List<PosSaleGoodsSpec> posSaleGoodsSpec = _posReportBc.GetPosSaleGoodsSpec(posSaleDetail);
                PosPrintController prtController = new PosPrintController();
                prtController.ReBillPrint(_currentPosSale, posSaleDetail, posSalePayment, posSaleGoodsSpec, true, bindInfo);
            }
            else
            {
                string strMsg = "请先选择账单！";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Returns the selected bill reloaded from the store; with no usable current row the lookup
        /// id is "-999", and callers treat a null result as no selection.
        /// </summary>
        public PosSale GetCurrRowSale()
        {
            return _posReportBc.GetPosSaleById(GetCurrRow());
        }

        /// <summary>
        /// Reads the hidden Id, isCancel and isRefund cells of the current row. Any exception while
        /// reading, such as no current row or a null cell value, gives "-999"; the flags keep
        /// whatever was read before the failure.
        /// </summary>
        private string GetCurrRow()
        {
            string Id;
            try
            {
                Id = metroGrid1.Rows[metroGrid1.CurrentRow.Index].Cells["Id"].Value.ToString();
                cancelflg = metroGrid1.Rows[metroGrid1.CurrentRow.Index].Cells["isCancel"].Value.ToString();
                refundflg = metroGrid1.Rows[metroGrid1.CurrentRow.Index].Cells["isRefund"].Value.ToString();
            }
            catch
            {
                Id = "-999";
            }
            return Id;
        }

        /// <summary>
        /// Opens a non-modal detail window for the selected bill, closing any previous one first so
        /// only one stays open; the bill reaches the window through Tag before SetInit runs.
        /// </summary>
        private void DetailClick(object sender, EventArgs eventArgs)
        {
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale != null)
            {
                if (frmBillDetail != null && !frmBillDetail.IsDisposed)
                {
                    frmBillDetail.Close();
                }
                frmBillDetail = new FrmBillDetail();
                frmBillDetail.Tag = _currentPosSale;
                frmBillDetail.SetInit();
                frmBillDetail.Show();
            }
            else
            {
                string strMsg = "请先选择账单！";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
            }
        }

        #region 退单功能
        /// <summary>
        /// Refunds the selected bill after the tuicidan right and several checks. The button is
        /// disabled for the whole call and every exit path enables it again.
        /// </summary>
        private void RefundClick(object sender, EventArgs eventArgs)
        {
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true))
            {
                WindowsControl.ShowTextWindows("无此权限无法进行操作");
                return;
            }

            posBillTopControlView1.btnRefund.Enabled = false;
            _currentPosSale = GetCurrRowSale();
            if (_currentPosSale == null){
                string strMsg = "请先选择账单！";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
                posBillTopControlView1.btnRefund.Enabled = true;
                return;
            }
            // The flags come from the hidden grid cells read by GetCurrRow, so a bill already
            // cancelled or refunded is rejected without asking the store.
            if (cancelflg == "True" || refundflg == "True")
            {
                string strMsg = "该账单已经退单！请先选择其他账单！";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
                posBillTopControlView1.btnRefund.Enabled = true;
                return;
            }
            if (_currentPosSale != null)
            {
                // The three-hour limit applies only when Bussiness is "1" and payat is set,
                // measured as in RePrintClickChu.
                if (_currentPosSale.payat != null)
                {
                    if (CurrUserLogin.Bussiness == "1")
                    {
                        DateTime dates = Convert.ToDateTime(_currentPosSale.payat);
                        if (dates.AddHours(3).CompareTo(DateTime.Now) < 0)
                        {
                            string strMsg = "当前账单结算时间已超过三个小时，无法进行退单";
                            FrmConfirmDialog frmTable = new FrmConfirmDialog();
                            frmTable.SetInit(strMsg, false);
                            frmTable.ShowDialog();
                            posBillTopControlView1.btnRefund.Enabled = true;
                            return;
                        }
                    }
                }
            }

            // Bills whose remark is exactly "次卡X消费" are refused.
            if (_currentPosSale != null && _currentPosSale.remark != null && _currentPosSale.remark.Equals("次卡X消费"))
            {
                string strMsg = "次卡消费，无法进行退单";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
                posBillTopControlView1.btnRefund.Enabled = true;
                return;
            }

            // The refund is confirmed in FrmConfigRefund; only DialogResult.OK goes on to write
            // it.
            FrmConfigRefund refund = new FrmConfigRefund();
            refund.SetInit(_currentPosSale);
            if (DialogResult.OK == refund.ShowDialog())
            {
                List<PosSalePayment> posSalePayment = _posReportBc.GetPosSalePayment(_currentPosSale.id);
                List<PosSaleDetail> saleDetail = _posReportBc.GetPosSaleDetail(_currentPosSale.id);

                // InsertPosSale receives the bill and its payments; on success the list is
                // reloaded for the current range and redrawn, on failure only a debug line with
                // the sale code is logged and the grid stays as it was.
                if (_posReportBc.InsertPosSale(_currentPosSale, posSalePayment))
                {
                    _PosSales = _posReportBc.GetPosSale(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    ShowResult();
                }
                else
                {
                    WXLog.Debug("当前退款成功，但是写库失败。账单号：" + _currentPosSale.salecode);
                }
            }
            posBillTopControlView1.btnRefund.Enabled = true;
        }
        #endregion

        /// <summary>
        /// On Enter, searches by the box text within the range, or lists the whole range when the
        /// box is empty, then shows the current page. The count comes from the search result while
        /// the rows come from a page query by offset.
        /// </summary>
        private void TextKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(posBillTopControlView1.txtLookUp.Text))
                {
                    _PosSales = _posReportBc.GetPosSale(posBillTopControlView1.txtLookUp.Text, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    _PosSales = _posReportBc.GetPosSale(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                AllCountPosSales = _PosSales.Count;
                // With 250 bills and 100 per page, 2.5 rounds up to 3 pages; no bills gives 0,
                // which is raised to 1 so the page checks always have a page.
                nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)_PosSales.Count / (double)nCurrPageCount));
                nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
                SetBindingSource(GetCurrPageData(_PosSales));
            }
        }

        /// <summary>
        /// Runs the same search as TextKeyDown and first binds all hits to the grid, then
        /// Paging_cobCurrPageCountChanged resets to page 1, recounts and replaces the grid with the
        /// first page.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(posBillTopControlView1.txtLookUp.Text))
            {
                _PosSales = _posReportBc.GetPosSale(posBillTopControlView1.txtLookUp.Text, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                _PosSales = _posReportBc.GetPosSale(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)_PosSales.Count / (double)nCurrPageCount));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            SetBindingSource(_PosSales);
            Paging_cobCurrPageCountChanged(this, null);
        }

        /// <summary>
        /// Counts bills in the date range alone, without the search text, and redraws page
        /// nCurrPageNum.
        /// </summary>
        private void ShowResult()
        {
            AllCountPosSales = _posReportBc.GetPosSaleAllCount(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)AllCountPosSales / (double)nCurrPageCount));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        /// <summary>
        /// Sets up only the paging bar with 100 per page and loads a page before attaching the
        /// paging handlers, so neither the combo text nor the load raises them; ShowResult here
        /// needs _posReportBc from SetInit.
        /// </summary>
        public void SetOnClick()
        {
            paging.cobCurrPageCount.Items.AddRange(new object[] { 50, 100, 200 });
            paging.cobCurrPageCount.Text = "100";
            nCurrPageNum = 1;                                    // 当前页号
            nCurrPageCount = 100;                                // 当前页显示记录数
            ShowResult();
            paging.btnFirstPage.Click += new System.EventHandler(Paging_btnFirstPageClick);
            paging.btnPrePage.Click += new System.EventHandler(Paging_btnPrePageClick);
            paging.btnNextPage.Click += new System.EventHandler(Paging_btnNextPageClick);
            paging.btnEndPage.Click += new System.EventHandler(Paging_btnEndPageClick);
            paging.tbCurrPageNum.TextChanged += new System.EventHandler(Paging_tbCurrPageNumChanged);
            paging.cobCurrPageCount.TextChanged += new System.EventHandler(Paging_cobCurrPageCountChanged);
        }

        #region 绑定数据源
        /// <summary>
        /// Replaces the grid rows with one row per bill in the designer's column order; a null or
        /// empty list leaves the grid empty. Rows are added by hand, so DataSource is cleared
        /// rather than set.
        /// </summary>
        private void SetBindingSource(List<PosSale> posSales)
        {
            metroGrid1.Rows.Clear();
            metroGrid1.DataSource = null;
            int i = 0;

            Action<List<PosSale>> GetGridData = (s) =>
            {
                s.ForEach(g =>
                {
                    i++;

                    // Sale amount adds discount, give and trunc back to totalamount: 90 + 5 + 3 +
                    // 2 shows 100.00. Receivable is receivedamount minus changeamount: 100
                    // received with 10 change shows 90.00. The last four values fill the hidden
                    // Id, isCancel and isRefund columns and the sync column, which shows whether
                    // lastsyncat is set.
                    object[] row = new object[]{
                            g.salecode,
                            g.isrefund==true?"退单":"非退单",
                            Convert.ToDecimal(g.totalamount + g.discountamount + g.giveamount + g.truncamount).ToString("0.00"),
                            Convert.ToDecimal(g.discountamount).ToString("0.00"),
                            Convert.ToDecimal(g.giveamount).ToString("0.00"),
                            Convert.ToDecimal(g.receivedamount - g.changeamount).ToString("0.00"),
                            Convert.ToDecimal(g.truncamount).ToString("0.00"),
                            g.tablecode,
                            g.salemode==0?(CurrUserLogin.Bussiness=="1"?"非外卖":"非外送"):(CurrUserLogin.Bussiness=="1"?"外卖订单":"外送订单"),
                            Convert.ToDecimal(g.receivedamount).ToString("0.00"),
                            Convert.ToDecimal(g.changeamount).ToString("0.00"),g.id,
                            g.iscancel,
                            g.isrefund,
                            g.lastsyncat==null?"否":"是"
                    };
                    metroGrid1.Rows.Add(row);

                    // i counts rows added since the Clear above, so i - 1 is the row just added;
                    // refunded bills are drawn in red.
                    if (g.isrefund == true)
                    {
                        metroGrid1.Rows[i - 1].DefaultCellStyle.ForeColor = Color.Red;
                    }
                });
            };
            if (posSales != null && posSales.Count > 0)
            {
                GetGridData(posSales);
            }
        }
        #endregion
        #region 获取当前页数据
        /// <summary>
        /// Fetches one page from the store by offset and size using the search text and date range,
        /// copies each bill into a new PosSale, and writes the paging label from AllCountPosSales.
        /// </summary>
        List<PosSale> GetCurrPageData(List<PosSale> posSales)
        {
            List<PosSale> posSaletemp = new List<PosSale>();
            List<PosSale> posSalePage = new List<PosSale>();
            // When the total is below one page the query starts at 0 and the label runs from 1 to
            // the total, so 0 bills reads as 1 to 0.
            if (AllCountPosSales < nCurrPageCount)
            {
                posSaletemp = _posReportBc.GetPosSaleToShowInfo(posBillTopControlView1.txtLookUp.Text.Trim(), 0, nCurrPageCount, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (PosSale sale in posSaletemp)
                {
                    posSalePage.Add(PosApi.CopyToT(sale, new PosSale()));
                }
                paging.LabInfo.Text = "显示1到" + AllCountPosSales.ToString() + ",共" + AllCountPosSales.ToString() + "条记录";
            }
            else
            {
                // With 250 bills and 100 per page, page 2 reads from offset 100 and labels 101 to
                // 200; page 3, the last, reads from 200 and labels 201 to 250 because MaxNum is
                // capped at the total.
                int StartNum = (nCurrPageNum - 1) * nCurrPageCount;
                int MaxNum;
                if (nCurrPageNum == nMaxPageNum)
                {
                    MaxNum = AllCountPosSales;
                }
                else
                {
                    MaxNum = nCurrPageCount + StartNum;
                }
                posSaletemp = _posReportBc.GetPosSaleToShowInfo(posBillTopControlView1.txtLookUp.Text.Trim(), StartNum, nCurrPageCount, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (PosSale sale in posSaletemp)
                {
                    posSalePage.Add(PosApi.CopyToT(sale, new PosSale()));
                }
                paging.LabInfo.Text = "显示" + (StartNum + 1).ToString() + "到" + MaxNum.ToString() + ",共" + AllCountPosSales.ToString() + "条记录";
            }
            return posSalePage;
        }
        #endregion
        #region 首页点击事件处理方法
        /// <summary>
        /// The first and previous buttons stop at page 1, and the next and last buttons stop at
        /// nMaxPageNum.
        /// </summary>
        private void Paging_btnFirstPageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == 1)
            {
                return;
            }
            nCurrPageNum = 1;
            // Writing tbCurrPageNum.Text raises Paging_tbCurrPageNumChanged, which already loads
            // the new page before the reload on the next line.
            paging.tbCurrPageNum.Text = "1";
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        #endregion
        #region 前一页点击事件处理方法
        private void Paging_btnPrePageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == 1)
            {
                return;
            }
            nCurrPageNum--;
            paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        #endregion
        #region 后一页点击事件处理方法
        private void Paging_btnNextPageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == nMaxPageNum)
            {
                return;
            }
            nCurrPageNum++;
            paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        #endregion
        #region 末页
        private void Paging_btnEndPageClick(object sender, EventArgs e)
        {
            if (nCurrPageNum == nMaxPageNum)
            {
                return;
            }
            nCurrPageNum = nMaxPageNum;
            paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        #endregion
        #region 输入页号
        /// <summary>
        /// Validates a typed page number. Empty text is put back to the current page and "0"
        /// becomes "1"; each such write raises this handler again before the next line runs. Text
        /// that is not a number or is below 1 is reset, and a number past nMaxPageNum shows a
        /// message and is reset, so with 3 pages typing 5 keeps the current page.
        /// </summary>
        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e)
        {
            if (paging.tbCurrPageNum.Text == "")
            {
                paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
            }
            if (paging.tbCurrPageNum.Text == "0")
            {
                paging.tbCurrPageNum.Text = "1";
            }
            int newPageNum;
            if (!int.TryParse(paging.tbCurrPageNum.Text, out newPageNum) || newPageNum < 1)
            {
                paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
                return;
            }
            if (newPageNum > nMaxPageNum)
            {
                string strMsg = "当前页号设置已超过当前最大页数：" + nMaxPageNum.ToString() + "，请重新设置！";
                FrmConfirmDialog frmTable = new FrmConfirmDialog();
                frmTable.SetInit(strMsg, false);
                frmTable.ShowDialog();
                paging.tbCurrPageNum.Text = nCurrPageNum.ToString();
                return;
            }
            nCurrPageNum = newPageNum;
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        #endregion
        #region 每页数量
        /// <summary>
        /// Runs on a page size change and from BtnSearch_Click: resets to page 1, reads the size
        /// from the selected item, recounts the whole range when the box is empty or the full
        /// search result otherwise, and loads page 1. Writing "1" first raises the page box
        /// handler, which can load page 1 with the old size before the new size is read.
        /// </summary>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e)
        {
            nCurrPageNum = 1;
            paging.tbCurrPageNum.Text = "1";
            nCurrPageCount = Convert.ToInt32(paging.cobCurrPageCount.SelectedItem.ToString());
            string lookUp = posBillTopControlView1.txtLookUp.Text.Trim();
            AllCountPosSales = string.IsNullOrEmpty(lookUp) ? _posReportBc.GetPosSaleAllCount(_startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss")) : _posReportBc.GetPosSale(lookUp, _startTime.ToString("yyyy-MM-dd HH:mm:ss"), _endTime.ToString("yyyy-MM-dd HH:mm:ss")).Count;
            nMaxPageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(AllCountPosSales) / Convert.ToDouble(nCurrPageCount)));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            SetBindingSource(GetCurrPageData(AllPosSales));
        }
        #endregion

        /// <summary>
        /// Picks a new start or end through FrmDateTimePicker; the button name gives mode 0 for
        /// start and 1 for end, and the button's Tag seeds the picker. Only a result with From null
        /// is applied. A start later than the end shows a message and restores texts, tags and both
        /// fields from the copies taken on entry. The grid is not reloaded; the new range takes
        /// effect at the next search or page load.
        /// </summary>
        private void TimePickClick(object sender, EventArgs e)
        {
            MetroButton btn = sender as MetroButton;
            string start = posBillTopControlView1.starttime.Text;
            string end = posBillTopControlView1.endtime.Text;
            object startTag = posBillTopControlView1.starttime.Tag;
            object endTag = posBillTopControlView1.endtime.Tag;
            DateTime oldStartTime = _startTime;
            DateTime oldEndTime = _endTime;

            if (btn != null)
            {
                FrmDateTimePicker setTime = new FrmDateTimePicker();
                setTime.PickTime = btn.Tag as string;
                int i = 0;
                if (btn.Name.Equals("endtime"))
                {
                    i = 1;
                }
                setTime.SetInit(i);
                setTime.SetVisible(false);

                if (setTime.ShowDialog() == DialogResult.OK)
                {
                    if (setTime.From == null)
                    {
                        btn.Tag = setTime.PickTime;
                        btn.Text = Convert.ToDateTime(setTime.PickTime).ToString("yyyy-MM-dd");
                        if (btn.Name.Equals("starttime"))
                        {
                            _startTime = Convert.ToDateTime(setTime.PickTime);
                        }
                        else if (btn.Name.Equals("endtime"))
                        {
                            _endTime = Convert.ToDateTime(setTime.PickTime);
                        }
                    }

                    if (_startTime > _endTime)
                    {
                        string strMsg = "选择的开始日期不能大于结束日期！";
                        FrmConfirmDialog frmTable = new FrmConfirmDialog();
                        frmTable.SetInit(strMsg, false);
                        frmTable.ShowDialog();
                        posBillTopControlView1.starttime.Text = start;
                        posBillTopControlView1.endtime.Text = end;
                        posBillTopControlView1.starttime.Tag = startTag;
                        posBillTopControlView1.endtime.Tag = endTag;
                        _startTime = oldStartTime;
                        _endTime = oldEndTime;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the search box so the next page load is not filtered by old text, and closes any
        /// open detail window.
        /// </summary>
        private void FrmPosBill_Leave(object sender, EventArgs e)
        {
            posBillTopControlView1.txtLookUp.Text = "";

            if (frmBillDetail != null && !frmBillDetail.IsDisposed)
            {
                frmBillDetail.Close();
            }
        }


    }
}
