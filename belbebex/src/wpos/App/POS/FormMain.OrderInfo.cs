/*
 * Writes a checkout's sale order and its detail rows to the POS database and hands copies of them
 * back through the ref parameters. GetOrderInfo builds a PosSale header from
 * CurrUserLogin.CurrSaleTradeInfo. When IsInXudan is false, it updates the stored order with the
 * same sale number or prepares a new order copy; when it is true, it adds the new amounts onto the
 * stored sale and order. It then walks the current product lines, resets each line's stock row,
 * prices single items, packages and package components, and passes each row through
 * GetOrderDetailInfo. Every database write shares one transaction, which is committed only when
 * bInsertDB is true; the finally blocks close and dispose the connection whether or not an error
 * occurs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {

        private void GetOrderInfo(ref PosSaleOrder possaleorder, ref List<PosSaleOrderDetail> possaleorderdetails, bool bInsertDB)
        {
            // The data context wraps a connection from ReadAllOpt.GetConnectionNew, and the
            // connection is opened only if it is still closed, so a connection that is already
            // open is reused as it is.
            var slayer = ReadAllOpt.GetConnectionNew();
            BasicInfor dao = new BasicInfor(slayer);
            if (dao.Connection.State == System.Data.ConnectionState.Closed)
            {
                dao.Connection.Open();
            }

            try
            {
                string saleid;
                // The sale number and the IsInXudan flag are read once here; every later lookup of
                // the stored sale, order and component rows depends on them.
                var tuilsno = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                var isInXudanc = CurrUserLogin.CurrSaleTradeInfo.IsInXudan;
                // A fresh Guid is only the default sale id. Both update paths below replace it
                // with the id of the stored row, so only a new order keeps it, and every detail
                // row takes whatever value saleid holds once the branch has run.
                saleid = Guid.NewGuid().ToString();

                try
                {
                    // Each later SubmitChanges call, including the stock updates, runs inside this
                    // transaction, so none of it lasts unless the commit near the end is reached.
                    dao.Transaction = dao.Connection.BeginTransaction();

                    PosSale posSale = new PosSale();
                    posSale.id = saleid;
                    posSale.salecode = tuilsno;
                    posSale.salemode = 0;
                    posSale.tableid = CurrUserLogin.CurrSaleTradeInfo.TableId;
                    posSale.tablecode = CurrUserLogin.CurrSaleTradeInfo.DeskNo;
                    posSale.poscode = CurrUserLogin.PosCode.ToString();
                    posSale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                    // The discount excludes free-of-charge amounts, which are kept separately in
                    // giveamount. For example, DscTotal 15 and FreeTotal 5 give discountamount 10
                    // and giveamount 5.
                    posSale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    posSale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                    posSale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                    posSale.isfreeofcharge = CurrUserLogin.CurrSaleTradeInfo.IsFreeofCharge;
                    posSale.changeamount = CurrUserLogin.CurrSaleTradeInfo.Change;
                    posSale.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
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
                    posSale.remark = CurrUserLogin.Description;
                    posSale.isrefund = false;
                    // The header is flagged as a refund only when Mstep equals this exact literal.
                    // The detail loop checks the same literal to force isrefund on every row.
                    if (CurrUserLogin.Mstep == "退货") { posSale.isrefund = true; }
                    posSale.orderstatus = (int)SaleOrderStatus.Fulfilled;
                    posSale.payat = CurrentDateTime.Now;
                    posSale.createat = CurrentDateTime.Now;
                    posSale.eFutureRcode = CurrUserLogin.CurrSaleTradeInfo.eFutureRcode;
                    posSale.eFutureVseqno = CurrUserLogin.CurrSaleTradeInfo.eFutureVseqno;

                    if (!isInXudanc)
                    {
                        // The stored order is found by sale number. If more than one matches, only
                        // the first is updated.
                        var posorder = dao.PosSaleOrder.Where(oo => oo.salecode == posSale.salecode).ToList();
                        if (posorder.Count > 0)
                        {
                            var TmpOrder = posorder.FirstOrDefault();
                            if (TmpOrder != null)
                            {
                                TmpOrder.totalamount = posSale.totalamount;
                                TmpOrder.discountamount = posSale.discountamount;
                                TmpOrder.giveamount = posSale.giveamount;
                                TmpOrder.truncamount = posSale.truncamount;
                                TmpOrder.isfreeofcharge = posSale.isfreeofcharge;
                                TmpOrder.changeamount = posSale.changeamount;
                                TmpOrder.des = posSale.des;
                                TmpOrder.retreatreason = posSale.retreatreason;
                                TmpOrder.tableid = posSale.tableid;
                                TmpOrder.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                                TmpOrder.status = 0;
                                saleid = TmpOrder.id;
                                // The copy is taken after the fields are updated, so the caller
                                // receives the new amounts together with the stored order's id.
                                possaleorder = PosApi.CopyToT<PosSaleOrder>(TmpOrder, new PosSaleOrder());
                                dao.SubmitChanges();
                            }
                        }
                        else
                        {
                            // On this path no order row is written here. The caller gets a copy of
                            // the header with the party size and status 0, and the sale id stays
                            // the new Guid.
                            possaleorder = PosApi.CopyToT<PosSaleOrder>(posSale, new PosSaleOrder());
                            possaleorder.tableamount = CurrUserLogin.CurrSaleTradeInfo.PeopleAmount;
                            possaleorder.status = 0;
                        }
                    }
                    else
                    {
                        // Both the stored sale and the stored order must exist. If either lookup
                        // finds nothing, the next line throws, and the catch below rolls back and
                        // rethrows.
                        var possale = dao.PosSale.Where(oo => oo.salecode == tuilsno).ToList().FirstOrDefault();
                        var posorder = dao.PosSaleOrder.Where(oo => oo.salecode == tuilsno).ToList().FirstOrDefault();
                        // Totals add up across settlements. For example, Total 40 with PayedTotal
                        // 60 gives totalamount 100, and a stored receivedamount of 60 plus
                        // TotalPay 40 gives 100.
                        possale.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total + CurrUserLogin.CurrSaleTradeInfo.PayedTotal;
                        possale.receivedamount = possale.receivedamount + CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                        possale.discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                        possale.giveamount = CurrUserLogin.CurrSaleTradeInfo.FreeTotal;
                        possale.truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                        saleid = possale.id;
                        // The stored values are copied back into the in-memory header because the
                        // detail pricing below reads posSale, and in particular its vipid.
                        posSale.totalamount = possale.totalamount;
                        posSale.receivedamount = possale.receivedamount;
                        posSale.discountamount = possale.discountamount;
                        posSale.giveamount = possale.giveamount;
                        posSale.truncamount = possale.truncamount;
                        posorder.totalamount = possale.totalamount;
                        posSale.changeamount = 1;
                        posSale.vipid = possale.vipid;
                        possaleorder = PosApi.CopyToT<PosSaleOrder>(posorder, new PosSaleOrder());
                        dao.SubmitChanges();
                    }


                    int i = 0;
                    foreach (var p in CurrUserLogin.CurrRetailProdInfo)
                    {
                        // Deleted lines are skipped entirely: they get no detail row and no stock
                        // update.
                        if (!p.IsDel)
                        {
                            i++;
                            PosSaleDetail posSaleDetail = new PosSaleDetail();
                            posSaleDetail.saleid = saleid;



                            // The stock row is changed only when the cached stock list has an
                            // entry for the goods and a matching PosStackSell row exists in the
                            // database.
                            var stackissue = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(a => a.goodsid == p.GoodsId).FirstOrDefault();
                            if (stackissue != null)
                            {
                                var tmpstack = dao.PosStackSell.Where(a => a.goodsid == p.GoodsId).FirstOrDefault();
                                if (tmpstack != null)
                                {
                                    // The locked amount is taken off the stored quantity and the
                                    // lock is cleared. For example, a cached quantity of 10 with 3
                                    // locked stores 7 with 0 locked.
                                    tmpstack.quantity = stackissue.quantity - stackissue.lockquantity;
                                    tmpstack.lockquantity = 0;

                                    dao.SubmitChanges();

                                    // The cached entry is set to the values just written, so the
                                    // in-memory list matches the database row.
                                    stackissue.quantity = tmpstack.quantity;
                                    stackissue.lockquantity = tmpstack.lockquantity;
                                }
                            }

                            // A package line becomes a row with goodsid 0 and its own id in
                            // packageid. Its components follow below as separate rows.
                            if (p.IsPackage)
                            {
                                posSaleDetail.packageid = p.GoodsId;
                                posSaleDetail.goodsid = 0;
                                posSaleDetail.ispackage = true;
                                posSaleDetail.isprinted = false;
                                posSaleDetail.DetailLocalCode = p.RetailLocalId;
                                posSaleDetail.promotionid = p.PromotionId;
                                posSaleDetail.quantity = p.Quantity;
                                WXLog.Info("后结模式下不等于0判断+p.Quantity+" + p.Quantity);
                                posSaleDetail.saleprice = p.SalePrice;
                                posSaleDetail.primeSaleprice = p.PrimeSalePrice;
                                posSaleDetail.DscRate = p.DscRate;

                                // When IsInXudan is set, lines with Status 2 or 0, or refund
                                // lines, keep their stored actual price. Other lines are priced
                                // again from SalePriceActual rather than SalePrice.
                                if (isInXudanc)
                                {
                                    if (p.Status == 2 || p.Status == 0 || p.IsRefund)
                                    {
                                        posSaleDetail.salepriceactual = p.SalePriceActual;
                                    }
                                    else
                                    {
                                        if (p.Quantity != 0)
                                        {
                                            // The unit price is the discounted line total minus
                                            // the line's Mlj and whole-order discounts, divided by
                                            // the quantity. For example, quantity 2, price 30,
                                            // DscRate 90 gives 54, and minus 4 and 2 this leaves
                                            // 48, so the unit price is 24. A zero quantity leaves
                                            // salepriceactual unset.
                                            posSaleDetail.salepriceactual = (p.Quantity * p.SalePriceActual * p.DscRate / 100 - p.MljTotal - p.DscZhengDan) / p.Quantity;
                                        }
                                    }
                                }
                                else
                                {
                                    if (p.Quantity != 0)
                                    {
                                        posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan) / p.Quantity;
                                    }
                                }



                                posSaleDetail.datailname = p.GoodsName;
                                posSaleDetail.isfreeofcharge = p.IsFree;

                                posSaleDetail.cashierdiscount = p.DscTran;
                                posSaleDetail.VipDscPrice = p.VipDscPrice;
                                // A free line has its total, received amount and actual price set
                                // to zero, whatever was computed above.
                                if (p.IsFree)
                                {
                                    posSaleDetail.totalamount = 0;
                                    posSaleDetail.receivedamount = 0;
                                    posSaleDetail.salepriceactual = 0;
                                }
                                else
                                {
                                    // A package total uses the computed actual price, whereas
                                    // single items below use primeSaleprice. Here only DscTran is
                                    // taken off for the received amount.
                                    posSaleDetail.totalamount = posSaleDetail.quantity * posSaleDetail.salepriceactual;
                                    posSaleDetail.receivedamount = posSaleDetail.totalamount - p.DscTran;
                                }
                                if (CurrUserLogin.Mstep == "退货") { posSaleDetail.isrefund = true; }
                                else { posSaleDetail.isrefund = p.IsRefund; }
                                posSaleDetail.freereason = p.FreeReasonString;
                                posSaleDetail.createat = CurrentDateTime.Now;
                                // The package row is passed with an added price of 0;
                                // GetOrderDetailInfo produces the order detail that is added to
                                // the caller's list.
                                possaleorderdetails.Add(GetOrderDetailInfo(posSaleDetail, p, dao, bInsertDB, 0, p.IsChangePrice, p.RetailLocalId));
                                // A line with a positive DetailId reuses the component rows
                                // already stored under its local code instead of building new ones
                                // from GoodTemps.
                                if (p.DetailId > 0)
                                {
                                    // Only rows with a positive goodsid are taken, which leaves
                                    // out the package row itself, because package rows carry
                                    // goodsid 0.
                                    var storedComponents = dao.PosSaleOrderDetail.Where(oo => oo.DetailLocalCode == p.DetailLocalCode && oo.goodsid > 0).ToList();
                                    foreach (var component in storedComponents)
                                    {
                                        possaleorderdetails.Add(component);
                                    }
                                    continue;
                                }


                                if (p.GoodTemps != null && p.GoodTemps.Count > 0)
                                {
                                    foreach (var g in p.GoodTemps)
                                    {
                                        // One component row is built per template item, linked to
                                        // the package through packageid and to the same sale id.
                                        PosSaleDetail posSaleDetail2 = new PosSaleDetail();
                                        posSaleDetail2.saleid = saleid;
                                        posSaleDetail2.goodsid = g.Id;
                                        posSaleDetail2.quantity = g.Amount;
                                        posSaleDetail2.totalamount = 0;
                                        posSaleDetail2.saleprice = g.SalePrice;
                                        WXLog.Info("后结模式下g.Amount!=0判断：：：：：+" + g.Amount);
                                        if (g.Amount != 0)
                                        {
                                            // With totalamount fixed at 0, this division always
                                            // yields 0. A component with Amount 0 keeps its
                                            // default actual price.
                                            posSaleDetail2.salepriceactual = posSaleDetail2.totalamount / g.Amount;
                                        }
                                        posSaleDetail2.datailname = g.ProdName;
                                        posSaleDetail2.ispackage = true;
                                        posSaleDetail2.packageid = p.GoodsId;

                                        // The local code is the ParentRetailLocalId of the first
                                        // current line with the same goods id. That lookup never
                                        // comes back empty, because p itself matches.
                                        posSaleDetail2.DetailLocalCode = CurrUserLogin.CurrRetailProdInfo.FindAll(oo => oo.GoodsId == p.GoodsId).FirstOrDefault().ParentRetailLocalId;
                                        // Unlike the package row, each component passes its own
                                        // AddPrice, change-price flag and local id.
                                        possaleorderdetails.Add(GetOrderDetailInfo(posSaleDetail2, p, dao, bInsertDB, g.AddPrice, g.IsChangePrice, g.RetailLocalId));

                                    }
                                }

                            }
                            else if (!p.IsPackageRetail)
                            {
                                // Lines marked IsPackageRetail fall into neither branch, so they
                                // get no detail row here, although their stock row was already
                                // reset above.
                                posSaleDetail.packageid = 0;
                                posSaleDetail.DetailLocalCode = p.RetailLocalId;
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
                                posSaleDetail.VipDscPrice = p.VipDscPrice;
                                // When IsInXudan is set, the price is derived from
                                // SalePriceActual; otherwise the matching branches below use
                                // SalePrice as the base.
                                if (isInXudanc)
                                {
                                    // A header with a posOrderid and a VIP id keeps the line's own
                                    // actual price for lines with no promotion. Every other case
                                    // applies the discount formula.
                                    if (!string.IsNullOrEmpty(posSale.posOrderid))
                                    {
                                        if (posSale.vipid > 0 && posSale.vipid != null && p.PromotionId <= 0)
                                        {
                                            posSaleDetail.salepriceactual = p.SalePriceActual;
                                        }
                                        else
                                        {
                                            if (p.Quantity != 0)
                                            {
                                                posSaleDetail.salepriceactual = (p.Quantity * p.SalePriceActual * p.DscRate / 100 - p.MljTotal - p.DscZhengDan) / p.Quantity;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Promotion type 6 uses the formula without MljTotal, and
                                        // its Status 2 lines keep their stored actual price.
                                        if (posSaleDetail.promotiontype == 6 && posSaleDetail.promotiontype != null)
                                        {
                                            if (p.Quantity != 0)
                                            {
                                                posSaleDetail.salepriceactual = p.Status == 2 ? p.SalePriceActual : (p.Quantity * p.SalePriceActual * p.DscRate / 100 - p.DscZhengDan) / p.Quantity;
                                            }
                                        }
                                        else
                                        {
                                            if (p.Quantity != 0)
                                            {
                                                posSaleDetail.salepriceactual = (p.Quantity * p.SalePriceActual * p.DscRate / 100 - p.MljTotal - p.DscZhengDan) / p.Quantity;
                                            }
                                        }
                                    }

                                    // This check runs after the branches above, so for Status 2 or
                                    // 0 or refund lines it replaces whatever price they computed.
                                    if (p.Status == 2 || p.Status == 0 || p.IsRefund)
                                    {
                                        posSaleDetail.salepriceactual = p.SalePriceActual;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(posSale.posOrderid))
                                    {
                                        if (posSale.vipid > 0 && posSale.vipid != null && p.PromotionId <= 0)
                                        {
                                            posSaleDetail.salepriceactual = p.SalePriceActual;
                                        }
                                        else
                                        {
                                            if (p.Quantity != 0)
                                            {
                                                posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan) / p.Quantity;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without IsInXudan, a zero quantity leaves
                                        // salepriceactual unset, and promotion type 6 again drops
                                        // MljTotal from the formula.
                                        if (p.Quantity != 0)
                                        {
                                            if (posSaleDetail.promotiontype == 6 && posSaleDetail.promotiontype != null)
                                            {
                                                posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.DscZhengDan) / p.Quantity;
                                            }
                                            else
                                            {
                                                posSaleDetail.salepriceactual = (p.Quantity * p.SalePrice * p.DscRate / 100 - p.MljTotal - p.DscZhengDan) / p.Quantity;
                                            }
                                        }
                                    }
                                }



                                posSaleDetail.datailname = p.GoodsName;
                                posSaleDetail.isfreeofcharge = p.IsFree;
                                // The cashier discount recorded on a single item combines the line
                                // discount and the line's share of the whole-order discount.
                                posSaleDetail.cashierdiscount = p.DscTran + p.DscZhengDan;
                                if (p.IsFree)
                                {
                                    posSaleDetail.totalamount = 0;
                                    posSaleDetail.receivedamount = 0;
                                    posSaleDetail.salepriceactual = 0;
                                }
                                else
                                {
                                    // The total uses the original price, and the discounts are
                                    // taken off for the received amount. For example, quantity 2
                                    // at 30 gives 60, and DscTran 3, VIP discount 2 per unit and
                                    // Mlj 5 leave 48.
                                    posSaleDetail.totalamount = posSaleDetail.quantity * posSaleDetail.primeSaleprice;
                                    posSaleDetail.receivedamount = posSaleDetail.totalamount - p.DscTran - p.Quantity * p.VipDscPrice - p.MljTotal;
                                }
                                if (CurrUserLogin.Mstep == "退货") { posSaleDetail.isrefund = true; }
                                else { posSaleDetail.isrefund = p.IsRefund; }
                                posSaleDetail.freereason = p.FreeReasonString;
                                posSaleDetail.createat = CurrentDateTime.Now;
                                // As with packages, the added price is 0 and the line's own
                                // change-price flag and local id are passed on.
                                possaleorderdetails.Add(GetOrderDetailInfo(posSaleDetail, p, dao, bInsertDB, 0, p.IsChangePrice, p.RetailLocalId));

                            }
                        }
                    }
                    WXLog.Info("后结模式下直接结账，开始提交");
                    // Only the direct bill (bInsertDB true) keeps what was written; for the pre-print
                    // the transaction is left uncommitted and rolled back when the connection closes.
                    if (bInsertDB)
                    {
                        // This commit also keeps the stock updates and the order header changes
                        // submitted earlier.
                        dao.Transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // On any error inside the transaction, it is rolled back, logged and rethrown,
                    // so the caller does not go on with a half-filled header and rows.
                    dao.Transaction.Rollback();
                    WXLog.Error("后结模式下直接结账，写入流失失败错误原因。", ex);
                    throw;
                }
                finally
                {
                    // The finished transaction is detached so the data context does not keep it
                    // after a commit or rollback.
                    dao.Transaction = null;
                }
            }
            finally
            {
                // The connection is closed and both the data context and the connection source are
                // disposed, whether the transaction was committed, rolled back or left open.
                dao.Connection.Close();
                dao.Dispose();
                slayer.Dispose();
            }
        }

    }
}
