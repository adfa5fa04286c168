/*
 * Handles the sale-line part of the POS main form: it builds or updates order-detail records,
 * clears the line list, opens the item detail panel, forwards grid refreshes to the controller,
 * switches between the sale and return steps, and runs hold, retrieve and return of placed items.
 * Most handlers read and change shared state: the _retailProdInfo line list,
 * CurrUserLogin.CurrSaleTradeInfo (member, desk, trade flag), the stock lock quantities in
 * PosStackList, and _frmMainController. Most actions first check a cashier right and stop with a
 * message when it is missing. They finish by refreshing the grid or body data so the display
 * matches the changed lists.
 */
using System;
using System.CodeDom;
using System.Data.Common;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using belbebex.wpos.App.POS.PosTrade;


namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {
        #region 获取订单信息方法
        /// <summary>
        /// 获取订单信息方法
        /// </summary>
        /// <returns></returns>
        private PosSaleOrderDetail GetOrderDetailInfo(PosSaleDetail posSaleDetail, RetailProdInfo retailProdInfo, BasicInfor mybasicMsg, bool bInsertDB, decimal addprice = 0, bool IsChangePrice = false, string RetailLocalId = "")
        {
            // Starts as an empty record. It is replaced either by the stored row found in
            // mybasicMsg or by a copy of the sale line.
            var SaleOrderDetail = new PosSaleOrderDetail();
            // A positive DetailId means the line already has a stored row. Zero or a negative id
            // takes the new-record branch, which builds an unsaved object and writes nothing to
            // the database.
            if (retailProdInfo.DetailId > 0)
            {
                //更新数据
                var sale = mybasicMsg.PosSaleOrderDetail.Where(oo => oo.id == retailProdInfo.DetailId).ToList().FirstOrDefault();
                // When no stored row has this id, a blank record is returned instead of null, and
                // nothing is saved.
                if (sale == null) return new PosSaleOrderDetail();
                // Each field below is overwritten from the sale line or the parameters. The stored
                // status, detailoldid and RetailLocalId are left as they were.
                sale.quantity = posSaleDetail.quantity;
                sale.ischangeprice = IsChangePrice;
                sale.addprice = addprice;
                sale.saleprice = posSaleDetail.saleprice;
                sale.salepriceactual = posSaleDetail.salepriceactual;
                sale.datailname = posSaleDetail.datailname;
                sale.isfreeofcharge = posSaleDetail.isfreeofcharge;
                sale.cashierdiscount = posSaleDetail.cashierdiscount;
                sale.totalamount = posSaleDetail.totalamount;
                sale.receivedamount = posSaleDetail.receivedamount;
                // The refund amount is copied as it is, so a fractional refunded quantity is
                // kept for existing lines, the same as for new lines.
                sale.refundamount = retailProdInfo.ReFundAmount;
                sale.freegoodsid = posSaleDetail.freegoodsid;
                sale.des = posSaleDetail.des;
                sale.promotiontype = posSaleDetail.promotiontype;
                sale.DscRate = posSaleDetail.DscRate;
                sale.VipDscPrice = posSaleDetail.VipDscPrice;
                SaleOrderDetail = sale;

                // Commits the update to the database inside this call, unlike the new-record
                // branch.
                mybasicMsg.SubmitChanges();
            }
            else
            {
                // CopyToT fills a fresh PosSaleOrderDetail from posSaleDetail. The lines after it
                // then set status, detailoldid, refundamount, RetailLocalId, addprice and
                // ischangeprice, overriding whatever the copy put in them.
                SaleOrderDetail = PosApi.CopyToT<PosSaleOrderDetail>(posSaleDetail, new PosSaleOrderDetail());
                SaleOrderDetail.status = 0;
                // For a refund line, DetailOldId holds the DetailId of the line it refunds, which
                // is the link the clear handler follows.
                SaleOrderDetail.detailoldid = retailProdInfo.DetailOldId;

                SaleOrderDetail.refundamount = retailProdInfo.ReFundAmount;
                SaleOrderDetail.RetailLocalId = RetailLocalId;
                SaleOrderDetail.addprice = addprice;
                SaleOrderDetail.ischangeprice = IsChangePrice;
            }
            // Returns either the already-saved stored row or the new object. This method does not
            // insert the new one.
            return SaleOrderDetail;
        }
        #endregion

        /// <summary>
        /// 修改商品备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtnBeiZhuClick(object sender, EventArgs e)
        {
          

            // When the sender is a MetroButton inside a popup, the button's grandparent container
            // is disposed to close that popup before the remark dialog opens. With any other
            // sender this step is skipped.
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                Control p = btn.Parent;
                Control m = p.Parent;
                m.Dispose();
            }
            // The current remark goes into the dialog through Tag, and the edited text comes back
            // the same way.
            FrmBeizhucs frmu = new FrmBeizhucs(true);

           

            if (CurrUserLogin.Description != null)
            {
                frmu.Tag = CurrUserLogin.Description;
            }

            var sresault = frmu.ShowDialog();

            // Only an OK result with a non-null Tag replaces the remark. Cancelling keeps the
            // previous value.
            if (sresault == DialogResult.OK && frmu.Tag != null)
            {
                CurrUserLogin.Description = frmu.Tag as string;
            }
        }

        /// <summary>
        /// 清空商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnQingKong_Click(object sender, EventArgs e)
        {
            WXLog.Debug("FormMain页面点击了【清空】按钮");
            try
            {
                // The qingkong right is checked first. Without it nothing is cleared and only a
                // message is shown.
                if (!_frmMainController._currCashier.GetCashierRight(AuthorityRight.qingkong, true))
                {
                    WindowsControl.ShowTextWindows("无此权限无法进行操作");
                    return;
                }
                // In table mode only unplaced lines (Status 0) are removed, and lines already
                // placed stay. The other branch empties the whole list.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // Both lists are snapshots, so removing items from _retailProdInfo inside the
                    // loop below does not disturb the iteration.
                    var retailProdInfos = _retailProdInfo.FindAll(p => p.Status == 0);
                    var tempReFundRPInfos = retailProdInfos.FindAll(p => p.IsRefund && p.Status == 0);

                    // Each pending refund line's Quantity is subtracted from the ReFundAmount of
                    // the line whose DetailId equals its DetailOldId. For example, an original
                    // with ReFundAmount 3 and a pending refund of 2 is left at 1. The single-line
                    // and many-line branches do the same work.
                    if (tempReFundRPInfos.Count > 0)
                    {
                        if (tempReFundRPInfos.Count == 1)
                        {
                            //退菜从原订单中退
                            var index = _retailProdInfo.FindIndex(p => p.DetailId == tempReFundRPInfos[0].DetailOldId);
                            _retailProdInfo[index].ReFundAmount = _retailProdInfo[index].ReFundAmount - tempReFundRPInfos[0].Quantity;
                        }
                        else
                        {
                            foreach (var retailprodinfo in tempReFundRPInfos)
                            {
                                //退菜从原订单中退
                                var index = _retailProdInfo.FindIndex(p => p.DetailId == retailprodinfo.DetailOldId);
                                _retailProdInfo[index].ReFundAmount = _retailProdInfo[index].ReFundAmount - retailprodinfo.Quantity;
                            }
                        }
                    }

                    foreach (var retailProdInfo in retailProdInfos)
                    {
                        // Takes the last stock entry for this goods id created today (yyyyMMdd)
                        // and releases the quantity this line had locked. Goods with no such entry
                        // are simply removed.
                        var stackSell =
                        CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(
                        p => p.goodsid == retailProdInfo.GoodsId && p.created == CurrentDateTime.Now.ToString("yyyyMMdd"))
                        .LastOrDefault();
                        if (stackSell != null)
                        {
                            stackSell.lockquantity = stackSell.lockquantity - retailProdInfo.Quantity;
                        }
                        _retailProdInfo.Remove(retailProdInfo);
                    }
                    // The order counts as placed when IsInXudan is set or any line in
                    // CurrRetailProdInfo has Status 1 or 2. Customer data is reset only when the
                    // order is not placed.
                    var isPlacedOrder = CurrUserLogin.CurrSaleTradeInfo.IsInXudan || CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 1 || p.Status == 2).FirstOrDefault() != null;
                    if (!isPlacedOrder)
                    {
                        // Resets the member, contact and customer type, and restores the default
                        // dine label chosen by Bussiness.
                        CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                        CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                        CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                        CurrUserLogin.CurrSaleTradeInfo.Address = "";
                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                        CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                        btntangshi.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
                        CurrUserLogin.CurrSaleTradeInfo.CustType = "0";

                        btnVip.Visible = true;
                        lblVip.Visible = false;
                    }
                    else
                    {
                        // For a placed order, the stored detail rows for the current LsNo are
                        // reloaded and the totals recalculated so that the lines shown match what
                        // was placed.
                        var PosSaleOrderDetails = _posTableBc.FindDetailListBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
                        if (PosSaleOrderDetails != null && PosSaleOrderDetails.Count > 0)
                        {
                            PosCalculate.BindingDataDetail(PosSaleOrderDetails);
                            PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true);
                        }
                    }

                    // Passing null, false and row 0 redraws the grid with no selected item.
                    _frmMainController.UpdatePlu(null, false, 0);

                    RefeshDodyData();
                    //置零
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;

                    WindowsControl.ShowTextWindows("已选商品已清空");
                    // A new PosEmployee clears the guide chosen for this sale.
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                }
                else
                {
                    // Outside table mode everything goes: all lines, the member and contact
                    // fields, and also the desk number.
                    _retailProdInfo.Clear();
                    //清除会员信息
                    CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
                    CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                    CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                    CurrUserLogin.CurrSaleTradeInfo.Address = "";
                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                    CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
                    CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                    btntangshi.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
                    CurrUserLogin.CurrSaleTradeInfo.CustType = "0";

                    btnVip.Visible = true;
                    lblVip.Visible = false;

                    _frmMainController.UpdatePlu(null, false, 0);

                    // Every stock entry's lock is set to zero here rather than reduced line by
                    // line, because the whole list has been emptied.
                    foreach (var posstack in CurrUserLogin.CurrReadAllOpt.PosStackList)
                    {
                        posstack.lockquantity = 0;
                    }

                    RefeshDodyData();
                    // When the customer display is enabled, it goes idle showing 0.00.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
                    {
                        CustomerDisplay.DispiayType = CustomerDispiayType.Idle;
                        CustomerDisplay.DisplayData("0.00", true);
                    }
                    // The second screen is reset only when the double-screen option equals 1 and
                    // its window exists.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
                    {
                        DoubleScreen.ShowReult(true);
                    }
                    //置零
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;

                    WindowsControl.ShowTextWindows("已选商品已清空");
                    CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the user gets no message.
                WXLog.Error("FormMain页面点击【清空】按钮异常", ex);
            }
        }

        private void cellProd_Enter(object sender, EventArgs e)
        {
            WXLog.Debug("FormMain页面点击了左侧菜单列表");
            // Hides the other open panels, then shows the item detail panel. A failure only goes
            // to the log.
            _frmMainController.NoVisibleChange();
            try
            {
                ChangeGoodsInfoView();
            }
            catch (Exception ex)
            {
                WXLog.Error("FormMain页面显示菜品操作详情异常", ex);
            }
        }

        public void ChangeGoodsInfoView(bool isBringToFront = true, bool isShow = true)
        {
            // A new detail panel is built on every call from the currently selected item, and the
            // same item is stored in its Tag.
            frmOnDetaliView = new FrmOnDetaliView(_frmMainController, _frmMainController.GetselectGoodsInfo());
            frmOnDetaliView.Tag = _frmMainController.GetselectGoodsInfo();
            // The panel sits to the right of the left panel. On a primary screen narrower than 950
            // px it is aligned to the right edge instead: with a width of 800 and a panel width of
            // 400, Left becomes 400.
            frmOnDetaliView.Left = pnlPos.Left + pnlLeft.Width;
            //判断
            Rectangle r1 = Screen.PrimaryScreen.Bounds;
            if (r1.Width < 950)
            {
                frmOnDetaliView.Left = (Screen.PrimaryScreen.Bounds.Width - frmOnDetaliView.Width);
            }

            frmOnDetaliView.Top = pnlPos.Top + 55;
            // Matches the product view's height so the panel covers the line list area.
            frmOnDetaliView.Height = myclsProdView.Height;

            // With isShow false the panel is built and placed but not shown. init and the focus
            // call still run.
            if (isShow)
            {
                frmOnDetaliView.Show();
            }

            frmOnDetaliView.init();

            frmOnDetaliView.txtbox.Focus();
            if (isBringToFront)
                frmOnDetaliView.BringToFront();
        }

        /// <summary>
        /// Each UpdatePlu overload sends the selected item to the controller and then returns focus
        /// to the key-code text box. This one uses the controller's current row, with the adjust
        /// flag true and the given return flag.
        /// </summary>
        public void UpdatePlu(bool isReturnGoods = false)
        {
            _frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, _frmMainController.GeturrRow(), isReturnGoods);
            keyCodeSaleView1.metroTextBox1.Focus();
        }



        /// <summary>
        /// Uses the given row and adjust flag, with the return flag false.
        /// </summary>
        public void UpdatePlu(int urrRow, bool isAdjust)
        {
            _frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), isAdjust, urrRow, false);
            keyCodeSaleView1.metroTextBox1.Focus();
        }

        /// <summary>
        /// Uses the given row with the adjust flag false and the return flag true.
        /// </summary>
        public void UpdatePlu(int urrRow)
        {
            _frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), false, urrRow, true);
            keyCodeSaleView1.metroTextBox1.Focus();
        }

        public int GetCurrRow()
        {
            return _frmMainController.GeturrRow();
        }

        public void btnReturnProd_Click(object sender, EventArgs e)
        {


            // Closes the calling popup in the same way as the remark handler, by disposing the
            // button's grandparent.
            MetroButton btn = sender as MetroButton;
            if (btn != null)
            {
                Control p = btn.Parent;
                Control m = p.Parent;
                m.Dispose();
            }
          
           
            _frmMainController.NoVisibleChange();
            // Switching in either direction needs the tuicai right.
            if (!_frmMainController._currCashier.GetCashierRight(AuthorityRight.tuicai, true))
            {
                WindowsControl.ShowTextWindows("无此权限无法进行操作");
                return;
            }
            // In takeaway mode the switch is refused. The message wording depends on whether
            // Bussiness is "1".
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
            {
                if (CurrUserLogin.Bussiness == "1")
                {
                    var okMsg = "外卖模式下无法进行退菜操作！";
                    var confirmDialog = new FrmConfirmDialog();
                    confirmDialog.SetInit(okMsg, false);
                    confirmDialog.ShowDialog();
                }
                else
                {
                    var okMsg = "外送模式下无法进行退菜操作！";
                    var confirmDialog = new FrmConfirmDialog();
                    confirmDialog.SetInit(okMsg, false);
                    confirmDialog.ShowDialog();
                }

                
            }
            else
            {
                // From the 交易 step this button enters the 退货 step. From any other step it returns
                // to 交易.
                if (CurrUserLogin.Mstep == "交易")
                {
                    bool isRetrun = false;
                    // If lines already exist, the cashier must confirm. With an empty list the
                    // switch goes ahead without asking.
                    if (_retailProdInfo.Count > 0)
                    {
                        var frmConfirmDialog = new FrmConfirmDialog();
                        frmConfirmDialog.SetInit("已存在点餐商品，您是否确认进入退菜模式");
                        if (DialogResult.OK == frmConfirmDialog.ShowDialog())
                        {
                            isRetrun = true;
                        }
                    }
                    else
                    {
                        isRetrun = true;
                    }
                    if (isRetrun)
                    {

                        // The reason dialog returns the chosen GiveBackReason through Tag. Only an
                        // OK result changes the step.
                        var giveBackReasonInputView = new FrmGiveBackReason();
                        giveBackReasonInputView.SetInit(1);
                        if (DialogResult.OK == giveBackReasonInputView.ShowDialog())
                        {
                            WindowsControl.ShowTextWindows("开始进入退菜状态");
                            CurrUserLogin.CurrSaleTradeInfo.RetreatReason = giveBackReasonInputView.Tag as GiveBackReason;
                            if (CurrUserLogin.CurrSaleTradeInfo.RetreatReason != null)
                            {
                                CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring = CurrUserLogin.CurrSaleTradeInfo.RetreatReason.reason;
                            }
                            // When PosCalculate.CanOtherFun returns false, the existing lines are
                            // cleared and the grid refreshed before the step changes. The return
                            // branch further down does the same.
                            if (!PosCalculate.CanOtherFun())
                            {
                                _retailProdInfo.Clear();
                                UpdatePlu(false);
                            }
                            // Return mode sets TradeFlag to "R" and disables the takeaway button.
                            // The return label is shown only when Bussiness is "2".
                            CurrUserLogin.Mstep = "退货";
                            btnwaimai.Enabled = false;
                            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "R";
                            if (CurrUserLogin.Bussiness == "2")
                            {
                                myretailListProdView.labReturn.Visible = true;
                            }
                            var memo = "进行商品退货";
                            var actionid = "100";
                            // Writes a POS log entry with action id 100 for entering return mode.
                            TradeProdBC.WritePosLog(memo, actionid);
                        }
                    }
                }
                else
                {
                    // Going back to sale sets TradeFlag to "T", enables the takeaway button again
                    // and hides the return label.
                    WindowsControl.ShowTextWindows("开始进入销售状态");
                    CurrUserLogin.Mstep = "交易";
                    btnwaimai.Enabled = true;
                    myretailListProdView.labReturn.Visible = false;
                    CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "T";
                    if (!PosCalculate.CanOtherFun())
                    {
                        _retailProdInfo.Clear();
                        UpdatePlu(false);
                    }
                }
            }
        }

        /// <summary>
        /// 挂单/取单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemainProd_Click(object sender, EventArgs e)
        {
            // Logs the button text only when the sender is a Button.
            if (sender is Button)
            {
                WXLog.Debug("点击了【" + (sender as Button).Text + "】按钮");
            }
            try
            {
                // In table mode this button returns placed items instead of holding or retrieving
                // a sale.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // Candidates are placed lines (Status not 0) that are not refund lines
                    // themselves and still have quantity left: Quantity 3 with ReFundAmount 3
                    // leaves 0 and is excluded, while ReFundAmount 1 leaves 2 and is included.
                    var retailsprodinfos =
                        CurrUserLogin.CurrRetailProdInfo.FindAll(
                            p => p.Status != 0 && p.Quantity - p.ReFundAmount > 0 && p.IsRefund == false).ToList();

                    if (retailsprodinfos.Count == 0)
                    {
                        var okMsg = "当前不存在落单商品，不能进行退菜操作！";
                        var confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit(okMsg, false);
                        confirmDialog.ShowDialog();
                    }
                    else
                    {
                        var posReturnGoodsView = new PosReturnGoods();
                        posReturnGoodsView.SetInit();
                        posReturnGoodsView.ShowDialog();

                        // The grid is refreshed with the return flag true after the dialog closes,
                        // whatever its result.
                        UpdatePlu(true);
                    }
                }
                else
                {
                    _frmMainController.NoVisibleChange();
                    // The guadan right is read from CurrUserLogin.CurrentUserRight, not from the
                    // controller's cashier as in the other handlers.
                    if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.guadan, true))
                    {
                        var okMsg = "无此权限，不能进行此操作！";
                        var confirmDialog = new FrmConfirmDialog();
                        confirmDialog.SetInit(okMsg, false);
                        confirmDialog.ShowDialog();
                        return;
                    }
                    // Holds the sale when RowIndex is above 0. Otherwise it cancels the sale if
                    // there are lines, or retrieves a held sale if the list is empty.
                    if (myretailListProdView.RowIndex > 0)
                    {
                        //挂单操作
                        _frmMainController.RemainProd();
                    }
                    else
                    {
                        //判断当前单是否正在销售中
                        if (_retailProdInfo.Count > 0)
                        {
                            //作废
                            PosCalculate.TradeCancle();
                        }
                        else
                        {
                            //取单操作
                            int result = _frmMainController.HaveRemainProd();
                            // Zero or negative results stop here. A result of 1 and larger results
                            // build FrmRemainProd with different second arguments.
                            if (0 >= result) return;
                            if (result == 1)
                            {
                                using (var dialog = new FrmRemainProd(myretailListProdView, false, true))
                                {
                                }
                            }
                            else
                            {
                                using (var dialog = new FrmRemainProd(myretailListProdView, true, true))
                                {
                                    dialog.ShowDialog();
                                }
                            }
                        }
                    }
                    // After any of these actions, the member label or button is redrawn from
                    // whether a member code is now set.
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode))
                    {
                        btnVip.Visible = false;
                        lblVip.Visible = true;
                        // The name is followed by phone1, or idcode if there is no phone, or
                        // vipcode if there is neither, then a new line.
                        var vipname = posMemberUtil.posMember.vipname + "  " +
                                      (!string.IsNullOrEmpty(posMemberUtil.posMember.phone1)
                                          ? posMemberUtil.posMember.phone1
                                          : (string.IsNullOrEmpty(posMemberUtil.posMember.idcode)
                                              ? posMemberUtil.posMember.vipcode
                                              : posMemberUtil.posMember.idcode)) + Environment.NewLine;
                        // A missing balance shows as 0, and the points are shown as an integer.
                        var vipinfo = "余额:" +
                                      (!posMemberUtil.posMember.vipstore.HasValue
                                          ? "0"
                                          : posMemberUtil.posMember.vipstore.ToString()) + " 积分:" +
                                      Convert.ToInt32(posMemberUtil.posMember.remainingscore);
                        // Long text is cut to 19 characters plus "..": "余额:1234567.89 积分:8800" has
                        // 21 characters and becomes its first 19 followed by two dots.
                        if (vipinfo.Length > 20)
                        {
                            vipinfo = vipinfo.Substring(0, 19) + "..";
                        }
                        lblVip.Text = vipname + vipinfo;
                    }
                    else
                    {
                        btnVip.Visible = true;
                        lblVip.Visible = false;
                    }

                    // The desk number replaces the default label only when one is set and
                    // Bussiness is "1".
                    if (!string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.DeskNo) && CurrUserLogin.Bussiness == "1")
                    {
                        btntangshi.Text = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                    }
                    else
                    {
                        btntangshi.Text = CurrUserLogin.Bussiness == "1" ? "堂食" : "店售";
                    }
                    // The hold button reads 取单 when the line list is empty and 挂单 otherwise.
                    if (_retailProdInfo.Count <=0)
                    {
                        bottomControllView1.btnguadan.Text = "取单"; 
                    }
                    else
                    {
                        bottomControllView1.btnguadan.Text = "挂单";
                    }
                    RefeshDodyData();
                    myretailListProdView.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any exception in either mode is logged and not rethrown.
                WXLog.Error("点击【挂单】后发生异常", ex);
            }

        }

        
    }
}
