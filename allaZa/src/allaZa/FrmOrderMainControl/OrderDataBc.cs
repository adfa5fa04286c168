/*
 * Saves and reads point-of-sale orders, their detail rows and named option values in a local
 * database through the BasicInfor context, and turns stored orders into grid rows. Each public
 * method builds its own connection with ReadAllOpt.GetConnectionNew(true) and a fresh BasicInfor
 * around it. It opens the connection if it is closed, runs LINQ queries and SubmitChanges, then
 * closes and disposes in finally, so no state carries from one call to the next. Downloaded orders
 * enter through SaveDownLoadOrderData or SaveOrderInfoData, and status changes through
 * UpdateOrderData, SetOrderStatusYiJieDan and UpdateOrderAndSaveOrderDetails. The order queries
 * hand their rows to ConvertToORDERINFO, which maps status codes to display labels. Most methods
 * catch and log exceptions and return a default value instead of throwing.
 */
using OrderDal;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common;
using System.Data;
using belbebex.wpos;


namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// 订单主界面数据操作类
    /// </summary>
    public class OrderDataBc
    {

        /// <summary>
        /// 批量存储订单数据
        /// </summary>
        /// <param name="orderInfos">订单列表</param>
        public void SaveDownLoadOrderData(List<PosOrderInfo> orderInfos, ref List<PosOrderInfo> orderinfoList)
        {
            // Each call gets a new connection here and wraps it in a new context. Rows read by one
            // method are never cached for another, so every method sees the database as it stands
            // when it runs.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            // BasicInfor is used like a LINQ to SQL DataContext: its PosOrderInfo, PosOrderDetail
            // and PosOpt tables take queries and InsertOnSubmit, and SubmitChanges writes the
            // pending changes.
            BasicInfor bcInfo = new BasicInfor(conn);

            // orderinfoList is replaced, never appended to. On an exception it holds only the
            // orders collected before the failure.
            orderinfoList = new List<PosOrderInfo>();
            // Nothing in this try runs under a transaction, so each SubmitChanges below commits on
            // its own.
            try
            {
                // The state check lets the same code run whether GetConnectionNew hands back an
                // open or a closed connection.
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                {
                    // The connection is opened explicitly so it stays open across the many queries
                    // and SubmitChanges calls in the loops below.
                    bcInfo.Connection.Open();
                }

                // Reads the whole PosOrderInfo table into memory just to test whether it is empty.
                // With an empty table, every order is inserted without a per-id lookup.
                PosOrderInfo posOrderInfo = (from o in bcInfo.PosOrderInfo.Select(o => o).ToList()
                                             select o).FirstOrDefault();

                // A null here means the table had no rows at all. Every downloaded order is then
                // new, and the per-id lookup of the other branch is skipped.
                if (posOrderInfo == null)
                {
                    // orderInfos is walked in its given order, so orderinfoList keeps the download
                    // order for the orders it collects.
                    foreach (PosOrderInfo order in orderInfos)
                    {
                        // An order is returned for notifying when it is status 1 and sendIsByHand
                        // is set, status 10 with paystatus 2, or status 11 or 12. The same test
                        // appears in the update branch below.
                        if ((
                              (order.orderstatus == (int)OrderStatusMode.Yixiadan && CurrUserLogin.sendIsByHand == true) ||
                              (order.orderstatus == (int)OrderStatusMode.Wangjidan && order.paystatus == (int)PayStatusTypeMode.Paid) ||
                              (order.orderstatus == 11) ||
                              (order.orderstatus == 12))
                           )
                        {
                            // The order goes into the notify list before its insert is submitted.
                            // If that insert throws, the order remains in orderinfoList even
                            // though no row was written.
                            orderinfoList.Add(order);
                        }
                        // Each order is submitted on its own, so an exception stops the batch with
                        // earlier orders already saved. The error is only logged and the caller
                        // gets whatever orderinfoList holds.
                        bcInfo.PosOrderInfo.InsertOnSubmit(order);
                        // InsertOnSubmit attaches the caller's own object to the context. It is
                        // this object, not a copy, that is written and then tracked until the
                        // context is disposed.
                        bcInfo.SubmitChanges();
                    }
                }
                else
                {
                    // storedOrder is declared outside the loop because the FindAll lambda in the
                    // update branch reads it. It always holds the row found for the current
                    // iteration.
                    PosOrderInfo storedOrder;
                    // With a non-empty table, each order is either inserted as new or merged into
                    // its stored row, depending on whether its id is already present.
                    foreach (PosOrderInfo order in orderInfos)
                    {
                        // ToList loads the matching rows and FirstOrDefault keeps the first. If
                        // several stored rows shared an id, only that first one would be updated
                        // below.
                        storedOrder = (from o in bcInfo.PosOrderInfo.Where(o => o.id == order.id).ToList()
                                select o).FirstOrDefault();

                        // A new id gets the same notify test and immediate insert as the
                        // empty-table branch above.
                        if (storedOrder == null)
                        {
                            if ((
                              (order.orderstatus == (int)OrderStatusMode.Yixiadan && CurrUserLogin.sendIsByHand == true) ||
                              (order.orderstatus == (int)OrderStatusMode.Wangjidan && order.paystatus == (int)PayStatusTypeMode.Paid) ||
                              (order.orderstatus == 11) ||
                              (order.orderstatus == 12)) 
                           )
                            {
                                orderinfoList.Add(order);
                            }
                            // Inserts for new ids are committed one by one, so rows inserted
                            // earlier in the batch remain if a later order throws.
                            bcInfo.PosOrderInfo.InsertOnSubmit(order);
                            bcInfo.SubmitChanges();
                        }
                        else
                        {
                            //重复下载相同的有新状态的订单
                            PosOrderInfo haveSameOrder = (from o in bcInfo.PosOrderInfo.Where(o => o.id == order.id && o.orderstatus == order.orderstatus).ToList()
                                                       select o).FirstOrDefault();
                            // Re-downloaded orders that match the notify condition go back into
                            // orderinfoList even when the status has not changed. haveSameOrder is
                            // computed but never read.
                            if (((order.orderstatus == (int)OrderStatusMode.Yixiadan && CurrUserLogin.sendIsByHand == true) ||
                              (order.orderstatus == (int)OrderStatusMode.Wangjidan && order.paystatus == (int)PayStatusTypeMode.Paid) ||
                              (order.orderstatus == 11)||
                              (order.orderstatus == 12))
                               )
                            {
                                //此处存储前先比较下orderinfoList是否已存在同样的id打印订单
                                PosOrderInfo queuedOrder = orderinfoList.FindAll(p => p.id == storedOrder.id).FirstOrDefault();
                                // This keeps one entry per id in orderinfoList. If orderInfos
                                // holds id A twice and A is not yet stored, the first copy is
                                // inserted and queued. The second copy then finds the stored row,
                                // removes the queued first copy and queues itself, so only the
                                // later download is reported.
                                if(queuedOrder!=null)
                                   orderinfoList.Remove(queuedOrder);

                                // The replacing order is appended, so a re-queued id moves to the
                                // end of orderinfoList.
                                orderinfoList.Add(order);
                            }
                            // Values are copied onto the tracked storedOrder rather than attaching
                            // the downloaded object. LINQ to SQL then sees changes on an existing
                            // row and issues an UPDATE at SubmitChanges.
                            storedOrder.address = order.address;
                            storedOrder.allocationdate = order.allocationdate;
                            storedOrder.amount = order.amount;
                            storedOrder.appointmentdate = order.appointmentdate;
                            // A local status of 3 is not set back to 2 by a later download
                            // carrying status 2. Every other combination takes the downloaded
                            // status.
                            if (storedOrder.orderstatus == (int)OrderStatusMode.Yipeisong && order.orderstatus == 2)
                            {
                                // Example: stored Yipeisong with a download of 2 keeps Yipeisong.
                                // Stored Yipeisong with a download of 4 becomes 4. Stored 2 with a
                                // download of 2 stays 2.
                                storedOrder.orderstatus = (int)OrderStatusMode.Yipeisong;
                            }
                            else
                            {
                                storedOrder.orderstatus = order.orderstatus;
                            }
                            storedOrder.arrivedate = order.arrivedate;
                            storedOrder.branchid = order.branchid;
                            storedOrder.branchname = order.branchname;
                            storedOrder.cashier = order.cashier;
                            storedOrder.consignee = order.consignee;
                            storedOrder.createat = order.createat;
                            storedOrder.createby = order.createby;
                            storedOrder.createscore = order.createscore;
                            storedOrder.discountamount = order.discountamount;
                            storedOrder.eatpeople = order.eatpeople;
                            storedOrder.eatstatus = order.eatstatus;
                            storedOrder.giveamount = order.giveamount;
                            // The row was found by this id, so this assignment writes back the
                            // value it already has.
                            storedOrder.id = order.id;
                            storedOrder.isdeleted = order.isdeleted;
                            storedOrder.isfreeofcharge = order.isfreeofcharge;
                            storedOrder.isrefund = order.isrefund;
                            storedOrder.isuseprivilege = order.isuseprivilege;
                            storedOrder.lastupdateat = order.lastupdateat;
                            storedOrder.lastupdateby = order.lastupdateby;
                            storedOrder.memberinfoid = order.memberinfoid;
                            storedOrder.mobilephone = order.mobilephone;
                            storedOrder.ordercode = order.ordercode;
                            storedOrder.ordermode = order.ordermode;
                            storedOrder.payat = order.payat;
                            storedOrder.paystatus = order.paystatus;
                            storedOrder.poscode = order.poscode;
                            storedOrder.receivedamount = order.receivedamount;
                            storedOrder.remark = order.remark;
                            storedOrder.tablecode = order.tablecode;
                            storedOrder.tableopenat = order.tableopenat;
                            storedOrder.tenantid = order.tenantid;
                            storedOrder.totalamount = order.totalamount;
                            storedOrder.truncamount = order.truncamount;
                            storedOrder.meituanrefundreason = order.meituanrefundreason;
                            // meituanrefundreason is copied here but not in SaveOrderInfoData.
                            // Neither method copies mtOrMySend, IsSend or receiveat, so a
                            // re-download keeps the local values of those fields.
                            bcInfo.SubmitChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("存储订单信息过程中发生错误，错误原因：", ex);
            }
            finally
            {
                // Close runs before the two Dispose calls. This method and
                // UpdateOrderAndSaveOrderDetails also dispose conn directly, while the other
                // methods dispose only the context.
                bcInfo.Connection.Close();
                bcInfo.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 存储订单信息
        /// </summary>
        /// <param name="order">订单对象</param>
        public void SaveOrderInfoData(PosOrderInfo order)
        {
            // This single-order save has no notify list and no empty-table shortcut. One lookup by
            // id decides between inserting and overwriting.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                // The same open-if-closed step as in every method, so the query and SubmitChanges
                // share one open connection.
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                {
                    bcInfo.Connection.Open();
                }

                // The lookup matches on id alone, so a row with the same id is overwritten
                // whatever its status or source.
                PosOrderInfo storedOrder = (from o in bcInfo.PosOrderInfo.Where(o => o.id == order.id).ToList()
                                     select o).FirstOrDefault();

                // Inserts when the id is new. Otherwise it overwrites every listed field,
                // including orderstatus, with no guard on status 3.
                if (storedOrder == null)
                {
                    // The caller's object is attached and written as a new row and stays tracked
                    // until the context is disposed.
                    bcInfo.PosOrderInfo.InsertOnSubmit(order);
                    bcInfo.SubmitChanges();
                }
                else
                {
                    // Each column is assigned explicitly onto the tracked row. A column left out
                    // of this list keeps its stored value on the update.
                    storedOrder.address = order.address;
                    storedOrder.allocationdate = order.allocationdate;
                    storedOrder.amount = order.amount;
                    storedOrder.appointmentdate = order.appointmentdate;
                    storedOrder.arrivedate = order.arrivedate;
                    storedOrder.branchid = order.branchid;
                    storedOrder.branchname = order.branchname;
                    storedOrder.cashier = order.cashier;
                    storedOrder.consignee = order.consignee;
                    storedOrder.createat = order.createat;
                    storedOrder.createby = order.createby;
                    storedOrder.createscore = order.createscore;
                    storedOrder.discountamount = order.discountamount;
                    storedOrder.eatpeople = order.eatpeople;
                    storedOrder.eatstatus = order.eatstatus;
                    storedOrder.giveamount = order.giveamount;
                    storedOrder.id = order.id;
                    storedOrder.isdeleted = order.isdeleted;
                    storedOrder.isfreeofcharge = order.isfreeofcharge;
                    storedOrder.isrefund = order.isrefund;
                    storedOrder.isuseprivilege = order.isuseprivilege;
                    storedOrder.lastupdateat = order.lastupdateat;
                    storedOrder.lastupdateby = order.lastupdateby;
                    storedOrder.memberinfoid = order.memberinfoid;
                    storedOrder.mobilephone = order.mobilephone;
                    storedOrder.ordercode = order.ordercode;
                    storedOrder.ordermode = order.ordermode;
                    storedOrder.orderstatus = order.orderstatus;
                    storedOrder.payat = order.payat;
                    storedOrder.paystatus = order.paystatus;
                    storedOrder.poscode = order.poscode;
                    storedOrder.receivedamount = order.receivedamount;
                    storedOrder.remark = order.remark;
                    storedOrder.tablecode = order.tablecode;
                    storedOrder.tableopenat = order.tableopenat;
                    storedOrder.tenantid = order.tenantid;
                    storedOrder.totalamount = order.totalamount;
                    storedOrder.truncamount = order.truncamount;
                    // A single SubmitChanges writes every changed column of this one row.
                    bcInfo.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("存储订单信息过程中发生错误，错误原因：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
        }

        /// <summary>
        /// 批量存储订单详情
        /// </summary>
        /// <param name="orderDetails">订单详情</param>
        public bool SaveOrderDetailOrderData(List<PosOrderDetail> orderDetails, string orderinfoid)
        {
            // result starts true. Only the catch sets it to false, so the return value reports
            // whether an exception occurred, not how many rows were written.
            bool result = true;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                {
                    bcInfo.Connection.Open();
                }

                // The query is deferred and runs only when FirstOrDefault is called below.
                var list = from o in bcInfo.PosOrderDetail.Where(o => o.orderinfoid == orderinfoid)
                           select o;
                // When the order already has any stored detail rows, nothing is written and true
                // is returned at once.
                if (list.FirstOrDefault() == null)
                {
                    // The whole list is processed only when the order has no stored details yet.
                    // Calling this twice for the same orderinfoid writes details only the first
                    // time.
                    foreach (PosOrderDetail detail in orderDetails)
                    {
                        // The caller's detail objects are changed in place: each one gets the
                        // given orderinfoid whatever it held before.
                        detail.orderinfoid = orderinfoid;
                        // The lookup is by detail id across all orders. A detail already stored
                        // under another orderinfoid is found here, and the copy below moves it to
                        // this order.
                        PosOrderDetail storedDetail = (from o in bcInfo.PosOrderDetail.Where(o => o.id == detail.id).ToList()
                                                select o).FirstOrDefault();

                        if (storedDetail == null)
                        {
                            // Each insert is submitted at once, so if a later detail throws, the
                            // earlier details stay written and the method returns false.
                            bcInfo.PosOrderDetail.InsertOnSubmit(detail);
                            bcInfo.SubmitChanges();
                            // result starts true and stays true unless an exception occurs.
                            result = result && true;
                        }
                        else
                        {
                            // Equals on the entity decides whether to skip the update. What counts
                            // as equal depends on how PosOrderDetail defines Equals.
                            if (storedDetail.Equals(detail))
                            {
                                // Matching details are skipped without a SubmitChanges, and the
                                // loop moves on to the next detail.
                                continue;
                            }
                            // Fields are copied onto the tracked row so SubmitChanges issues an
                            // UPDATE for the existing detail id.
                            storedDetail.cashierdiscount = detail.cashierdiscount;
                            storedDetail.createat = detail.createat;
                            storedDetail.createby = detail.createby;
                            storedDetail.goodsinfoid = detail.goodsinfoid;
                            storedDetail.goodsinfoname = detail.goodsinfoname;
                            storedDetail.goodspackageid = detail.goodspackageid;
                            storedDetail.goodspackagename = detail.goodspackagename;
                            storedDetail.id = detail.id;
                            storedDetail.isdeleted = detail.isdeleted;
                            storedDetail.isfreeofcharge = detail.isfreeofcharge;
                            storedDetail.ispackage = detail.ispackage;
                            storedDetail.isrefund = detail.isrefund;
                            storedDetail.lastupdateat = detail.lastupdateat;
                            storedDetail.lastupdateby = detail.lastupdateby;
                            storedDetail.ordercode = detail.ordercode;
                            // detail.orderinfoid was set to the argument above, so this assignment
                            // moves the stored row under the current order.
                            storedDetail.orderinfoid = detail.orderinfoid;
                            storedDetail.quantity = detail.quantity;
                            storedDetail.receivedamount = detail.receivedamount;
                            storedDetail.saleprice = detail.saleprice;
                            storedDetail.salepriceactual = detail.salepriceactual;
                            storedDetail.taste = detail.taste;
                            storedDetail.totalamount = detail.totalamount;
                            // tasteName is copied on this path, so a re-saved detail picks up the
                            // downloaded taste name.
                            storedDetail.tasteName = detail.tasteName;
                            // Updates, like inserts, are submitted one detail at a time.
                            bcInfo.SubmitChanges();
                            result = result && true;
                        }
                    }
                }
                else
                {
                    // Returning from inside try still runs the finally block, so the connection is
                    // closed on this early exit too.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A caught exception flips result to false. Any rows already submitted before the
                // exception stay in the database.
                result = false;
                WXLog.Error("存储订单明细信息过程中发生错误，错误原因：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            // Reached after the loop or after the catch. The early return above bypasses it.
            return result;
        }

        /// <summary>
        /// 通过订单ID获取订单明细信息
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <returns>订单明细信息集合</returns>
        public List<PosOrderDetail> GetOrderDetailByOrderId(string orderId)
        {
            // The method starts from an empty list, so callers can iterate the result without a
            // null check.
            List<PosOrderDetail> returnData = new List<PosOrderDetail>();
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                    bcInfo.Connection.Open();

                // Still deferred: FirstOrDefault and ToList below each send their own query for
                // the same orderinfoid.
                var list = from o in bcInfo.PosOrderDetail.Where(o => o.orderinfoid == orderId) select o;

                // Returns an empty list, never null, when there are no rows or the query throws.
                if (list.FirstOrDefault() != null)
                    returnData = list.ToList();
            }
            catch (Exception ex)
            {
                // Failures here are logged at Debug level and the empty list is returned.
                WXLog.Debug("通过订单id：" + orderId + "， 获取订单明细信息过程中产生异常，异常信息：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return returnData;
        }

        /// <summary>
        /// 修改订单状态
        /// </summary>
        /// <param name="orderInfo">订单数据</param>
        /// <returns>流程执行结果</returns>
        public bool UpdateOrderData(PosOrderInfo orderInfo)
        {
            // result is set true only after the lookup and optional update finish without
            // throwing.
            bool result = false;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                    bcInfo.Connection.Open();

                // This log line dereferences orderInfo.id before the try's lookup. A null id
                // throws here, and the catch returns false.
                WXLog.Info("修改PosOrderInfo表： orderInfo.id:" + orderInfo.id.ToString()
                     + "  ,orderInfo.orderstatus: " + orderInfo.orderstatus + " ,orderInfo.mtOrMySend:"
                     + orderInfo.mtOrMySend + "接单时间：" + orderInfo.receiveat);
                // The update is keyed on id alone, whatever status the stored row has.
                PosOrderInfo posOrderInfo = (from o in bcInfo.PosOrderInfo.Where(o => o.id == orderInfo.id).ToList()
                                             select o).FirstOrDefault();

                // An id that is not in the table is no error: nothing is written and true is still
                // returned.
                if (posOrderInfo != null)
                {
                    // Only these six columns change: orderstatus, paystatus, mtOrMySend, IsSend,
                    // receiveat and meituanrefundreason. Every other column keeps its stored
                    // value. UpdateOrderAndSaveOrderDetails updates the same six.
                    posOrderInfo.orderstatus = orderInfo.orderstatus;
                    posOrderInfo.paystatus = orderInfo.paystatus;
                    posOrderInfo.mtOrMySend = orderInfo.mtOrMySend;
                    posOrderInfo.IsSend = orderInfo.IsSend;
                    posOrderInfo.receiveat = orderInfo.receiveat;
                    posOrderInfo.meituanrefundreason = orderInfo.meituanrefundreason;
                    // SubmitChanges runs only when a row was found, so a missing id costs one
                    // query and no write.
                    bcInfo.SubmitChanges();
                }

                // true means no exception occurred, not that a row was changed.
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                WXLog.Error("更改本地库订单状态过程中产生错误：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 把订单接单状态置为已接单
        /// </summary>
        /// <param name="sOrderId"></param>
        /// <returns></returns>
        public bool SetOrderStatusYiJieDan(string sOrderId)
        {
            // result stays false only if the lookup or the submit throws.
            bool result = false;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                    bcInfo.Connection.Open();

                // The row is found by id alone, and the status test is applied in memory below.
                PosOrderInfo posOrderInfo = (from o in bcInfo.PosOrderInfo.Where(o => o.id == sOrderId).ToList()
                                             select o).FirstOrDefault();

                // Only moves status 1 to 2. Any other status, or a missing order, leaves the row
                // unchanged and still returns true.
                if (posOrderInfo != null && posOrderInfo.orderstatus == (int)OrderStatusMode.Yixiadan)
                {
                    // The literal 2 is written without an enum member. It is the same value that
                    // SaveDownLoadOrderData keeps from overwriting a stored Yipeisong row.
                    posOrderInfo.orderstatus = 2;
                    // Nothing is submitted when the guard above fails, so repeated calls after the
                    // first leave the row as it is.
                    bcInfo.SubmitChanges();
                }

                // true is returned whether or not the status moved, as long as nothing threw.
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                WXLog.Error("更改本地库订单状态SetOrderStatusYiJieDan过程中产生错误：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 获取指定时间段内的指定类型的订单
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>订单界面展示格式的列表</returns>
        public List<GridData.ORDERINFO> GetAllOrderInfos(int nOrderStatus, DateTime startTime, DateTime endTime)
        {
            // result stays null when nothing matches, unlike the empty-list defaults of the other
            // list queries in this class.
            List<GridData.ORDERINFO> result=null;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            // Open is called outside try, so a failure here propagates without the finally closing
            // anything. This method has no catch, so query errors also reach the caller.
            bcInfo.Connection.Open();
            try
            {
                // Open was already called just above, so this check finds the connection open
                // unless that call left it closed.
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                {
                    bcInfo.Connection.Open();
                }
                // list stays an IQueryable, so each filter below is translated and run in the
                // database only when it is enumerated.
                IQueryable<PosOrderInfo> list;
                // 10 selects statuses 3, 4 and 6, plus status 10 with paystatus 4 or 2 where
                // IsSend is "true". IsSend is compared as the text "true" or "false".
                if (nOrderStatus == (int)OrderQueryType.ALLOrder)
                {
                    // Both time bounds are strict. An order created exactly at startTime or
                    // endTime is left out.
                    list = from o in bcInfo.PosOrderInfo
                           where o.orderstatus.HasValue &&
                           (
                               o.orderstatus == (int)OrderStatusMode.Yipeisong
                               || o.orderstatus == 4
                               || (o.orderstatus == (int)OrderStatusMode.Wangjidan && o.paystatus == 4 && o.IsSend == "true")
                               || o.orderstatus == 6
                               || (o.orderstatus == (int)OrderStatusMode.Wangjidan && o.paystatus == (int)PayStatusTypeMode.Paid && o.IsSend == "true")
                           )
                           && o.createat > startTime && o.createat < endTime
                           select o;
                }
                else if (nOrderStatus == (int)OrderQueryType.UnPrintOrder)
                {
                    // 1 selects statuses 1, 9 and 12, plus status 10 with paystatus 3.
                    list = from o in bcInfo.PosOrderInfo
                           where o.orderstatus.HasValue &&
                           (
                               o.orderstatus == (int)OrderStatusMode.YiQuxiao
                               || o.orderstatus == nOrderStatus
                               || (o.orderstatus == (int)OrderStatusMode.Wangjidan && o.paystatus == 3)
                               || o.orderstatus == 12
                           )
                           && o.createat > startTime && o.createat < endTime
                           select o;
                }
                else
                {
                    // Any other value selects orders of that status and status 11, plus status 10
                    // orders not yet sent whose paystatus is not 3.
                    list = from o in bcInfo.PosOrderInfo
                           where o.orderstatus.HasValue &&
                           (
                               o.orderstatus == nOrderStatus
                               || (o.orderstatus == (int)OrderStatusMode.Wangjidan && o.paystatus != 3 && o.IsSend == "false")
                               || o.orderstatus == 11
                           )
                           && o.createat > startTime && o.createat < endTime
                           select o;
                }
                // Returns null, not an empty list, when nothing matches. Callers must check for
                // null.
                if (list.FirstOrDefault() == null)
                {
                    // Returning inside try still runs finally, so the connection is closed before
                    // null reaches the caller.
                    return null;
                }

                if (list.FirstOrDefault() != null)
                {
                    // No ordering is applied, so rows, and the No values ConvertToORDERINFO
                    // assigns, follow the database's return order.
                    result = ConvertToORDERINFO(list.ToList());
                }
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 通过订单编码查找该时间段范围内的订单
        /// </summary>
        /// <param name="sOrderCode">订单编码</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public List<GridData.ORDERINFO> GetOrderInfosByOrderCode(string sOrderCode, DateTime startTime,DateTime endTime)
        {
            // An empty list, not null, is returned when nothing matches or the query throws.
            List<GridData.ORDERINFO> returnData = new List<GridData.ORDERINFO>();
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                    bcInfo.Connection.Open();

                // Contains already covers an exact match. An empty sOrderCode matches every order
                // in the window.
                var posOrderInfo = from o in bcInfo.PosOrderInfo.Where(o => (o.ordercode == sOrderCode || o.ordercode.Contains(sOrderCode)) && o.createat > startTime && o.createat < endTime) select o;

                // A non-null first row is required before conversion. Both calls enumerate the
                // query, so it runs twice.
                if (posOrderInfo.FirstOrDefault() != null)
                    returnData = ConvertToORDERINFO(posOrderInfo.ToList());
            }
            catch (Exception ex)
            {
                // Exceptions from the query or from ConvertToORDERINFO are logged at Debug level
                // and the list built so far is dropped for the empty default.
                WXLog.Debug("通过订单编码" + sOrderCode + "模糊查询时间段内订单过程中产生异常，异常信息：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return returnData;
        }

        /// <summary>
        /// 通过订单id删选订单
        /// </summary>
        /// <param name="id">订单id</param>
        /// <returns>订单信息</returns>
        public PosOrderInfo GetOrderInfosByOrderId(string id)
        {
            // When no order is found, a new empty PosOrderInfo comes back instead of null.
            PosOrderInfo returnData = new PosOrderInfo();
            // The lookup below runs FirstOrDefault twice, so two queries are sent for a found id.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                    bcInfo.Connection.Open();

                var posOrderInfo = from o in bcInfo.PosOrderInfo.Where(o => o.id == id) select o;

                // Only the first row with this id is returned, and it comes from the second query.
                if (posOrderInfo.FirstOrDefault() != null)
                    returnData = posOrderInfo.FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The empty PosOrderInfo created above is returned after any exception.
                WXLog.Debug("通过订单id：" + id.ToString() + "获取订单过程中，产生异常；异常信息：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return returnData;
        }

        /// <summary>
        /// 获取指定类型的最早订单
        /// </summary>
        /// <param name="type">0：可配送；1：未接单；3：退款中</param>
        /// <returns>最早的订单</returns>
        public PosOrderInfo GetEarlyOrderInfo(int type, DateTime startTime, DateTime endTime)
        {
            // This default is kept only on an exception. When nothing matches, LastOrDefault
            // returns null.
            PosOrderInfo returnData = new PosOrderInfo();
            // The connection is opened before the try, so the finally only covers the queries
            // below.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            // Open runs before the try, so a failure here leaves the connection without the
            // finally.
            bcInfo.Connection.Open();
            if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
            {
                bcInfo.Connection.Open();
            }

            try
            {
                // type selects one of three filters. All three restrict ordermode to
                // PosOrderMode.MeiTuan or PosOrderMode.Delicacy and use the same strict createat
                // window.
                if (type == 1)
                {
                    // The list is sorted newest first and the last item is taken, which is the
                    // earliest createat. Only ordermode 6 or 7 count.
                    var list = from o in bcInfo.PosOrderInfo.Where(o => o.orderstatus == (int)OrderStatusMode.Yixiadan && (o.ordermode == (int)PosOrderMode.MeiTuan||o.ordermode==(int)PosOrderMode.Delicacy) && (o.createat > startTime && o.createat < endTime)) select o;
                    // Example: createat 10:05, 10:01 and 10:03 are sorted to 10:05, 10:03, 10:01,
                    // and LastOrDefault returns the 10:01 order. The sort runs in the database and
                    // the pick runs in memory.
                    returnData = list.OrderByDescending(o => o.createat).ToList().LastOrDefault();
                    return returnData;
                }
                else if (type == 3)
                {
                    // type 3 covers statuses 11 or 12 with paystatus 1.
                    var list = from o in bcInfo.PosOrderInfo.Where(o => (o.orderstatus == 11 || o.orderstatus == 12) && o.paystatus == 1 && (o.ordermode == (int)PosOrderMode.MeiTuan||o.ordermode==(int)PosOrderMode.Delicacy) && (o.createat > startTime && o.createat < endTime)) select o;
                    // The same newest-first sort and last pick return the earliest matching order,
                    // or null when there is none.
                    returnData = list.OrderByDescending(o => o.createat).ToList().LastOrDefault();
                    return returnData;
                }
                else
                {
                    // Any type other than 1 or 3 is treated as 0: status 10 with paystatus 2.
                    var list = from o in bcInfo.PosOrderInfo.Where(o => o.orderstatus == (int)OrderStatusMode.Wangjidan && o.paystatus == (int)PayStatusTypeMode.Paid && (o.ordermode == (int)PosOrderMode.MeiTuan||o.ordermode==(int)PosOrderMode.Delicacy) && (o.createat > startTime && o.createat < endTime)) select o;
                    // This branch uses the same Wangjidan-and-Paid pair that SaveDownLoadOrderData
                    // treats as an order to notify.
                    returnData = list.OrderByDescending(o => o.createat).ToList().LastOrDefault();
                    return returnData;
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("获取最早订单过程中出现错误" + ex.ToString());
                return returnData;
            }
            finally
            {
                // The finally runs after each return in the try and the catch, so every branch
                // closes and disposes the context.
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
        }

        /// <summary>
        /// 将po订单集合转为电话订单集合
        /// </summary>
        /// <param name="posOrders">订单集合</param>
        /// <returns>电话订单集合</returns>
        private List<GridData.ORDERINFO> ConvertToORDERINFO(List<PosOrderInfo> posOrders)
        {
            // One grid row is built per order, in the order of posOrders.
            List<GridData.ORDERINFO> returnList = new List<GridData.ORDERINFO>();
            // intnum counts from zero and is raised before each row, so numbering starts at 1.
            int intnum = 0;
            foreach (var p in posOrders)
            {
                // No numbers rows from 1 in list order. For example, three orders get 1, 2 and 3.
                intnum = intnum + 1;
                GridData.ORDERINFO one = new GridData.ORDERINFO();
                //不要放在界面计算
                one.No = intnum;
                one.nOrderId = p.id;
                one.sOrderCode = p.ordercode;
                // .Value throws when orderstatus is null. The queries in GetAllOrderInfos filter
                // on HasValue, but GetOrderInfosByOrderCode does not.
                one.nStatus = p.orderstatus.Value;
                // The checks run top to bottom and the first match wins. A status that matches
                // none, such as Wangjidan with paystatus 1, leaves sStatus at its default.
                if (p.orderstatus == (int)OrderStatusMode.Yixiadan)
                {
                    one.sStatus = "未接单";
                }
                else if (p.orderstatus == 2)
                {
                    one.sStatus = "可配送";
                }
                else if (p.orderstatus == (int)OrderStatusMode.YiQuxiao)
                {
                    one.sStatus = "已拒绝";
                }
                else if (p.orderstatus == 4)
                {
                    one.sStatus = "已配送";
                }
                else if (p.orderstatus == (int)OrderStatusMode.Yipeisong)
                {
                    one.sStatus = "正在派送";
                }
                else if ((p.orderstatus == (int)OrderStatusMode.Wangjidan && p.paystatus == 4 && p.IsSend == "false"))
                {
                    one.sStatus = "可配送";
                }
                else if ((p.orderstatus == (int)OrderStatusMode.Wangjidan && p.paystatus == 4 && p.IsSend == "true"))
                {
                    one.sStatus = "已配送";
                }
                else if ((p.orderstatus == 6))
                {
                    one.sStatus = "已结束";
                }
                else if ((p.orderstatus == (int)OrderStatusMode.Wangjidan && p.paystatus == (int)PayStatusTypeMode.Paid && p.IsSend == "true"))
                {
                    one.sStatus = "已配送";
                }
                else if ((p.orderstatus == (int)OrderStatusMode.Wangjidan && p.paystatus == (int)PayStatusTypeMode.Paid && p.IsSend == "false"))
                {
                    one.sStatus = "可配送";
                }
                else if ((p.orderstatus == (int)OrderStatusMode.Wangjidan && p.paystatus == 3))
                {
                    // A Wangjidan row with paystatus 3 gets this label whatever IsSend holds,
                    // because the earlier Wangjidan checks require paystatus 4 or Paid.
                    one.sStatus = "同意退款";
                }
                else if (p.orderstatus == 11)
                {
                    one.sStatus = "配送异常";
                }
                else if (p.orderstatus == 12)
                {
                    one.sStatus = "配送取消";
                }
                // Every row is labelled with the same source, whatever its ordermode.
                one.sFrom = "美团";
                // createat is copied as is. allocationdate is stored as text and parsed on the
                // next line.
                one.dtCreateTime = p.createat;
                // DateTime.Parse throws on a null or unparseable allocationdate, which aborts the
                // whole conversion.
                one.dtAllocationTime = DateTime.Parse(p.allocationdate);
                // Rows are added only after all fields are set. An exception on one order leaves
                // returnList unreturned, because the exception leaves this method.
                returnList.Add(one);
            }
            return returnList;
        }

        /// <summary>
        /// 存储POS初始化信息
        /// </summary>
        /// <param name="sOptName">opt参数名</param>
        /// <param name="sValue">参数值</param>
        /// <returns>执行结果</returns>
        public bool SavePosOptInfo(string sOptName, string sValue)
        {
            // result becomes true only after SubmitChanges succeeds.
            bool result = false;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == ConnectionState.Closed)
                {
                    bcInfo.Connection.Open();
                }
                // The whole PosOpt table is filtered by OptName and the first match is taken, so a
                // repeated OptName would update only that first row.
                PosOpt posOpt = (from oo in bcInfo.PosOpt.Where(oo => oo.OptName == sOptName).ToList()
                                 select oo).FirstOrDefault();

                // This is an upsert keyed by OptName. New rows always get Ftype "0".
                if (posOpt != null)
                {
                    // An existing row keeps its Ftype. Only OptValue changes.
                    posOpt.OptValue = sValue;
                }
                else
                {
                    PosOpt po = new PosOpt();
                    po.Ftype = "0";
                    po.OptName = sOptName;
                    po.OptValue = sValue;
                    bcInfo.PosOpt.InsertOnSubmit(po);
                }
                // One SubmitChanges covers both the update and the insert path.
                bcInfo.SubmitChanges();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                WXLog.Error("存储POS初始化信息过程中发生错误：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 保存配送信息
        /// </summary>
        /// <param name="sSendWay">配送方式</param>
        /// <param name="sSenderName">配送人姓名</param>
        /// <param name="sSenderTel">配送人电话</param>
        /// <returns></returns>
        public bool SaveSendInfo(string sSendWay, string sSenderName, string sSenderTel)
        {
            // result is true only after both SubmitChanges and Commit succeed.
            bool result = false;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == ConnectionState.Closed)
                {
                    bcInfo.Connection.Open();
                }
                // The transaction makes SendWay and the sender fields commit or roll back
                // together.
                bcInfo.Transaction = bcInfo.Connection.BeginTransaction();

                // SendWay is read and written in the same transaction as the sender fields below.
                PosOpt posOpt = (from oo in bcInfo.PosOpt.Where(oo => oo.OptName == "SendWay").ToList() select oo).FirstOrDefault();
                if (posOpt != null)
                {
                    posOpt.OptValue = sSendWay;
                }
                else
                {
                    PosOpt po = new PosOpt();
                    po.Ftype = "0";
                    po.OptName = "SendWay";
                    po.OptValue = sSendWay;
                    bcInfo.PosOpt.InsertOnSubmit(po);
                }
                //自配送
                if (sSendWay.Equals("1"))
                {
                    // SenderName and SenderTel are touched only when sSendWay is "1". For any
                    // other way, their stored rows are left as they were.
                    PosOpt senderNameOpt = (from oo in bcInfo.PosOpt.Where(oo => oo.OptName == "SenderName").ToList() select oo).FirstOrDefault();
                    if (senderNameOpt != null)
                    {
                        senderNameOpt.OptValue = sSenderName;
                    }
                    else
                    {
                        PosOpt po = new PosOpt();
                        po.Ftype = "0";
                        po.OptName = "SenderName";
                        po.OptValue = sSenderName;
                        bcInfo.PosOpt.InsertOnSubmit(po);
                    }

                    // The phone upsert mirrors the name upsert above: update OptValue if the row
                    // exists, otherwise insert it with Ftype "0".
                    PosOpt senderTelOpt = (from oo in bcInfo.PosOpt.Where(oo => oo.OptName == "SenderTel").ToList() select oo).FirstOrDefault();
                    if (senderTelOpt != null)
                    {
                        senderTelOpt.OptValue = sSenderTel;
                    }
                    else
                    {
                        PosOpt po = new PosOpt();
                        po.Ftype = "0";
                        po.OptName = "SenderTel";
                        po.OptValue = sSenderTel;
                        bcInfo.PosOpt.InsertOnSubmit(po);
                    }
                }
                // SubmitChanges runs inside the open transaction, so nothing is visible to other
                // connections until Commit.
                bcInfo.SubmitChanges();
                // Commit comes after SubmitChanges. Reversing them would commit an empty
                // transaction and leave the writes outside it.
                bcInfo.Transaction.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                // On failure the rollback undoes any SendWay, SenderName and SenderTel changes
                // already sent by SubmitChanges.
                result = false;
                // If BeginTransaction itself failed, Transaction is still unset and this rollback
                // throws from the catch.
                bcInfo.Transaction.Rollback();
                WXLog.Debug("保存配送信息过程中产生异常：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 通过key获取opt参数值
        /// </summary>
        /// <param name="sKey">opt参数名</param>
        /// <returns>参数值</returns>
        public string GetPosOptInfoByKey(string sKey)
        {
            // Returns an empty string when the key is missing or the read fails.
            string result = "";
            // Each lookup opens its own connection, so reading several keys costs one connection
            // per key.
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == ConnectionState.Closed)
                {
                    bcInfo.Connection.Open();
                }
                // As in SavePosOptInfo, the first row with a matching OptName wins.
                PosOpt posOpt = (from oo in bcInfo.PosOpt.Where(oo => oo.OptName == sKey).ToList()
                                 select oo).FirstOrDefault();

                // A null OptValue throws here, is caught, and "" is returned.
                if (posOpt != null)
                    result = posOpt.OptValue.ToString();
            }
            catch (Exception ex)
            {
                WXLog.Debug("获取opt参数,key:" + sKey + "过程中产生异常，异常信息：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }
        /// <summary>
        /// 更改本地订单信息，并把电话订单的详细存储到本地库。
        /// 注：使用的事务处理。
        /// </summary>
        /// <param name="orderInfo">订单基本信息</param>
        /// <param name="orderDetails">订单详细信息</param>
        /// <returns>执行结果</returns>
        public bool UpdateOrderAndSaveOrderDetails(PosOrderInfo orderInfo, List<PosOrderDetail> orderDetails)
        {
            // The entry and exit Debug logs bracket the method, including the early-commit path
            // that returns from inside try.
            WXLog.Debug("进入UpdateOrderAndSaveOrderDetails方法开始");
            bool result = false;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            // The connection is opened and the transaction begun outside try, so failures there
            // are not logged and the connection is not closed.
            if (bcInfo.Connection.State == System.Data.ConnectionState.Closed)
                bcInfo.Connection.Open();
            // The transaction is assigned to the context, so the SubmitChanges calls below run
            // inside it.
            bcInfo.Transaction = bcInfo.Connection.BeginTransaction();
            try
            {
                //更改本地订单信息
                PosOrderInfo posOrderInfo = (from o in bcInfo.PosOrderInfo.Where(o => o.id == orderInfo.id).ToList()
                                             select o).FirstOrDefault();
                // The same six status columns as UpdateOrderData are changed. Nothing is submitted
                // yet; the changes wait for one of the SubmitChanges calls below.
                if (posOrderInfo != null)
                {
                    posOrderInfo.orderstatus = orderInfo.orderstatus;
                    posOrderInfo.paystatus = orderInfo.paystatus;
                    posOrderInfo.mtOrMySend = orderInfo.mtOrMySend;
                    posOrderInfo.IsSend = orderInfo.IsSend;
                    posOrderInfo.receiveat = orderInfo.receiveat;
                    posOrderInfo.meituanrefundreason = orderInfo.meituanrefundreason;
                }

                // result is set true before the details are processed and is only lowered by the
                // catch.
                result = true;
                //存储订单详情
                var checkList = from o in bcInfo.PosOrderDetail.Where(o => o.orderinfoid == orderInfo.id) select o;
                // When details already exist for the order, only the status fields are saved and
                // new details are ignored. This path returns true.
                if (checkList.ToList().FirstOrDefault() != null)
                {
                    // The status changes are pending until this SubmitChanges, so they commit with
                    // the transaction.
                    bcInfo.SubmitChanges();
                    bcInfo.Transaction.Commit();
                    return true;
                }
                // Unlike SaveOrderDetailOrderData, no SubmitChanges runs inside this loop, so
                // inserts and updates are only queued in the context.
                foreach (PosOrderDetail detail in orderDetails)
                {
                    // The caller's detail objects are changed in place to point at orderInfo.id.
                    detail.orderinfoid = orderInfo.id;
                    // Lookup is by detail id across all orders, so an existing detail stored under
                    // another order is pulled under this one by the copy below.
                    PosOrderDetail list = (from oo in bcInfo.PosOrderDetail.Where(o => o.id == detail.id).ToList()
                                           select oo).FirstOrDefault();
                    if (list == null)
                    {
                        // Queued only. The row is written by the single SubmitChanges after the
                        // loop, inside the transaction.
                        bcInfo.PosOrderDetail.InsertOnSubmit(detail);
                        // As in SaveOrderDetailOrderData, result was set true above and stays true
                        // unless an exception occurs.
                        result = result && true;
                    }
                    else
                    {
                        // A matching stored detail is skipped, and no change is queued for it.
                        if (list.Equals(detail))
                        {

                            continue;
                        }
                        // Copying onto the tracked row queues an UPDATE that the final
                        // SubmitChanges sends together with the inserts.
                        list.cashierdiscount = detail.cashierdiscount;
                        list.createat = detail.createat;
                        list.createby = detail.createby;
                        list.goodsinfoid = detail.goodsinfoid;
                        list.goodsinfoname = detail.goodsinfoname;
                        list.goodspackageid = detail.goodspackageid;
                        list.goodspackagename = detail.goodspackagename;
                        list.id = detail.id;
                        list.isdeleted = detail.isdeleted;
                        list.isfreeofcharge = detail.isfreeofcharge;
                        list.ispackage = detail.ispackage;
                        list.isrefund = detail.isrefund;
                        list.lastupdateat = detail.lastupdateat;
                        list.lastupdateby = detail.lastupdateby;
                        list.ordercode = detail.ordercode;
                        // orderinfoid was set to orderInfo.id above, so this moves the stored
                        // detail under the current order.
                        list.orderinfoid = detail.orderinfoid;
                        list.quantity = detail.quantity;
                        list.receivedamount = detail.receivedamount;
                        list.saleprice = detail.saleprice;
                        list.salepriceactual = detail.salepriceactual;
                        list.taste = detail.taste;
                        list.totalamount = detail.totalamount;
                        // tasteName is not copied on this path, unlike SaveOrderDetailOrderData.
                        result = result && true;
                    }
                }
                if (result)
                {
                    // The status update and all detail inserts go in one SubmitChanges inside the
                    // transaction, so they all land or none do.
                    bcInfo.SubmitChanges();
                    bcInfo.Transaction.Commit();
                }
                else
                {
                    bcInfo.Transaction.Rollback();
                    result = false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                bcInfo.Transaction.Rollback();
                WXLog.Error("更改本地库订单状态过程中产生错误：" + ex.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
                // The connection itself is disposed after the context, as in
                // SaveDownLoadOrderData.
                conn.Dispose();
            }
            // This exit log is skipped when the early-commit path returns from inside try.
            WXLog.Debug("进入UpdateOrderAndSaveOrderDetails方法结束");
            // true means the status change and any detail writes were committed together.
            return result;
        }

        /// <summary>
        /// 检查本地是否存在指定订单编码的订单
        /// </summary>
        /// <param name="sOrderCode">订单编码</param>
        /// <returns>流程执行结果</returns>
        public bool CheckOrderByOrderCode(string sOrderCode, ref List<PosOrderDetail> details)
        {
            // result turns true only when a matching order is found.
            bool result = false;
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == ConnectionState.Closed)
                    bcInfo.Connection.Open();

                // Only status 9 orders count. details is replaced only when one is found, so
                // otherwise the caller's list stays as passed.
                PosOrderInfo order = bcInfo.PosOrderInfo.Where(o => o.ordercode == sOrderCode && o.orderstatus == (int)OrderStatusMode.YiQuxiao).ToList().FirstOrDefault();
                // When no order matches, details keeps whatever the caller passed in and false is
                // returned.
                if (order != null)
                {
                    result = true;
                    // All detail rows linked to the found order's id are returned, with no filter
                    // on isdeleted or isrefund.
                    details = bcInfo.PosOrderDetail.Where(o => o.orderinfoid == order.id).ToList();
                    if (details == null)
                        details = new List<PosOrderDetail>();
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("检查订单" + sOrderCode + "过程中产生异常，异常信息：" + ex.StackTrace.ToString());
            }
            finally
            {
                // The context is closed and disposed here. The details list was already
                // materialised by ToList, so it stays usable afterwards.
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 获取CreateTime大于(DateTime.Now-20分钟)且订单状态为9（已拒绝）的所有订单编码列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetOrderCodeList()
        {
            // list stays null if the query throws and is replaced with an empty list after the
            // finally.
            List<string> list = null;
            // The window is the last 20 minutes from CurrentDateTime.Now, exclusive of the start.
            var startTime = CurrentDateTime.Now.AddMinutes(-20);
            IDbConnection conn = ReadAllOpt.GetConnectionNew(true);
            BasicInfor bcInfo = new BasicInfor(conn);
            try
            {
                if (bcInfo.Connection.State == ConnectionState.Closed)
                    bcInfo.Connection.Open();

                // Only ordercode is selected. The window has no upper bound, and two orders with
                // the same code both appear.
                list = (from o in bcInfo.PosOrderInfo where o.createat > startTime && o.orderstatus == (int)OrderStatusMode.YiQuxiao select o.ordercode).ToList();
            }
            catch (Exception ex)
            {
                WXLog.Error("获取订单编码列表过程中产生异常，异常信息：" + ex.StackTrace.ToString());
            }
            finally
            {
                bcInfo.Connection.Close();
                bcInfo.Dispose();
            }
            // On an exception list stays null and becomes empty here, so callers never get null.
            if (list == null)
            {
                list = new List<string>();
            }
            // Callers get the codes in database order, with no sorting applied.
            return list;
        }
    }
}
