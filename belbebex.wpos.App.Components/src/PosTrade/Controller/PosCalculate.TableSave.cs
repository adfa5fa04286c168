/*
 * Saves a table-service bill into the local database and prepares the matching upload payload for
 * one POS checkout or order step. A single transaction covers every write. The steps run in order.
 * First the sale order header is updated or taken out of the in-memory cache. Next the HYQB and JF
 * payments are uploaded synchronously. Then one PosSale record is built, and detail rows are
 * written for ordinary dishes and for set meals with their member dishes. Last, payment rows are
 * written, the transaction is committed and a background upload starts. The data comes from the
 * session state in CurrUserLogin: the current trade, the pay detail list and the cached orders,
 * goods, stock and guides. Several of these cached collections are edited along the way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.Components.PosWeb;
using System.Web;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.DAL.CSPos;
using System.Threading;
using System.Linq;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        #region 创建数据表
        /// <summary>
        /// 创建数据表
        /// </summary>
        /// <param name="sign">0:结账并打印,1:通知后厨</param>
        /// <param name="retailProdInfos"></param>
        private static bool SaveSaleInfoTable(int sign, List<RetailProdInfo> retailProdInfos)
        {
            bool isUpload = sign == 1 || sign == 2 || sign == 0;
            // Only sign values 0, 1, 2 and 4 count as a finished sale. Any other sign, for example
            // 3, takes the open-order path: the bill is saved as a PosSaleOrder with status 0, and
            // no PosSale row is inserted.
            bool isHasSale = sign == 1 || sign == 2 || sign == 4||sign==0;
            // When the current trade is an add-on to a bill that was already settled, the existing
            // PosSale row for the bill number is merged with this trade instead of a new row being
            // inserted.
            bool isXudan = CurrUserLogin.CurrSaleTradeInfo.IsInXudan;
            // posSaleweb gathers the Sale, SaleDetail and SalePayment lists, and salePaymentS
            // gathers the HYQB/JF payment list. Both are filled step by step below and are only
            // complete just before the commit.
            PosSaleS posSaleweb = new PosSaleS();
            belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay.SalePaymentS salePaymentS = new SalePaymentS();
            // IDNew is the saleid given to every detail row and payment row written below. The
            // add-on path and the open-order path replace it with the id of an existing row, so
            // any code that reads it must run after that branch.
            string IDNew = Guid.NewGuid().ToString();
            string saleOrderId = "";
            string OrderId = "";
            int guideid = 0;
            // The guide selected on the POS wins. Otherwise the open-order path below may take the
            // guide from the cached order.
            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
            {
                guideid = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
            }
            WXLog.Debug("当前后结产生的GUID：" + IDNew);

            PosSaleOrder saleOrder = new PosSaleOrder();
            // removedSaleOrder and detailsToDelete remember what is taken out of the cached order
            // lists. The cancel path after a failed member upload can then put them back.
            PosSaleOrder removedSaleOrder = null;
            List<PosSaleOrderDetail> detailsToDelete = new List<PosSaleOrderDetail>();
            // The connection is opened by hand because BeginTransaction below needs an open
            // connection. The finally block closes and disposes it on every exit.
            System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor connnect = new BasicInfor(conn);
            if (connnect.Connection.State == System.Data.ConnectionState.Closed)
            {
                connnect.Connection.Open();
            }

            try
            {
                // Every SubmitChanges call inside this try writes under this transaction. Nothing
                // is final until the Commit near the end, and any exception reaches the catch,
                // which rolls back.
                connnect.Transaction = connnect.Connection.BeginTransaction();

                // The bill number lsno is the key used to match the cached orders, the database
                // orders, the payment rows and the stock rows.
                string lsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                // Open-order path: the cached order for this bill and its detail lines are taken
                // out of the cache. The same order is added back later by the open-order or add-on
                // branch, so it is not listed twice.
                if (isHasSale == false)
                {
                    var sales = from oo in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders where oo.salecode == lsno select oo;
                    PosSaleOrder sale = sales.FirstOrDefault();
                    if (sale != null)
                    {
                        string saleId = sale.id; 
                        if (guideid > 0)
                        {
                            sale.guideId = guideid;
                        }
                        else
                        {
                            // guideId on the cached order is nullable, so a missing guide becomes
                            // 0 and the guide restore below is skipped.
                            guideid = sale.guideId == null ? 0 : Convert.ToInt32(sale.guideId);
                        }
                        removedSaleOrder = sale;
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(sale);
                        var saledetails = from oo in CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails
                                          where oo.saleid == saleId
                                          select oo;
                        // The matching details are copied into a list first. Removing items while
                        // enumerating the deferred query over the same list would throw
                        // InvalidOperationException.
                        foreach (PosSaleOrderDetail oo in saledetails)
                        {
                            detailsToDelete.Add(oo);
                        }
                        foreach (PosSaleOrderDetail oo in detailsToDelete)
                        {
                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Remove(oo);
                        }
                    }
                }
                else
                {
                    // Finished-sale path: every database order row with this bill number is marked
                    // paid, with status 1, receivedamount set to TotalPay and the pay time set to
                    // now. The change is only tracked here and is written by the next
                    // SubmitChanges.
                    var sales = connnect.PosSaleOrder;
                    foreach (PosSaleOrder oo in from oo in sales where oo.salecode == lsno select oo)
                    {
                        oo.status = 1;
                        oo.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                        oo.payat = CurrentDateTime.Now;
                    }
                    var saleorder = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Where(oo => oo.salecode == lsno);
                    var sale = saleorder.FirstOrDefault();
                    if (sale != null)
                    {
                        string saleId = sale.id;
                        guideid = sale.guideId == null ? 0 : Convert.ToInt32(sale.guideId);
                        // saleOrder becomes a copy of the cached order, and its TransTerminal
                        // later overrides the terminal on the sale, the details and the payments.
                        // When no cached order matches, saleOrder stays the empty object created
                        // above. Its TransTerminal must then pass the "> 0" checks before it is
                        // used.
                        saleOrder = PosApi.CopyToT(sale, new PosSaleOrder());
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Remove(sale);
                    } 
                }
                // If table mode and guide entry are both on and no guide is selected yet, the
                // guide from the bill is made current again. Later rows then read CurrGuide.id for
                // their guideId.
                if (guideid > 0)
                { 
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsEnterGuide)
                    {
                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id <= 0)
                        {
                            CurrUserLogin.CurrReadAllOpt.CurrGuide = CurrUserLogin.CurrReadAllOpt.GuideList.Where(o => o.id == guideid).FirstOrDefault();
                        }
                    }
                }
                int payIndex = 0;
                // The pay lines are copied into ps, so the filtering below works on copies and
                // leaves the session list as it is.
                List<HistLsPayDetailEntityInfo> ps = new List<HistLsPayDetailEntityInfo>();
                foreach (HistLsPayDetailEntityInfo li in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                {
                    ps.Add(PosApi.CopyToT(li, new HistLsPayDetailEntityInfo()));
                }
                List<PaymentTableS> paylist = new List<PaymentTableS>();
                // Only HYQB or JF pay lines whose isRenew is "0" or null are uploaded in this
                // early step. The other pay lines are handled in the payment loop near the end.
                List<HistLsPayDetailEntityInfo> list = ps.FindAll(p => (p.PayType.Contains("HYQB") || p.PayType.Contains("JF")) && (p.isRenew == "0" || p.isRenew == null)).ToList();
                if (list.Count > 0)
                {
                    foreach (HistLsPayDetailEntityInfo item in list)
                    {
                        PosSalePayment PosSaleSale = new PosSalePayment();
                        // Pay type and terminal come from the current settings. If the settings
                        // object is null, or reading it throws (for example when CurrGuide is
                        // null), both fall back to WPosPay and Self. The same fallback pattern
                        // repeats for the sale, each detail row and each payment row.
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt != null)
                            {
                                PosSaleSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                PosSaleSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                {
                                    PosSaleSale.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                }
                            }
                            else
                            {
                                PosSaleSale.PayType = (int)PayType.WPosPay;
                                PosSaleSale.TransTerminal = (int)TransTerminal.Self;
                            }
                        }
                        catch (Exception pe)
                        {
                            PosSaleSale.PayType = (int)PayType.WPosPay;
                            PosSaleSale.TransTerminal = (int)TransTerminal.Self;
                        }
                        // A positive TransTerminal on the bill's order overrides the one from the
                        // settings, so the payment keeps the terminal the order was opened on.
                        if (saleOrder != null)
                        {
                            if (saleOrder.TransTerminal > 0 && saleOrder.TransTerminal != null)
                            {
                                PosSaleSale.TransTerminal = saleOrder.TransTerminal;
                            }
                        }
                        PosSaleSale.possaleid = IDNew;
                        PosSaleSale.salecode = lsno;
                        PosSaleSale.pospaymentid = item.id;
                        PosSaleSale.paymentcode = item.PayType;
                        PosSaleSale.pospaymentname = item.PayName;
                        // When Mstep is "退货", the amount is forced negative whatever its stored
                        // sign, so 12.50 and -12.50 both become -12.50, and the row is flagged as
                        // a refund.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            PosSaleSale.amount = -1 * Math.Abs(item.PayTotal);
                            PosSaleSale.isrefund = true;
                        }
                        else
                        {
                            PosSaleSale.amount = item.PayTotal;
                            PosSaleSale.isrefund = false;
                        }
                        PosSaleSale.vipid = item.VipID;
                        PosSaleSale.memo = item.Memo;
                        PosSaleSale.lastupdateat = item.LastUpdateAt;
                        PosSaleSale.isbalance = item.IsBalance;
                        PosSaleSale.oldbanlance = item.OldBalance;


                        // payIndex numbers the uploaded member-pay rows 0, 1, 2 and so on in the
                        // order of the filtered list.
                        PaymentTableS paymentTableS = PosConvert.NewPaymentTableS(PosSaleSale, payIndex);
                        // JF amounts are scaled by the line's PointsFactor and kept as a string
                        // with two decimals. For example, "10.00" with a PointsFactor of 100
                        // becomes "1000.00".
                        if (item.PayType.Equals("JF"))
                        {
                            paymentTableS.amount = (Convert.ToDecimal(paymentTableS.amount) * item.PointsFactor).ToString("0.00");
                        }
                        paylist.Add(paymentTableS);

                        payIndex++;
                    }
                    //2020-03-28 如果支付方式有会员储值和积分的情况
                    if (paylist.Count > 0)
                    {
                        // The upload key is the bill number plus an HHmmss time string kept on the
                        // class. For example, bill A001 at 14:05:09 gives "A001140509". The time
                        // string is only set here when empty and is refreshed after each success,
                        // so a repeated call gets a new key.
                        var SalePayments = PosApi.ObjectToJson(paylist);
                        if (string.IsNullOrEmpty(timestr))
                        {
                            timestr = CurrentDateTime.Now.ToString("HHmmss"); //加这个是防止上面执行非常快，时间非常接近，会产生相同的时间，导致接口重复记录
                        }
                        var Lsnotimestr = lsno + timestr;
                        var json = PosApi.UploadVipGlide(Lsnotimestr, SalePayments);
                        var values = PosApi.JsonToJobject(json);

                        // A result other than "SUCCESS" opens a modal dialog that lets the cashier
                        // retry the upload. OK means the retry succeeded and saving goes on. Any
                        // other result cancels the whole save.
                        if (!"SUCCESS".Equals((string)values["result"]))
                        {
                            WXLog.Error("上传会员支付流水失败！");
                            PaymentInfoDialog Info = new PaymentInfoDialog(3, false);
                            Info.lsno = Lsnotimestr;
                            Info.json = SalePayments;
                            Info.SetInit();
                            // ShowDialog blocks this thread until the cashier closes the dialog.
                            // The database transaction stays open while the dialog is shown.
                            DialogResult result = Info.ShowDialog();
                            if (Info != null)
                            {
                                Info.Dispose();
                                if (result == DialogResult.OK)
                                {
                                    WXLog.Info("上传会员支付流水成功！");
                                    timestr = CurrentDateTime.Now.ToString("HHmmss"); //加这个是防止上面执行非常快，时间非常接近，会产生相同的时间，导致接口重复记录
                                }
                                else
                                {
                                    //如果上传会员流水失败，说明保存信息是不成功的，那么需要返回到点单界面上
                                    WXLog.Info("会员流水上传失败，取消查询！当前取消的账单号为：" + lsno);
                                    // Cancel path: the tracked order rows are reset to status 0
                                    // and receivedamount 0, and the order is put back in the
                                    // cache. The cached object taken out on the open-order path is
                                    // preferred; otherwise the copy saleOrder is used.
                                    var jksaleorders = connnect.PosSaleOrder;
                                    foreach (PosSaleOrder oo in from oo in jksaleorders where oo.salecode == lsno select oo)
                                    {
                                        oo.status = 0;
                                        oo.receivedamount = 0;
                                        oo.payat = CurrentDateTime.Now;
                                    }
                                    saleOrder.status = 0; //状态设置为0               
                                    // Puts the order and lines removed from the cache earlier
                                    // back, so it shows as open again on the order screen.
                                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(removedSaleOrder != null ? removedSaleOrder : saleOrder);
                                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.AddRange(detailsToDelete);

                                    // The rollback happens here, before the return, because
                                    // returning from inside the try never reaches the catch. The
                                    // finally block still runs afterwards and disposes the context
                                    // and the connection.
                                    connnect.Transaction.Rollback();

                                    WXLog.Error("上传会员支付流水发生错误");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            timestr = CurrentDateTime.Now.ToString("HHmmss"); //加这个是防止上面执行非常快，时间非常接近，会产生相同的时间，导致接口重复记录
                        }
                    }
                }
                //会员支付方式，要上传的更新


                List<SalesTableS> saleS = new List<SalesTableS>();
                // saleT is the PosSale record for this checkout. Its field values also feed the
                // order header created or updated below and the upload copy made after the branch.
                PosSale saleT = new belbebex.wpos.App.DAL.CSPos.PosSale();  //belbebex服务器上提供保存的PosSale，此表用于完成交易。
                saleT.id = IDNew;
                saleT.salecode = lsno;
                saleT.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                saleT.salemode = 0;
                // Only sign 2 marks the sale with salemode 1 and links saleordercode to the bill
                // number. Every other sign keeps salemode 0 and no order code.
                if (sign == 2)
                {
                    saleT.salemode = 1;
                }
                saleT.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                saleT.poscode = CurrUserLogin.PosCode.ToString();
                saleT.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                // The discount excludes the free items, which go into giveamount instead. For
                // example, DscTotal 30 and FreeTotal 10 give discountamount 20 and giveamount 10.
                saleT.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                saleT.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                saleT.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                saleT.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                saleT.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                saleT.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;

                // isScore holds the member type's tosavepoints value as text, or "0" when the
                // trade has no member type.
                if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && !String.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                    saleT.isScore = CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString();
                else
                    saleT.isScore = "0";

                saleT.servicefee = 0;
                if (sign == 2)
                {
                    saleT.saleordercode = lsno;
                }
                saleT.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                saleT.des = CurrUserLogin.CurrSaleTradeInfo.Des;
                saleT.retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                saleT.orderattendant = 1;
                saleT.serviceattendant = 1;
                saleT.tableopenat = CurrUserLogin.CurrSaleTradeInfo.TableopenAt;
                saleT.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                saleT.openattendant = 0;
                saleT.cashier = CurrUserLogin.CurrentUserRight.CashierID; //经办人ID
                saleT.checkoutat = CurrentDateTime.Now;
                saleT.promotionid = 1; 
                saleT.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                saleT.isrefund = false;
                saleT.remark = CurrUserLogin.Description;
                saleT.posOrderid = CurrUserLogin.CurrSaleTradeInfo.PosOrderId;
                // isrefund on the sale follows Mstep only. orderstatus is set to Fulfilled in both
                // cases.
                if (CurrUserLogin.Mstep == "退货")
                {
                    saleT.isrefund = true;
                }
                saleT.orderstatus = (int)SaleOrderStatus.Fulfilled;//一开始不是退货的时候，保留的结账都是已支付的订单。
                saleT.payat = CurrentDateTime.Now;
                saleT.createat = CurrentDateTime.Now;
                saleT.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;
                saleT.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;
                // Same fallback as for the payments. The guide is stamped only when one is
                // selected, and a positive terminal on the bill's order wins over the settings.
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt != null)
                    {
                        saleT.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                        saleT.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                        if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                        {
                            saleT.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                        }

                        if (saleOrder != null)
                        {
                            if (saleOrder.TransTerminal > 0 && saleOrder.TransTerminal != null)
                            {
                                saleT.TransTerminal = saleOrder.TransTerminal;
                            }
                        }
                    }
                    else
                    {
                        saleT.PayType = (int)PayType.WPosPay;
                        saleT.TransTerminal = (int)TransTerminal.Self;
                    }
                }
                catch (Exception pe)
                {
                    saleT.PayType = (int)PayType.WPosPay;
                    saleT.TransTerminal = (int)TransTerminal.Self;
                }


                // Three paths follow. A finished sale that is not an add-on inserts a new PosSale.
                // An add-on merges into the existing PosSale. Everything else only updates or
                // creates the open PosSaleOrder.
                if (isHasSale == true && isXudan == false)
                {
                    // For sign 0 and 2 the bill must also have a PosSaleOrder row. When none
                    // exists in the database, one is created from saleT and marked paid, with
                    // status 1 and the full TotalPay received.
                    if (sign == 0 || sign == 2)
                    {
                        var pos = connnect.PosSaleOrder;
                        PosSaleOrder pso = (from oo in pos where oo.salecode == lsno select oo).ToList().FirstOrDefault();
                        if (pso == null)
                        {
                            PosSaleOrder no = PosApi.CopyToT(saleT, new PosSaleOrder());
                            no.status = 1;
                            no.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;//此处默认为付完了款
                            no.payat = CurrentDateTime.Now;
                            no.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                            connnect.PosSaleOrder.InsertOnSubmit(no);
                        }
                        else
                        {
                            // An existing order row gets the new amounts. If a guide is selected
                            // and the order already has a guide while saleT has none, saleT takes
                            // the order's guide so both rows agree.
                            pso.totalamount = saleT.totalamount;
                            pso.receivedamount = saleT.receivedamount;
                            pso.discountamount = saleT.discountamount;
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                            {
                                if (pso.guideId > 0 && pso.guideId != null)
                                {
                                    if (!(saleT.guideId > 0 && saleT.guideId != null))
                                    {
                                        saleT.guideId = pso.guideId;
                                    }
                                }
                            }
                        }

                    }
                    // The insert is only queued here. The row is written by the next SubmitChanges
                    // on the context.
                    connnect.PosSale.InsertOnSubmit(saleT);
                }
                else if (isXudan == true)
                {
                    // Add-on path: both the settled PosSale row and its PosSaleOrder are looked up
                    // by bill number, and the trade's amounts are merged into them.
                    var sales = connnect.PosSale;
                    PosSale theOrder = (from oo in sales where oo.salecode == lsno select oo).ToList().FirstOrDefault();
                    var salesorder = connnect.PosSaleOrder;

                    PosSaleOrder theSaleOrder = (from oo in salesorder where oo.salecode == lsno select oo).ToList().FirstOrDefault();

                    // OrderId is set only when the order exists but no PosSale row was found. The
                    // finally block then resets the status of that order's details on a separate
                    // connection.
                    if (theOrder == null && theSaleOrder != null)
                    {
                        OrderId = theSaleOrder.id;
                    }

                    // The totals are cumulative. The total is this trade's Total plus what was
                    // paid before, and receivedamount and changeamount add this trade's values.
                    // For example, received 100 earlier plus TotalPay 50 now gives 150.
                    theOrder.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal;
                    theOrder.receivedamount = theOrder.receivedamount + CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                    theOrder.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    theOrder.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    theOrder.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                    theOrder.changeamount = theOrder.changeamount + CurrUserLogin.CurrSaleTradeInfo.Change;
                    theOrder.xudanNum = 1;
                    // saleT copies the merged totals and takes the existing sale's id. The details
                    // and payments below then attach to the existing sale, and the upload copy
                    // carries the merged amounts.
                    saleT.changeamount = theOrder.changeamount;
                    saleT.totalamount = theOrder.totalamount;
                    saleT.receivedamount = theOrder.receivedamount;
                    saleT.discountamount = theOrder.discountamount;
                    saleT.giveamount = theOrder.giveamount;
                    saleT.truncamount = theOrder.truncamount;
                    IDNew = theOrder.id;
                    saleT.id = theOrder.id;

                    // saleOrderId becomes the saleid on the order-detail copies saved for add-on
                    // lines.
                    saleOrderId = theSaleOrder.id;
                    theSaleOrder.totalamount = theOrder.totalamount;
                    theSaleOrder.receivedamount = theOrder.receivedamount;
                    if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                    {
                        theSaleOrder.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                        theOrder.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                    }


                    if (isHasSale == true)
                    {
                        //2013-01-03 如果是补单，需将salesorder的状态设置为已下单
                        theSaleOrder.status = 1;
                        theOrder.lastsyncat = null;
                    }

                    theOrder.payat = CurrentDateTime.Now;

                    saleT.changeamount = 1;
                    saleT.vipid = theOrder.vipid;
                    // Flushing here makes the merged rows visible to the later queries in the same
                    // transaction. Because they are not yet committed, a rollback in the catch
                    // still undoes them.
                    connnect.SubmitChanges();//这儿是必须由，否则将找不到对应的账单
                    // On the open-order path the order was taken out of the cache at the start, so
                    // it is put back to keep the bill listed as open.
                    if(isHasSale==false)
                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(theSaleOrder);
                }
                else
                {
                    // Open-order path: an existing order row gets saleT's amounts and status 0,
                    // and IDNew switches to that order's id. If no row exists, a new order row
                    // with status 0 is queued instead. In both cases the order is added to the
                    // cache.
                    var sales = connnect.PosSaleOrder;
                    List<PosSaleOrder> orderList = (from oo in sales where oo.salecode == lsno select oo).ToList();
                    if (orderList.Count > 0)
                    {
                        PosSaleOrder order = (from oo in sales where oo.salecode == lsno select oo).ToList().FirstOrDefault();
                        if (order != null)
                        {
                            order.totalamount = saleT.totalamount;
                            order.discountamount = saleT.discountamount;
                            order.giveamount = saleT.giveamount;
                            order.truncamount = saleT.truncamount;
                            order.isfreeofcharge = saleT.isfreeofcharge;
                            order.changeamount = saleT.changeamount;
                            order.des = saleT.des;
                            order.retreatreason = saleT.retreatreason;
                            order.vipid = saleT.vipid;
                            order.vipPhone = saleT.vipPhone;
                            order.tableid = saleT.tableid;
                            order.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                            // posOrderid is only overwritten when the trade has one, so an
                            // existing link on the order is kept otherwise.
                            if (saleT.posOrderid != null)
                            {
                                order.posOrderid = saleT.posOrderid;
                            }
                            order.status = 0;
                            // guideid here is the selected guide or, failing that, the guide read
                            // from the cached order at the start.
                            if(guideid>0)
                            {
                                order.guideId = guideid;
                            }
                            IDNew = order.id;
                            connnect.SubmitChanges();//这儿是必须由，否则将找不到对应的账单
                            CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(order);
                        }

                    }
                    else
                    {
                        //找不到账单
                        PosSaleOrder no = PosApi.CopyToT(saleT, new PosSaleOrder());
                        // The new order row is built from saleT, then takes the people count and
                        // phone from the trade and status 0, which keeps it open.
                        no.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                        no.status = 0;
                        no.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                        connnect.PosSaleOrder.InsertOnSubmit(no);
                        //2017-01-11解决会员在点单界面存取会员金额时，消费人数不能写入记录的BUG。
                        CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrders.Add(no);

                    }
                }
                // The upload copy is taken after the branch, so it carries the merged add-on
                // amounts and the final id. Its saleCode is also copied onto every uploaded detail
                // row.
                SalesTableS copySaleT = PosConvert.NewSalesTableS(saleT);
                saleS.Add(copySaleT);
                posSaleweb.Sale = saleS;

                List<SaleDetailTableS> saleDs = new List<SaleDetailTableS>();
                int i = 0;

                // AutoDscTotal is a running balance of the automatic rounding amount. Each paid
                // line below takes a share of it until it reaches zero.
                decimal AutoDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;//自动抹零的金额
                foreach (RetailProdInfo p in retailProdInfos)
                {
                    // Deleted lines and lines flagged IsPackageRetail are skipped. i counts only
                    // the kept lines and starts at 1, and member rows of a set meal share their
                    // header's number.
                    if (!p.IsDel && !p.IsPackageRetail)
                    {
                        i++;
                        PosSaleDetail psaled = new PosSaleDetail();
                        psaled.lastupdateat = CurrentDateTime.Now;
                        psaled.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                        psaled.cashier = CurrUserLogin.CurrentUserRight.CashierID;//经办人ID
                        psaled.saleid = IDNew;
                        // Same terminal and pay-type fallback as above. The detail row takes the
                        // sale's guideId.
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt != null)
                            {
                                psaled.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                psaled.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                {
                                    psaled.guideId = saleT.guideId;
                                }

                                if (saleOrder != null)
                                {
                                    if (saleOrder.TransTerminal > 0 && saleOrder.TransTerminal != null)
                                    {
                                        psaled.TransTerminal = saleOrder.TransTerminal;
                                    }
                                }
                            }
                            else
                            {
                                psaled.PayType = (int)PayType.WPosPay;
                                psaled.TransTerminal = (int)TransTerminal.Self;
                            }
                        }
                        catch (Exception pe)
                        {
                            psaled.PayType = (int)PayType.WPosPay;
                            psaled.TransTerminal = (int)TransTerminal.Self;
                        }
                        // goodsid is only used for the stock lookup below. A goods item with a
                        // parentid is mapped to the parent item with the same goodsspectype, so
                        // stock is kept on the parent.
                        int goodsid = p.GoodsId;
                        Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(oo => oo.id == p.GoodsId).FirstOrDefault();
                        if (goods != null)
                        {
                            if (goods.parentid == 0)
                            {
                                goodsid = p.GoodsId;
                            }
                            else
                            {
                                var goodMember = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(o => o.id == goods.parentid && o.goodsspectype == goods.goodsspectype);
                                if (goodMember != null)
                                {
                                    goodsid = goodMember.FirstOrDefault().id;
                                }
                            }
                        }

                        //把暂存销售信息的表改下
                        PosStackSell stackSell = (from d in CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == goodsid) select d).FirstOrDefault();
                        // Stock release: the database row's quantity becomes the cached quantity
                        // minus the locked quantity, the lock is cleared, and the cache is updated
                        // to match. For example, quantity 20 with 3 locked becomes 17 with 0
                        // locked. A second line for the same goods then computes 17 - 0 and does
                        // not subtract the lock twice.
                        if (stackSell != null)
                        {
                            var posstacksell = connnect.PosStackSell;
                            PosStackSell df = posstacksell.Where(a => a.goodsid == goodsid).FirstOrDefault();
                            if (df != null)
                            {
                                df.quantity = stackSell.quantity - stackSell.lockquantity;
                                df.lockquantity = 0;
                                connnect.SubmitChanges();
                                stackSell.quantity = df.quantity;
                                stackSell.lockquantity = df.lockquantity;
                            }
                        }
                        //如果是套餐
                        if (p.IsPackage)
                        {
                            //先插入套餐
                            //此处存在一个问题，就是PosSaleDetail的ID是自增量的，无法获取到其返回值。
                            //插入套餐明细时，将此字段赋值在挂单某个菜上。
                            string localid = Guid.NewGuid().ToString();
                            string detailLocalCode = Guid.NewGuid().ToString();

                            // A header row is marked by packageid holding the set meal's goods id
                            // and goodsid 0. Member rows carry the real goodsid.
                            psaled.packageid = p.GoodsId;
                            psaled.goodsid = 0;
                            psaled.ispackage = p.IsPackage;
                            psaled.isprinted = false;
                            psaled.promotionid = p.PromotionId;
                            psaled.quantity = p.Quantity;
                            psaled.saleprice = p.SalePrice;
                            psaled.primeSaleprice = p.PrimeSalePrice;

                            // The given SalePriceActual is kept when this line has Status 2, or
                            // when any line on the bill has Status 2 with a promotion. Otherwise
                            // the per-unit price is derived. For example, Quantity 2, SalePrice
                            // 50, DscRate 90, MljTotal 5, DscZhengDan 3 and DscTran 2 give (90 -
                            // 10) / 2 = 40.
                            RetailProdInfo vlss = retailProdInfos.FindAll(setInfo => (setInfo.Status == 2 && setInfo.PromotionId > 0)).FirstOrDefault();
                            if (p.Status == 2 || vlss != null)
                            {
                                psaled.salepriceactual = p.SalePriceActual;
                            }
                            else
                            {
                                psaled.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity; //四舍五入
                            }

                            // 套餐名
                            psaled.datailname = p.GoodsName;
                            psaled.isfreeofcharge = p.IsFree;
                            // On set-meal headers the cashier discount includes MljTotal. Ordinary
                            // dishes leave it out and add MljTotal separately into discountamount.
                            psaled.cashierdiscount = p.DscTran + p.DscZhengDan + p.MljTotal;
                            psaled.DetailLocalCode = detailLocalCode;
                            psaled.localid = localid;
                            psaled.issupply = p.IsSupply;
                            psaled.VipDscPrice = p.VipDscPrice;
                            psaled.DscRate = p.DscRate;
                            if (p.IsFree)
                            {
                                psaled.totalamount = 0;
                                psaled.receivedamount = 0;
                                psaled.salepriceactual = 0;
                            }
                            else
                            {
                                //套餐的总额包括套餐本身和套餐成员的总和
                                decimal d = 0;
                                // A header's total includes the flavor surcharges of the lines
                                // whose PackageId is this set meal, each flavor_price times its
                                // Quantity. Any other row uses its own flavorprice times quantity.
                                if (psaled.ispackage == true && psaled.parentpackagid == null)
                                {
                                    if (retailProdInfos.FindAll(ss => (ss.PackageId == p.GoodsId)).FirstOrDefault() != null)
                                    {
                                        d = Convert.ToDecimal(retailProdInfos.FindAll(ss => (ss.PackageId == p.GoodsId)).Sum<RetailProdInfo>(p2 => p2.flavor_price * p2.Quantity));
                                    }
                                }
                                else
                                {
                                    d = Convert.ToDecimal(psaled.flavorprice * psaled.quantity);
                                }
                                // Worked example: Quantity 2 at PrimeSalePrice 60 with no flavors
                                // gives a total of 120. With VipDscPrice 5, MljTotal 5, SalePrice
                                // 50 at DscRate 90, DscZhengDan 3 and DscTran 2, received is 120 -
                                // (10 + 5 + 10 + 3 + 2) = 90.
                                psaled.totalamount = psaled.quantity * psaled.primeSaleprice + d;
                                psaled.receivedamount = psaled.totalamount - (p.Quantity * p.VipDscPrice + p.MljTotal + p.Quantity * p.SalePrice * (100 - p.DscRate) / 100 + p.DscZhengDan + p.DscTran);//实际销售额
                            }
                            
                            // When Mstep is "退货", every row is a refund. Otherwise the line's own
                            // IsRefund flag is used.
                            if (CurrUserLogin.Mstep == "退货")
                            {
                                psaled.isrefund = true;
                            }
                            else
                            {
                                psaled.isrefund = p.IsRefund;
                            }
                            psaled.freereason = p.FreeReasonString;
                            psaled.createat = CurrentDateTime.Now;
                            // isRenew is "0" only for add-on lines with Status 1. Every other row
                            // gets "1". The upload filter below uses this, so on an add-on bill
                            // only the Status 1 lines are uploaded.
                            if (isXudan == true)
                            {
                                if (p.Status == 1)
                                {
                                    psaled.isRenew = "0";
                                }
                                else
                                {
                                    psaled.isRenew = "1";
                                }
                            }
                            else
                            {
                                psaled.isRenew = "1";
                            }
                            // With the numbers above, the discount is |5 x 2| + 10 + 2 x 50 x 10 /
                            // 100 = 30. It uses SalePrice, which the next statement replaces with
                            // PrimeSalePrice, so the two steps must stay in this order.
                            if (p.IsFree == false)
                            {
                                //折扣金额 
                                psaled.discountamount = Math.Abs(Convert.ToDecimal(psaled.VipDscPrice) * Convert.ToDecimal(psaled.quantity)) + Convert.ToDecimal(psaled.cashierdiscount) + Convert.ToDecimal(psaled.quantity * psaled.saleprice * (100 - psaled.DscRate) / 100);
                            }
                            else
                            {
                                psaled.discountamount = 0;
                            }
                            psaled.saleprice = p.PrimeSalePrice;
                            //检查是否续单  是否保单已生成
                            if (isHasSale == true && p.Status == 1 && p.IsRefund == false)
                            {
                                // A share of the automatic rounding is taken by this line. With
                                // one line on the bill the line takes all of it; otherwise it
                                // takes at most the line's value. For example, 0.60 against 2 x 40
                                // takes all 0.60, the unit price becomes 39.70 and received drops
                                // by 0.60. An excess is carried to the next line.
                                decimal autoDscAmount = 0;
                                if (Math.Abs(AutoDscTotal) > 0)
                                {
                                    autoDscAmount = retailProdInfos.Count == 1 ? AutoDscTotal : (AutoDscTotal <= psaled.quantity * psaled.salepriceactual ? AutoDscTotal : Convert.ToDecimal(psaled.quantity * psaled.salepriceactual));  //2019-04-23 解决当某个菜的抹零金额超过了菜信息的金额，多余的抹零金额和实收匹配不上
                                    AutoDscTotal -= autoDscAmount;
                                }
                                psaled.cashierdiscount += autoDscAmount;
                                psaled.discountamount += autoDscAmount;
                                psaled.salepriceactual = psaled.salepriceactual - autoDscAmount / p.Quantity;
                                psaled.receivedamount -= autoDscAmount;

                                // Lines paid now go through SaveOrderDetail with the paid flag,
                                // and the header row is queued into PosSaleDetail. Refund lines
                                // and lines with another Status take the next branch.
                                SaveOrderDetail(psaled, p, connnect, true, "", 0, p.RetailLocalId);
                                connnect.PosSaleDetail.InsertOnSubmit(psaled);
                            }
                            else
                            {
                                // The other lines are saved as order details from a copy that
                                // carries the order id on an add-on bill. The header is queued
                                // into PosSaleDetail only when the whole call is a finished sale.
                                PosSaleDetail seled = PosApi.CopyToT(psaled, new PosSaleDetail());
                                if (isXudan == true)
                                {
                                    seled.saleid = saleOrderId;
                                }
                                SaveOrderDetail(seled, p, connnect, false, "", 0, p.RetailLocalId);
                                if (isHasSale == true)
                                    connnect.PosSaleDetail.InsertOnSubmit(psaled);
                            }
                            bool DoitSelf = false;


                            // The uploaded header row's specAmount sums the members' flavor_price
                            // only when some line on the bill is flagged IsRefundPackageDetail;
                            // otherwise it is 0. totalAmount is the prime price times the quantity
                            // plus specAmount.
                            if (!isXudan || (isXudan && psaled.isRenew.Equals("0")))
                            {
                                SaleDetailTableS detail = PosConvert.NewSaleDetial(psaled, i, DoitSelf);
                                detail.salePrice = psaled.primeSaleprice;
                                detail.saleCode = copySaleT.saleCode;
                                detail.discountAmount = Convert.ToDecimal(psaled.discountamount);
                                detail.specAmount = Convert.ToDecimal(psaled.ispackage == true && psaled.parentpackagid == null ? (retailProdInfos.FindAll(ss => (ss.IsRefundPackageDetail == true)).FirstOrDefault() != null ? retailProdInfos.FindAll(ss => (ss.PackageId == p.GoodsId)).Sum<RetailProdInfo>(p2 => p2.flavor_price) : 0) : psaled.flavorprice);
                                detail.totalAmount = psaled.primeSaleprice * psaled.quantity + detail.specAmount;
                                detail.receivedAmount = Convert.ToDecimal(psaled.receivedamount);
                                detail.vip_id = psaled.vipid == null ? 0 : (int)psaled.vipid;
                                // A missing cashier is uploaded as -999 and a missing member as 0,
                                // because the upload fields are non-nullable ints.
                                detail.cashier = psaled.cashier == null ? -999 : (int)psaled.cashier;

                                saleDs.Add(detail);
                            }
                            if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                            {
                                #region 此处是销售套餐,不是特色套餐,是以组合的方式销售
                                decimal totalSalePrice = 0;
                                decimal totalSalePriceActual = 0;
                                // packageSaleAmount is the set meal's list value from its members.
                                // For example, members 1 x 30 and 2 x 15 give 60, and each
                                // member's price share below is its SalePrice divided by this sum.
                                decimal packageSaleAmount = p.GoodTemps.Sum(oo => oo.Amount * oo.SalePrice);
                                foreach (GoodTemp g in p.GoodTemps)
                                {
                                    // Member rows have primeSaleprice 0. They carry the set meal's
                                    // goods id in both packageid and parentpackagid and share the
                                    // header's detailLocalCode.
                                    PosSaleDetail saleDetail = new PosSaleDetail();
                                    saleDetail.saleid = IDNew;
                                    saleDetail.goodsid = g.Id;
                                    saleDetail.quantity = g.Amount;
                                    saleDetail.primeSaleprice = 0;
                                    saleDetail.datailname = g.ProdName;
                                    saleDetail.ispackage = false;
                                    saleDetail.isfreeofcharge = psaled.isfreeofcharge;
                                    saleDetail.packageid = p.GoodsId;
                                    saleDetail.parentpackagid = p.GoodsId;
                                    saleDetail.localid = g.RetailLocalId;
                                    saleDetail.issupply = p.IsSupply;
                                    saleDetail.DetailLocalCode = detailLocalCode;
                                    saleDetail.createat = CurrentDateTime.Now;
                                    saleDetail.lastupdateat = CurrentDateTime.Now;
                                    saleDetail.isrefund = psaled.isrefund;
                                    try
                                    {
                                        // Same terminal and pay-type fallback as above. Member
                                        // rows take the header's guideId.
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            saleDetail.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            saleDetail.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                saleDetail.guideId = psaled.guideId;
                                            }
                                        }
                                        else
                                        {
                                            saleDetail.PayType = (int)PayType.WPosPay;
                                            saleDetail.TransTerminal = (int)TransTerminal.Self;
                                        }
                                        if (saleOrder != null)
                                        {
                                            if (saleOrder.TransTerminal > 0 && saleOrder.TransTerminal != null)
                                            {
                                                saleDetail.TransTerminal = saleOrder.TransTerminal;
                                            }
                                        }
                                    }
                                    catch (Exception pe)
                                    {
                                        saleDetail.PayType = (int)PayType.WPosPay;
                                        saleDetail.TransTerminal = (int)TransTerminal.Self;
                                    }
                                    saleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                    saleDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                    // The received price per unit is the member's share of the
                                    // header's received amount per set meal, plus any flavor price
                                    // spread over Amount times the set-meal quantity (an Amount of
                                    // 0 counts as 1). With the 60 example and 90 received for 2
                                    // set meals, the 30 member gets 30 / 60 x 45 = 22.50 and each
                                    // 15 unit gets 11.25.
                                    decimal d = 0;
                                    if (packageSaleAmount != 0)
                                    {
                                        d = Convert.ToDecimal(g.SalePrice) / packageSaleAmount * Convert.ToDecimal(psaled.receivedamount / psaled.quantity) + Convert.ToDecimal(saleDetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * psaled.quantity));
                                    }
                                    else
                                    {
                                        d = Convert.ToDecimal(saleDetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * psaled.quantity));
                                    }
                                    // Math.Floor on cents cuts the value downward, so 11.256
                                    // becomes 11.25 and -1.234 becomes -1.24. The cents lost this
                                    // way are restored by the shortfall step below.
                                    saleDetail.packagerealprice = Math.Floor(d * 100) / 100;
                                    // The list price per unit is shared the same way from the
                                    // header's prime price. For example, with a prime price of 60,
                                    // the 30 member gets 30 and each 15 unit gets 15.
                                    if (packageSaleAmount != 0)
                                    {
                                        d = Convert.ToDecimal(g.SalePrice) / packageSaleAmount * Convert.ToDecimal(psaled.primeSaleprice) + Convert.ToDecimal(saleDetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * psaled.quantity));
                                    }
                                    else
                                    {
                                        d = Convert.ToDecimal(saleDetail.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * psaled.quantity));
                                    }
                                    saleDetail.saleprice = Math.Floor(d * 100) / 100;
                                    saleDetail.salepriceactual = saleDetail.packagerealprice;
                                    if (psaled.isfreeofcharge == true)
                                    {
                                        saleDetail.discountamount = 0;
                                    }
                                    else
                                    {
                                        // The member discount is the list price minus the received
                                        // price, times the member amount and the set-meal
                                        // quantity. For example, (30 - 22.50) x 1 x 2 = 15.
                                        saleDetail.discountamount = (saleDetail.saleprice - saleDetail.packagerealprice) * saleDetail.quantity * psaled.quantity;//将折扣累加
                                    }
                                    if (isXudan == true)
                                    {
                                        if (p.Status == 1)
                                        {
                                            saleDetail.isRenew = "0";
                                        }
                                        else
                                        {
                                            saleDetail.isRenew = "1";
                                        }
                                    }
                                    else
                                    {
                                        saleDetail.isRenew = "1";
                                    }
                                    // Member totals cover every set meal on the line: the unit
                                    // price times Amount times the set-meal quantity.
                                    saleDetail.receivedamount = Convert.ToDecimal(saleDetail.packagerealprice) * g.Amount * psaled.quantity;
                                    saleDetail.totalamount = Convert.ToDecimal(saleDetail.saleprice) * g.Amount * psaled.quantity;
                                    //保存新的销售数据，如果是结账操作，那么保存到PosSaleDetail表中。
                                    if (isHasSale == true && p.Status == 1)
                                    {
                                        // Paid members are flushed one by one, so the shortfall
                                        // step below can query the member row back from the
                                        // database inside the transaction.
                                        saleDetail.quantity = g.Amount;//只有在此处直接交易，才把数量设置为套餐成员，否则交易数据以套餐数量为准
                                        SaveOrderDetail(psaled, p, connnect, true, "", 0, g.RetailLocalId);
                                        connnect.PosSaleDetail.InsertOnSubmit(saleDetail);
                                        connnect.SubmitChanges();
                                    }
                                    else
                                    {
                                        // Members not paid now are saved as package details from a
                                        // copy. The copy is linked to the last cached order
                                        // detail, which may be null when the cache is empty, and
                                        // is passed the member's AddPrice and SalePrice.
                                        PosSaleDetail seled = PosApi.CopyToT(saleDetail, new PosSaleDetail());
                                        if (isXudan == true)
                                        {
                                            seled.saleid = saleOrderId;
                                        }
                                        PosSaleOrderDetail posSaleOrderDetail = CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.LastOrDefault();//规避掉保存次数太多导致的id溢出问题
                                        SavePackageDetailOrderDetail(seled, posSaleOrderDetail, connnect, g.AddPrice, false, g.SalePrice, g.RetailLocalId);
                                    }
                                    //2018-08-08 保存由于开口味而增加的价格
                                    if (p.Status != 1 && p.Status != 2)
                                    {
                                        // Flavor rows for members are written only when the
                                        // set-meal line's Status is neither 1 nor 2. They use the
                                        // GoodsSpecs of the first line on the bill whose GoodsId
                                        // is the member's id, and link to the member by both id
                                        // and localid.
                                        List<GoodsSpec> goodsspecs = new List<GoodsSpec>();
                                        if (retailProdInfos.FindAll(ss => (ss.GoodsId == g.Id)).FirstOrDefault() != null)
                                        {
                                            var lineSpecs = retailProdInfos.FindAll(ss => (ss.GoodsId == g.Id)).FirstOrDefault().GoodsSpecs;
                                            if (lineSpecs != null)
                                            {
                                                goodsspecs = lineSpecs.ToList();
                                            }
                                            foreach (GoodsSpec goodsspec in goodsspecs)
                                            {
                                                PosSaleGoodsSpec posGoodsSpec = new PosSaleGoodsSpec();
                                                posGoodsSpec.saledetailid = saleDetail.id;
                                                posGoodsSpec.goodsspectype = goodsspec.id;
                                                posGoodsSpec.goodsspecdescription = goodsspec.goodsspectype;
                                                posGoodsSpec.price = Convert.ToDecimal(goodsspec.price);
                                                posGoodsSpec.saledetaillocalid = saleDetail.localid;
                                                connnect.PosSaleGoodsSpec.InsertOnSubmit(posGoodsSpec);
                                            }
                                        }
                                    }
                                    // Uploaded member rows multiply the quantity by the set-meal
                                    // quantity. Their list and received totals are added up here
                                    // for the shortfall check and get a fresh localId each.
                                    if (!isXudan || (isXudan && psaled.isRenew.Equals("0")))
                                    {
                                        SaleDetailTableS seaD = PosConvert.NewSaleDetial(saleDetail, i, DoitSelf);
                                        seaD.quantity = seaD.quantity * psaled.quantity;
                                        seaD.saleCode = copySaleT.saleCode;
                                        totalSalePrice += seaD.salePrice * seaD.quantity;
                                        totalSalePriceActual += seaD.salePriceActual * seaD.quantity;
                                        seaD.specAmount = Convert.ToDecimal(psaled.ispackage == true && psaled.parentpackagid == null ? (retailProdInfos.FindAll(ss => (ss.IsRefundPackageDetail == true)).FirstOrDefault() != null ? retailProdInfos.FindAll(ss => (ss.PackageId == p.GoodsId)).Sum<RetailProdInfo>(p2 => p2.flavor_price * p2.Quantity) : 0) : psaled.flavorprice);
                                        seaD.receivedAmount = Convert.ToDecimal(saleDetail.receivedamount);
                                        seaD.discountAmount = Convert.ToDecimal(saleDetail.discountamount);
                                        seaD.totalAmount = Convert.ToDecimal(saleDetail.totalamount);
                                        seaD.RetailLocalId = p.DetailLocalCode;

                                        seaD.localId = Guid.NewGuid().ToString();
                                        saleDs.Add(seaD);
                                    }
                                }
                                if (isHasSale == true && p.Status == 1)
                                {
                                    // priceShortfall and receivedShortfall are the cents lost by truncating member prices,
                                    // measured against the set meal's own total and received
                                    // amount. They are pushed onto one member line, so the upload
                                    // and the database add up.
                                    decimal priceShortfall = Convert.ToDecimal(psaled.quantity * psaled.primeSaleprice) - totalSalePrice;
                                    // Example: three members at 10 each in a set meal with a prime
                                    // price of 50 get 16.66 each after flooring, which is 49.98 in
                                    // total. The shortfall of 0.02 then goes to one member row.
                                    decimal receivedShortfall = Convert.ToDecimal(psaled.receivedamount) - totalSalePriceActual;
                                    //金额不相等，那么出现了优惠的时候，此时将给出尾数补差
                                    //所以，需要算出尾数应该补多少，才是下一步的工作了。
                                    if (priceShortfall != 0 || receivedShortfall != 0)
                                    {
                                        // The shortfall goes to the member row with the largest
                                        // goodsId among this set meal's members. With quantity 1,
                                        // its price 16.66 becomes 16.68. When that row's quantity
                                        // is 0, the prices stay 0 and its total becomes 0.
                                        int maxId = saleDs.FindAll(v => v.goodsId != 0 && p.GoodTemps.Any(gt => gt.Id == v.goodsId)).ToList().Max(v => v.goodsId);
                                        decimal Quantity = saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().quantity;
                                        decimal salePrice = 0;
                                        decimal salePriceActual = 0;
                                        if (Quantity != 0)
                                        {
                                            SaleDetailTableS t = saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault();
                                            salePrice = t.salePrice + priceShortfall / Quantity;
                                            t.salePrice = salePrice;
                                            SaleDetailTableS t3 = saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault();
                                            salePriceActual = t3.salePriceActual + receivedShortfall / Quantity;
                                            t3.salePriceActual = salePriceActual;
                                        }
                                        saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().totalAmount = salePrice * Quantity;

                                        decimal receivedAomuntSingle = 0;
                                        decimal discountAmonutSingle = 0;
                                        // A free member row keeps received and discount at 0.
                                        // Otherwise both are recomputed from the adjusted unit
                                        // prices times the quantity.
                                        if (saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().isFreeOfCharge == 1)
                                        {
                                            saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().receivedAmount = receivedAomuntSingle = 0;
                                            saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().discountAmount = discountAmonutSingle = 0;
                                        }
                                        else
                                        {
                                            saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().receivedAmount = receivedAomuntSingle = salePriceActual * Quantity;
                                            saleDs.FindAll(v => (v.goodsId == maxId)).FirstOrDefault().discountAmount = discountAmonutSingle = (salePrice - salePriceActual) * Quantity;
                                        }

                                        //在数据库中批量修改单价，数量和总价，还有金额
                                        PosSaleDetail posSaleDetail = connnect.PosSaleDetail.Where(a => a.goodsid == maxId && a.saleid == IDNew && a.packageid == psaled.packageid && a.DetailLocalCode == detailLocalCode).FirstOrDefault();
                                        //处理的是套餐特殊处理的菜品金额的调整，这儿菜已经被取消了。所以系统不调整了。
                                        if (posSaleDetail != null)
                                        {
                                            posSaleDetail.packagerealprice = salePriceActual;
                                            posSaleDetail.salepriceactual = salePriceActual;
                                            posSaleDetail.saleprice = salePrice;
                                            posSaleDetail.totalamount = salePrice * Quantity;
                                            posSaleDetail.receivedamount = receivedAomuntSingle;
                                            posSaleDetail.discountamount = discountAmonutSingle;
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                        else //如果普通菜
                        {
                            // An ordinary dish has packageid 0 and keeps the line's RetailLocalId
                            // as its localid, unlike set-meal headers, which get a new GUID.
                            psaled.packageid = 0;
                            psaled.goodsid = p.GoodsId;
                            psaled.ispackage = false;
                            psaled.isprinted = false;
                            psaled.promotionid = p.PromotionId;
                            psaled.quantity = p.Quantity;
                            psaled.saleprice = p.SalePrice;
                            psaled.primeSaleprice = p.PrimeSalePrice;
                            psaled.localid = p.RetailLocalId;
                            psaled.issupply = p.IsSupply;
                            psaled.VipDscPrice = p.VipDscPrice;
                            psaled.freegoodsid = p.FreeGoodsId;
                            psaled.des = p.Description;
                            psaled.promotiontype = p.PromotionType;
                            psaled.DscRate = p.DscRate;
                            // How the unit price is chosen depends on whether the bill came from
                            // an order. Status 2 always keeps the given price. On an ordered bill,
                            // a member sale without a promotion also keeps it. On a bill without
                            // an order, PromotionType 6 leaves MljTotal out. For example, 1 x 40
                            // at DscRate 100 with DscZhengDan 2 gives 38.
                            if (!string.IsNullOrEmpty(saleT.posOrderid))
                            {
                                if (p.Status == 2)
                                {
                                    psaled.salepriceactual = p.SalePriceActual;
                                }
                                else if ((saleT.vipid > 0 && saleT.vipid != null && p.PromotionId <= 0))
                                {
                                    psaled.salepriceactual = p.SalePriceActual;//如果现实是会员折扣金额，存入实际价格
                                }
                                else
                                {
                                    psaled.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity; //四舍五入
                                }
                            }
                            else
                            {
                                if (p.Status == 2)
                                {
                                    psaled.salepriceactual = p.SalePriceActual;
                                }
                                else if (p.PromotionType == 6)
                                {
                                    psaled.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.DscZhengDan - p.DscTran) / p.Quantity; //四舍五入
                                }
                                else
                                {
                                    psaled.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity; //四舍五入
                                }
                            }
                            psaled.datailname = p.GoodsName;
                            psaled.isfreeofcharge = p.IsFree;
                            psaled.cashierdiscount = p.DscTran + p.DscZhengDan;//此处收银抹零暂时没值，看开单扣抹零的地方
                            if (p.IsFree)
                            {
                                psaled.totalamount = 0;
                                psaled.receivedamount = 0;
                                psaled.salepriceactual = 0;
                            }
                            else
                            {
                                psaled.totalamount = psaled.quantity * psaled.primeSaleprice;
                                // Example: 2 x 50 gives a total of 100. With DscTran 1,
                                // VipDscPrice 2, MljTotal 3, DscRate 90 and DscZhengDan 2,
                                // received is 100 - 1 - (4 + 3 + 10 + 2) = 80.
                                psaled.receivedamount = psaled.totalamount - p.DscTran - (p.Quantity * p.VipDscPrice + p.MljTotal + p.Quantity * p.SalePrice * (100 - p.DscRate) / 100 + p.DscZhengDan);
                            }
                            if (CurrUserLogin.Mstep == "退货")
                            {
                                psaled.isrefund = true;
                            }
                            else
                            {
                                psaled.isrefund = p.IsRefund;
                            }
                            if (isXudan == true)
                            {
                                if (p.Status == 1)
                                {
                                    psaled.isRenew = "0";
                                }
                                else
                                {
                                    psaled.isRenew = "1";
                                }
                            }
                            else
                            {
                                psaled.isRenew = "1";
                            }
                            psaled.freereason = p.FreeReasonString;
                            psaled.createat = CurrentDateTime.Now;
                            if (p.IsFree == false)
                            {
                                // With the same numbers the discount is 4 + 3 + 3 + 10 = 20, which
                                // matches total minus received. For PromotionType 6 with a
                                // positive cashier discount, MljTotal is taken out again.
                                psaled.discountamount = Math.Abs(Convert.ToDecimal(psaled.VipDscPrice) * Convert.ToDecimal(psaled.quantity)) + Convert.ToDecimal(psaled.cashierdiscount) + Convert.ToDecimal(p.MljTotal) + Convert.ToDecimal(psaled.quantity * psaled.saleprice * (100 - psaled.DscRate) / 100);
                                if (psaled.promotiontype == 6)
                                {
                                    if ((psaled.cashierdiscount > 0))
                                    {
                                        psaled.discountamount -= p.MljTotal;
                                    }
                                }
                            }
                            else
                            {
                                psaled.discountamount = 0;
                            }
                            
                            //检查是否续单  是否保单已生成
                            if (isHasSale == true && p.Status == 1)
                            {
                                // Same rounding share as for set-meal headers, but this branch
                                // does not check IsRefund. The cap is checked against the unit
                                // price before that price is lowered.
                                decimal autoDscAmount = 0;
                                if (Math.Abs(AutoDscTotal) > 0)
                                {
                                    autoDscAmount = retailProdInfos.Count == 1 ? AutoDscTotal : (AutoDscTotal <= psaled.quantity * psaled.salepriceactual ? AutoDscTotal : Convert.ToDecimal(psaled.quantity * psaled.salepriceactual));  //2019-04-23 解决当某个菜的抹零金额超过了菜信息的金额，多余的抹零金额和实收匹配不上
                                    AutoDscTotal -= autoDscAmount;
                                }
                                psaled.salepriceactual = psaled.salepriceactual - autoDscAmount / psaled.quantity;
                                psaled.cashierdiscount += autoDscAmount;
                                psaled.discountamount += autoDscAmount;
                                psaled.receivedamount -= autoDscAmount;

                                SaveOrderDetail(psaled, p, connnect, true, "", 0, p.RetailLocalId);
                                connnect.PosSaleDetail.InsertOnSubmit(psaled);
                            }
                            else
                            {
                                // Only an order-detail copy is saved for lines not paid now.
                                // Unlike set-meal headers, no PosSaleDetail row is queued for
                                // them.
                                PosSaleDetail seled = PosApi.CopyToT(psaled, new PosSaleDetail());
                                if (isXudan == true)
                                {
                                    seled.saleid = saleOrderId;
                                }
                                SaveOrderDetail(seled, p, connnect, false, "", 0, p.RetailLocalId);
                            }
                            //保存由于开口味而增加的口味价格
                            if (p.Status != 1 && p.Status != 2 && p.GoodsSpecs != null)
                            {
                                // Flavor rows are written for lines whose Status is neither 1 nor
                                // 2. Each row links to the dish by both id and localid.
                                foreach (GoodsSpec goodsspec in p.GoodsSpecs)
                                {
                                    PosSaleGoodsSpec posGoodsSpec = new PosSaleGoodsSpec();
                                    posGoodsSpec.saledetailid = psaled.id;
                                    posGoodsSpec.goodsspectype = goodsspec.id;
                                    posGoodsSpec.goodsspecdescription = goodsspec.goodsspectype;
                                    posGoodsSpec.price = Convert.ToDecimal(goodsspec.price);
                                    posGoodsSpec.saledetaillocalid = psaled.localid;
                                    connnect.PosSaleGoodsSpec.InsertOnSubmit(posGoodsSpec);
                                }
                            }
                            if (!isXudan || (isXudan && psaled.isRenew.Equals("0")))
                            {
                                SaleDetailTableS detail = PosConvert.NewSaleDetial(psaled, i);
                                detail.discountAmount = Convert.ToDecimal(psaled.discountamount);
                                detail.salePrice = psaled.primeSaleprice;
                                detail.saleCode = copySaleT.saleCode;
                                detail.specAmount = Convert.ToDecimal(psaled.ispackage == true && psaled.parentpackagid == null ? (retailProdInfos.FindAll(ss => (ss.IsRefundPackageDetail == true)).FirstOrDefault() != null ? retailProdInfos.FindAll(ss => (ss.PackageId == p.GoodsId)).Sum<RetailProdInfo>(p2 => p2.flavor_price) : 0) : psaled.flavorprice);
                                detail.totalAmount = psaled.primeSaleprice * psaled.quantity + detail.specAmount;
                                detail.localId = Guid.NewGuid().ToString();

                                detail.cashier = psaled.cashier == null ? -999 : (int)psaled.cashier;
                                detail.vip_id = psaled.vipid == null ? 0 : (int)psaled.vipid;

                                // The upload memo carries the refund reason on refund rows and the
                                // free reason on free rows. A refund row that is also free gets
                                // the refund reason.
                                if (psaled.isrefund == true)
                                {
                                    detail.memo = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                                }
                                else if (psaled.isfreeofcharge == true)
                                {
                                    detail.memo = p.FreeReasonString;
                                }
                                saleDs.Add(detail);
                            }
                        }
                    }
                }
                //最后修改数据状态
                if (isHasSale == true)
                {
                    // ChangeDetailStatus runs once after all lines are saved, and only for a
                    // finished sale.
                    ChangeDetailStatus(lsno, connnect);
                }


                posSaleweb.SaleDetail = saleDs;


                //保存流水表
                List<SalesAndPaymentTableS> sa = new List<SalesAndPaymentTableS>();
                // CSH starts at -999, meaning not read yet. It then holds the signed adjustment
                // from the first "0" pay row that follows a CSH row, and is used up across the CSH
                // rows.
                decimal CSH = -999;
                int index = 0;//记录实际有效支付的序列号
                // This loop reads the live session pay list rather than the copies made earlier,
                // so the row added by the refund step below is not part of it.
                foreach (HistLsPayDetailEntityInfo p in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                {
                    PosSalePayment PosSaleSale = new PosSalePayment();
                    try
                    {
                        if (CurrUserLogin.CurrReadAllOpt != null)
                        {
                            PosSaleSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                            PosSaleSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                            {
                                PosSaleSale.guideId = saleT.guideId;
                            }
                        }
                        else
                        {
                            PosSaleSale.PayType = (int)PayType.WPosPay;
                            PosSaleSale.TransTerminal = (int)TransTerminal.Self;
                        }
                        if (saleOrder != null)
                        {
                            if (saleOrder.TransTerminal > 0 && saleOrder.TransTerminal != null)
                            {
                                PosSaleSale.TransTerminal = saleOrder.TransTerminal;
                            }
                        }
                    }
                    catch (Exception pe)
                    {
                        PosSaleSale.PayType = (int)PayType.WPosPay;
                        PosSaleSale.TransTerminal = (int)TransTerminal.Self;
                    }
                    if (p.IsByHand)
                    {
                        PosSaleSale.isManualMark = 1;
                    }
                    PosSaleSale.possaleid = IDNew;
                    PosSaleSale.salecode = lsno;
                    PosSaleSale.pospaymentid = p.id;
                    PosSaleSale.paymentcode = p.PayType;
                    PosSaleSale.pospaymentname = p.PayName;
                    PosSaleSale.OtherCode = p.otherCode;
                    PosSaleSale.YHQCode = p.YHQCode;
                    PosSaleSale.YHQType = p.YHQType;
                    PosSaleSale.isRenew = "1";
                    // nLocadId is reused as the localid when present. It also decides below
                    // whether the payment row is inserted or updated.
                    if (string.IsNullOrEmpty(p.nLocadId))
                    {
                        PosSaleSale.localid = Guid.NewGuid().ToString();
                    }
                    else
                    {
                        PosSaleSale.localid = p.nLocadId;
                    }
                    // Amounts are forced negative when Mstep is "退货", and also for balance rows
                    // whose PayName contains "ZDY".
                    if ((CurrUserLogin.Mstep == "退货") || (p.IsBalance && p.PayName.Contains("ZDY")))
                    {
                        PosSaleSale.amount = -1 * Math.Abs(p.PayTotal);
                        PosSaleSale.isrefund = true;
                    }
                    else
                    {
                        PosSaleSale.amount = p.PayTotal;
                        PosSaleSale.isrefund = false;
                    }
                    PosSaleSale.vipid = p.VipID;
                    PosSaleSale.memo = p.Memo;
                    PosSaleSale.lastupdateat = p.LastUpdateAt;
                    PosSaleSale.isbalance = p.IsBalance;
                    PosSaleSale.isscore = p.IsScore ? 1 : 0;
                    if (p.PayType.Contains("ZFB") || p.PayType.Contains("WX") || p.PayType.Contains("HZF"))
                    {
                        PosSaleSale.outtradeno = p.OutTradeNo;
                    }
                    if (p.PayType.Contains("HYQB") || p.PayType.Contains("JF"))
                    {
                        PosSaleSale.oldbanlance = p.OldBalance;
                    }
                    // Rows that need saving are inserted when they have no nLocadId. Otherwise the
                    // existing payment with that localid on this bill gets the new amount and
                    // time, and the change is flushed at once.
                    if (p.IsNeedInsert)
                    {
                        if (string.IsNullOrEmpty(p.nLocadId))
                        {
                            connnect.PosSalePayment.InsertOnSubmit(PosSaleSale);
                        }
                        else
                        {
                            PosSalePayment payT = connnect.PosSalePayment.Where(oo => oo.salecode == lsno && oo.localid == p.nLocadId).FirstOrDefault();
                            payT.amount = p.PayTotal;
                            payT.lastupdateat = p.LastUpdateAt;
                            connnect.SubmitChanges();
                        }
                    }
                    //非零金额的保存
                    if (!p.PayType.Equals("0") && p.IsNeedInsert)
                    {
                        // Upload rows are built only for pay lines whose PayType is not "0" and
                        // that were saved above.
                        SalesAndPaymentTableS salesAndPaymentTableS = PosConvert.NewSalesAndPaymentTableS(PosSaleSale);
                        salesAndPaymentTableS.salePaymentCode = 1;
                        if (p.PayType == "CSH")
                        {
                            //现金支付
                            int tindex = -1;
                            // The CSH row's position is found with Equals, then the first "0" row
                            // after it supplies the adjustment. Once set, CSH is not read again
                            // because the -999 check fails.
                            for (int a = 0; a < CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count; a++)
                            {
                                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo[a].Equals(p))
                                {
                                    tindex = a;
                                    break;
                                }
                            }
                            HistLsPayDetailEntityInfo hi = new HistLsPayDetailEntityInfo();
                            for (int h = 0; h < CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count; h++)
                            {
                                if (CurrUserLogin.CurrHistLsPayDetailEntityInfo[h].PayType == "0" && h > tindex)
                                {
                                    hi = PosApi.CopyToT(CurrUserLogin.CurrHistLsPayDetailEntityInfo[h], new HistLsPayDetailEntityInfo());
                                    break;
                                }
                            }
                            if (hi != null && CSH == -999)
                            {
                                CSH = hi.PayTotal;
                            }
                            if (CSH != 0 && CSH != -999)
                            {
                                //差额为正
                                if (salesAndPaymentTableS.amount > Math.Abs(CSH))
                                {
                                    // Example: 100 paid with a following "0" row of -20 uploads 80
                                    // and uses up CSH. Paying 10 against -20 uploads 0 and leaves
                                    // -10 for the next CSH row; a next row of 50 then uploads 40.
                                    salesAndPaymentTableS.payTotal = salesAndPaymentTableS.amount + CSH;
                                    salesAndPaymentTableS.amount = salesAndPaymentTableS.amount + CSH;
                                    CSH = 0;
                                }
                                else//差额为负或者为0
                                {
                                    CSH = CSH + salesAndPaymentTableS.amount;
                                    salesAndPaymentTableS.payTotal = 0;
                                    salesAndPaymentTableS.amount = 0;
                                }
                            }
                        }
                        else
                        {
                            salesAndPaymentTableS.payTotal = salesAndPaymentTableS.amount;
                        }
                        salesAndPaymentTableS.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                        // The trade's member wins. The pay line's own VipID is used only when the
                        // trade has VipID 0.
                        salesAndPaymentTableS.vipId = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.VipID == 0 ? p.VipID : CurrUserLogin.CurrSaleTradeInfo.VipID);
                        // Zero-amount rows are kept only as the first upload row, so a bill
                        // rounded down to 0 still uploads one payment.
                        if (salesAndPaymentTableS.amount != 0 || (salesAndPaymentTableS.amount==0 && sa.Count == 0))//会存在一个点击抹零到0的行为。
                        {
                            sa.Add(salesAndPaymentTableS);
                        }
                    }

                    // Every JF or HYQB pay line adds a row to the member payment list, with index
                    // numbering these rows from 0 in loop order.
                    if (p.PayType.Equals("JF") || p.PayType.Contains("HYQB"))
                    {
                        PaymentTableS paymentTableS = PosConvert.NewPaymentTableS(PosSaleSale, index);
                        //将付款方式拉取到实体内。
                        //为了量化会员账户不至于混乱。
                        if (p.PayType.Equals("JF"))
                        {
                            // JF amounts are multiplied by 100 here. For example, "3.50" becomes
                            // "350.00".
                            paymentTableS.amount = (Convert.ToDecimal(paymentTableS.amount) * 100).ToString("0.00");
                        }
                        else
                        {
                            // HYQB lines also get a VipTradeHistory row with tradetype 1, queued
                            // only when the pay line is saved.
                            VipTradeHistory vipTradeHistory = new VipTradeHistory();
                            vipTradeHistory.localid = Guid.NewGuid().ToString();
                            vipTradeHistory.cardno = p.vipCardNo;
                            vipTradeHistory.vipcode = p.vipCode;
                            vipTradeHistory.vipname = p.VipName;
                            vipTradeHistory.payamount = p.PayTotal;
                            vipTradeHistory.tradedate = DateTime.Now;
                            vipTradeHistory.tradeno = lsno;
                            vipTradeHistory.tradetype = 1;
                            vipTradeHistory.id = p.VipID;
                            vipTradeHistory.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                            vipTradeHistory.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                            vipTradeHistory.createat = DateTime.Now;
                            vipTradeHistory.lastupdateat = DateTime.Now;
                            vipTradeHistory.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                            if (p.IsNeedInsert)
                            {
                                connnect.VipTradeHistory.InsertOnSubmit(vipTradeHistory);
                            }
                        }
                        paylist.Add(paymentTableS);
                        index++;//序号+1，保证序号的连贯性
                    }
                }
                #region 存在一个极端的情况：没有进行过消费，但是把人员操作退回单了，在这儿补上一条退货记录。
                //如果只是面临着退货，而不是退钱。那么再补上一条退货记录。
                if (isXudan && CurrUserLogin.CurrSaleTradeInfo.Total < 0)
                {
                    // On a finished add-on whose Total is negative, a refund payment for that
                    // Total is added using the CSH payment setup. The database row keeps the
                    // negative amount. The upload row uses the absolute value with isRefund 1, so
                    // -25 is uploaded as 25.
                    if (isHasSale == true)
                    {
                        decimal cos = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(p => (p.PayType.Equals("CSH"))).ToList().Sum<HistLsPayDetailEntityInfo>(p => p.PayTotal);
                        HistLsPayDetailEntityInfo hi = new HistLsPayDetailEntityInfo();
                        PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Find(p => (p.paymentcode == "CSH"));
                        PosSalePayment PosSaleSale = new PosSalePayment();
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt != null)
                            {
                                PosSaleSale.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                PosSaleSale.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                {
                                    PosSaleSale.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                }
                            }
                            else
                            {
                                PosSaleSale.PayType = (int)PayType.WPosPay;
                                PosSaleSale.TransTerminal = (int)TransTerminal.Self;
                            }
                        }
                        catch (Exception pe)
                        {
                            PosSaleSale.PayType = (int)PayType.WPosPay;
                            PosSaleSale.TransTerminal = (int)TransTerminal.Self;
                        }
                        PosSaleSale.possaleid = IDNew;
                        PosSaleSale.salecode = lsno;
                        PosSaleSale.pospaymentid = payment.id;
                        PosSaleSale.paymentcode = payment.paymentcode;
                        PosSaleSale.pospaymentname = payment.paymentname;
                        PosSaleSale.localid = Guid.NewGuid().ToString();
                        PosSaleSale.amount = CurrUserLogin.CurrSaleTradeInfo.Total;
                        PosSaleSale.isrefund = true;
                        PosSaleSale.isRenew = "1";
                        PosSaleSale.lastupdateat = CurrentDateTime.Now;
                        connnect.PosSalePayment.InsertOnSubmit(PosSaleSale);

                        // The refund is also appended to the session pay list, after the payment
                        // loop has finished with it.
                        hi.id = PosSaleSale.pospaymentid;
                        hi.PayType = PosSaleSale.paymentcode;
                        hi.PayName = PosSaleSale.pospaymentname;
                        hi.PayTotal = PosSaleSale.amount;
                        CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(hi);

                        SalesAndPaymentTableS salesAndPaymentTableS = PosConvert.NewSalesAndPaymentTableS(PosSaleSale);
                        salesAndPaymentTableS.salePaymentCode = 1;
                        salesAndPaymentTableS.payTotal = Math.Abs(PosSaleSale.amount);
                        salesAndPaymentTableS.amount = Math.Abs(PosSaleSale.amount);
                        salesAndPaymentTableS.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                        salesAndPaymentTableS.vipId = Convert.ToInt32(saleT.vipid);
                        salesAndPaymentTableS.isRefund = 1;
                        sa.Add(salesAndPaymentTableS);
                    }
                }
                #endregion
                salePaymentS.SalePayment = paylist;
                posSaleweb.SalePayment = sa;
               
                WXLog.Info("开始修改订单状态");
                // On a finished sale linked to orders, ChangeOrderStatus runs once per order id. A
                // comma-separated value such as "12,15" gives two calls; a value that starts with
                // a comma is passed whole.
                if (!string.IsNullOrEmpty(saleT.posOrderid) && isHasSale == true)
                {
                    //为表示下单方便，修改了close中的下单方式
                    //所以为了判断到底插入了几条记录。修改了PosOrderId定义
                    //为了说明是属于哪个下单。修复了PosOrderId现实信息。
                    //确实对posSaleOrder进行了修改，将状态转变为已结账，保存费用
                    if (saleT.posOrderid.IndexOf(',') > 0)
                    {
                        var posOrderids = saleT.posOrderid.Split(',').ToList<string>();
                        foreach (var posOrderid in posOrderids)
                        {
                            ChangeOrderStatus(posOrderid);
                        }
                    }
                    else
                    {
                        ChangeOrderStatus(saleT.posOrderid.ToString());
                    }
                }
                WXLog.Info("开始提交");
                // The final flush and the commit happen before the upload thread starts. The
                // method returns true right after starting the thread, without waiting for it.
                connnect.SubmitChanges();
                connnect.Transaction.Commit();
                try
                {
                    // The upload runs on a new thread so the screen is not blocked. This try only
                    // covers starting the thread; exceptions thrown inside UploadRequest on that
                    // thread are outside it.
                    new Thread(() =>
                    {
                        UploadRequest();
                    }).Start();
                }
                catch (Exception e)
                {
                    WXLog.Error("交易流水上传请求失败", e);
                }
                return true;
            }
            catch (Exception sd)
            {
                // Any exception in the steps above lands here and undoes all flushed writes. The
                // method then returns false.
                connnect.Transaction.Rollback();
                WXLog.Error("写入流失失败错误原因。", sd);
                return false;
            }
            finally
            {
                // The context and the connection are released on every exit, including the early
                // return after a cancelled member upload.
                connnect.Transaction = null;
                connnect.Connection.Close();
                connnect.Dispose();
                conn.Dispose();
                // When the add-on path found an order without a PosSale row, its detail rows with
                // status 1 are reset to 0 on a separate connection outside the main transaction.
                // This runs whether or not the main save succeeded.
                if(OrderId!="")
                {
                    System.Data.IDbConnection connT = ReadAllOpt.GetConnectionNew(0);
                    BasicInfor connnectT = new BasicInfor(connT);
                    if (connnectT.Connection.State == System.Data.ConnectionState.Closed)
                    {
                        connnectT.Connection.Open();
                    }
                    try
                    {
                        var details = connnectT.PosSaleOrderDetail.Where(oo => oo.saleid == OrderId).ToList();
                        foreach (PosSaleOrderDetail li in details)
                        {
                            if (li.status != null && li.status == 1)
                            {
                                li.status = 0;
                            }
                        }
                        connnectT.SubmitChanges();
                    }
                    finally
                    {
                        connnectT.Connection.Close();
                        connnectT.Dispose();
                        connT.Dispose();
                    }
                }
            }
        }
        #endregion


    }
}
