/*
 * Saves one finished retail sale into the local database inside a single transaction, then starts
 * a background upload. Stored-value ("HYQB") and points ("JF") payments are sent to the remote
 * service first, and if that upload fails and the cashier cancels the dialog, nothing is saved. It
 * then queues a PosSale header with a copied PosSaleOrder, and one PosSaleDetail per non-deleted
 * line. Package lines also get a component row for each GoodTemps entry, plus spec rows, a stock
 * correction and the payment and member-history rows. Alongside the database rows it builds the
 * upload-shaped lists in posSaleweb and salePaymentWeb. It reads and changes shared state in
 * CurrUserLogin and the class-level timestr, returns true after commit, and returns false after
 * rollback.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {

        /// <summary>
        /// 生成流水，不开单或不挂规格的流水
        /// </summary>
        /// <returns></returns>
        public static bool SaveSaleInfoNotTable(List<RetailProdInfo> retailProdInfos)
        {
            WXLog.Info(string.Format("开始进入SaveSaleInfoNotTable方法"));
            // posSaleweb gathers upload-shaped copies of the header, every detail row and the sale
            // payment entries, built in step with the database rows below.
            var posSaleweb = new PosSaleS();
           
            // salePaymentWeb ends up holding every member-payment table row, both those from the
            // early upload section and those from the payment loop near the end.
            var salePaymentWeb = new SalePaymentS();
            // iDNew ties the whole sale together: it is the id of PosSale and PosSaleOrder, the
            // saleid of every detail row and the possaleid of every payment. It is also a filter
            // when the last component row of a package is looked up again.
            var iDNew = Guid.NewGuid().ToString();
            // clip behaves as a LINQ to SQL context over this connection, exposing Connection,
            // Transaction, tables with InsertOnSubmit, and SubmitChanges.
            var conn = ReadAllOpt.GetConnectionNew(0);
            var clip = new BasicInfor(conn);
            try
            {
                // BeginTransaction needs an open connection, so the connection is opened only when
                // it is still closed.
                if (clip.Connection.State == System.Data.ConnectionState.Closed)
                {
                    clip.Connection.Open();
                }
                // Every SubmitChanges in this method runs under this transaction, including the
                // early ones in the stock and package steps. A rollback in the catch therefore
                // undoes all of them together.
                clip.Transaction = clip.Connection.BeginTransaction();
                // saleCode is the bill number LsNo of the current trade. It goes on the header and
                // every payment, and it is the prefix of the remote upload key.
                var saleCode = CurrUserLogin.CurrSaleTradeInfo.LsNo;

                #region posPayment
                // numPp numbers the member-payment table rows built in this upload section,
                // starting at 0.
                int numPp = 0;
                List<PaymentTableS> paymentTableSList = new List<PaymentTableS>();
                // Only payment lines whose PayType contains "HYQB" or "JF" are picked here. They
                // are uploaded to the remote service before anything is written locally, so a
                // failed upload can cancel the whole save.
                var hlpdeil =
                    CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(
                        p => p.PayType.Contains("HYQB") || p.PayType.Contains("JF")).ToList<HistLsPayDetailEntityInfo>();
                if (hlpdeil.Count > 0)
                {
                    foreach (HistLsPayDetailEntityInfo item in hlpdeil)
                    {
                        var sppm = new PosSalePayment();
                        // The guide and terminal settings come from CurrReadAllOpt when it exists.
                        // If it is null, or reading it throws, the row falls back to WPosPay and
                        // Self. The header, each detail, each component and each payment later
                        // repeat this same pattern.
                        try
                        {
                            if (CurrUserLogin.CurrReadAllOpt != null)
                            {
                                sppm.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                sppm.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                // guideId is only set for a positive guide id, so a guide id of 0
                                // or below leaves the field at its default.
                                if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                {
                                    sppm.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                }
                            }
                            else
                            {
                                sppm.PayType = (int)PayType.WPosPay;
                                sppm.TransTerminal = (int)TransTerminal.Self;
                            }
                        }
                        catch (Exception)
                        {
                            sppm.PayType = (int)PayType.WPosPay;
                            sppm.TransTerminal = (int)TransTerminal.Self;
                        }
                        sppm.possaleid = iDNew;
                        sppm.salecode = saleCode;
                        sppm.pospaymentid = item.id;
                        sppm.paymentcode = item.PayType;
                        sppm.pospaymentname = item.PayName;
                        // When Mstep is "退货" the amount is negated and the row is flagged as a
                        // refund, for example a PayTotal of 20 becomes -20. In any other step the
                        // amount is copied as it is.
                        if (CurrUserLogin.Mstep == "退货")
                        {
                            sppm.amount = -1 * item.PayTotal;
                            sppm.isrefund = true;
                        }
                        else
                        {
                            sppm.amount = item.PayTotal;
                            sppm.isrefund = false;
                        }
                        sppm.vipid = item.VipID;
                        sppm.memo = item.Memo;
                        sppm.lastupdateat = item.LastUpdateAt;
                        sppm.isbalance = item.IsBalance;
                        sppm.oldbanlance = item.OldBalance;
                        // numPp is passed as the row index, so the rows are numbered 0, 1, 2 in
                        // the order of hlpdeil.
                        var payTableS = PosConvert.NewPaymentTableS(sppm, numPp);
                        if (item.PayType.Equals("JF"))
                        {
                            // For "JF" rows the amount string is multiplied by the line's
                            // PointsFactor and reformatted with two decimals. For example, an
                            // amount "5.00" with a factor of 100 becomes "500.00".
                            payTableS.amount = (Convert.ToDecimal(payTableS.amount) * item.PointsFactor).ToString("0.00");
                        }
                        paymentTableSList.Add(payTableS);
                        numPp++;
                    }
                    if (paymentTableSList.Count > 0)
                    {
                        var json = PosApi.ObjectToJson(paymentTableSList);
                        // timestr is class-level state that survives between calls. If it is
                        // already set it is reused, so lsno keeps the same suffix while an upload
                        // is retried. After a success it is replaced with the current HHmmss.
                        // Example: saleCode "A001" with timestr "140509" gives lsno "A001140509".
                        if (string.IsNullOrEmpty(timestr))
                        {
                            timestr = CurrentDateTime.Now.ToString("HHmmss");
                        }
                        var lsno = saleCode + timestr;
                        // The upload counts as successful only when the "result" field of the
                        // returned JSON is exactly "SUCCESS". Any other value opens the retry
                        // dialog below.
                        var resultJson = PosApi.UploadVipGlide(lsno, json);
                        var jObject = PosApi.JsonToJobject(resultJson);
                        if (!"SUCCESS".Equals((string)jObject["result"]))
                        {
                            WXLog.Error("上传会员支付流水失败！");
                            // The dialog gets the same lsno and json to upload again. OK means it
                            // was uploaded in the end. Any other result rolls back and returns
                            // false before any sale row is queued. The finally block still closes
                            // and disposes the connection on that return.
                            using (var uploadWildFormDialog = new PaymentInfoDialog(3,false))
                            {
                                uploadWildFormDialog.lsno = lsno;
                                uploadWildFormDialog.json = json;
                                uploadWildFormDialog.SetInit();
                                var dialogResult = uploadWildFormDialog.ShowDialog();
                                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    WXLog.Info("上传会员支付流水成功！");
                                    timestr = CurrentDateTime.Now.ToString("HHmmss");
                                }
                                else
                                {
                                    WXLog.Info("会员流水上传失败，取消查询！当前取消的账单号为：" + lsno);
                                    clip.Transaction.Rollback();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // A fresh HHmmss suffix after a direct success means the next bill
                            // will not reuse this upload key.
                            timestr = CurrentDateTime.Now.ToString("HHmmss");
                        }
                    }
                    WXLog.Info("使用储值支付或者积分支付");
                }

                #endregion
                var salesTableSList = new List<SalesTableS>();
                // The header row of the sale. Its id is iDNew, so the details and payments can
                // refer to it before anything is submitted.
                var posSale = new PosSale
                {
                    id = iDNew
                };
                try
                {
                    // This is the same guide and terminal fallback as for the payments above,
                    // applied to the header.
                    if (CurrUserLogin.CurrReadAllOpt != null)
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
                catch (Exception)
                {
                    posSale.PayType = (int)PayType.WPosPay;
                    posSale.TransTerminal = (int)TransTerminal.Self;
                }
                posSale.salecode = saleCode;
                posSale.salemode = 0;
                posSale.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                posSale.poscode = CurrUserLogin.PosCode.ToString();
                posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                // The discount excludes the gifted part, which is stored separately. Example:
                // DscTotal 15 with FreeTotal 5 gives discountamount 10 and giveamount 5.
                posSale.discountamount = (CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal);
                posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                // truncamount records the whole-sale truncation amount, the same AutoDscTotal that
                // truncLeft spreads over the detail lines further down.
                posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                posSale.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                posSale.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                posSale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                // isScore stores the member type's tosavepoints value as text when a member type
                // is attached; otherwise it is "0".
                if (CurrUserLogin.CurrSaleTradeInfo.VipType != null && !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString()))
                {
                    posSale.isScore = CurrUserLogin.CurrSaleTradeInfo.VipType.tosavepoints.ToString();
                }
                else
                {
                    posSale.isScore = "0";
                }
                posSale.servicefee = 0;
                posSale.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                posSale.des = CurrUserLogin.CurrSaleTradeInfo.Des;
                posSale.retreatreason = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                posSale.orderattendant = 1;
                posSale.serviceattendant = 1;
                posSale.tableopenat = CurrUserLogin.CurrSaleTradeInfo.TableopenAt;
                posSale.openattendant = 0;
                posSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                posSale.checkoutat = CurrentDateTime.Now;
                posSale.promotionid = 1;
                posSale.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                posSale.isrefund = false;

                WXLog.Info("");
                posSale.flavorprice =
                    retailProdInfos.FindAll(p => !p.IsDel)
                        .Sum(p => p.flavor_price * p.Quantity);
                // A refund step overrides the isrefund = false set just above.
                if (CurrUserLogin.Mstep == "退货")
                {
                    posSale.isrefund = true;
                }
                posSale.orderstatus = (int)SaleOrderStatus.Fulfilled;
                posSale.payat = CurrentDateTime.Now;
                posSale.createat = CurrentDateTime.Now;
                posSale.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;
                posSale.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;
                posSale.remark = CurrUserLogin.Description;
                // The order row starts as a field copy of the header. status, receivedamount,
                // payat and vipPhone are then set on the copy itself.
                var posSaleOrder = PosApi.CopyToT<PosSaleOrder>(posSale, new PosSaleOrder());
                posSaleOrder.status = 1;//扫码状态
                posSaleOrder.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                posSaleOrder.payat = CurrentDateTime.Now;
                posSaleOrder.vipPhone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;
                WXLog.Info("存入posSaleOrder表" + posSaleOrder.id.ToString());
                // Both rows are only queued here; nothing reaches the database until the first
                // SubmitChanges, which is the stock update or a package component further down.
                clip.PosSaleOrder.InsertOnSubmit(posSaleOrder);//添加订单
                clip.PosSale.InsertOnSubmit(posSale);//添加到PosSale表
                WXLog.Info("存入posSale表" + posSaleOrder.id.ToString());
                // The single converted header is kept as posSaleweb.Sale[0]. Every detail DTO
                // below copies its saleCode from it, so this must be set before the loop.
                var salesTableS = PosConvert.NewSalesTableS(posSale);
                salesTableSList.Add(salesTableS);
                posSaleweb.Sale = salesTableSList;
                //posSale销售主档（单头） 1
                #region posSaleDetail 销售明细（单身）多

                var saleDetailTableSList = new List<SaleDetailTableS>();
                // lineNo counts non-deleted lines only. A package's component rows reuse the
                // number of their package line.
                int lineNo = 0;
                // truncLeft is shared by the package and ordinary branches and shrinks as lines
                // absorb it, so its value depends on how many lines came before.
                var truncLeft = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                foreach (var p in retailProdInfos)
                {
                    WXLog.Info("商品ID" + p.GoodsId);
                    // Deleted lines are skipped entirely. They get no detail row and no stock
                    // update, and they do not advance lineNo. They still count in
                    // retailProdInfos.Count and in the RetailLocalId sums, because those calls do
                    // not filter on IsDel.
                    if (p.IsDel == false)
                    {
                        lineNo++;
                        var posSaleDetail = new PosSaleDetail();
                        posSaleDetail.saleid = iDNew;
                        posSaleDetail.createat = CurrentDateTime.Now;
                        posSaleDetail.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                        posSaleDetail.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                        posSaleDetail.lastupdateat = CurrentDateTime.Now;
                        posSaleDetail.flavorprice = p.flavor_price * p.Quantity;
                        // This is the same guide and terminal fallback, for the detail row.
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
                        catch (Exception)
                        {
                            posSaleDetail.PayType = (int)PayType.WPosPay;
                            posSaleDetail.TransTerminal = (int)TransTerminal.Self;
                        }
                        var goodsid = p.GoodsId;
                        // Stock is kept per top-level goods. If the goods has a non-zero parentid,
                        // the stock key becomes the goods whose tpluu equals its parenttpluu. If
                        // either lookup finds nothing, the line's own GoodsId is used.
                        var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == p.GoodsId).FirstOrDefault();

                        if (goods != null)
                        {
                            if (goods.parentid == 0)
                            {
                                goodsid = p.GoodsId;
                            }
                            else
                            {
                                var good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(v => v.tpluu == goods.parenttpluu).FirstOrDefault();
                                if (good != null)
                                {
                                    goodsid = good.id;
                                }
                            }
                        }
                        #region 逻辑为：库存不足，lock可能大于0

                        // The stock row in the database is rewritten from the cached row as
                        // quantity minus lockquantity, with the lock cleared. It is submitted at
                        // once inside the transaction, and the cache is then synced. Example: a
                        // cache of 10/2 writes 8/0 and the cache becomes 8/0. A second line of the
                        // same goods then writes 8 − 0 = 8 again.
                        PosStackSell pss =
                            CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(o => o.goodsid == goodsid).FirstOrDefault();
                        if (pss != null)
                        {
                            var pssUpdate = (from a in clip.PosStackSell where a.goodsid == goodsid select a).FirstOrDefault();
                            if (pssUpdate != null)
                            {
                                //只要是卖的数量都要变化
                                pssUpdate.quantity = pss.quantity - pss.lockquantity;
                                pssUpdate.lockquantity = 0;
                                clip.SubmitChanges();
                                pss.quantity = pssUpdate.quantity;
                                pss.lockquantity = pssUpdate.lockquantity;
                            }
                        }

                        #endregion

                        // Package lines take the first branch. Lines that are neither packages nor
                        // marked IsPackageRetail take the ordinary branch. A line with
                        // IsPackageRetail set and IsPackage clear gets only the stock step above
                        // and no detail row.
                        if (p.IsPackage)
                        {
                            #region 套餐

                            // detailLocalCode is shared by the package head row and all its
                            // component rows. The final rounding step uses it to find the head's
                            // last component in the database.
                            string detailLocalCode = Guid.NewGuid().ToString(); //主流水
                            // A package head stores the package's goods id in packageid and 0 in
                            // goodsid. Component rows carry their own goodsid instead.
                            posSaleDetail.packageid = p.GoodsId;
                            posSaleDetail.goodsid = 0;
                            posSaleDetail.ispackage = true;
                            posSaleDetail.isprinted = false;
                            posSaleDetail.promotionid = p.PromotionId;
                            posSaleDetail.quantity = p.Quantity;
                            posSaleDetail.saleprice = p.SalePrice;
                            posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                            posSaleDetail.datailname = p.GoodsName;
                            posSaleDetail.isfreeofcharge = p.IsFree;
                            decimal primeSalePrice = Convert.ToDecimal(posSaleDetail.flavorprice);
                            if (posSaleDetail.ispackage != null && ((bool)posSaleDetail.ispackage && posSaleDetail.parentpackagid != null))
                            {
                                primeSalePrice = Convert.ToDecimal(posSaleDetail.flavorprice);
                            }
                            else if (retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId) != null && retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId).FirstOrDefault() != null)
                            {
                                primeSalePrice = Convert.ToDecimal(retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId).Sum(p2 => p2.flavor_price * p2.Quantity));
                            }
                            else
                            {
                                primeSalePrice = 0;
                            }
                            WXLog.Info("posSaleDetail.salepriceactual::" + posSaleDetail.salepriceactual + "p.Quantity" + p.Quantity + "行数：1032");
                            // Per-unit actual price = (Quantity × SalePrice × DscRate / 100 + spec
                            // total − MljTotal − DscZhengDan − DscTran) / Quantity. Example: Q 2,
                            // SalePrice 10, DscRate 90, spec 2, Mlj 1, ZhengDan 0.5, Tran 0.5
                            // gives (18 + 2 − 1 − 0.5 − 0.5) / 2 = 9.
                            posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 + primeSalePrice -
                                                             p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                            decimal v_dscZhengdan = Convert.ToDecimal(retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId).Sum(v => v.DscZhengDan));
                            // The head's cashier discount starts as the sum of the transaction,
                            // whole-order and full-reduction discounts. The truncation share is
                            // added to it further down.
                            posSaleDetail.cashierdiscount = p.DscTran + p.DscZhengDan + p.MljTotal;
                            posSaleDetail.DetailLocalCode = detailLocalCode;
                            posSaleDetail.localid = Guid.NewGuid().ToString();
                            posSaleDetail.DscRate = p.DscRate;
                            posSaleDetail.VipDscPrice = p.VipDscPrice;
                            // Free lines are recorded with zero total, received and actual price.
                            // The truncation step below still applies to them.
                            if (p.IsFree)
                            {
                                posSaleDetail.totalamount = 0;
                                posSaleDetail.receivedamount = 0;
                                posSaleDetail.salepriceactual = 0;
                            }
                            else
                            {
                                WXLog.Info("posSaleDetail.salepriceactual::" + posSaleDetail.salepriceactual + "p.Quantity" + p.Quantity + "行数：1053");
                                // With PromotionType 6 the per-unit actual price leaves MljTotal
                                // out. The received amount computed below subtracts MljTotal for
                                // every type.
                                if (p.PromotionType == 6)
                                {
                                    posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 + primeSalePrice -
                                                                     p.DscZhengDan - p.DscTran) / p.Quantity;
                                }
                                else
                                {
                                    posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 + primeSalePrice -
                                                                     p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                                }
                                // totalamount = quantity × primeSaleprice + spec total, so Q 2,
                                // prime 12 and spec 2 give 26. The received amount then subtracts
                                // the discounts. With Tran 0.5, no VIP discount, Mlj 1, a same-id
                                // ZhengDan sum of 0.5 and a rate discount of 2 × 10 × 10 / 100 =
                                // 2, it is 26 − 0.5 − 1 − 0.5 − 2 = 22.
                                posSaleDetail.totalamount = posSaleDetail.quantity * posSaleDetail.primeSaleprice + primeSalePrice;
                                // The received amount subtracts v_dscZhengdan, the sum of the
                                // whole-order discount over all lines with the same
                                // RetailLocalId, which already includes this line's own.
                                posSaleDetail.receivedamount = posSaleDetail.totalamount - p.DscTran - p.Quantity * p.VipDscPrice - p.MljTotal - v_dscZhengdan - p.Quantity * p.SalePrice * (100 - p.DscRate) / 100;
                            }
                            decimal modify = 0;//修整值
                            // truncLeft starts as the sale's whole truncation amount (AutoDscTotal) and
                            // is spread over lines in order. Each line absorbs at most its own
                            // quantity × salepriceactual, and truncLeft shrinks by what it took. Example:
                            // truncLeft = 0.30 with lines worth 0.20 and 5.00 gives 0.20 to the first and
                            // 0.10 to the second. With a single line in the list, that line takes
                            // all of truncLeft whatever its value.
                            if (Math.Abs(truncLeft) > 0)
                            {
                                // Because the test is truncLeft <= line value, a zero or negative
                                // truncLeft always goes in full to the first non-deleted line. For
                                // example, −0.05 is taken whole there.
                                modify = retailProdInfos.Count == 1 ? truncLeft : (truncLeft <= (posSaleDetail.quantity * posSaleDetail.salepriceactual) ? truncLeft : Convert.ToDecimal((posSaleDetail.quantity * posSaleDetail.salepriceactual)));
                                truncLeft -= modify;
                            }
                            WXLog.Info("posSaleDetail.salepriceactual::" + posSaleDetail.salepriceactual + "posSaleDetail.quantity" + posSaleDetail.quantity + "行数：1072");
                            // The line's truncation share is spread per unit. modify 0.20 on
                            // quantity 2 lowers the actual price by 0.10, raises the cashier
                            // discount by 0.20 and lowers the received amount by 0.20.
                            posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - modify / posSaleDetail.quantity;
                            posSaleDetail.cashierdiscount = posSaleDetail.cashierdiscount + modify;
                            posSaleDetail.receivedamount = posSaleDetail.receivedamount - modify;
                            // In the refund step every detail row is flagged as a refund.
                            // Otherwise the row keeps the line's own IsRefund.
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
                                // The discount is |VipDscPrice × quantity| + cashierdiscount +
                                // quantity × saleprice × (100 − DscRate) / 100 + the DscZhengDan
                                // sum over lines sharing this RetailLocalId. At this point
                                // saleprice still holds p.SalePrice.
                                posSaleDetail.discountamount =
                                    Math.Abs(Convert.ToDecimal(posSaleDetail.VipDscPrice * posSaleDetail.quantity)) +
                                    Convert.ToDecimal(posSaleDetail.cashierdiscount) + Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100) +
                                    Convert.ToDecimal(retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId).Sum(v => v.DscZhengDan));
                            }
                            // saleprice is switched to the list price only after the discount
                            // above has used the sale price. Moving this assignment earlier would
                            // change discountamount.
                            posSaleDetail.saleprice = p.PrimeSalePrice;
                            clip.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                            // The package head's DTO takes lineNo and is then overwritten with the
                            // list price, the bill code, the spec amount and the total, received
                            // and discount amounts.
                            var saleDetailTableS1 = PosConvert.NewSaleDetial(posSaleDetail, lineNo, false, false);
                            saleDetailTableS1.salePrice = p.PrimeSalePrice;
                            saleDetailTableS1.saleCode = posSaleweb.Sale[0].saleCode;
                            // specAmount is computed by the same rules as primeSalePrice above, so
                            // the DTO total is list price × quantity + that spec total.
                            saleDetailTableS1.specAmount = (posSaleDetail.ispackage != null && ((bool)posSaleDetail.ispackage && posSaleDetail.parentpackagid != null) ? Convert.ToDecimal(posSaleDetail.flavorprice) : (retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId) != null && retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId).FirstOrDefault() != null ? retailProdInfos.FindAll(v => v.RetailLocalId == p.RetailLocalId).Sum(p2 => p2.flavor_price * p2.Quantity) : 0));
                            saleDetailTableS1.totalAmount = posSaleDetail.primeSaleprice * posSaleDetail.quantity + saleDetailTableS1.specAmount;
                            saleDetailTableS1.receivedAmount = Convert.ToDecimal(posSaleDetail.receivedamount);
                            saleDetailTableS1.discountAmount = Convert.ToDecimal(posSaleDetail.discountamount);
                            saleDetailTableSList.Add(saleDetailTableS1);
                            #endregion

                            #region 折后的价格
                            // Each GoodTemps entry becomes a component row under the package head,
                            // with prices split by the entry's SalePrice share of total. Prices
                            // are floored to cents, and the leftover cents are moved onto one
                            // component after the loop.
                            if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                            {
                                decimal realprice = 0;
                                decimal rprice = 0;
                                // total weights the components by Amount × SalePrice. Example:
                                // component A (Amount 1, SalePrice 6) and B (Amount 2, SalePrice
                                // 3) give total 12.
                                decimal total = p.GoodTemps.Sum(oo => oo.Amount * oo.SalePrice);
                                foreach (var g in p.GoodTemps)
                                {
                                    var posSaleDetail1 = new PosSaleDetail();
                                    posSaleDetail1.saleid = iDNew;
                                    posSaleDetail1.goodsid = g.Id;
                                    posSaleDetail1.quantity = g.Amount;
                                    posSaleDetail1.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                                    posSaleDetail1.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                                    // isrefund is first copied from the header and then
                                    // overwritten further down by the head row's flag, so the
                                    // head's value is the one that stays.
                                    posSaleDetail1.isrefund = posSale.isrefund;
                                    posSaleDetail1.isfreeofcharge = posSaleDetail.isfreeofcharge;
                                    posSaleDetail1.datailname = g.ProdName;
                                    posSaleDetail1.ispackage = true;
                                    posSaleDetail1.packageid = p.GoodsId;
                                    posSaleDetail1.parentpackagid = p.GoodsId;
                                    posSaleDetail1.createat = CurrentDateTime.Now;
                                    posSaleDetail1.lastupdateat = CurrentDateTime.Now;
                                    try
                                    {
                                        // This is the same guide and terminal fallback, for the
                                        // component row.
                                        if (CurrUserLogin.CurrReadAllOpt != null)
                                        {
                                            posSaleDetail1.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                                            posSaleDetail1.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                                            {
                                                posSaleDetail1.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                                            }
                                        }
                                        else
                                        {
                                            posSaleDetail1.PayType = (int)PayType.WPosPay;
                                            posSaleDetail1.TransTerminal = (int)TransTerminal.Self;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        posSaleDetail1.PayType = (int)PayType.WPosPay;
                                        posSaleDetail1.TransTerminal = (int)TransTerminal.Self;
                                    }
                                    posSaleDetail1.localid = Guid.NewGuid().ToString();
                                    posSaleDetail1.DetailLocalCode = detailLocalCode;
                                    posSaleDetail1.isrefund = posSaleDetail.isrefund;
                                    // The component's cashier discount and flavor amount come from
                                    // the first line whose RetailLocalId matches the component's
                                    // own. Both are 0 when no line matches.
                                    posSaleDetail1.cashierdiscount = retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId) != null && retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault() != null ? retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault().DscZhengDan : 0;
                                    posSaleDetail1.flavorprice = retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId) != null && retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault() != null ? retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault().flavor_price * retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault().Quantity : 0;
                                    WXLog.Info("realprice" + (g.Amount * posSaleDetail.quantity) + "total" + total + "posSaleDetail.quantity" + posSaleDetail.quantity + "(g.Amount * posSaleDetail.quantity)" + (g.Amount * posSaleDetail.quantity));
                                    // With total ≠ 0: (g.SalePrice / total) × (received / qty −
                                    // spec total / qty) + flavor / (Amount × qty), where an Amount
                                    // of 0 counts as 1. With total 0 only the flavor part remains.
                                    // Example: received 22, qty 2, spec 2, g.SalePrice 6, total
                                    // 12, flavor 0 gives 0.5 × (11 − 1) = 5.00.
                                    posSaleDetail1.packagerealprice =
                                        (total != 0 ? (((Convert.ToDecimal(g.SalePrice) / total) * (Convert.ToDecimal(posSaleDetail.receivedamount) / posSaleDetail.quantity - primeSalePrice / posSaleDetail.quantity)) + Convert.ToDecimal(posSaleDetail1.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * posSaleDetail.quantity))) : Convert.ToDecimal(posSaleDetail1.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * posSaleDetail.quantity)));
                                    // Flooring to cents drops fractions, so 4.567 becomes 4.56.
                                    // The lost cents are what endMoney collects after the loop.
                                    posSaleDetail1.packagerealprice = Math.Floor(posSaleDetail1.packagerealprice * 100) / 100;
                                    // The component's list price is its SalePrice share of the
                                    // head's list price, floored to cents. Example: 6 / 12 × 12 =
                                    // 6.00.
                                    posSaleDetail1.saleprice = (total != 0 ? Convert.ToDecimal(g.SalePrice) / total * Convert.ToDecimal(posSaleDetail.primeSaleprice) : Convert.ToDecimal(posSaleDetail1.flavorprice / ((g.Amount == 0 ? 1 : g.Amount) * posSaleDetail.quantity)));
                                    posSaleDetail1.saleprice = Math.Floor(posSaleDetail1.saleprice * 100) / 100;
                                    var saleDetailTableSDetail = PosConvert.NewSaleDetial(posSaleDetail1, lineNo, false, false);
                                    // The DTO quantity is scaled to whole units sold. A component
                                    // with Amount 2 inside a package sold twice gives 4.
                                    saleDetailTableSDetail.quantity = saleDetailTableSDetail.quantity * posSaleDetail.quantity;
                                    saleDetailTableSDetail.saleCode = posSaleweb.Sale[0].saleCode;
                                    saleDetailTableSDetail.RetailLocalId = p.RetailLocalId;
                                    saleDetailTableSDetail.salePriceActual = posSaleDetail1.packagerealprice;
                                    // realprice and rprice add up the components' floored list and
                                    // actual totals. After the loop they are compared with the
                                    // head's totals to find the cents lost to flooring.
                                    realprice += (saleDetailTableSDetail.salePrice * saleDetailTableSDetail.quantity + Convert.ToDecimal(posSaleDetail1.flavorprice));
                                    rprice += (saleDetailTableSDetail.salePriceActual * saleDetailTableSDetail.quantity);
                                    saleDetailTableSDetail.specAmount = Convert.ToDecimal(posSaleDetail1.flavorprice);
                                    saleDetailTableSDetail.receivedAmount = saleDetailTableSDetail.salePriceActual * g.Amount * posSaleDetail.quantity;
                                    // The free flag here is the head's, which came from p.IsFree.
                                    // Free packages give zero-discount components marked
                                    // isFreeOfCharge = 1.
                                    if (posSaleDetail.isfreeofcharge.Value)
                                    {
                                        saleDetailTableSDetail.discountAmount = 0;
                                        saleDetailTableSDetail.isFreeOfCharge = 1;
                                    }
                                    else
                                    {
                                        WXLog.Info("saleDetailTableSDetail.discountAmount+(g.Amount * posSaleDetail.quantity)" + (g.Amount * posSaleDetail.quantity) + "行数");
                                        // Discount = (list price + flavor per unit − actual price)
                                        // × quantity. Example: (6 + 0 − 5) × 4 = 4.
                                        saleDetailTableSDetail.discountAmount = (saleDetailTableSDetail.salePrice + Convert.ToDecimal(posSaleDetail1.flavorprice / (((g.Amount == 0) ? 1 : g.Amount) * posSaleDetail.quantity)) - saleDetailTableSDetail.salePriceActual) * saleDetailTableSDetail.quantity;
                                    }
                                    saleDetailTableSDetail.totalAmount = saleDetailTableSDetail.salePrice * g.Amount * posSaleDetail.quantity + Convert.ToDecimal(posSaleDetail1.flavorprice);
                                    saleDetailTableSDetail.saleCode = posSale.salecode;
                                    // The database component row takes the totals just computed
                                    // for its DTO, so the two stay equal until the rounding step
                                    // adjusts the last one.
                                    posSaleDetail1.totalamount = saleDetailTableSDetail.totalAmount;
                                    posSaleDetail1.salepriceactual = saleDetailTableSDetail.salePriceActual;
                                    posSaleDetail1.receivedamount = saleDetailTableSDetail.receivedAmount;//这个receivedamount是打印小票用的。
                                    posSaleDetail1.discountamount = saleDetailTableSDetail.discountAmount;
                                    saleDetailTableSList.Add(saleDetailTableSDetail);
                                    clip.PosSaleDetail.InsertOnSubmit(posSaleDetail1);
                                    // The component is submitted before its spec rows are built,
                                    // and those rows copy posSaleDetail1.id and localid.
                                    clip.SubmitChanges();

                                    //添加规格
                                    var good = new List<GoodsSpec>();
                                    // Spec rows come from the GoodsSpecs of the first line sharing
                                    // the component's RetailLocalId. The list stays empty when
                                    // there is no such line or it has no specs.
                                    if (retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId) != null && retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault() != null && retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault().GoodsSpecs != null)
                                    {
                                        good = retailProdInfos.FindAll(v => v.RetailLocalId == g.RetailLocalId).FirstOrDefault().GoodsSpecs.ToList<GoodsSpec>();
                                    }
                                    foreach (var goodsSpec in good)
                                    {
                                        var posSaleGood = new PosSaleGoodsSpec();
                                        posSaleGood.saledetailid = posSaleDetail1.id;
                                        posSaleGood.goodsspectype = goodsSpec.id;
                                        posSaleGood.goodsspecdescription = goodsSpec.goodsspectype;
                                        posSaleGood.price = Convert.ToDecimal(goodsSpec.price);
                                        posSaleGood.saledetaillocalid = posSaleDetail1.localid;
                                        clip.PosSaleGoodsSpec.InsertOnSubmit(posSaleGood);
                                    }
                                }

                                // 末尾处理
                                var endRe = Convert.ToDecimal((posSaleDetail.quantity * posSaleDetail.primeSaleprice + primeSalePrice) - realprice);
                                var endMoney = Convert.ToDecimal(posSaleDetail.receivedamount) - rprice;
                                if (endRe != 0 || endMoney != 0)
                                {
                                    // The residue is put on the component with the highest goodsId
                                    // among this package's component DTOs. The lookups that follow
                                    // match on goodsId alone over the whole list, so the first row
                                    // in list order with that goodsId is the one changed.
                                    var maxId = saleDetailTableSList.FindAll(v => v.RetailLocalId == p.RetailLocalId && p.GoodTemps.Exists(g => g.Id == v.goodsId)).ToList().Select(v => v.goodsId).Max();
                                    var quantityS = saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().quantity;
                                    // A quantity of 0 is treated as 1 so the per-unit division
                                    // below stays defined.
                                    if (quantityS == 0)
                                    {
                                        quantityS = 1;
                                    }
                                    var specAmount = saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().specAmount;
                                    WXLog.Info("saleprice+quantity" + quantityS + "行数1226");
                                    // The unit prices absorb the residue divided by quantity.
                                    // endRe 0.01 over quantity 4 adds 0.0025 to salePrice.
                                    saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().salePrice = saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().salePrice + endRe / quantityS;
                                    var saleprice = saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().salePrice;
                                    saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().salePriceActual = saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().salePriceActual + endMoney / quantityS;
                                    var salepriceAc = saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().salePriceActual;
                                    // The total, discount and received amounts of that DTO are
                                    // recomputed from the adjusted prices. A free component keeps
                                    // discount and received at 0.
                                    saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().totalAmount =
                                        saleprice * quantityS + specAmount;
                                    var totalAmount = saleprice * quantityS + specAmount;
                                    decimal receiveA = 0;
                                    decimal discountA = 0;
                                    if (saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().isFreeOfCharge == 1)
                                    {
                                        saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().discountAmount = discountA = 0;
                                        saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().receivedAmount = receiveA = 0;
                                    }
                                    else
                                    {
                                        WXLog.Info("discountamount+quantity" + quantityS + "行数1239");
                                        saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().discountAmount = discountA = (saleprice + specAmount / quantityS - salepriceAc) * quantityS;
                                        saleDetailTableSList.FindAll(a => a.goodsId == maxId).FirstOrDefault().receivedAmount = receiveA = salepriceAc * quantityS;
                                    }
                                    //最后一条添加
                                    var lastDetail = clip.PosSaleDetail.Where(
                                        a => a.goodsid == maxId && a.saleid == iDNew && a.packageid == posSaleDetail.packageid &&
                                             a.DetailLocalCode == detailLocalCode)
                                        .FirstOrDefault();
                                    if (lastDetail != null)
                                    {
                                        lastDetail.packagerealprice = salepriceAc;
                                        lastDetail.salepriceactual = salepriceAc;
                                        lastDetail.saleprice = saleprice;
                                        lastDetail.totalamount = Convert.ToDecimal(totalAmount);
                                        lastDetail.receivedamount = receiveA;
                                        lastDetail.discountamount = discountA;
                                        clip.SubmitChanges();
                                    }
                                }
                            }
                            #endregion
                        }
                        else if (!p.IsPackageRetail)
                        {
                            #region 普通商品

                            // An ordinary line stores its own goods id with packageid 0, along
                            // with its free-goods id, description and promotion type.
                            posSaleDetail.packageid = 0;
                            posSaleDetail.goodsid = p.GoodsId;
                            posSaleDetail.ispackage = false;
                            posSaleDetail.isprinted = false;
                            posSaleDetail.promotionid = p.PromotionId;
                            posSaleDetail.quantity = p.Quantity;
                            posSaleDetail.saleprice = p.SalePrice;
                            posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                            posSaleDetail.freegoodsid = p.FreeGoodsId;
                            posSaleDetail.des = p.Description;
                            posSaleDetail.promotiontype = p.PromotionType;
                            posSaleDetail.DscRate = p.DscRate;
                            WXLog.Info("posSaleDetail.salepriceactual" + posSaleDetail.salepriceactual + "被除数p.Quantity：：" + p.Quantity);
                            // This first value also subtracts Quantity × VipDscPrice and adds the
                            // line's flavor total. For non-free lines it is replaced just below by
                            // a formula without the VIP term.
                            posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 + p.flavor_price * p.Quantity -
                                                             p.MljTotal - p.DscZhengDan - p.DscTran - p.Quantity * p.VipDscPrice) / p.Quantity;
                            posSaleDetail.datailname = p.GoodsName;
                            posSaleDetail.isfreeofcharge = p.IsFree;
                            posSaleDetail.VipDscPrice = p.VipDscPrice;
                            posSaleDetail.localid = Guid.NewGuid().ToString();
                            if (p.IsFree)
                            {
                                posSaleDetail.totalamount = 0;
                                posSaleDetail.receivedamount = 0;
                                posSaleDetail.salepriceactual = 0;
                            }
                            else
                            {
                                // Example for a non-type-6 line with Q 3, prime 10, flavor 0,
                                // SalePrice 10, DscRate 80, Tran 0, VIP 0, ZhengDan 1 and Mlj 2.
                                // The total is 30 and received = 30 − 0 − 0 − 2 − 6 − 1 = 21. With
                                // PromotionType 6, MljTotal is not subtracted and received is 23.
                                posSaleDetail.totalamount = posSaleDetail.quantity * posSaleDetail.primeSaleprice + p.flavor_price * p.Quantity;
                                if (p.PromotionType == 6)
                                {
                                    WXLog.Info("p.PromotionType::" + p.PromotionType + "p.Quantity::" + p.Quantity);
                                    posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 + p.flavor_price * p.Quantity -
                                                                     p.DscZhengDan - p.DscTran) / p.Quantity;
                                    posSaleDetail.receivedamount = posSaleDetail.totalamount - p.DscTran - p.Quantity * p.VipDscPrice - p.Quantity * p.SalePrice * (100 - p.DscRate) / 100 - p.DscZhengDan;
                                }
                                else
                                {
                                    WXLog.Info("p.PromotionType::" + p.PromotionType + "p.Quantity::" + p.Quantity);
                                    posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 + p.flavor_price * p.Quantity -
                                                                     p.MljTotal - p.DscZhengDan - p.DscTran) / p.Quantity;
                                    posSaleDetail.receivedamount = posSaleDetail.totalamount - p.DscTran - p.Quantity * p.VipDscPrice - p.MljTotal - p.Quantity * p.SalePrice * (100 - p.DscRate) / 100 - p.DscZhengDan;
                                }
                            }
                            decimal modify = 0;//修整值
                            // This is the same truncation spreading as for package lines. truncLeft is
                            // shared across both branches, so the order of retailProdInfos decides
                            // which lines absorb the rounding.
                            if (Math.Abs(truncLeft) > 0)
                            {
                                modify = retailProdInfos.Count == 1 ? truncLeft : (truncLeft <= (posSaleDetail.quantity * posSaleDetail.salepriceactual) ? truncLeft : Convert.ToDecimal((posSaleDetail.quantity * posSaleDetail.salepriceactual)));
                                truncLeft -= modify;
                            }
                            WXLog.Info("posSaleDetail.quantity::" + posSaleDetail.quantity);
                            posSaleDetail.salepriceactual = posSaleDetail.salepriceactual - modify / posSaleDetail.quantity;
                            // Unlike the package head, the cashier discount here leaves out
                            // MljTotal. MljTotal reaches discountamount only through the test
                            // below.
                            posSaleDetail.cashierdiscount = p.DscTran + p.DscZhengDan + modify;
                            posSaleDetail.receivedamount = posSaleDetail.receivedamount - modify;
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
                                posSaleDetail.discountamount =
                                    Math.Abs(Convert.ToDecimal(posSaleDetail.VipDscPrice * posSaleDetail.quantity)) +
                                    Convert.ToDecimal(posSaleDetail.cashierdiscount) + Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);
                                // Because && binds tighter than ||, the test reads: (freegoodsid >
                                // 0 and the free flag is true) or freegoodsid == 0.
                                if (posSaleDetail.freegoodsid > 0 && posSaleDetail.isfreeofcharge != null &&
                                    (bool)posSaleDetail.isfreeofcharge || posSaleDetail.freegoodsid == 0)
                                {
                                    posSaleDetail.discountamount = posSaleDetail.discountamount + p.MljTotal;//mj需要加到折扣金额里
                                }
                            }
                            clip.PosSaleDetail.InsertOnSubmit(posSaleDetail);
                            // The DTO starts from the database row, then gets the bill code, the
                            // list price, the spec amount, the discount and a total of list price
                            // × quantity + spec. A null vipid is sent as 0 and a null cashier as
                            // -999.
                            var saleDetailTableS = PosConvert.NewSaleDetial(posSaleDetail, lineNo, false, false);
                            saleDetailTableS.saleCode = posSaleweb.Sale[0].saleCode;
                            saleDetailTableS.salePrice = posSaleDetail.primeSaleprice;
                            saleDetailTableS.specAmount = Convert.ToDecimal(posSaleDetail.flavorprice);
                            saleDetailTableS.discountAmount = Convert.ToDecimal(posSaleDetail.discountamount);
                            saleDetailTableS.totalAmount = posSaleDetail.primeSaleprice * posSaleDetail.quantity + saleDetailTableS.specAmount;
                            saleDetailTableS.receivedAmount = saleDetailTableS.receivedAmount;
                            saleDetailTableS.vip_id = posSaleDetail.vipid == null ? 0 : (int)posSaleDetail.vipid;
                            saleDetailTableS.cashier = posSaleDetail.cashier == null ? -999 : (int)posSaleDetail.cashier;
                            // The memo carries the refund reason on refund rows, or the free
                            // reason on free rows, and stays unset otherwise.
                            if (posSaleDetail.isrefund != null && (bool)posSaleDetail.isrefund)
                            {
                                saleDetailTableS.memo = CurrUserLogin.CurrSaleTradeInfo.RetreatReasonSring;
                            }
                            else if (posSaleDetail.isfreeofcharge != null && (bool)posSaleDetail.isfreeofcharge)
                            {
                                saleDetailTableS.memo = p.FreeReasonString;
                            }
                            saleDetailTableSList.Add(saleDetailTableS);
                            // Each spec row links to its detail by both posSaleDetail.id and
                            // localid.
                            if (p.GoodsSpecs != null)
                                foreach (GoodsSpec g in p.GoodsSpecs)
                                {
                                    var posSaleGood = new PosSaleGoodsSpec();
                                    posSaleGood.saledetailid = posSaleDetail.id;
                                    posSaleGood.goodsspectype = g.id;
                                    posSaleGood.goodsspecdescription = g.goodsspectype;
                                    posSaleGood.price = Convert.ToDecimal(g.price);
                                    posSaleGood.saledetaillocalid = posSaleDetail.localid;
                                    clip.PosSaleGoodsSpec.InsertOnSubmit(posSaleGood);
                                }

                            #endregion
                        }
                    }

                }
                posSaleweb.SaleDetail = saleDetailTableSList;
                #endregion
            
                // Every payment line of the trade becomes a PosSalePayment and, unless its code is
                // "0", a SalesAndPaymentTableS entry. "JF" and "HYQB" lines also add a
                // member-payment table row.
                var salesAndPaymentTableSList = new List<SalesAndPaymentTableS>();
                int payIndex = 0;
                // t starts as the PayTotal of the first line with code "0". It is the amount that
                // the "CSH" entries below are offset by.
                var firstCsh = CurrUserLogin.CurrHistLsPayDetailEntityInfo.FindAll(g => g.PayType == "0").FirstOrDefault();
                decimal t = 0;
                if (firstCsh != null)
                {
                    t = firstCsh.PayTotal;
                }
                foreach (HistLsPayDetailEntityInfo item in CurrUserLogin.CurrHistLsPayDetailEntityInfo)
                {
                    var sppm = new PosSalePayment();
                    try
                    {
                        // This is the same guide and terminal fallback, for the payment row.
                        if (CurrUserLogin.CurrReadAllOpt != null)
                        {
                            sppm.PayType = CurrUserLogin.CurrReadAllOpt.Pay_Type;
                            sppm.TransTerminal = CurrUserLogin.CurrReadAllOpt.Trans_Terminal;
                            if (CurrUserLogin.CurrReadAllOpt.CurrGuide.id > 0)
                            {
                                sppm.guideId = CurrUserLogin.CurrReadAllOpt.CurrGuide.id;
                            }
                        }
                        else
                        {
                            sppm.PayType = (int)PayType.WPosPay;
                            sppm.TransTerminal = (int)TransTerminal.Self;
                        }
                    }
                    catch (Exception)
                    {
                        sppm.PayType = (int)PayType.WPosPay;
                        sppm.TransTerminal = (int)TransTerminal.Self;
                    }
                    sppm.possaleid = iDNew;
                    sppm.salecode = saleCode;
                    sppm.pospaymentid = item.id;
                    sppm.paymentcode = item.PayType;
                    sppm.pospaymentname = item.PayName;
                    sppm.OtherCode = item.otherCode;
                    sppm.isscore = item.IsScore ? 1 : 0;
                    sppm.YHQCode = item.YHQCode;
                    sppm.YHQType = item.YHQType;

                    if (item.IsByHand)
                    {
                        sppm.isManualMark = 1;
                    }
                    // In the refund step, or for a balance line whose PayName contains "ZDY": with
                    // TradeFlag "R", code "0" and balance lines are stored positive and the rest
                    // negative. Without "R" every line is stored negative. Example: a PayTotal of
                    // −30 on an "R" cash line becomes 30.
                    if (CurrUserLogin.Mstep == "退货" || (item.IsBalance && item.PayName.Contains("ZDY")))
                    {
                        if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                        {
                            if (item.PayType.Equals("0") || item.IsBalance)
                            {
                                sppm.amount = Math.Abs(item.PayTotal);
                            }
                            else
                            {
                                sppm.amount = -1 * Math.Abs(item.PayTotal);
                            }
                        }
                        else
                        {
                            sppm.amount = -1 * Math.Abs(item.PayTotal);
                        }
                        sppm.isrefund = true;
                    }
                    else
                    {
                        sppm.amount = item.PayTotal;
                        sppm.isrefund = false;
                    }
                    sppm.vipid = item.VipID;
                    sppm.memo = item.Memo;
                    sppm.lastupdateat = item.LastUpdateAt;
                    sppm.isbalance = item.IsBalance;
                    sppm.localid = Guid.NewGuid().ToString();
                    // The external trade number is kept only for codes containing "ZFB", "WX" or
                    // "HZF". The old balance is kept only for "HYQB" and "JF".
                    if (item.PayType.Contains("ZFB") || item.PayType.Contains("WX") || item.PayType.Contains("HZF"))
                    {
                        sppm.outtradeno = item.OutTradeNo;
                    }
                    if (item.PayType.Contains("HYQB") || item.PayType.Contains("JF"))
                    {
                        sppm.oldbanlance = item.OldBalance;
                    }
                    // IsNeedInsert controls only the database row. The DTO lists below still
                    // receive the line either way.
                    if (item.IsNeedInsert)
                    {
                        clip.PosSalePayment.InsertOnSubmit(sppm);
                    }
                    if (!item.PayType.Equals("0"))//现金不用插在此处
                    {
                        var sap = PosConvert.NewSalesAndPaymentTableS(sppm);
                        sap.isRefund = sppm.isrefund.HasValue ? (sppm.isrefund.Value ? 1 : 0) : 0;
                        sap.salePaymentCode = 1;
                        // For "CSH" entries, TradeFlag "R" adds all of t at once. Otherwise, if t
                        // is −5, a 50 entry becomes 45 and t drops to 0, while a 3 entry becomes 0
                        // and t becomes −2, to be taken from the next "CSH" entry.
                        if (item.PayType == "CSH")
                        {
                            if (t != 0)//如果是现金，且现金支付的金额不等于0，则需要减去找零的金额。
                            {
                                if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                                {
                                    sap.payTotal = sap.amount + t;
                                    sap.amount = sap.amount + t;
                                    t = 0;
                                }
                                else
                                {
                                    if (sap.amount > Math.Abs(t))
                                    {
                                        sap.payTotal = sap.amount + t;
                                        sap.amount = sap.amount + t;
                                        t = 0;
                                    }
                                    else
                                    {
                                        t += sap.amount;
                                        sap.payTotal = 0;
                                        sap.amount = 0;
                                    }
                                }

                            }

                        }
                        else//用来打印明细的
                        {
                            sap.payTotal = sap.amount;
                        }

                        sap.cashier = CurrUserLogin.CurrentUserRight.CashierID;
                        // The trade's member id is preferred, and the line's own VipID is used
                        // only when the trade's id is 0.
                        sap.vipId = Convert.ToInt32((CurrUserLogin.CurrSaleTradeInfo.VipID != 0) ? CurrUserLogin.CurrSaleTradeInfo.VipID : item.VipID);
                        // A zero-amount entry is kept only when the list is still empty, so at
                        // least one entry always exists once any non-"0" line has been seen.
                        if (sap.amount != 0 || (sap.amount == 0 && salesAndPaymentTableSList.Count == 0))//现金0不要。
                        {
                            salesAndPaymentTableSList.Add(sap);
                        }
                    }
                    if (item.PayType.Equals("JF") || item.PayType.Contains("HYQB"))
                    {
                        // payIndex numbers only the rows added in this loop, starting at 0.
                        var pay = PosConvert.NewPaymentTableS(sppm, payIndex);
                        if (item.PayType.Equals("JF"))//积分支付记录
                        {
                            // Points rows in this loop are scaled by 100 and reformatted with two
                            // decimals, for example "3.50" becomes "350.00".
                            pay.amount = (Convert.ToDecimal(pay.amount) * 100).ToString("0.00");
                        }
                        else//储值卡支付记录
                        {
                            var vip = new VipTradeHistory();
                            vip.localid = Guid.NewGuid().ToString();
                            vip.tradeno = saleCode;
                            // A missing member code or name is filled in on the shared payment
                            // item itself from the current trade, so the change stays on that item
                            // after this method returns.
                            if (string.IsNullOrEmpty(item.vipCode))
                            {
                                item.vipCode = CurrUserLogin.CurrSaleTradeInfo.VipCode;
                            }
                            vip.vipcode = item.vipCode;
                            vip.cardno = item.vipCardNo;
                            if (string.IsNullOrEmpty(item.VipName))
                            {
                                item.VipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
                            }
                            vip.vipname = item.VipName;
                            vip.payamount = item.PayTotal;
                            vip.tradedate = DateTime.Now;
                            vip.tradetype = 1;
                            vip.id = CurrUserLogin.CurrSaleTradeInfo.VipID;
                            vip.makeid = CurrUserLogin.CurrentUserRight.CashierID;
                            vip.createby = CurrUserLogin.CurrentUserRight.CashierCode;
                            vip.createat = DateTime.Now;
                            vip.lastupdateat = DateTime.Now;
                            vip.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
                            // As with the payment row, the member trade history is written only
                            // for lines that need inserting.
                            if (item.IsNeedInsert)
                            {
                                clip.VipTradeHistory.InsertOnSubmit(vip);
                            }
                        }
                        paymentTableSList.Add(pay);
                        payIndex++;
                    }
                }
                // This list already holds the rows from the upload section at the top, so both
                // sets are delivered together.
                salePaymentWeb.SalePayment = paymentTableSList;
                posSaleweb.SalePayment = salesAndPaymentTableSList;
                WXLog.Info("开始提交");
                // This submit flushes every still-queued insert and change. If it or the commit
                // throws, the catch rolls back everything, including the rows submitted earlier.
                clip.SubmitChanges();//提交
                WXLog.Info("提交事务");
                clip.Transaction.Commit();
                WXLog.Info("开始上传");
                try
                {
                    // The upload starts only after commit, so it can only read committed rows. The
                    // method returns true without waiting for it.
                    var thread = new System.Threading.Thread(UploadRequest);
                    thread.Start();
                }
                catch (AggregateException exc)
                {
                    WXLog.Error("交易流水上传请求失败", exc);
                }
                return true;
            }
            catch (Exception ddd)
            {

                // Any exception from the steps above ends here. The transaction is rolled back,
                // the stack trace and the exception are logged, and false is returned.
                clip.Transaction.Rollback();
                var des = ddd.StackTrace;
                WXLog.Error(des);
                WXLog.Error("写入流水失败错误原因。", ddd);
                return false;
            }
            finally
            {
                // This runs after every return path. The transaction reference is cleared, then
                // the connection is closed, and the context and the raw connection are disposed.
                clip.Transaction = null;
                clip.Connection.Close();
                clip.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 上传尚未上传的销售流水（交易写入提交后在单独线程中运行）
        /// </summary>
        private static void UploadRequest()
        {
            // This runs on its own thread, outside the try blocks of SaveSaleInfoNotTable, so
            // nothing there catches what it throws.
            new HistLsBC().UploadSale();
        }
    }
}
