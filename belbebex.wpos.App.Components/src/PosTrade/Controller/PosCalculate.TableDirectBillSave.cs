/*
 * Saves a table sale that is paid directly, all inside one database transaction. First it marks
 * the matching sale order as paid. Any member-wallet (HYQB) or JF payments not yet marked renewed
 * are uploaded before anything else, and a refused upload rolls everything back. It then builds
 * the PosSale header, creates or updates the PosSaleOrder row, and writes one detail row per item,
 * with extra component rows for packages and a per-item share of AutoDscTotal. Next it records the
 * payments and member trade history, updates any referenced orders, and commits. It relies on the
 * CurrUserLogin session objects, the in-memory order cache (an entry is removed at the start and
 * put back on failure) and the shared timestr field.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using DbLinq.Vendor;
using Newtonsoft.Json.Linq;
using System.Threading;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// 直接买单保存流水
        /// </summary>
        /// <param name="sign">0:结单,1:挂单,2:挂单后直接结单保存方法</param>
        /// <param name="retailProdInfos"></param>
        /// <returns>true:保存成功,false:保存失败</returns>
        private static bool SaveSaleInfoTableDirectBill(int sign, List<RetailProdInfo> retailProdInfos)
        {
            // Collects the upload-shaped rows built alongside the database rows. The sale header,
            // detail rows and sale-payment rows are attached to it as each section finishes.
            PosSaleS posSaleweb = new PosSaleS();

            // Id stamped on every payment and detail row as its sale id. On the continuation path
            // and on the sign-1 update path it is replaced by the existing row's id, so rows built
            // after that point attach to the existing sale. The member payments uploaded before
            // the order-table step keep the value it held at that moment.
            var IDNew = Guid.NewGuid().ToString();
            SalePaymentS salePaymentS = new SalePaymentS();
            string posOrderId = "";
            string saleCode = "";
            // Read once here and used throughout: when true, the existing sale is topped up and
            // only items with Status 1 are treated as new, instead of a full sale being inserted.
            bool isXudan = CurrUserLogin.CurrSaleTradeInfo.IsInXudan;
            // Starts as an empty order whose salecode is null. The catch block uses that null
            // salecode to tell whether a cached order was actually taken out and needs restoring.
            PosSaleOrder seldecOrder = new PosSaleOrder();
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            // BasicInfor wraps the connection as a DbLinq data context. Tables are queried with
            // LINQ, InsertOnSubmit queues rows, and SubmitChanges writes queued and tracked
            // changes.
            BasicInfor basicInfor = new BasicInfor(conn);
            // If the connection is closed, you should re-open it.
            if (basicInfor.Connection.State == System.Data.ConnectionState.Closed)
            {
                // BeginTransaction needs an open connection. The finally block closes it again
                // whatever the outcome, including the early return after a refused member upload.
                basicInfor.Connection.Open();
            }
            try
            {
                // Every SubmitChanges call from here on runs inside this transaction. Rows already
                // submitted inside the item loops are therefore still undone by either rollback.
                basicInfor.Transaction = basicInfor.Connection.BeginTransaction();
                string lsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;

                // Marks every stored order with this sale code as paid, with receivedamount set to
                // TotalPay. posOrderId ends up holding the id of the last match, or stays empty
                // when there is none. These tracked edits reach the database at the next
                // SubmitChanges.
                foreach (PosSaleOrder it in
                    from oo in basicInfor.PosSaleOrder where oo.salecode == lsno select oo)
                {
                    it.status = 1;
                    it.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                    it.payat = CurrentDateTime.Now;
                    posOrderId = it.id;
                }

                // The cached order for this sale code is copied into seldecOrder and then removed
                // from the in-memory list. Both failure paths add the copy back so the cache
                // matches the rolled-back database.
                PosSaleOrder posSaleOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(oo => oo.salecode == lsno).FirstOrDefault();
                if (posSaleOrder != null)
                {
                    seldecOrder = PosApi.CopyToT(posSaleOrder, new PosSaleOrder());
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(posSaleOrder);

                }

                //会员流水上传
                int PayIndex = 0;
                var localpaymenttemps = new List<HistLsPayDetailEntityInfo>();
                // Each session payment passes through PosApi.CopyToT into a new entry. The
                // filtering and upload that follow work on this list rather than on
                // CurrHistLsPayDetailEntityInfo.
                foreach (var p in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                {
                    localpaymenttemps.Add(PosApi.CopyToT(p, new HistLsPayDetailEntityInfo()));
                }
                List<PaymentTableS> paymentTableS = new List<PaymentTableS>();

                // Selects payments whose code contains HYQB or JF and whose isRenew is "0" or
                // null. For example, from CSH, HYQB with isRenew "1" and JF with isRenew null,
                // only the JF entry is uploaded at this point.
                var pays = localpaymenttemps.FindAll(p => (p.PayType.Contains("HYQB") || p.PayType.Contains("JF")) && (p.isRenew == "0" || p.isRenew == null)).ToList();

                if (pays.Count > 0)
                {
                    foreach (var histLsPayDetailEntityInfo in pays)
                    {
                        var posSalePayment = new PosSalePayment();
                        // Channel fields come from CurrReadAllOpt. When it is null, or reading it
                        // throws (for example through CurrGuide), they fall back to WPosPay and
                        // Self. The same pattern fills every payment and detail row further down.
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt != null)
                            {
                                posSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                posSalePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                // guideId is only set for a positive guide id, so rows without a
                                // guide keep the entity's default.
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                {
                                    posSalePayment.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                }                               
                            }
                            else
                            {
                                posSalePayment.PayType = (int)PayType.WPosPay;
                                posSalePayment.TransTerminal = (int)TransTerminal.Self;
                            }


                        }
                        catch (Exception ex)
                        {

                            posSalePayment.PayType = (int)PayType.WPosPay;
                            posSalePayment.TransTerminal = (int)TransTerminal.Self;
                        }
                        posSalePayment.possaleid = IDNew;
                        posSalePayment.salecode = lsno;
                        posSalePayment.pospaymentid = histLsPayDetailEntityInfo.id;
                        posSalePayment.paymentcode = histLsPayDetailEntityInfo.PayType;
                        posSalePayment.pospaymentname = histLsPayDetailEntityInfo.PayName;
                        //如果是退款的话
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            posSalePayment.amount = -1 * Math.Abs(histLsPayDetailEntityInfo.PayTotal);
                            posSalePayment.isrefund = true;
                        }
                        else
                        {
                            posSalePayment.amount = histLsPayDetailEntityInfo.PayTotal;
                            posSalePayment.isrefund = false;
                        }
                        posSalePayment.vipid = histLsPayDetailEntityInfo.VipID;
                        posSalePayment.memo = histLsPayDetailEntityInfo.Memo;
                        posSalePayment.lastupdateat = histLsPayDetailEntityInfo.LastUpdateAt;
                        posSalePayment.isbalance = histLsPayDetailEntityInfo.IsBalance;
                        posSalePayment.oldbanlance = histLsPayDetailEntityInfo.OldBalance;
                        // Converts the payment into the upload shape. PayIndex is its position
                        // among the uploaded member payments and counts 0, 1, 2 and so on.
                        var salePayeend = posSalePayment.NewPaymentTableS(PayIndex);
                        if (histLsPayDetailEntityInfo.PayType.Equals("JF"))
                        {
                            // The JF amount string is scaled by the entry's PointsFactor and
                            // formatted to two decimals. For example, an amount of "5.00" with a
                            // factor of 100 becomes "500.00".
                            salePayeend.amount = (Convert.ToDecimal(salePayeend.amount) * histLsPayDetailEntityInfo.PointsFactor).ToString("0.00");
                        }
                        paymentTableS.Add(salePayeend);

                        PayIndex++;
                    }
                    if (paymentTableS.Count > 0)
                    {
                        // timestr is shared state of the class and keeps its value between calls.
                        // Every branch below overwrites it with the current time, so the next
                        // call's upload reuses the time stored at the end of this one.
                        if (string.IsNullOrEmpty(timestr))
                        {
                            timestr = CurrentDateTime.Now.ToString("HHmmss");
                        }
                        string data = paymentTableS.ObjectToJson();
                        if (string.IsNullOrEmpty(timestr))
                        {
                            timestr = CurrentDateTime.Now.ToString("HHmmss");
                        }
                        // The glide number is the sale code followed by HHmmss. For example, sale
                        // code A001 at 14:05:09 gives A001140509. The same value is handed to the
                        // retry dialog so it resubmits under the same number.
                        string vipOperationglide = lsno + timestr;

                        string str = PosApi.UploadVipGlide(vipOperationglide, data);
                        var json = PosApi.JsonToJobject(str);
                        // The upload counts as successful only when the returned JSON has a result
                        // field equal to "SUCCESS". Anything else opens the retry dialog.
                        if (!"SUCCESS".Equals((string)json["result"]))
                        {

                            WXLog.Error("上传会员支付流水失败！");
                            // Shows a modal retry dialog carrying the glide number and payload. An
                            // OK result is treated as a successful upload and the save continues;
                            // any other result unwinds the sale.
                            var myDialog = new PaymentInfoDialog(3, false);
                            myDialog.lsno = vipOperationglide;
                            myDialog.json = data;
                            myDialog.SetInit();
                            var dr = myDialog.ShowDialog();
                            if (myDialog != null)
                                myDialog.Dispose();
                            if (dr == DialogResult.OK)
                            {
                                timestr=CurrentDateTime.Now.ToString("HHmmss");
                                WXLog.Info("上传会员支付流水成功！");
                            }
                            else
                            {
                                WXLog.Info("会员流水上传失败，取消查询！当前取消的账单号为：" + lsno);
                                // Resets the tracked orders to status 0 with nothing received.
                                // This is followed by the rollback, so these edits only affect the
                                // tracked objects; the database keeps its earlier state.
                                foreach (var it in
                                    from oo in basicInfor.PosSaleOrder where oo.salecode == lsno select oo)
                                {
                                    it.status=0;
                                    it.receivedamount = 0;
                                    it.payat = CurrentDateTime.Now;
                                }
                                seldecOrder.status = 0;
                                // Puts the cached order back with status 0 before the rollback, so
                                // the in-memory list again holds the order as unpaid.
                                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(seldecOrder);// 还原

                                // This path returns false without throwing. The catch block does
                                // not run, but the finally block still closes the connection and
                                // disposes the context.
                                basicInfor.Transaction.Rollback();

                                WXLog.Error("上传会员支付流水发生错误");

                                return false;
                            }
                            timestr = CurrentDateTime.Now.ToString("HHmmss");
                        }
                        else
                        {
                            timestr = CurrentDateTime.Now.ToString("HHmmss");
                        }
                    }
                }


                // The sale header is filled from the current trade. It is either inserted as a new
                // PosSale or, on the continuation path, only used to build the upload row.
                var sales = new List<SalesTableS>();
                PosSale posSale = new PosSale();

                //写入posWeb的pos订单表
                posSale.id = IDNew;
                posSale.salecode = lsno;
                posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                // salemode stays 0 unless sign is 2 (hang then close), which sets it to 1. For
                // sign 2, saleordercode is also set to the sale code.
                posSale.salemode = 0; //订单来源方式
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt!=null)
                    {
                        posSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                        posSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                        {
                            posSale.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                        }                       
                    }
                    else
                    {
                        posSale.PayType = (int)PayType.WPosPay;
                        posSale.TransTerminal = (int)TransTerminal.Self;
                    }

                }
                catch (Exception ex)
                {
                    posSale.PayType = (int)PayType.WPosPay;
                    posSale.TransTerminal = (int)TransTerminal.Self;
                }
                if (sign == 2)
                    posSale.salemode = 1;
                posSale.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                posSale.poscode = CurrUserLogin.PosCode.ToString();
                posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                // The gift amount is kept apart from the discount. For example, DscTotal 20 with
                // FreeTotal 5 gives discountamount 15 and giveamount 5.
                posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                posSale.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                posSale.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                posSale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                // isScore copies the member type's tosavepoints as text. It falls back to "0" when
                // the trade has no member type.
                if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                {
                    posSale.isScore = CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString();
                }
                else
                    posSale.isScore = "0";
                posSale.servicefee = 0;
                if (sign == 2)
                    posSale.saleordercode = lsno;
                posSale.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                posSale.des = CurrUserLogin.CurrSaleTradeInfo.Des;
                posSale.retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                posSale.orderattendant = 1;
                posSale.serviceattendant = 1;
                posSale.tableopenat = CurrUserLogin.CurrSaleTradeInfo.TableopenAt;
                posSale.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                posSale.openattendant = 0;
                posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                posSale.checkoutat = CurrentDateTime.Now;
                posSale.promotionid = 1;
                posSale.remark = CurrUserLogin.Description;
                posSale.isrefund = false;
                posSale.posOrderid = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                // isrefund starts false and becomes true only in refund mode. The same Mstep test
                // marks payments and detail rows further down.
                if (CurrUserLogin.Mstep == "退货")
                {
                    posSale.isrefund = true;
                }
                posSale.orderstatus = (int)SaleOrderStatus.Fulfilled;
                posSale.payat = CurrentDateTime.Now;
                posSale.createat = CurrentDateTime.Now;
                posSale.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;
                posSale.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;
                #region 订单表操作
                // Continuation path: the existing PosSale and PosSaleOrder rows for this sale code
                // are updated instead of a new sale being inserted. totalamount becomes Total plus
                // PayedTotal. Received and change amounts are added to the stored values; for
                // example, a stored received 100 plus TotalPay 40 gives 140.
                if (isXudan)
                {
                    var posSaleee = basicInfor.PosSale.Where(oo => oo.salecode == lsno).ToList().FirstOrDefault();
                    var row = basicInfor.PosSaleOrder.Where(oo => oo.salecode == lsno).ToList().FirstOrDefault();
                    posSaleee.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal;
                    posSaleee.receivedamount = posSaleee.receivedamount + CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                    posSaleee.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    posSaleee.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    posSaleee.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                    posSaleee.xudanNum = 1;
                    posSaleee.lastsyncat = null;
                    posSaleee.changeamount = posSaleee.changeamount + CurrUserLogin.CurrSaleTradeInfo.Change;
                    // The upload header mirrors the accumulated totals of the stored sale rather
                    // than only this payment's figures.
                    posSale.totalamount = posSaleee.totalamount;
                    posSale.receivedamount = posSaleee.receivedamount;
                    posSale.discountamount = posSaleee.discountamount;
                    posSale.giveamount = posSaleee.giveamount;
                    posSaleee.payat = CurrentDateTime.Now;
                    posSale.truncamount = posSaleee.truncamount;
                    // From here on, detail and payment rows attach to the existing sale's id
                    // instead of the new Guid.
                    IDNew = posSaleee.id;
                    posSale.id = posSaleee.id;
                    row.totalamount = posSaleee.totalamount;
                    row.receivedamount = posSaleee.receivedamount;
                    row.status = 1;
                    posSale.changeamount = 1;
                    posSale.vipid = posSaleee.vipid;
                    // Writes the updated sale and order within the transaction. posSale itself is
                    // never inserted on this path; it only feeds the upload row built after this
                    // section.
                    basicInfor.SubmitChanges();

                }
                else
                {
                    // For sign 0 or 2, an order row must exist. If none is stored, a copy of the
                    // sale header is inserted as a paid order with the member phone; otherwise
                    // only the totals of the existing row are refreshed.
                    if (sign == 0 || sign == 2)
                    {
                        var row = basicInfor.PosSaleOrder.Where(oo => oo.salecode == lsno).ToList().FirstOrDefault();
                        if (row == null)
                        {
                            PosSaleOrder newOrder = PosApi.CopyToT(posSale, new PosSaleOrder());
                            newOrder.status = 1;
                            newOrder.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                            newOrder.payat = CurrentDateTime.Now;
                            newOrder.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                            {
                                newOrder.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                            }
                            basicInfor.PosSaleOrder.InsertOnSubmit(newOrder);
                        }
                        else
                        {
                            row.totalamount = posSale.totalamount;
                            row.receivedamount = posSale.receivedamount;
                            row.discountamount = posSale.discountamount;
                        }
                    }
                    else
                    {
                        // For any sign other than 0 or 2, an existing order gets the full set of
                        // header fields and status 1. Its id becomes the sale id so the new
                        // PosSale and its details share it. When no order exists, a new paid order
                        // is inserted from the header.
                        var rows = (basicInfor.PosSaleOrder.Where(oo => oo.salecode == posSale.salecode).ToList());
                        if (rows.Count > 0)
                        {
                            var row = rows.FirstOrDefault();
                            if (row != null)
                            {
                                row.totalamount = posSale.totalamount;
                                row.discountamount = posSale.discountamount;
                                row.giveamount = posSale.giveamount;
                                row.truncamount = posSale.truncamount;
                                row.isfreeofcharge = posSale.isfreeofcharge;
                                row.changeamount = posSale.changeamount;
                                row.des = posSale.des;
                                row.retreatreason = posSale.retreatreason;
                                row.tableid = posSale.tableid;
                                row.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                if (posSale.posOrderid != null)
                                {
                                    row.posOrderid = posSale.posOrderid;
                                }
                                row.status = 1;
                                row.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                                IDNew = row.id;
                                posSale.id = row.id;
                                basicInfor.SubmitChanges();
                            }
                        }
                        else
                        {
                            PosSaleOrder newOrder = PosApi.CopyToT(posSale, new PosSaleOrder());
                            newOrder.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                            newOrder.status = 1;
                            basicInfor.PosSaleOrder.InsertOnSubmit(newOrder);
                        }
                    }
                    // Outside the continuation path, the header is always queued as a new PosSale.
                    // It is written at the next SubmitChanges.
                    basicInfor.PosSale.InsertOnSubmit(posSale);
                }
                #endregion

                // The header's upload row is created once here. Its saleCode is copied onto every
                // detail upload row so they all reference the same sale.
                SalesTableS salesTableS = posSale.NewSalesTableS();
                sales.Add(salesTableS);
                posSaleweb.Sale = sales;

                #region 保存流水交易明细

                var saleDetail = new List<SaleDetailTableS>();
                var indext = 0;
                // Holds the part of AutoDscTotal not yet given to an item. Each item takes a share
                // in list order until nothing is left.
                decimal dscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                #region 组织SaleDetail
                // Items flagged IsDel are skipped without advancing indext. indext is therefore
                // the 1-based position among kept items, and a package's component rows reuse
                // their parent's index.
                foreach (RetailProdInfo p in retailProdInfos)
                {
                    //不操作商品
                    if (p.IsDel == true) { continue; };
                    indext++;
                    //组织SaleDetail
                    var posSaleDetail = new PosSaleDetail();
                    posSaleDetail.saleid = IDNew;
                    posSaleDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                    posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                    posSaleDetail.lastupdateat = CurrentDateTime.Now;
                    try
                    {
                        if (CurrUserLogin.CurrReadAllOpt != null)
                        {
                            posSaleDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                            posSaleDetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                            {
                                posSaleDetail.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                            }                           
                        }
                        else
                        {
                            posSaleDetail.PayType = (int)PayType.WPosPay;
                            posSaleDetail.TransTerminal = (int)TransTerminal.Self;
                        }

                    }
                    catch (Exception ex)
                    {

                        posSaleDetail.PayType = (int)PayType.WPosPay;
                        posSaleDetail.TransTerminal = (int)TransTerminal.Self;
                    }
                    int goodsid = p.GoodsId;
                    // For stock, a variant item (parentid not 0) is mapped to its parent when the
                    // parent exists with goodstypeid 1. Otherwise the item's own id is used.
                    Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(aa => aa.id == p.GoodsId).FirstOrDefault();
                    if (goods != null)
                    {
                        if (goods.parentid == 0)
                        {
                            goodsid = p.GoodsId;
                        }
                        else
                        {
                            // Where never returns null. If no matching parent exists, the
                            // item's own id is kept.
                            var query = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(aa => aa.id == goods.parentid && aa.goodstypeid == 1);
                            if (query.FirstOrDefault() != null)
                            {
                                goodsid = query.FirstOrDefault().id;
                            }
                        }

                    }
                    //条码商品(修改对应库存 ）
                    var stackMatches = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(a => a.goodscode == p.BarCode);
                    var cachedStack = stackMatches.FirstOrDefault();
                    if (null != cachedStack)
                    {
                        PosStackSell psl = basicInfor.PosStackSell.Where(a => a.goodsid == goodsid).FirstOrDefault();
                        if (null != psl)
                        {
                            psl.quantity = cachedStack.quantity - cachedStack.lockquantity;
                            psl.lockquantity = 0;
                            basicInfor.SubmitChanges();
                            cachedStack.quantity = psl.quantity;
                            cachedStack.lockquantity = psl.lockquantity;
                        }
                    }
                    // A package line stores its own id as packageid and 0 as goodsid. Its
                    // components get their own rows further down, linked by the shared
                    // DetailLocalCode.
                    if (p.IsPackage)
                    {
                        var detailLocalCode = Guid.NewGuid().ToString();
                        var localid = Guid.NewGuid().ToString();
                        posSaleDetail.packageid = p.GoodsId;
                        posSaleDetail.goodsid = 0;
                        posSaleDetail.ispackage = true;
                        posSaleDetail.isprinted = false;
                        posSaleDetail.promotionid = p.PromotionId;
                        posSaleDetail.quantity = p.Quantity;
                        posSaleDetail.saleprice = p.SalePrice;
                        posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                        // The sibling is an item whose GoodsId equals this item's PackageId and
                        // whose PackageId equals this item's GoodsId. If this item or that sibling
                        // has Status 2, the stored SalePriceActual is kept unchanged.
                        var retailProdInfo = retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.PackageId == p.GoodsId).FirstOrDefault();
                        if (p.Status == 2 || retailProdInfo != null && retailProdInfo.Status == 2)
                        {
                            posSaleDetail.salepriceactual = p.SalePriceActual;
                        }
                        else if (!string.IsNullOrEmpty(posSale.posOrderid))
                        {
                            if (posSale.vipid > 0 && p.PromotionId <= 0)
                            {
                                posSaleDetail.salepriceactual = p.SalePriceActual;
                            }
                            else
                            {
                                posSaleDetail.salepriceactual =
                                    (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                            }
                        }
                        else if (p.PromotionType == 6)
                        {
                            posSaleDetail.salepriceactual =
                                    (p.Quantity * p.SalePrice * p.DscRate / 100 - p.DscZhengDan - p.DscTran) / p.Quantity;
                        }
                        else
                        {
                            posSaleDetail.salepriceactual =
                                 (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                        }
                        posSaleDetail.datailname = p.GoodsName;
                        posSaleDetail.isfreeofcharge = p.IsFree;
                        posSaleDetail.DetailLocalCode = detailLocalCode;
                        posSaleDetail.localid = localid;
                        posSaleDetail.createat = CurrentDateTime.Now;

                        posSaleDetail.issupply = p.IsSupply;
                        posSaleDetail.promotiontype = p.PromotionType;
                        posSaleDetail.VipDscPrice = p.VipDscPrice;
                        posSaleDetail.DscRate = p.DscRate;
                        // A free item has all amounts set to zero. Otherwise received is the total
                        // less VIP, MljTotal, rate, DscZhengDan and DscTran discounts. For
                        // example, 2 × 55 = 110, less 10 rate, 10 MljTotal, 4 and 6, gives 80.
                        if (p.IsFree)
                        {
                            posSaleDetail.totalamount = 0;
                            posSaleDetail.receivedamount = 0;
                            posSaleDetail.salepriceactual = 0;
                        }
                        else
                        {
                            posSaleDetail.totalamount = posSaleDetail.quantity * posSaleDetail.primeSaleprice;
                            posSaleDetail.receivedamount = posSaleDetail.totalamount - p.Quantity * p.VipDscPrice - p.MljTotal - p.Quantity * p.SalePrice * (100 - p.DscRate) / 100 - p.DscZhengDan - p.DscTran;
                        }
                        decimal tempDscTotal = 0;
                        // A list of exactly one item takes the whole remaining AutoDscTotal.
                        // Otherwise the item takes at most its line value, quantity × actual
                        // price. For example, 0.7 remaining against 2 × 35 = 70 is taken in full,
                        // while 100 remaining would take 70 and leave 30. Count includes deleted
                        // items, and a negative remainder is always taken whole.
                        if (Math.Abs(dscTotal) > 0)
                        {
                            tempDscTotal = retailProdInfos.Count == 1 ? dscTotal :
                                          (dscTotal > posSaleDetail.quantity * posSaleDetail.salepriceactual ? Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.salepriceactual) : dscTotal);
                            dscTotal = dscTotal - tempDscTotal;
                        }
                        posSaleDetail.cashierdiscount = p.DscTran + p.DscZhengDan + p.MljTotal + tempDscTotal;
                        // The share is spread per unit and taken off received. Continuing the
                        // example, 0.7 / 2 reduces the actual price from 35 to 34.65, and received
                        // goes from 80 to 79.3.
                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - tempDscTotal / p.Quantity;
                        posSaleDetail.receivedamount = posSaleDetail.receivedamount - tempDscTotal;
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            posSaleDetail.isrefund = true;
                        }
                        else
                        {
                            posSaleDetail.isrefund = p.IsRefund;
                        }

                        posSaleDetail.freereason = p.FreeReasonString;
                        if (p.IsFree)
                        {
                            posSaleDetail.discountamount = 0;
                        }
                        else
                        {
                            // The discount adds the absolute VIP discount, the cashier discount
                            // and the rate discount. The rate part uses saleprice while it still
                            // holds SalePrice; saleprice becomes PrimeSalePrice only after this
                            // line.
                            posSaleDetail.discountamount = Math.Abs(Convert.ToDecimal(posSaleDetail.VipDscPrice * posSaleDetail.quantity)) + Convert.ToDecimal(posSaleDetail.cashierdiscount) + Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                        }
                        posSaleDetail.saleprice = p.PrimeSalePrice;
                        // On the continuation path, only items with Status 1 are new: they get
                        // isRenew "0" and are saved to the order detail, while the others get "1"
                        // and are not saved again. Outside continuation, every item gets "1" and
                        // is saved.
                        if (isXudan)
                        {
                            if (p.Status == 1)
                            {
                                posSaleDetail.isRenew = "0";
                                SaveOrderDetail(posSaleDetail, p, basicInfor, true, posOrderId, 0, p.RetailLocalId);
                            }
                            else
                            {
                                posSaleDetail.isRenew = "1";
                            }
                        }
                        else
                        {
                            posSaleDetail.isRenew = "1";
                            SaveOrderDetail(posSaleDetail, p, basicInfor, true, posOrderId, 0, p.RetailLocalId);
                        }

                        // Items with Status 2 get no new PosSaleDetail row. They still take part
                        // in the upload and the discount share.
                        if (p.Status != 2)
                            basicInfor.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                        // An upload row is built for every item outside continuation, and only for
                        // new items (isRenew "0") on the continuation path.
                        if (!isXudan || (isXudan && (posSaleDetail.isRenew).Equals("0")))
                        {
                            SaleDetailTableS saleDtail = posSaleDetail.NewSaleDetial(indext, false, false);
                            saleDtail.salePrice = p.PrimeSalePrice;
                            saleDtail.saleCode = salesTableS.saleCode;
                            saleDtail.discountAmount = Convert.ToDecimal(posSaleDetail.discountamount);
                            // For a top-level package row (no parentpackagid), specAmount sums
                            // flavor_price over items whose GoodsId equals this item's PackageId
                            // and that are packages, or is 0 when there are none. Other rows use
                            // their own flavorprice. totalAmount adds it to prime price ×
                            // quantity.
                            saleDtail.specAmount = posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null
                                ? (retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.IsPackage == true).
                            FirstOrDefault() != null ? Convert.ToDecimal(retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.IsPackage == true).
                            Sum(p2 => p2.flavor_price)) : 0)
                                : Convert.ToDecimal(posSaleDetail.flavorprice);
                            saleDtail.totalAmount = posSaleDetail.primeSaleprice * posSaleDetail.quantity + saleDtail.specAmount;

                            saleDetail.Add(saleDtail);
                        }

                        // 订单包含商品详情
                        if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                        {
                            decimal jianAmount = 0, jianReceivedAmount = 0;
                            // allSalePrice is the catalogue value of one package, Σ Amount ×
                            // SalePrice over its components. The package's price and received
                            // amount are split across components in proportion to each component's
                            // SalePrice.
                            decimal allSalePrice = Convert.ToDecimal(p.GoodTemps.Sum(oo => oo.Amount * oo.SalePrice));
                            foreach (GoodTemp g in p.GoodTemps)
                            {
                                PosSaleDetail saledetail = new PosSaleDetail();
                                saledetail.saleid = IDNew;
                                saledetail.goodsid = g.Id;
                                saledetail.quantity = g.Amount;//商品数量
                                saledetail.totalamount = 0;
                                saledetail.primeSaleprice = 0;
                                saledetail.isfreeofcharge = posSaleDetail.isfreeofcharge;
                                saledetail.datailname = g.ProdName;
                                saledetail.ispackage = true;
                                saledetail.packageid = p.GoodsId;   //父包含此商品的id
                                saledetail.parentpackagid = p.GoodsId;
                                saledetail.DetailLocalCode = detailLocalCode;
                                saledetail.localid = Guid.NewGuid().ToString();
                                saledetail.issupply = p.IsSupply;
                                saledetail.isfreeofcharge = false;
                                saledetail.lastupdateat = CurrentDateTime.Now;
                                saledetail.createat = CurrentDateTime.Now;
                                saledetail.promotiontype = g.PromotionType;
                                saledetail.DscRate = g.DscRate;
                                saledetail.isrefund = posSaleDetail.isrefund;
                                saledetail.promotionid = g.PosPromotionId;
                                try
                                {
                                    if (CurrUserLogin.CurrReadAllOpt != null)
                                    {
                                        saledetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                        saledetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                        {
                                            saledetail.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                        }
                                    }
                                    else
                                    {
                                        saledetail.PayType = (int)PayType.WPosPay;
                                        saledetail.TransTerminal = (int)TransTerminal.Self;
                                    }

                                }
                                catch (Exception ex)
                                {

                                    saledetail.PayType = (int)PayType.WPosPay;
                                    saledetail.TransTerminal = (int)TransTerminal.Self;
                                }
                                saledetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                saledetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                // The per-unit actual price is the component's SalePrice share of
                                // the package's received amount per unit, plus the flavour term,
                                // floored to cents. For example, components priced 30 and 20
                                // (total 50) with package received 79.3 for quantity 2 (39.65
                                // each) give 23.79 and 15.86.
                                saledetail.packagerealprice = Math.Floor(((allSalePrice != 0 ?
                                    (Convert.ToDecimal(g.SalePrice / allSalePrice * Convert.ToDecimal(posSaleDetail.receivedamount / posSaleDetail.quantity)) +
                                              (Convert.ToDecimal(saledetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * posSaleDetail.quantity)))) :
                                              (Convert.ToDecimal(saledetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * posSaleDetail.quantity))))) * 100) / 100;
                                // The list price is the same share of the package's prime price,
                                // floored to cents. With a prime price of 55, the components
                                // priced 30 and 20 get 33 and 22.
                                saledetail.saleprice = Math.Floor((allSalePrice != 0 ?
                                    Convert.ToDecimal(g.SalePrice / allSalePrice) * Convert.ToDecimal(posSaleDetail.primeSaleprice) :
                                    Convert.ToDecimal(saledetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * posSaleDetail.quantity))) * 100) / 100;
                                // Amounts scale by component Amount and package quantity. For
                                // example, 23.79 × 1 × 2 gives received 47.58, and 33 × 1 × 2
                                // gives total 66.
                                saledetail.receivedamount = Convert.ToDecimal(saledetail.packagerealprice) * g.Amount * posSaleDetail.quantity;
                                saledetail.totalamount = Convert.ToDecimal(saledetail.saleprice) * g.Amount * posSaleDetail.quantity;
                                saledetail.salepriceactual = saledetail.packagerealprice;
                                if (posSaleDetail.isfreeofcharge == true)
                                {
                                    saledetail.discountamount = 0;
                                }
                                else
                                {
                                    // A non-free component's discount is (list price - actual
                                    // price) × component quantity × package quantity. Example: (33
                                    // - 23.79) × 1 × 2 = 18.42.
                                    saledetail.discountamount = (saledetail.saleprice - saledetail.salepriceactual) * saledetail.quantity * posSaleDetail.quantity;
                                }
                                if (isXudan)
                                {
                                    if (p.Status == 1)
                                    {
                                        saledetail.isRenew = "0";
                                    }
                                    else
                                    {
                                        saledetail.isRenew = "1";
                                    }
                                }
                                else
                                {
                                    saledetail.isRenew = "1";

                                }

                                // New components (Status 1) are saved to the order detail
                                // directly. Otherwise a copy is saved as a package detail under
                                // the last cached order detail. On the continuation path that
                                // copy's saleid is replaced by saleCode.
                                if (p.Status == 1)
                                {
                                    SaveOrderDetail(saledetail, p, basicInfor, true, posOrderId, 0, g.RetailLocalId);
                                }
                                else
                                {
                                    var pssaledetail = PosApi.CopyToT(saledetail, new PosSaleDetail());
                                    if (isXudan)
                                    {
                                        pssaledetail.saleid = saleCode;
                                    }
                                    var eOrder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.LastOrDefault();
                                    SavePackageDetailOrderDetail(pssaledetail, eOrder, basicInfor, 0, false, 0, g.RetailLocalId);
                                }
                                #region 修改商品口味值

                                var goodsspces = new List<GoodsSpec>();
                                // Flavour specs come from the first item in the list whose GoodsId
                                // equals this component's id. Each spec row links to the component
                                // by its id and localid.
                                if (retailProdInfos.FindAll(m => m.GoodsId == g.Id).FirstOrDefault() != null)
                                {
                                    var specs = retailProdInfos.FindAll(m => m.GoodsId == g.Id).FirstOrDefault().GoodsSpecs;
                                    if (specs != null)
                                    {
                                        goodsspces = specs.ToList();
                                    }

                                    foreach (var goodsspec in goodsspces)
                                    {
                                        PosSaleGoodsSpec psGoodsSpec = new PosSaleGoodsSpec();
                                        psGoodsSpec.saledetailid = saledetail.id;
                                        psGoodsSpec.goodsspectype = goodsspec.id;
                                        psGoodsSpec.goodsspecdescription = goodsspec.goodsspectype;
                                        psGoodsSpec.price = Convert.ToDecimal(goodsspec.price);
                                        psGoodsSpec.saledetaillocalid = saledetail.localid;
                                        basicInfor.PosSaleGoodsSpec.InsertOnSubmit(psGoodsSpec);
                                    }
                                }
                                #endregion
                                // The component row is submitted immediately inside the
                                // transaction. This lets the database query further down find it
                                // by goods id, package id, sale id and DetailLocalCode.
                                if (p.Status != 2)
                                {
                                    basicInfor.PosSaleDetail.InsertOnSubmit(saledetail);
                                    basicInfor.SubmitChanges();
                                }

                                if (!isXudan || (isXudan && (posSaleDetail.isRenew).Equals("0")))
                                {
                                    // Component upload quantities are multiplied by the package
                                    // quantity. The running jianAmount and jianReceivedAmount
                                    // total what the rounded shares add up to. The package-level
                                    // remainder is measured against those totals.
                                    SaleDetailTableS saleDtail2 = saledetail.NewSaleDetial(indext, false, false);
                                    saleDtail2.quantity = saleDtail2.quantity * posSaleDetail.quantity;
                                    saleDtail2.saleCode = salesTableS.saleCode;

                                    jianAmount += saleDtail2.salePrice * saleDtail2.quantity;
                                    jianReceivedAmount += saleDtail2.salePriceActual * saleDtail2.quantity;

                                    saleDtail2.specAmount = posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null
                                ? (retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.IsPackage == true).
                                FirstOrDefault() != null ? Convert.ToDecimal(retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.IsPackage == true).
                                Sum(p2 => p2.flavor_price * p2.Quantity)) : 0)
                                : Convert.ToDecimal(posSaleDetail.flavorprice);
                                    saleDtail2.receivedAmount = Convert.ToDecimal(saledetail.receivedamount);
                                    saleDtail2.discountAmount = Convert.ToDecimal(saledetail.discountamount);
                                    saleDtail2.totalAmount = Convert.ToDecimal(saledetail.totalamount);
                                    saleDtail2.RetailLocalId = p.DetailLocalCode;
                                    saleDetail.Add(saleDtail2);
                                }

                            }

                            // Remainders left by the cent flooring. For example, received 50 split
                            // equally over three components gives 16.66 each, which totals 49.98
                            // and leaves 0.02; list prices are handled the same way.
                            var salePriceActualValue = Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.primeSaleprice) - jianAmount;
                            var receivedAmountValue = Convert.ToDecimal(posSaleDetail.receivedamount) - jianReceivedAmount;

                            if ((salePriceActualValue != 0 || receivedAmountValue != 0) && (saleDetail != null && saleDetail.Count > 0)
                                && saleDetail.Exists(v => v.goodsId != 0 && p.GoodTemps.Any(t => t.Id == v.goodsId)))
                            {
                                // Only upload rows whose goods id is one of this menu's
                                // components are considered. When there are none, this block is
                                // skipped.
                                int maxId = saleDetail.FindAll(v => v.goodsId != 0 && p.GoodTemps.Any(t => t.Id == v.goodsId)).ToList().Max(v => v.goodsId);
                                decimal packageQuantity = saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().quantity;

                                SaleDetailTableS maxIddetail = saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault();
                                // The remainder is spread per unit over that row's quantity.
                                // Continuing the example, 16.66 + 0.02 / 1 gives an actual price
                                // of 16.68. Totals are rebuilt from the adjusted prices, and a
                                // free row keeps zero received and discount.
                                decimal salePrice = maxIddetail.salePrice = (maxIddetail.salePrice + salePriceActualValue / packageQuantity);

                                SaleDetailTableS maxIddetail1 = saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault();
                                decimal salePriceActual = maxIddetail1.salePriceActual = (maxIddetail1.salePriceActual + receivedAmountValue / packageQuantity);

                                saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().totalAmount = salePrice * packageQuantity;
                                decimal receivedAmount = 0, discountAmount = 0;
                                if (saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().isFreeOfCharge == 1)
                                {
                                    saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().discountAmount = discountAmount = 0;
                                    saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().receivedAmount = receivedAmount = 0;
                                }
                                else
                                {
                                    saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().receivedAmount = receivedAmount = salePriceActual * packageQuantity;
                                    saleDetail.FindAll(m => m.goodsId == maxId).FirstOrDefault().discountAmount = discountAmount = (salePrice - salePriceActual) * packageQuantity;
                                }

                                // Mirrors the adjusted prices onto the stored component row found
                                // by goods id, package id, sale id and DetailLocalCode. The change
                                // is written at the final SubmitChanges.
                                var query = basicInfor.PosSaleDetail.Where(a => a.goodsid == maxId && a.packageid == posSaleDetail.packageid
                                    && a.saleid == IDNew && a.DetailLocalCode == detailLocalCode);
                                var singalGooDetail = query.FirstOrDefault();
                                if (singalGooDetail != null)
                                {
                                    singalGooDetail.packagerealprice = salePriceActual;
                                    singalGooDetail.saleprice = salePrice;
                                    singalGooDetail.totalamount = salePrice * packageQuantity;
                                    singalGooDetail.receivedamount = receivedAmount;
                                    singalGooDetail.discountamount = discountAmount;
                                }

                            }
                        }
                    }
                    else if (p.IsPackageRetail == false)
                    {
                        posSaleDetail.packageid = 0;
                        posSaleDetail.goodsid = p.GoodsId;
                        posSaleDetail.ispackage = false;
                        posSaleDetail.isprinted = false;
                        posSaleDetail.promotionid = p.PromotionId;
                        posSaleDetail.quantity = p.Quantity;
                        posSaleDetail.saleprice = p.SalePrice;
                        posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                        posSaleDetail.localid = Guid.NewGuid().ToString();

                        posSaleDetail.issupply = p.IsSupply;
                        posSaleDetail.VipDscPrice = p.VipDscPrice;
                        posSaleDetail.freegoodsid = p.FreeGoodsId;
                        posSaleDetail.des = p.Description;
                        posSaleDetail.promotiontype = p.PromotionType;
                        posSaleDetail.DscRate = p.DscRate;
                        // Because p.IsPackage is false here, the lookup reduces to the same
                        // sibling test as for packages: GoodsId equals this PackageId and
                        // PackageId equals this GoodsId.
                        var retailProdInfo = retailProdInfos.FindAll(m =>
                                    p.IsPackage == true ? m.GoodsId == p.GoodsId : m.GoodsId == p.PackageId && m.PackageId == p.GoodsId).FirstOrDefault();
                        if (p.Status == 2 || retailProdInfo != null && retailProdInfo.Status == 2)
                        {
                            posSaleDetail.salepriceactual = p.SalePriceActual;
                        }
                        else if (!string.IsNullOrEmpty(posSale.posOrderid))
                        {
                            if (posSale.vipid > 0 && p.PromotionId <= 0)
                            {
                                posSaleDetail.salepriceactual = p.SalePriceActual;
                            }
                            else
                            {
                                posSaleDetail.salepriceactual =
                                    (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                            }
                        }
                        else if (p.PromotionType == 6)
                        {
                            posSaleDetail.salepriceactual =
                                    (p.Quantity * p.SalePrice * p.DscRate / 100 - p.DscZhengDan - p.DscTran) / p.Quantity;
                        }
                        else if (!string.IsNullOrEmpty(posSaleDetail.des) && posSaleDetail.des.Equals("单品促销"))
                        {
                            posSaleDetail.salepriceactual =
                                (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscTotal - p.DscZhengDan) / p.Quantity;
                        }
                        else
                        {
                            posSaleDetail.salepriceactual =
                                 (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                        }
                        posSaleDetail.datailname = p.GoodsName;
                        posSaleDetail.isfreeofcharge = p.IsFree;
                        posSaleDetail.localid = Guid.NewGuid().ToString();
                        if (p.IsFree)
                        {
                            posSaleDetail.totalamount = 0;
                            posSaleDetail.receivedamount = 0;
                            posSaleDetail.salepriceactual = 0;
                        }
                        else
                        {
                            posSaleDetail.totalamount = posSaleDetail.quantity * posSaleDetail.primeSaleprice;
                            posSaleDetail.receivedamount = posSaleDetail.totalamount - p.DscTran - p.Quantity * p.VipDscPrice - p.MljTotal - p.Quantity * p.SalePrice * (100 - p.DscRate) / 100 - p.DscZhengDan;
                        }
                        decimal tempDscTotal = 0;
                        if (Math.Abs(dscTotal) > 0)
                        {
                            tempDscTotal = retailProdInfos.Count == 1 ? dscTotal :
                                          (dscTotal > posSaleDetail.quantity * posSaleDetail.salepriceactual ? Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.salepriceactual) : dscTotal);
                            dscTotal = dscTotal - tempDscTotal;
                        }
                        // Unlike the package branch, MljTotal is left out of cashierdiscount here.
                        // It is added separately to discountamount and to cashierdiscount just
                        // before the upload row is built, so both branches end with the same
                        // totals.
                        posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - tempDscTotal / posSaleDetail.quantity;
                        posSaleDetail.cashierdiscount = p.DscTran + p.DscZhengDan + tempDscTotal;

                        posSaleDetail.receivedamount = posSaleDetail.receivedamount - tempDscTotal;
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            posSaleDetail.isrefund = true;
                        }
                        else
                        {
                            posSaleDetail.isrefund = p.IsRefund;
                        }

                        if (isXudan)
                        {
                            if (p.Status == 1)
                            {
                                posSaleDetail.isRenew = "0";
                            }
                            else
                            {
                                posSaleDetail.isRenew = "1";
                            }
                        }
                        else
                        {
                            posSaleDetail.isRenew = "1";
                        }

                        posSaleDetail.freereason = p.FreeReasonString;
                        posSaleDetail.createat = CurrentDateTime.Now;
                        if (p.IsFree)
                        {
                            posSaleDetail.discountamount = 0;
                        }
                        else
                        {
                            posSaleDetail.discountamount = Math.Abs(Convert.ToDecimal(posSaleDetail.VipDscPrice * posSaleDetail.quantity)) + Convert.ToDecimal(posSaleDetail.cashierdiscount) + p.MljTotal + Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                        }
                        // A new item (Status 1) is saved to the order detail as is. Otherwise a
                        // copy is saved, with its saleid replaced by saleCode on the continuation
                        // path, so the row queued for PosSaleDetail keeps IDNew.
                        if (p.Status == 1)
                        {
                            SaveOrderDetail(posSaleDetail, p, basicInfor, true, posOrderId, 0, p.RetailLocalId);
                        }
                        else
                        {
                            var pssaledetail1 = PosApi.CopyToT(posSaleDetail, new PosSaleDetail());
                            if (isXudan)
                            {
                                pssaledetail1.saleid = saleCode;
                            }
                            SaveOrderDetail(pssaledetail1, p, basicInfor, true, posOrderId, 0, p.RetailLocalId);
                        }

                        #region 修改商品口味值

                        if (p.GoodsSpecs != null)
                        {
                            foreach (var goodsspec in p.GoodsSpecs)
                            {
                                PosSaleGoodsSpec psGoodsSpec = new PosSaleGoodsSpec();
                                psGoodsSpec.saledetailid = posSaleDetail.id;
                                psGoodsSpec.goodsspectype = goodsspec.id;
                                psGoodsSpec.goodsspecdescription = goodsspec.goodsspectype;
                                psGoodsSpec.price = Convert.ToDecimal(goodsspec.price);
                                psGoodsSpec.saledetaillocalid = posSaleDetail.localid;
                                basicInfor.PosSaleGoodsSpec.InsertOnSubmit(psGoodsSpec);
                            }
                        }
                        #endregion
                        if (p.Status != 2)
                            basicInfor.PosSaleDetail.InsertOnSubmit(posSaleDetail);

                        if (!isXudan || (isXudan && (posSaleDetail.isRenew).Equals("0")))
                        {
                            // MljTotal is added to cashierdiscount here so the upload row built
                            // from this detail carries the full cashier discount.
                            posSaleDetail.cashierdiscount = posSaleDetail.cashierdiscount + p.MljTotal;
                            SaleDetailTableS saleDetailTableS = posSaleDetail.NewSaleDetial(indext, false, false);
                            saleDetailTableS.salePrice = posSaleDetail.primeSaleprice;
                            saleDetailTableS.saleCode = salesTableS.saleCode;
                            saleDetailTableS.discountAmount = Convert.ToDecimal(posSaleDetail.discountamount);
                            saleDetailTableS.specAmount = posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null
                                ? (retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.IsPackage == true).
                                FirstOrDefault() != null ? Convert.ToDecimal(retailProdInfos.FindAll(m => m.GoodsId == p.PackageId && m.IsPackage == true).
                                Sum(p2 => p2.flavor_price)) : 0)
                                : Convert.ToDecimal(posSaleDetail.flavorprice);
                            saleDetailTableS.totalAmount = posSaleDetail.primeSaleprice * posSaleDetail.quantity + saleDetailTableS.specAmount;
                            // A missing member id is sent as 0 and a missing cashier as -999. The
                            // memo carries the return reason for refunded lines, or the free
                            // reason for free lines.
                            saleDetailTableS.vip_id = posSaleDetail.vipid != null ? posSaleDetail.vipid.Value : 0;  // 会员ID
                            saleDetailTableS.cashier = posSaleDetail.cashier != null ? posSaleDetail.cashier.Value : -999;
                            if (posSaleDetail.isrefund == true)
                            {
                                saleDetailTableS.memo = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                            }
                            else if (posSaleDetail.isfreeofcharge == true)
                            {
                                saleDetailTableS.memo = p.FreeReasonString;
                            }
                            saleDetail.Add(saleDetailTableS);
                        }
                    }
                }
                #endregion

                #region 更新临时单状态(暂时处理)
                // Runs inside the same transaction before the payments are recorded. Its writes
                // are committed or rolled back together with the sale.
                ChangeDetailStatus(lsno, basicInfor);
                posSaleweb.SaleDetail = saleDetail;
                #endregion
                #endregion

                var salePayment = new List<SalesAndPaymentTableS>();

                #region 支付信息处理

                // index numbers only the JF and HYQB upload rows and starts again at 0. firstFound
                // uses -999 to mean the change entry has not been looked up yet.
                int index = 0;
                decimal firstFound = -999;
                foreach (HistLsPayDetailEntityInfo oper in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                {
                    var posSalePayment = new PosSalePayment();
                    try
                    {
                        if (CurrUserLogin.CurrReadAllOpt != null)
                        {
                            posSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                            posSalePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                            {
                                posSalePayment.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                            }                           
                        }
                        else
                        {
                            posSalePayment.PayType = (int)PayType.WPosPay;
                            posSalePayment.TransTerminal = (int)TransTerminal.Self;
                        }

                    }
                    catch (Exception ex)
                    {

                        posSalePayment.PayType = (int)PayType.WPosPay;
                        posSalePayment.TransTerminal = (int)TransTerminal.Self;
                    }
                    // A payment that already has a local id keeps it, so it matches its stored
                    // row. Otherwise a new Guid is assigned.
                    if (string.IsNullOrEmpty(oper.nLocadId))
                    {
                        posSalePayment.localid = Guid.NewGuid().ToString();
                    }
                    else
                    {
                        posSalePayment.localid = oper.nLocadId;
                    }
                    posSalePayment.possaleid = IDNew;
                    posSalePayment.salecode = lsno;
                    posSalePayment.isRenew = "1";
                    posSalePayment.pospaymentid = oper.id;
                    posSalePayment.paymentcode = oper.PayType;
                    posSalePayment.pospaymentname = oper.PayName;
                    posSalePayment.isscore = oper.IsScore ? 1 : 0;
                    if (oper.IsByHand)
                    {
                        posSalePayment.isManualMark = 1;
                    }
                    //如果是退款的话或者是代用券的话（因为这个支付类型为负数）
                    if (CurrUserLogin.Mstep == "退货" || (oper.IsBalance == true && oper.PayName.Contains("ZDY")))
                    {
                        posSalePayment.amount = -1 * Math.Abs(oper.PayTotal);
                        posSalePayment.isrefund = true;
                    }
                    else
                    {
                        posSalePayment.amount = oper.PayTotal;
                        posSalePayment.isrefund = false;
                    }
                    posSalePayment.vipid = oper.VipID;
                    posSalePayment.memo = oper.Memo;
                    posSalePayment.lastupdateat = oper.LastUpdateAt;
                    posSalePayment.isbalance = oper.IsBalance;
                    // outtradeno is kept only for ZFB, WX and HZF codes, and oldbanlance only for
                    // HYQB and JF codes.
                    if (oper.PayType.Contains("ZFB") || oper.PayType.Contains("WX") || oper.PayType.Contains("HZF"))
                    {
                        posSalePayment.outtradeno = oper.OutTradeNo;
                    }
                    if (oper.PayType.Contains("HYQB") || oper.PayType.Contains("JF"))
                    {
                        posSalePayment.oldbanlance = oper.OldBalance;
                    }

                    // A payment needing insert with no local id becomes a new row. One with a
                    // local id updates the stored row matched by sale code and local id with the
                    // raw PayTotal and time, submitted at once.
                    if (oper.IsNeedInsert)
                    {
                        if (string.IsNullOrEmpty(oper.nLocadId))
                        {
                            basicInfor.PosSalePayment.InsertOnSubmit(posSalePayment);
                        }
                        else
                        {
                            var query = basicInfor.PosSalePayment.Where(oo => oo.salecode == lsno && oo.localid == oper.nLocadId);
                            var row = query.FirstOrDefault();
                            row.amount = oper.PayTotal;
                            row.lastupdateat = oper.LastUpdateAt;
                            basicInfor.SubmitChanges();
                        }
                    }

                    // Upload rows are made only for payments needing insert whose code is not "0".
                    // Entries with code "0" are used only as the offset for cash rows below.
                    if (!oper.PayType.Equals("0") && oper.IsNeedInsert)
                    {
                        SalesAndPaymentTableS salePaye = posSalePayment.NewSalesAndPaymentTableS();
                        salePaye.salePaymentCode = 1;
                        if (oper.PayType == "CSH")
                        {
                            // For cash rows, the first entry with code "0" after this payment's
                            // position is found. If this payment is not found in the list, the
                            // search starts from the beginning. afterP is never null, so when
                            // nothing matches, firstFound takes the PayTotal of a fresh entry.
                            var findAfter = -1;
                            for (var j = 0; j < CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count; j++)
                            {
                                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo[j].Equals(oper))
                                {
                                    findAfter = j;
                                    break;
                                }
                            }
                            var afterP = new HistLsPayDetailEntityInfo();
                            for (int i = 0; i < CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count; i++)
                            {
                                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo[i].PayType == "0" && i > findAfter)
                                {
                                    afterP = PosApi.CopyToT(CurrUserLogin.CurrHistLsPayDetailEntityInfo[i], new HistLsPayDetailEntityInfo());
                                    break;
                                }
                            }
                            if (afterP != null && firstFound == -999)
                            {
                                firstFound = afterP.PayTotal;
                            }
                            // The offset is applied to cash rows in order. For example, CSH 100
                            // with offset -20 gives 80 and clears the offset. CSH 10 with offset
                            // -20 gives 0 and leaves -10, so a later CSH 50 becomes 40.
                            if (firstFound != 0 && firstFound != -999)
                            {
                                if (salePaye.amount > Math.Abs(firstFound))
                                {
                                    salePaye.payTotal = salePaye.amount + firstFound;
                                    salePaye.amount = salePaye.amount + firstFound;
                                    firstFound = 0;
                                }
                                else
                                {
                                    firstFound = firstFound + salePaye.amount;
                                    salePaye.payTotal = 0;
                                    salePaye.amount = 0;
                                }
                            }
                        }
                        else
                        {
                            salePaye.payTotal = salePaye.amount;
                        }
                        salePaye.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                        // The sale's member id is used when set, otherwise the payment's own
                        // member id.
                        salePaye.vipId = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.VipID == 0 ? oper.VipID : CurrUserLogin.CurrSaleTradeInfo.VipID);
                        // Zero-amount rows, such as cash fully absorbed by the offset, are dropped
                        // unless the list is still empty, so the upload keeps at least one payment
                        // row.
                        if (salePaye.amount != 0 || (salePaye.amount == 0 && salePayment.Count == 0))
                        {
                            salePayment.Add(salePaye);
                        }
                    }

                    if (oper.PayType.Equals("JF") || (oper.PayType.Contains("HYQB")))
                    {
                        var sobj = posSalePayment.NewPaymentTableS(index);
                        // JF upload amounts are scaled by a fixed 100 here, while the member
                        // pre-upload step scales them by the entry's PointsFactor.
                        if (oper.PayType.Equals("JF"))
                        {
                            sobj.amount = (Convert.ToDecimal(sobj.amount) * (decimal)100).ToString("0.00");
                        }
                        else
                        {
                            // Each HYQB payment gets a member trade history record with trade type
                            // 1 and the sale code as trade number. It is queued only when the
                            // payment needs insert; the upload row is added either way.
                            var vipTradeHistory1 = new VipTradeHistory();
                            vipTradeHistory1.localid = Guid.NewGuid().ToString();
                            vipTradeHistory1.cardno = oper.vipCardNo;
                            vipTradeHistory1.vipcode = oper.vipCode == null ? "" : oper.vipCode;
                            vipTradeHistory1.vipname = oper.VipName == null ? "" : oper.VipName;
                            vipTradeHistory1.payamount = oper.PayTotal;
                            vipTradeHistory1.tradedate = DateTime.Now;
                            vipTradeHistory1.tradeno = lsno;
                            vipTradeHistory1.tradetype = 1;
                            vipTradeHistory1.id = oper.VipID;
                            vipTradeHistory1.makeid = CurrUserLogin.CurrentUserRight.CashierID;

                            vipTradeHistory1.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                            vipTradeHistory1.createat = DateTime.Now;
                            vipTradeHistory1.lastupdateat = DateTime.Now;
                            vipTradeHistory1.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                            if (oper.IsNeedInsert)
                            {
                                basicInfor.VipTradeHistory.InsertOnSubmit(vipTradeHistory1);
                            }
                        }
                        // paymentTableS already holds the rows sent by the member pre-upload.
                        // These rows are appended after them in loop order.
                        paymentTableS.Add(sobj);
                        index++;
                    }
                }

                if (isXudan)
                {
                    // On the continuation path a negative Total becomes a cash refund payment. For
                    // example, Total -15 stores amount -15 with isrefund set. The session payment
                    // list gains a matching entry, and the upload row carries 15 with isRefund 1.
                    if (CurrUserLogin.CurrSaleTradeInfo.Total < 0)
                    {
                        HistLsPayDetailEntityInfo afterP = new HistLsPayDetailEntityInfo();
                        // The cash payment definition is looked up in PayInfoList by paymentcode
                        // CSH. Its id, code and name are copied onto the refund row.
                        PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Find(p => p.paymentcode == "CSH");
                        PosSalePayment posSalePayment = new PosSalePayment();
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt != null)
                            {
                                posSalePayment.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                posSalePayment.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                {
                                    posSalePayment.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                }                             
                            }
                            else
                            {
                                posSalePayment.PayType = (int)PayType.WPosPay;
                                posSalePayment.TransTerminal = (int)TransTerminal.Self;
                            }

                        }
                        catch (Exception ex)
                        {

                            posSalePayment.PayType = (int)PayType.WPosPay;
                            posSalePayment.TransTerminal = (int)TransTerminal.Self;
                        }
                        posSalePayment.localid = Guid.NewGuid().ToString();
                        posSalePayment.possaleid = IDNew;
                        posSalePayment.salecode = lsno;
                        posSalePayment.pospaymentid = posPayment.id;
                        posSalePayment.paymentcode = posPayment.paymentcode;
                        posSalePayment.pospaymentname = posPayment.paymentname;
                        posSalePayment.amount = CurrUserLogin.CurrSaleTradeInfo.Total;
                        posSalePayment.isrefund = true;
                        posSalePayment.isRenew = "1";
                        posSalePayment.lastupdateat = CurrentDateTime.Now;
                        basicInfor.PosSalePayment.InsertOnSubmit(posSalePayment);
                        afterP.id = posSalePayment.pospaymentid;
                        afterP.PayType = posSalePayment.paymentcode;
                        afterP.PayName = posSalePayment.pospaymentname;
                        afterP.PayTotal = posSalePayment.amount;
                        afterP.IsScore = posSalePayment.isscore == 1 ? true : false;
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(afterP);
                        SalesAndPaymentTableS salePaye = posSalePayment.NewSalesAndPaymentTableS();
                        salePaye.salePaymentCode = 1;
                        salePaye.payTotal = Math.Abs(posSalePayment.amount);
                        salePaye.amount = Math.Abs(posSalePayment.amount);
                        salePaye.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                        salePaye.vipId = Convert.ToInt32(posSale.vipid);
                        salePaye.isRefund = 1;
                        salePayment.Add(salePaye);
                    }
                }
                // salePaymentS gets the member payment rows, and posSaleweb gets the sale-payment
                // upload rows.
                salePaymentS.SalePayment = paymentTableS;
                posSaleweb.SalePayment = salePayment;
                #endregion
                WXLog.Info("开始修改订单状态");
                //改变单独订单状态
                if (!string.IsNullOrEmpty(posSale.posOrderid))
                {
                    // posOrderid may list several ids separated by commas: "a,b" updates a and
                    // then b. A string with no comma, or whose only comma is the first character,
                    // is passed as a single id.
                    if (posSale.posOrderid.IndexOf(',') > 0)
                    {
                        var posorderids = posSale.posOrderid.Split(',').ToList();
                        foreach (var posorderid in posorderids)
                        {
                            ChangeOrderStatus(posorderid);
                        }
                    }
                    else
                    {
                        ChangeOrderStatus(posSale.posOrderid);
                    }
                }
                WXLog.Info("开始提交");
                // Writes every queued insert and tracked edit, including the adjusted component
                // rows, then commits. Returning true means the commit succeeded.
                basicInfor.SubmitChanges();
                basicInfor.Transaction.Commit();
                WXLog.Info("开始上传");
                try
                {
                    new Thread(() =>
                    {
                    }).Start();

                }
                catch (Exception ex)
                {
                    WXLog.Error("交易流水上传请求失败", ex);
                }

                return true;

            }
            catch (Exception ex)
            {
                // Also rolls back the writes already submitted inside the loops. The cached order
                // removed near the start is put back on this path.
                if (!string.IsNullOrEmpty(seldecOrder.salecode) && !CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Contains(seldecOrder))
                {
                    // The copy is added back only when a cached order was really taken out
                    // (salecode set) and is not already present in the list.
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(seldecOrder);
                }
                // Undoes every write of this call, including the rows submitted inside the item
                // and payment loops.
                basicInfor.Transaction.Rollback();
                WXLog.Error("写入流失失败错误原因。", ex);
                return false;
            }
            finally
            {
                // Runs after every return, including the early return after a refused member
                // upload. It clears the transaction, closes the connection and disposes the
                // context and connection.
                basicInfor.Transaction = null;
                // If a connection was created, close it.
                if (basicInfor.Connection.State == System.Data.ConnectionState.Open)
                {
                    basicInfor.Connection.Close();
                }
                basicInfor.Dispose();
                conn.Dispose();
            }
        }
    }
}
