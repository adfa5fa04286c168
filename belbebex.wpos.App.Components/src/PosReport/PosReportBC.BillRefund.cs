/*
 * Reads sale payments and member trade history from the local database and records a whole-order
 * refund of an earlier sale as a new sale. InsertPosSale copies the original sale, its details and
 * its payments into new rows with the refund flag set, and negates the payment amounts. It adds
 * the refunded quantities back to stock, marks the original sale cancelled, prints a refund bill
 * and a kitchen ticket, and commits all of this in one transaction. Every method opens its own
 * connection through ReadAllOpt.GetConnectionNew(0) and closes and disposes it in a finally block.
 * The serial number held in CurrUserLogin.CurrSaleTradeInfo is advanced as shared state each time
 * a refund sale is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosBill.View;
using System.Windows.Forms;
using System.Drawing.Printing;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using Newtonsoft.Json;
using belbebex.wpos.App.Util.Communication;
using DbLinq.Vendor;
using System.Windows.Forms.VisualStyles;

namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {

        /// <summary>
        /// Returns every payment row whose possaleid equals Id, or an empty list when there are
        /// none.
        /// </summary>
        public List<PosSalePayment> GetPosSalePayment(string Id)
        {
            List<PosSalePayment> PSP;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor binfor = new BasicInfor(conn);
            if (binfor.Connection.State == System.Data.ConnectionState.Closed)
            {

                binfor.Connection.Open();

            }
            try
            {
                var query = from psp in binfor.PosSalePayment
                            where psp.possaleid == Id
                            select psp;
                // ToList runs the query inside the try, so the rows are read before the finally
                // block disposes the context and connection.
                PSP = query.ToList();

            }
            finally
            {
                binfor.Connection.Close();

                binfor.Dispose();
                conn.Dispose();

            }
            return PSP;
        }

        /// <summary>
        /// Returns the member trade history rows whose tradeno equals sale_code, using the same
        /// open, query and dispose pattern as GetPosSalePayment.
        /// </summary>
        public List<VipTradeHistory> GetVipTradeHistory(string sale_code)
        {
            List<VipTradeHistory> VipTradeHistoryCollection;

            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor binfor = new BasicInfor(conn);
            if (binfor.Connection.State == System.Data.ConnectionState.Closed)
            {

                binfor.Connection.Open();

            }
            try
            {

                var query = from psp in binfor.VipTradeHistory
                            where psp.tradeno == sale_code
                            select psp;
                VipTradeHistoryCollection = query.ToList();


            }
            finally
            {
                binfor.Connection.Close();

                binfor.Dispose();
                conn.Dispose();

            }
            return VipTradeHistoryCollection;
        }

        /// <summary>
        /// Returns true only when the refund sale, order, details, payments, stock changes and
        /// original-sale cancel flag were all committed. On any exception it rolls back, logs the
        /// error and returns false.
        /// </summary>
        public bool InsertPosSale(PosSale currentPosSale, List<PosSalePayment> posSalePayments)
        {
            bool sucess;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor binfor = new BasicInfor(conn);
            if (binfor.Connection.State == System.Data.ConnectionState.Closed)
            {

                binfor.Connection.Open();

            }
            try
            {
                //是否整单退菜
                currentPosSale.iscancel = true;
                // Called before the transaction begins; it advances the shared serial number even
                // if the insert later rolls back.
                PosSale newPosSale = CreateNewPosSale(currentPosSale);
                binfor.Transaction = binfor.Connection.BeginTransaction();
                // The order row is built from the new sale's fields, with status 1 and the pay
                // time that is later stamped on every new detail and payment row.
                PosSaleOrder posSaleOrder = PosApi.CopyToT<PosSaleOrder>(newPosSale, new PosSaleOrder());
                posSaleOrder.status = 1;
                posSaleOrder.receivedamount = newPosSale.receivedamount;
                posSaleOrder.payat = CurrentDateTime.Now;
                binfor.PosSaleOrder.InsertOnSubmit(posSaleOrder);
                binfor.PosSale.InsertOnSubmit(newPosSale);
                // The details are read by the original sale's id; new copies of them are attached
                // to the refund sale below.
                List<PosSaleDetail> detail = GetPosSaleDetails(currentPosSale.id);
                #region 业务逻辑
                foreach (var psd in detail)
                {
                    // Looks up the goods in the in-memory stock list, comparing its goodsid as an
                    // int with the detail's goodsid.
                    var item = CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(a => (Convert.ToInt32(a.goodsid) == psd.goodsid)).FirstOrDefault();
                    if (item != null)
                    {
                        var stockRow = binfor.PosStackSell.Where(a => a.goodsid == psd.goodsid).FirstOrDefault();
                        if (stockRow != null)
                        {
                            // Returned goods go back into stock: a cached quantity of 5 and a
                            // detail quantity of 2 give 7, written to the database row and
                            // mirrored into the cache. Goods with no cache entry or no stock row
                            // are not touched.
                            stockRow.quantity = item.quantity + psd.quantity;
                            item.quantity = stockRow.quantity;
                            // This submit runs inside the open transaction, so a later rollback
                            // also undoes the stock change in the database, but not the cache
                            // update above.
                            binfor.SubmitChanges();
                        }
                    }
                    // The copy is made before the print step below changes quantities in detail,
                    // so the saved rows keep the original quantities.
                    PosSaleDetail saleDetail = CreateNewPosSaleDetail(psd);
                    saleDetail.saleid = newPosSale.id;
                    saleDetail.createat = posSaleOrder.payat;
                    binfor.PosSaleDetail.InsertOnSubmit(saleDetail);
                }

                foreach (PosSalePayment item in posSalePayments)
                {
                    PosSalePayment salePayment = CreatePosSalePayment(item);
                    // CreatePosSalePayment copies isrefund from the source row; it is overridden
                    // here so every refund payment is flagged.
                    salePayment.isrefund = true;//退款为true
                    salePayment.salecode = newPosSale.salecode;
                    salePayment.possaleid = newPosSale.id;
                    salePayment.localid = Guid.NewGuid().ToString();
                    salePayment.lastupdateat = posSaleOrder.payat;
                    binfor.PosSalePayment.InsertOnSubmit(salePayment);
                }
                #endregion
                // The original sale row is loaded into this context so its cancel flag is saved by
                // the final SubmitChanges.
                var posSalecure = binfor.PosSale.Where(ps => ps.id == currentPosSale.id).ToList().FirstOrDefault();
                if (posSalecure != null) posSalecure.iscancel = true;
                #region 重新打印被退款菜品
                // Any printing error is swallowed, so a print failure never rolls back the refund.
                try
                {
                    PosReportBC newreport = new PosReportBC();
                    IsPrintandVipphon vipphon = new IsPrintandVipphon();
                    if (!string.IsNullOrEmpty(newPosSale.vipPhone))
                    {
                        vipphon.IsPrint = true;
                        vipphon.VipPhon = newPosSale.vipPhone;
                    }

                    newreport.GetPosSaleDetails(newPosSale.id);
                    List<PosSaleDetail> saleDetail = detail;
                    //加锅
                    if (saleDetail != null && saleDetail.Count > 0)
                    {
                        decimal num = 0;
                        bool first = false;
                        bool confirm = false;
                        // Adjacent rows that share a DetailLocalCode form a group. The first row's
                        // quantity becomes the multiplier for the rows that follow it, and those
                        // rows lose their ispackage value. Example: codes X,X,X with quantities
                        // 2,3,1 print as 2,6,2. A row with a null code ends any group.
                        for (int i = 0; i < saleDetail.Count - 1; i++)
                        {
                            if (saleDetail[i].DetailLocalCode != null)
                            {
                                if (saleDetail[i].DetailLocalCode == saleDetail[i + 1].DetailLocalCode)
                                {
                                    confirm = true;
                                }
                                else
                                {
                                    // A code change ends the group, so the next matching pair
                                    // starts a new multiplier.
                                    first = false;
                                    confirm = false;
                                }
                                if (confirm && first == false)
                                {
                                    first = true;
                                    num = Convert.ToDecimal(saleDetail[i].quantity);
                                }
                                // Only the printed list changes here; stock was already updated
                                // with the unscaled quantities.
                                saleDetail[i + 1].quantity = (confirm && (first != false)) ? saleDetail[i + 1].quantity * num : saleDetail[i + 1].quantity;
                                saleDetail[i + 1].ispackage = first ? null : saleDetail[i + 1].ispackage;
                            }
                            else first = false;
                        }
                    }
                    if (saleDetail != null && saleDetail.Count > 0)
                    {
                        var items = saleDetail.Where(p => p.isrefund == true).Select(u => u.localid).ToList();
                    }

                    newreport.GetPosSalePayment(newPosSale.id);
                    List<PosSaleGoodsSpec> spec = newreport.GetPosSaleGoodsSpec(saleDetail);
                    PosPrintUtil.PosPrintController printControler = new PosPrintUtil.PosPrintController();
                    // Prints the bill for the new sale with the refund flag true, passing the
                    // member phone when one is set.
                    printControler.ReBillPrint(newPosSale, saleDetail ,posSalePayments, spec, true, vipphon,"");
                    // Prints a kitchen ticket for the same rows under a returns title.
                    printControler.TablePrint(newPosSale, saleDetail, posSalePayments, spec, null, null, "厨打单（退货）");
                }
                catch (Exception)
                {
                }

                #endregion
                // Saves the order, sale, details, payments and original-sale flag before the
                // commit; nothing added with InsertOnSubmit reaches the database without this
                // call.
                binfor.SubmitChanges();
                binfor.Transaction.Commit();


                sucess = true;
            }
            catch (Exception e)
            {

                binfor.Transaction.Rollback();
                WXLog.Error("写入退单失败原因", e);
                sucess = false;
            }
            finally
            {
                // Clearing the transaction before disposal keeps it off the context whether the
                // commit or the rollback ran.
                binfor.Transaction = null;
                binfor.Connection.Close();
                binfor.Dispose();
                conn.Dispose();
            }

            return sucess;
        }

        /// <summary>
        /// Builds a new refund sale that copies the original sale's amounts, table, staff and
        /// member fields. It sets a new id and serial number, the current cashier, the current time
        /// as pay and create time, and isrefund and iscancel to true.
        /// </summary>
        private PosSale CreateNewPosSale(PosSale p)
        {
            PosSale newPosSale = new PosSale();
            // CreateNewLsNo copies the current serial number into LastLsNo before advancing it, so
            // the new sale takes the number in use and the next sale gets the incremented one.
            CreateNewLsNo();
            newPosSale.salecode = CurrUserLogin.CurrSaleTradeInfo.LastLsNo;
            newPosSale.id = Guid.NewGuid().ToString();
            newPosSale.iscancel = true;
            newPosSale.salemode = p.salemode;//将原始交易当做商品的销售类型
            newPosSale.tableid = p.tableid;
            newPosSale.tableamount = p.tableamount;
            newPosSale.tablecode = p.tablecode;
            newPosSale.poscode = p.poscode;
            newPosSale.totalamount = p.totalamount;
            newPosSale.discountamount = p.discountamount;
            newPosSale.giveamount = p.giveamount;
            newPosSale.truncamount = p.truncamount;
            newPosSale.isfreeofcharge = p.isfreeofcharge;
            newPosSale.changeamount = p.changeamount;
            newPosSale.servicefee = p.servicefee;
            newPosSale.receivedamount = p.receivedamount;
            newPosSale.orderattendant = p.orderattendant;
            newPosSale.serviceattendant = p.serviceattendant;
            newPosSale.tableopenat = p.tableopenat;
            newPosSale.openattendant = p.openattendant;
            newPosSale.cashier = CurrUserLogin.CurrentUserRight.CashierID;
            newPosSale.checkoutat = p.checkoutat;
            newPosSale.payat = CurrentDateTime.Now;
            newPosSale.promotionid = p.promotionid;
            newPosSale.isrefund = true;
            newPosSale.orderstatus = p.orderstatus;
            newPosSale.deliverystatus = p.deliverystatus;
            newPosSale.createat = CurrentDateTime.Now;
            newPosSale.saleordercode = p.saleordercode;
            newPosSale.possalecol = p.possalecol;
            newPosSale.des = p.des;
            newPosSale.vipid = p.vipid;
            newPosSale.flavorprice = p.flavorprice;
            // The reason text records the original sale's serial number as the source of the
            // whole-order return.
            newPosSale.retreatreason = "从流水号："+p.salecode+"整单退菜";
            newPosSale.guideId = p.guideId;
            newPosSale.TransTerminal = p.TransTerminal;
            newPosSale.PayType = p.PayType;
            return newPosSale;
        }

        /// <summary>
        /// Copies a detail row field by field with a new localid. saleid is left unset for the
        /// caller to fill in.
        /// </summary>
        private PosSaleDetail CreateNewPosSaleDetail(PosSaleDetail p)
        {
            PosSaleDetail newPSD = new PosSaleDetail();
            newPSD.packageid = p.packageid;
            newPSD.goodsid = p.goodsid;
            newPSD.ispackage = p.ispackage;
            newPSD.promotionid = p.promotionid;
            newPSD.quantity = p.quantity;
            newPSD.saleprice = p.saleprice;
            newPSD.salepriceactual = p.salepriceactual;
            newPSD.totalamount = p.totalamount;
            newPSD.isfreeofcharge = p.isfreeofcharge;
            newPSD.receivedamount = p.receivedamount;
            // A refund copy inverts the row's refund flag: true becomes false and false becomes
            // true, while null stays null.
            newPSD.isrefund = p.isrefund == null ? null : !p.isrefund;
            newPSD.isprinted = p.isprinted;
            newPSD.isproduced = p.isproduced;
            newPSD.isserved = p.isserved;
            newPSD.lastsyncat = p.lastsyncat;
            newPSD.parentpackagid = p.parentpackagid;
            newPSD.remark = p.remark;
            newPSD.lastupdateat = p.lastupdateat;
            newPSD.changedprice = p.changedprice;
            newPSD.cashierdiscount = p.cashierdiscount;
            newPSD.createat = p.createat;
            newPSD.freereason = p.freereason;
            newPSD.datailname = p.datailname;
            newPSD.DetailLocalCode = p.DetailLocalCode;
            newPSD.primeSaleprice = p.primeSaleprice;
            newPSD.localid = Guid.NewGuid().ToString();
            newPSD.DscRate = p.DscRate;
            newPSD.VipDscPrice = p.VipDscPrice;
            newPSD.flavorprice = p.flavorprice;
            newPSD.packagerealprice = p.packagerealprice;
            newPSD.discountamount = p.discountamount;
            newPSD.vipid = p.vipid;
            newPSD.cashier = p.cashier;
            newPSD.TransTerminal = p.TransTerminal;
            newPSD.PayType = p.PayType;
            newPSD.guideId = p.guideId;
            return newPSD;
        }

        /// <summary>
        /// Copies a payment with a new localid. The caller sets salecode, possaleid and the final
        /// refund flag.
        /// </summary>
        private PosSalePayment CreatePosSalePayment(PosSalePayment p)
        {
            PosSalePayment newpsp = new PosSalePayment();
            newpsp.pospaymentid = p.pospaymentid;
            newpsp.paymentcode = p.paymentcode;
            // A payment of 25.00 is stored as -25.00, so refund totals offset the original sale.
            newpsp.amount = -1*p.amount;//退款为负数
            newpsp.memo = p.memo;
            newpsp.pospaymentname = p.pospaymentname;
            newpsp.isbalance = p.isbalance;
            newpsp.isrefund = p.isrefund;
            newpsp.isdelete = p.isdelete;
            newpsp.lastupdateat = p.lastupdateat;
            newpsp.outtradeno = p.outtradeno;
            newpsp.oldbanlance = p.oldbanlance;
            newpsp.vipid = p.vipid;
            newpsp.localid = Guid.NewGuid().ToString();
            newpsp.TransTerminal = p.TransTerminal;
            newpsp.PayType = p.PayType;
            newpsp.guideId = p.guideId;
            return newpsp;
        }
 
        /// <summary>
        /// The serial number keeps a 9-character prefix followed by a counter read from characters
        /// 9 to 12. LastLsNo keeps the number used before the increment.
        /// </summary>
        public void CreateNewLsNo()
        {
            CurrUserLogin.CurrSaleTradeInfo.LastLsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
            int ls = 0;
            try
            {
                // A counter of 0041 parses to 41 and becomes 42. A number shorter than 13
                // characters or a non-numeric counter falls into the catch and restarts at 1.
                ls = Convert.ToInt32(CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(9, 4)) + 1;

            }
            catch (Exception)
            {
                ls = 1;

            }
            string no = ls.ToString();
            // Values longer than 6 digits keep only their last 6 digits. Shorter ones are
            // formatted by PosPub.StrByRightFormat with width 4 and "0".
            if (no.Length > 6)
            {
                no = no.Substring(no.Length - 6, 6);
            }
            else
                no = PosPub.StrByRightFormat(no, 4, "0");
            // The catch above covers only parsing; this line still needs LsNo to be at least 9
            // characters long.
            CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo.Substring(0, 9) + no;
            belbebex.wpos.App.Common.WXLog.Info("已创建新的流水号CurrUserLogin.CurrSaleTradeInfo.LsNo=" + CurrUserLogin.CurrSaleTradeInfo.LsNo);
        }

        /// <summary>
        /// 获取会员余额
        /// </summary>
        /// <param name="vipid">会员id</param>
        /// <returns></returns>
        public VipTradeHistory GetVipTradeInfo(int vipid)
        {
            IDbConnection conn =ReadAllOpt.GetConnectionNew(0);
            BasicInfor binfor = new BasicInfor(conn);
            if (binfor.Connection.State == System.Data.ConnectionState.Closed)
            {
                binfor.Connection.Open();
            }
            try
            {
                var query = from o in binfor.VipTradeHistory
                            where o.id == vipid && o.tradetype == 1
                            orderby o.createat descending
                            select o;
                // The query runs before the finally block closes the connection, so the returned
                // row is already loaded.
                return query.FirstOrDefault();
            }
            finally
            {
                binfor.Connection.Close();
                binfor.Dispose();
                conn.Dispose();
            }
        }
    }
}
