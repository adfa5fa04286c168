/*
 * Reads and writes local POS data: payment methods, sale payments, stacked sales, sale records and
 * takeout orders. Each database method builds a LINQ data context on a new connection and opens it
 * if it is closed. It closes and disposes both the context and the connection in a finally block,
 * so calls share no state. Queries are materialized while the connection is still open. SaveOrder
 * writes an order header and its lines in one transaction, using a code from GetOrderCode, then
 * uploads the saved order on a background thread. SaveSaleInfo hands off to PosCalculate, and send
 * routes a request through the service-located communication facade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Transactions;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DTO.Server.PosTrade;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.Info;
namespace belbebex.wpos.App.Components.PosPayOut
{
    public class PosPayOutNewBC
    {
        public PosPayOutNewBC()
        { }

        /// <summary>
        /// Returns every payment method whose isdeleted flag is false, as a list built before the
        /// connection is closed.
        /// </summary>
        public List<PosPayment> PosPayments()
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                var querys = from oo in basicInfor.PosPayment
                             where oo.isdeleted == false
                             select oo;
                // ToList runs the query here; returning the deferred query instead would leave it
                // to run against a context that the finally block has already disposed.
                return querys.ToList();
            }
            finally
            {
                // Runs after the return value is built, on both normal return and exception, so
                // each call leaves no open connection behind.
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
        /// <summary>
        /// Returns all payment rows recorded for one sale code, or an empty list when the sale has
        /// none.
        /// </summary>
        public List<PosSalePayment> GetPosSalePaymentsBySaleCode(string saleCode)
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                var querys = from oo in basicInfor.PosSalePayment
                             where oo.salecode == saleCode
                             select oo;
                return querys.ToList();
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
        // 获取默认在线支付实体
        public PosPayment GetDefaultPayment()
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                // Unlike PosPayments, this query does not filter on isdeleted, so a deleted row
                // flagged as default can still be returned.
                var querys = from oo in basicInfor.PosPayment
                             where oo.isdefault == true
                             select oo;
                // When several rows are flagged as default, the first one the query yields is
                // returned. The query runs once for the count and again for the element.
                if (querys.ToList().Count > 0)
                {
                    return querys.ToList()[0];

                }
                else
                {
                    return null;
                }
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
         //读取堆叠机信息
        public List<PosStackSell> ReadPosStackList(string datetime)
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                // The match on created is an exact string comparison, so the caller must pass the
                // value in the same text format it is stored in.
                var querys = from oo in basicInfor.PosStackSell
                             where oo.created == datetime
                             select oo;
                return querys.ToList();
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
        // 保存外卖订单
        public bool SaveOrder()
        {
            // The order id is generated before the transaction so the header and every detail row
            // can share it as their link.
            string posOrderId = Guid.NewGuid().ToString();//获取PosOrederInfo订单主键编码字段
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            try
            {
                if (basicInfor.Connection.State == ConnectionState.Closed)
                { basicInfor.Connection.Open(); }
                try
                {
                    ThreadStart starter = null;
                    #region 先订单表，再订单详情表
                    // The transaction is stored on the context so the following SubmitChanges runs
                    // inside it.
                    basicInfor.Transaction = basicInfor.Connection.BeginTransaction();
                    // GetOrderCode opens its own separate connection and counts today's orders
                    // before this order is inserted.
                    string ordercode = GetOrderCode();

                    DAL.CSPos.PosOrderInfo posOrderInfo = new DAL.CSPos.PosOrderInfo();
                    posOrderInfo.id = posOrderId;
                    posOrderInfo.ordermode = 0;
                    posOrderInfo.ordercode = ordercode;//订单码
                    posOrderInfo.orderstatus = 2;//订单状态(0-待处理,1-处理中,2-已处理)
                    posOrderInfo.paystatus = 1;//支付状态(0-未支付，1-已支付)
                    // Total goes to totalamount and AutoDscTotal to receivedamount, both read from
                    // the current logged-in sale.
                    posOrderInfo.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;//总额
                    posOrderInfo.receivedamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;//已收额
                    posOrderInfo.amount = 1;
                    posOrderInfo.payat = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    posOrderInfo.consignee = CurrUserLogin.CurrSaleTradeInfo.CustName;//订单收货人
                    posOrderInfo.mobilephone = CurrUserLogin.CurrSaleTradeInfo.MobilePhone;//手机号
                    posOrderInfo.address = CurrUserLogin.CurrSaleTradeInfo.Address;//收货地址
                    posOrderInfo.allocationdate = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//配送日期
                    posOrderInfo.createat = CurrentDateTime.Now;//创建时间
                    basicInfor.PosOrderInfo.InsertOnSubmit(posOrderInfo);//插入订单表数据

                    List<DAL.CSPos.PosOrderDetail> posOrderDetails = new List<DAL.CSPos.PosOrderDetail>();
                    //存储数据库订单详情表数据
                    foreach (RetailProdInfo item in CurrUserLogin.CurrRetailProdInfo)
                    {
                        // Lines flagged IsDel are skipped, so they are written neither to the
                        // database nor to the uploaded detail list.
                        if (item.IsDel) continue;
                        //创建订单详情实体
                        DAL.CSPos.PosOrderDetail posOrderDetail = new DAL.CSPos.PosOrderDetail();
                        posOrderDetail.orderinfoid = posOrderId;
                        // Package lines carry the id in goodspackageid with goodsinfoid 0, and
                        // single goods lines are the reverse, so only one of the two ids is set on
                        // each row.
                        if (item.IsPackage)
                        {
                            posOrderDetail.goodspackageid = item.GoodsId;
                            posOrderDetail.goodspackagename = item.GoodsName;
                            posOrderDetail.goodsinfoid = 0;
                            posOrderDetail.ispackage = true;
                        }
                        else
                        {
                            posOrderDetail.goodspackageid = 0;
                            posOrderDetail.goodsinfoname = item.GoodsName;
                            posOrderDetail.goodsinfoid = item.GoodsId;
                            posOrderDetail.ispackage = false;
                        }
                        posOrderDetail.saleprice = item.SalePrice;
                        // The actual price is scaled by DscRate read as a percentage, for example
                        // 20.00 at rate 90 gives 18.00.
                        posOrderDetail.salepriceactual = item.SalePriceActual * (item.DscRate / 100);
                        posOrderDetail.quantity = item.Quantity;
                        // The line total stores the unit sale price multiplied by the quantity.
                        posOrderDetail.totalamount = item.SalePrice * item.Quantity;
                        posOrderDetail.createat = CurrentDateTime.Now;//创建时间
                        basicInfor.PosOrderDetail.InsertOnSubmit(posOrderDetail);//插入订单详情表数据
                        posOrderDetails.Add(posOrderDetail);
                    }



                    // Header and details are submitted together and committed only after all
                    // inserts succeed. A failure before this point goes to the outer catch and
                    // rolls back.
                    basicInfor.SubmitChanges();
                    basicInfor.Transaction.Commit();
                    #endregion
                    try
                    {
                        // The lambda captures the committed header and detail list, converts them
                        // to JSON and posts them. The upload runs after the commit, so the local
                        // order is saved whether or not it succeeds.
                        starter = () =>
                        {
                            string orderJson = PosApi.ObjectToJson(PosConvert.NewOrderInfoS(posOrderInfo, posOrderDetails));
                            PosApi.SaveTakeoutOrderByTelPos(orderJson);
                        };
                        Thread t = new Thread(starter);
                        t.Start();
                    }
                    catch (Exception ex)
                    {
                        // This catch covers creating and starting the thread. The method still
                        // returns true because the order is already committed.
                        WXLog.Error("写入上传外卖订单失败错误原因。", ex);
                    }
                    return true;
                }
                catch (Exception x)
                {
                    // Undoes any inserts that were submitted in this transaction, then reports
                    // failure to the caller with false.
                    basicInfor.Transaction.Rollback();
                    WXLog.Error("写入外卖订单失败错误原因。", x);
                    return false;
                }
                finally
                {
                    // Clears the transaction from the context on every path, before the outer
                    // finally closes the connection.
                    basicInfor.Transaction = null;
                }
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
        //获取订单码
        private string GetOrderCode()
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                // Counting starts at midnight of the current day, so the sequence restarts daily.
                var today = CurrentDateTime.Now.Date;

                var querys = from o in basicInfor.PosOrderInfo
                             where o.createat >= today
                             select o;
                int d = 0;
                if (querys.ToList().Count > 0)
                    d = querys.ToList().Count;
                // The code is today's order count as text. A count of 1234567 is cut to its last
                // six digits, 234567. Shorter counts are passed to StrByRightFormat with width 4
                // and fill character "0".
                var trueSaleCode = d.ToString();
                if (trueSaleCode.Length > 6)
                    trueSaleCode = trueSaleCode.Substring(trueSaleCode.Length - 6, 6);
                else
                    trueSaleCode = PosPub.StrByRightFormat(trueSaleCode, 4, "0");
                return trueSaleCode;
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }

        // 保存销售主表、销售支付信息
        public bool SaveSaleInfo(int sign, List<RetailProdInfo> retailProdInfos,bool bDirectBill=false)
        {
            WXLog.Info("开始结算  PosPayOutNewBC SaveSaleInfo");
            // Passes the sign flag, product lines and direct-bill option unchanged and returns
            // PosCalculate's result.
            return PosCalculate.SaveSaleInfo(sign, retailProdInfos, bDirectBill);
        }

        // 接口
        internal static HistLsSendResponse send(HistLsSendRequest _histOtherLsRequest)
        {
            //获取通信接口并应答请求
            CommunicationData result = ServiceLocator.GetInstance<ICommunicationFacade>().Send(CommunicationID.HistLsSendRequest,new CommunicationData(_histOtherLsRequest));
            //返回处理结果
            if(result.Status)
            {return (HistLsSendResponse)result.TransferData;}
            else
            {
                // A failed status is turned into an exception rather than a null response, so
                // callers must catch it.
                throw new Configuration.ConfigurationException("非交易流水请求失败");
            }
        }

        /// <summary>
        /// Returns the first sale row with the given sale code, or null when there is none.
        /// </summary>
        public PosSale Get_eFutureVseqno(string salecode)
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                var querys = from o in basicInfor.PosSale
                             where o.salecode == salecode
                             select o;
                if (querys.ToList().Count > 0) return querys.ToList().FirstOrDefault();
                else return null;
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }

        public string Get_eFutureCZKVseqno(string salecode)
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor basicInfor = new BasicInfor(connection);
            if (basicInfor.Connection.State == ConnectionState.Closed)
            { basicInfor.Connection.Open(); }
            try
            {
                // Only payments whose payment code contains "HYQB" are considered. The memo of the
                // first such row is returned trimmed, or an empty string when none match.
                var querys = from o in basicInfor.PosSalePayment
                             where o.salecode == salecode && o.paymentcode.Contains("HYQB")
                             select o.memo;
                String[] emps = querys.ToArray();
                if (emps.Count() > 0) return emps[0].ToString().Trim();
                else return "";
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                connection.Dispose();
            }
        }
    }
}
