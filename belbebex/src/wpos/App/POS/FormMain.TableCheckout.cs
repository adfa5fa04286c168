/*
 * Builds the checkout side of the table-service form. The pre-bill handler recomputes
 * member-discount, free-item and total-discount figures from the current product lines, then
 * prints a preview on a worker thread. The direct-bill handler snapshots the cart, loads member
 * data, marks which lines may take manual discounts and recalculates totals. Depending on the
 * resulting total, it settles a refund, re-saves an unchanged edited order, or opens the payment
 * window and restores the cart snapshot if payment is not confirmed. State is shared through
 * CurrUserLogin, so GetOrderInfo and PosCalculate must run before totals are read, and print info
 * must be set before a print thread starts.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Components;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.DAL.CSPos;
using DbLinq;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using System.Net.Sockets;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using static belbebex.wpos.App.Common.Util;

namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {

        #region 控件事件

        //从打印事件中提出来的
        public void btnPreFight_Click(object sender, EventArgs e)
        {
            #region 获取结算界面信息

            // GetOrderInfo fills these through ref; the false flag marks this preview path, while
            // the direct-bill handler passes true.
            PosSaleOrder posSaleOrder = new PosSaleOrder();
            List<PosSaleOrderDetail> posSaleOrderDetails = new List<PosSaleOrderDetail>();
            GetOrderInfo(ref posSaleOrder, ref posSaleOrderDetails, false);

            #endregion 获取结算界面信息

            #region 会员折的期望值
            // Only active lines count, with deleted and refunded lines excluded. For a line with
            // VipDscPrice 0.333 and Quantity 3, the sum 0.999 is rounded to 1.00.
            var retailProdInfos = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.IsDel == false && p.IsRefund == false);

            CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = Math.Round(retailProdInfos.Sum(p => (p.VipDscPrice * p.Quantity)), 2);
            #endregion

            #region 改正进货退的免单

            // Refunded lines appear only in the full list, so both the full and the active lists
            // are kept, and each term below subtracts refunded amounts from active ones.
            List<RetailProdInfo> srcRetailProdInfo = CurrUserLogin.CurrRetailProdInfo;


            List<RetailProdInfo> dealSrcRetailProdInfo = retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == false);


            // The free total is the discount plus the whole-order discount of free, non-red active
            // lines, minus the same amounts on refunded free lines. For example, active free
            // DscTotal 10 and DscZhengDan 2 with refunded free DscTotal 3 and DscZhengDan 1 gives
            // 10 − 3 + 2 − 1 = 8.
            CurrUserLogin.CurrSaleTradeInfo.FreeTotal =
                  dealSrcRetailProdInfo.FindAll(p => p.IsFree == true && p.Status != (int)ProductStatus.Red).Sum(p => p.DscTotal)
                - srcRetailProdInfo.FindAll(p => p.IsDel == false && p.IsFree == true && p.IsRefund == true && p.Status != (int)ProductStatus.Red).Sum(p => p.DscTotal)

                + dealSrcRetailProdInfo.FindAll(p => p.IsFree == true && p.Status != (int)ProductStatus.Red).Sum(p => p.DscZhengDan)

                - srcRetailProdInfo.FindAll(p => p.IsDel == false && p.IsFree == true && p.IsRefund == true && p.Status != (int)ProductStatus.Red).Sum(p => p.DscZhengDan);

            #endregion

            #region 改正进货退的整单折。优惠券等

            // The total discount adds the line discount, MljTotal and whole-order discount of
            // non-red active lines, plus the rounded member discount of non-free ones. It then
            // removes the refunded lines' discount, member discount and MljTotal, while the
            // refunded lines' DscZhengDan is added.
            CurrUserLogin.CurrSaleTradeInfo.DscTotal =
                dealSrcRetailProdInfo.FindAll(p => p.Status != (int)ProductStatus.Red).Sum(p => p.DscTotal)

                + dealSrcRetailProdInfo.FindAll(p => p.Status != (int)ProductStatus.Red).Sum(p => p.MljTotal)

                + dealSrcRetailProdInfo.FindAll(p => p.Status != (int)ProductStatus.Red).Sum(p => p.DscZhengDan)

                - srcRetailProdInfo.FindAll(p => p.IsDel == false && p.IsRefund == true && p.Status != (int)ProductStatus.Red).Sum(p => p.DscTotal)

                + Math.Round(dealSrcRetailProdInfo.FindAll(p => !p.IsFree && p.Status != (int)ProductStatus.Red).Sum(p => p.VipDscPrice * p.Quantity), 2)

                - Math.Round(srcRetailProdInfo.FindAll(p => p.IsDel == false
                    && p.Status != (int)ProductStatus.Red && !p.IsFree && p.IsRefund).Sum(p => p.VipDscPrice * p.Quantity), 2)

                - srcRetailProdInfo.FindAll(p => p.IsDel == false && p.IsRefund == true && p.Status != (int)ProductStatus.Red).Sum(p => p.MljTotal)

                + srcRetailProdInfo.FindAll(p => p.IsDel == false && p.IsRefund == true && p.Status != (int)ProductStatus.Red).Sum(p => p.DscZhengDan);
            #endregion

            // This must run before the thread starts so prePrint reads the figures just computed.
            CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();

            // The preview prints on its own thread, so the click handler returns without waiting
            // for printing.
            Thread prePrintTh = new Thread(prePrint);
            prePrintTh.Start();
        }

        /// <summary>
        /// 点击直接结账按钮
        /// </summary>
        public void btnDirectBill_Click(object sender, EventArgs e)
        {
            WXLog.Debug("点击了【直接结账按钮】");
            try
            {
                PosSaleOrder posSaleOrder = new PosSaleOrder();
                #region 获取金额
                // The open order's total is remembered before recalculation so it can be written
                // back if the payment window closes without success.
                decimal openOrderAmount = 0;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // Picks the last open (status 0) order for the current table in list order;
                    // when none exists the amount stays 0.
                    PosSaleOrder posSaleOrdert
                        = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.FindAll(p => p.tableid ==
                            CurrUserLogin.CurrSaleTradeInfo.TableId && p.status == 0).LastOrDefault();

                    if (posSaleOrdert != null)
                    {
                        openOrderAmount = posSaleOrdert.totalamount;
                    }
                }
                #endregion
                #region 获取结算界面信息
                List<PosSaleOrderDetail> posSaleOrderDetails = new List<PosSaleOrderDetail>();
                GetOrderInfo(ref posSaleOrder, ref posSaleOrderDetails, true);
                #endregion 获取结算界面信息


                // Copies of the cart are taken before binding and recalculation change the lines,
                // and are reloaded if payment is backed out.
                List<RetailProdInfo> bjRetailProds = new List<RetailProdInfo>();
                foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
                {
                    bjRetailProds.Add(PosApi.CopyToT<RetailProdInfo>(retailProdInfo, new RetailProdInfo()));
                }

                CurrUserLogin.CurrSaleTradeInfo.Des = posSaleOrder.remark;

                // Copies of the trade header and lines are published for the payment window. They
                // are reset to null only in the finally block of the payment branch, not in the
                // refund or unchanged branches.
                CurrUserLogin.CurrReadAllOpt.DirectBillTradeInfo
                    = PosApi.CopyToT<CurrTradeInfo>(CurrUserLogin.CurrSaleTradeInfo, new CurrTradeInfo());
                CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo = new List<RetailProdInfo>();
                foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
                {
                    CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo.Add(
                        PosApi.CopyToT<RetailProdInfo>(retailProdInfo, new RetailProdInfo()));
                }

                #region 设定出售人会员信息
                // A null or zero vipid means no member. Otherwise VipID is set even if the lookup
                // below fails.
                if (posSaleOrder.vipid != null && posSaleOrder.vipid != 0)
                {
                    var vipInYunIid = Convert.ToInt32(posSaleOrder.vipid);
                    CurrUserLogin.CurrSaleTradeInfo.VipID = Convert.ToInt32(vipInYunIid);
                    belbebex.wpos.App.DAL.CSPos.PosMember posMember = QryVipInYun(Convert.ToInt32(vipInYunIid).ToString());
                    if (posMember != null)
                    {
                        // QryVipInYun returns an empty member when the lookup fails, so an empty
                        // vipcode marks a failed lookup and leaves code, name and grade unset.
                        if (!string.IsNullOrEmpty(posMember.vipcode))
                        {
                            CurrUserLogin.CurrSaleTradeInfo.VipCode = posMember.vipcode;
                            CurrUserLogin.CurrSaleTradeInfo.VipName = posMember.vipname;
                            PosMemberBC posMemberBC = new PosMemberBC();
                            CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberBC.GetPosMemberGrade(posMember.gradeid);
                        }
                    }
                }
                #endregion
                //绑定数据
                PosCalculate.BindingData(posSaleOrder, posSaleOrderDetails);
                //找出该商品是否点了价格
                bool isdsc = false;
                // Decides per line whether a manual discount may be applied. Package lines always
                // may; other lines may only when their goods record has isdsc true, they carry no
                // promotion type and their description is not "再买优惠". Lines whose goods record is
                // not found keep their previous flag.
                foreach (RetailProdInfo retailProdInfo in CurrUserLogin.CurrRetailProdInfo)
                {
                    if (retailProdInfo.IsPackage)
                    {
                        retailProdInfo.IsDscOpen = true;
                        continue;
                    }
                    Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                      .FindAll(p => p.id == retailProdInfo.GoodsId).FirstOrDefault();
                    //查找商品是否在出售商品里 肯定存在的
                    if (goods != null)
                    {
                        isdsc = goods.isdsc.HasValue ? Convert.ToBoolean(goods.isdsc) : false;
                        if (!isdsc || retailProdInfo.PromotionType > 0
                            || (retailProdInfo.Description != null && retailProdInfo.Description.Equals("再买优惠")))
                        {
                            retailProdInfo.IsDscOpen = false;
                        }
                        else
                        {
                            retailProdInfo.IsDscOpen = true;
                        }
                    }
                }
                // Totals are recalculated with the flags just set, and the branch below is chosen
                // by the resulting Total and PayedTotal.
                PosCalculate.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true, true);
                // A negative Total is settled as a refund. TotalPay takes the negative amount,
                // earlier payments are loaded into history, the sale is saved and printed, and the
                // cashier is told to refund that amount in cash.
                if (CurrUserLogin.CurrSaleTradeInfo.Total < 0)
                {
                    #region 退款单

                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = CurrUserLogin.CurrSaleTradeInfo.Total;

                    // Loads the payments already stored under this sale number into the payment
                    // history before saving.
                    SetPayedSalePaymentInfo();

                    _posTableBc.SaveSaleInfo(true);

                    #region POS小票 打印

                    CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();

                    Thread changeTable = new Thread(print);
                    changeTable.Start();

                    #endregion POS小票 打印

                    FrmConfirmDialog fm = new FrmConfirmDialog();
                    // The third argument is the character length of the text before the final
                    // words, computed from the same prefix string so it follows the amount's digit
                    // count.
                    fm.SetselectInit("本次续单的总金额为" + CurrUserLogin.CurrSaleTradeInfo.Total + "元，请使用现金退款",
                        "确认", ("本次续单的总金额为" + CurrUserLogin.CurrSaleTradeInfo.Total + "元，请使用").Length, 2);
                    fm.ShowDialog();

                    //每次清空一次历史支付明细信息
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();

                    // The history, view and paid total are cleared so the next sale starts without
                    // this order's payments.
                    CurrUserLogin.CurrRetailListProdView = null;
                    CurrUserLogin.CurrSaleTradeInfo.PayedTotal = 0;
                    CloseClick.Invoke(DialogResult.OK);
                    #endregion
                }
                else if (CurrUserLogin.CurrSaleTradeInfo.Total == 0
                    && CurrUserLogin.CurrSaleTradeInfo.PayedTotal > 0 //说明是修改单
                    )
                {
                    // A total of 0 with an earlier payment is treated as an edited order with
                    // nothing left to pay. It is saved and reprinted without opening the payment
                    // window.
                    _posTableBc.SaveSaleInfo(true);
                    #region POS小票 打印

                    CurrUserLogin.CurrReadAllOpt.SetCurrPrintTradeInfo();

                    Thread changeTable = new Thread(print);
                    changeTable.Start();

                    #endregion POS小票 打印

                    string msg = "本次账单无修改";
                    FrmConfirmDialog confirmDialog = new FrmConfirmDialog();
                    confirmDialog.SetInit(msg, false);
                    confirmDialog.ShowDialog();
                    //每次清空一次历史支付明细信息
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();
                    CurrUserLogin.CurrRetailListProdView = null;
                    CloseClick.Invoke(DialogResult.OK);
                }
                else
                {
                    #region 打开付款窗口开始
                    //订单没有商品 表示该单子已经结全账

                    if (posSaleOrderDetails.Count == 0)
                    {
                        // With no detail rows the handler leaves the recalculated cart and the
                        // published direct-bill copies set, since the finally below is not
                        // entered.
                        return;
                    }

                    FrmPayOutNew frmPayOut = null;
                    try
                    {
                        // A _sign of 2 is passed through to the payment window; every other value
                        // becomes −999.
                        if (_sign == 2)
                        {
                            frmPayOut = new FrmPayOutNew(true, _sign);
                        }
                        else
                        {
                            frmPayOut = new FrmPayOutNew(true, -999);
                        }
                        frmPayOut.posMemberUtil = posMemberUtil;
                        frmPayOut.SetConPosition();
                        // OK closes the checkout. Any other result restores the state captured
                        // before recalculation.
                        DialogResult result = frmPayOut.ShowDialog(WindowsControl.Main);
                        if (result == DialogResult.OK)
                        {
                            CloseClick.Invoke(DialogResult.OK);
                        }
                        else
                        {
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1
                                && WindowsControl.DoubleMain != null)
                            {
                                if (_sign == 1 || _sign == 2)
                                {
                                    DoubleScreen.ShowReult(true);//挂单返回  过来的双屏幕显示欢迎
                                }
                            }

                            // The cart is emptied first, and the snapshot lines are reloaded only
                            // when the payment window did not report IsTranCancle, so a cancelled
                            // transaction leaves it empty.
                            CurrUserLogin.CurrRetailProdInfo.Clear();
                            //如果点击交易取消就不载入起初的值
                            if (!frmPayOut.IsTranCancle)
                            {
                                foreach (RetailProdInfo retailProdInfo in bjRetailProds)
                                {
                                    CurrUserLogin.CurrRetailProdInfo.Add(PosApi.CopyToT<RetailProdInfo>(retailProdInfo, new RetailProdInfo()));
                                }
                            }

                            // Unlike the earlier lookup, open orders here are sorted by
                            // tableopenat, and the most recently opened one gets back the amount
                            // saved at the start.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                            {
                                //重新获取金额
                                List<PosSaleOrder> poscurrs =
                                   CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders
                                   .FindAll(p => p.tableid == CurrUserLogin.CurrSaleTradeInfo.TableId && p.status == 0)
                                   .OrderBy(p => p.tableopenat).ToList();

                                if (poscurrs.Count() > 0)
                                {
                                    //获取开台金额
                                    poscurrs.LastOrDefault().totalamount = openOrderAmount;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Disposal and nulling of the published copies happen whether the window
                        // returned OK, returned another result, or threw.
                        if (frmPayOut != null)
                        {
                            frmPayOut.Dispose();
                            frmPayOut = null;
                        }
                        CurrUserLogin.CurrReadAllOpt.DirectBillTradeInfo = null;
                        CurrUserLogin.CurrReadAllOpt.DirectBillRetailInfo = null;
                    }
                    #endregion 打开付款窗口结束
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and state changed before the failure is not rolled
                // back.
                WXLog.Error("点击了【直接结账】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// Appends, without clearing first, one history payment entry per stored payment of the
        /// current sale number. Nothing is added when the query returns an empty list.
        /// </summary>
        private void SetPayedSalePaymentInfo()
        {
            List<PosSalePayment> posSalePayments
                = _posTableBc.GetPosSalePaymentsBySaleCode(CurrUserLogin.CurrSaleTradeInfo.LsNo);
            if (posSalePayments.FirstOrDefault() != null)
            {
                foreach (PosSalePayment sp in posSalePayments)
                {
                    HistLsPayDetailEntityInfo hlpde = new HistLsPayDetailEntityInfo();
                    hlpde.id = sp.pospaymentid;
                    hlpde.PayType = sp.paymentcode;
                    hlpde.PayName = sp.pospaymentname;
                    hlpde.PayTotal = sp.amount;
                    // Only an isscore of exactly 1 counts; null or any other value gives false.
                    hlpde.IsScore = (sp.isscore != null && sp.isscore == 1) ? true : false;
                    // These rows already exist in storage, so they are flagged as not to be
                    // inserted again.
                    hlpde.IsNeedInsert = false;
                    hlpde.LastUpdateAt = Convert.ToDateTime(sp.lastupdateat);
                    // A missing isRenew defaults to "0".
                    if (sp.isRenew != null)
                    {
                        hlpde.isRenew = sp.isRenew;
                    }
                    else
                    {
                        hlpde.isRenew = "0";
                    }

                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(hlpde);
                }
            }
        }

        /// <summary>
        /// The result is the same object held by posMemberUtil.posMember, which the payment window
        /// also receives, so the member loaded here is visible there.
        /// </summary>
        private belbebex.wpos.App.DAL.CSPos.PosMember QryVipInYun(string vipId)
        {
            // The shared member is reset on every call so a failed lookup never keeps the previous
            // customer's data.
            this.posMemberUtil.posMember = new belbebex.wpos.App.DAL.CSPos.PosMember();
            // "0" returns the empty member without a remote call.
            if (vipId == "0")
            {
                return this.posMemberUtil.posMember;
            }

            string result = PosApi.QryVipById(vipId);
            JObject jOb = PosApi.JsonToJobject(result);
            // Any result other than "SUCCESS" leaves the empty member in place, and no error is
            // raised.
            if ("SUCCESS".Equals((string)jOb["result"]))
            {
                JObject resultObj = (JObject)jOb["data"];
                this.posMemberUtil.posMember = DowloadBaseDate.JsonToPosMember(resultObj);
            }

            return this.posMemberUtil.posMember;
        }
        #endregion
    }
}
