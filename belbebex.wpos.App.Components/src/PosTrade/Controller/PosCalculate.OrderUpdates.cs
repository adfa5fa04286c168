/*
 * Keeps local and web order records in step with a finished sale. ChangeOrderStatus reports a web
 * order's payment and delivery states back through PosApi. ChangeDetailStatus and UpdateSync mark
 * stored order rows as settled or as synced. SaveOrderDetail and SavePackageDetailOrderDetail
 * write one sale line, or one line of a package, into the PosSaleOrderDetail table of the given
 * BasicInfor context. Both also append that row to the shared PosSaleInfo.PosSaleOrderDetails list
 * of the current login, so that list and the table each hold the rows saved in this session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Data;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// 修改WEB端点餐订单的状态。
        /// </summary>
        /// <param name="orderId"></param>
        private static void ChangeOrderStatus(string orderId)
        {
            // Makes three remote calls in a fixed order: the payment state, then the order status
            // twice. Each JSON reply is parsed and its "success" field compared with the string
            // "true". The outcome is only written to the debug log, so a failed call never stops
            // the later calls and never raises an error to the caller.
            string resstr = PosApi.ChangePayStatus(orderId, "PAYSTATUS_YES", 0);
            JObject jsonobj = PosApi.JsonToJobject(resstr);

            // The cast reads the field as a string. A reply with no "success" field gives null,
            // and null does not equal "true", so it takes the else branch.
            if ("true".Equals((string)jsonobj["success"]))
            {
                WXLog.Debug("app点餐订单状态已更改为：“已支付”");
            }
            else
            {
                WXLog.Debug("app点餐订单状态已更改为：“已支付”");
            }

            //修改订单状态改为已派送
            resstr = PosApi.ChangeOrderStatus(orderId, "ORDERSTATUS_YIPAISONG", null);
            jsonobj = PosApi.JsonToJobject(resstr);

            if ("true".Equals((string)jsonobj["success"]))
            {
                WXLog.Debug("app点餐订单状态已更改为：“已派送”");
            }
            else
            {
                WXLog.Debug("app点餐订单状态已更改为：“已派送”");
            }

            resstr = PosApi.ChangeOrderStatus(orderId, "PAYSTATUS_YES", null);
            jsonobj = PosApi.JsonToJobject(resstr);

            if ("true".Equals((string)jsonobj["success"]))
            {
                WXLog.Debug("app点餐订单状态已更改为：“已完成”");
            }
            else
            {
                WXLog.Debug("app点餐订单状态已更改为：“已完成”");
            }
        }

        /// <summary>
        /// 修改单据的状态
        /// </summary>
        /// <param name="lsno"></param>
        private static void ChangeDetailStatus(string lsno, BasicInfor mybasicMsg)
        {
            // Selects every PosSaleOrder whose salecode equals the flow number, then sets status 1
            // on each order and on all of its detail rows. It finishes with no effect when nothing
            // matches.
            List<PosSaleOrder> possaleorder = (from oo in mybasicMsg.PosSaleOrder where oo.salecode == lsno select oo).ToList();
            foreach (var order in possaleorder)
            {
                order.status = 1;
                List<PosSaleOrderDetail> returndetail = (from oo in mybasicMsg.PosSaleOrderDetail where oo.saleid == order.id select oo).ToList();
                foreach (PosSaleOrderDetail possaleorderdetail in returndetail)
                {
                    possaleorderdetail.status = 1;
                    // Each detail row takes the guide of its parent order.
                    possaleorderdetail.guideId = order.guideId;
                }
                // Changes are submitted once per matched order, so orders handled before a failing
                // submit stay saved.
                mybasicMsg.SubmitChanges();
            }
        }

        /// <summary>
        /// 指定流水账已上传标记为最新
        /// </summary>
        /// <param name="idNew"></param>
        private static void UpdateSync(string idNew)
        {
            // Uses a private connection and context rather than the caller's. The sync stamp is
            // then written and committed apart from any unit of work the caller still has open.
            var connection = ReadAllOpt.GetConnection(0);
            var t_mybasicMsg = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            // The connection is opened only when it is closed, which lets an already open
            // connection be reused as it is.
            if (t_mybasicMsg.Connection.State == ConnectionState.Closed)
                t_mybasicMsg.Connection.Open();
            try
            {
                PosSale neworder = null;
                var order = (from oo in t_mybasicMsg.PosSale where oo.id == idNew select oo).ToList();
                if (order.ToList().Any())
                    neworder = order.First();

                if (neworder != null)
                {
                    // The sale header and each of its detail rows get the same kind of
                    // CurrentDateTime.Now stamp. The stamp records when they were uploaded.
                    neworder.lastsyncat = CurrentDateTime.Now;
                    //获取订单项
                    var orderItems = from oo in t_mybasicMsg.PosSaleDetail where oo.saleid == idNew select oo;
                    var orderItemLs = orderItems.ToList();
                    if (orderItemLs.Count > 0)
                    {
                        foreach (var item in orderItemLs)
                        {
                            item.lastsyncat = CurrentDateTime.Now;
                        }
                    }

                    t_mybasicMsg.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                WXLog.Debug("更改上传标记过程中产生异常，流水id：" + idNew + "， 异常信息：" + ex.ToString());
            }
            finally
            {
                // Runs on success and on failure, releasing the context and the connection it came
                // from.
                t_mybasicMsg.Connection.Close();
                t_mybasicMsg.Dispose();
                connection.Dispose();
            }
        }


        /// <summary>
        /// 保存商品内容
        /// </summary>
        /// <param name="posSaleDetail"></param>
        /// <param name="mybasicMsg"></param>
        private static void SaveOrderDetail(PosSaleDetail posSaleDetail, RetailProdInfo retailProdInfo, BasicInfor mybasicMsg, bool isPayOuted = false, string ZJJZID = "", decimal saleprice = 0, string retailLocalId="")
        {
            // A positive DetailId means the line already exists as an order detail, so that row is
            // updated and submitted at once. Any other value inserts a new row. The insert is only
            // queued with InsertOnSubmit, so the caller has to call SubmitChanges on the same
            // context to store it.
            if (retailProdInfo.DetailId > 0)
            {
                var orderdetail = (from oo in mybasicMsg.PosSaleOrderDetail where oo.id == retailProdInfo.DetailId select oo).ToList().FirstOrDefault();
                if (orderdetail != null)
                {
                    orderdetail.quantity = posSaleDetail.quantity;
                    // A saleprice of 0 means none was given, so the sale line's own price is used.
                    // For example, 0 yields posSaleDetail.saleprice, while 12.5 stores 12.5.
                    orderdetail.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                    orderdetail.primeSaleprice = posSaleDetail.primeSaleprice;
                    orderdetail.salepriceactual = posSaleDetail.salepriceactual;
                    orderdetail.datailname = posSaleDetail.datailname;
                    orderdetail.isfreeofcharge = posSaleDetail.isfreeofcharge;
                    orderdetail.cashierdiscount = posSaleDetail.cashierdiscount;
                    orderdetail.totalamount = posSaleDetail.totalamount;
                    orderdetail.receivedamount = posSaleDetail.receivedamount;
                    orderdetail.refundamount = retailProdInfo.ReFundAmount;
                    orderdetail.ischangeprice = retailProdInfo.IsChangePrice;
                    orderdetail.VipDscPrice = posSaleDetail.VipDscPrice;
                    orderdetail.freegoodsid = posSaleDetail.freegoodsid;
                    orderdetail.des = posSaleDetail.des;
                    orderdetail.promotiontype = posSaleDetail.promotiontype;
                    orderdetail.DscRate = posSaleDetail.DscRate;
                    // Status never moves back from 1. A row at 0 becomes 1 only when isPayOuted is
                    // true, and stays 0 otherwise.
                    orderdetail.status = orderdetail.status == 1 ? 1 : isPayOuted ? 1 : 0;

                    // A local code already on the row is kept. Only an empty or null one takes the
                    // code of the incoming sale line.
                    if (!String.IsNullOrEmpty(orderdetail.DetailLocalCode))
                    {
                        orderdetail.DetailLocalCode = orderdetail.DetailLocalCode;
                    }
                    else
                    {
                        orderdetail.DetailLocalCode = posSaleDetail.DetailLocalCode;
                    }

                    orderdetail.localid = posSaleDetail.localid;

                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(orderdetail);
                    mybasicMsg.SubmitChanges();
                }
            }
            else
            {
                // Copies the matching fields of the sale line into a new order detail, then
                // overrides the price, status, original id, price-change flag and retail local id.
                PosSaleOrderDetail possaleorderdetail = PosApi.CopyToT<PosSaleOrderDetail>(posSaleDetail, new PosSaleOrderDetail());
                possaleorderdetail.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                possaleorderdetail.status = isPayOuted ? 1 : 0;
                //订单的原始ID
                possaleorderdetail.detailoldid = retailProdInfo.DetailOldId;
                possaleorderdetail.ischangeprice = retailProdInfo.IsChangePrice;

                possaleorderdetail.RetailLocalId = retailLocalId;

                // With an empty ZJJZID the saleid copied from the sale line stays in place.
                // Otherwise the row is attached to the sale id that was given.
                if (ZJJZID != "")
                    possaleorderdetail.saleid = ZJJZID;
                mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(possaleorderdetail);
                possaleorderdetail.quantity = posSaleDetail.quantity;
                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(possaleorderdetail);
            }
        }

        /// <summary>
        /// The first branch updates an existing package row. It runs when the given row has no
        /// local code, or when its code differs from the sale line's code outside direct billing.
        /// That existing row is looked up by goods id plus the given row's local code, and nothing
        /// is written if the lookup finds none. In every other case, meaning matching codes or
        /// direct billing with a non-null code, a new row is queued for insert. That insert needs a
        /// later SubmitChanges by the caller.
        /// </summary>
        private static void SavePackageDetailOrderDetail(PosSaleDetail posSaleDetail, PosSaleOrderDetail orderdetail, BasicInfor mybasicMsg, decimal addprice = 0, bool bDirectBill = false, decimal saleprice = 0, string RetailLocalId = "")
        {
            if (orderdetail.DetailLocalCode == null || (!orderdetail.DetailLocalCode.Equals(posSaleDetail.DetailLocalCode) && orderdetail.DetailLocalCode != null && !bDirectBill))
            {
                var orderdetailwhere = (from oo in mybasicMsg.PosSaleOrderDetail where oo.goodsid == posSaleDetail.goodsid && oo.DetailLocalCode == orderdetail.DetailLocalCode select oo).ToList().FirstOrDefault();

                if (orderdetailwhere != null)
                {
                    orderdetailwhere.quantity = posSaleDetail.quantity;
                    orderdetailwhere.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                    orderdetailwhere.primeSaleprice = posSaleDetail.primeSaleprice;
                    orderdetailwhere.salepriceactual = posSaleDetail.salepriceactual;
                    orderdetailwhere.datailname = posSaleDetail.datailname;
                    orderdetailwhere.isfreeofcharge = posSaleDetail.isfreeofcharge;
                    orderdetailwhere.cashierdiscount = posSaleDetail.cashierdiscount;
                    orderdetailwhere.totalamount = posSaleDetail.totalamount;
                    orderdetailwhere.receivedamount = posSaleDetail.receivedamount;
                    orderdetailwhere.freegoodsid = posSaleDetail.freegoodsid;
                    orderdetailwhere.des = posSaleDetail.des;
                    orderdetailwhere.promotiontype = posSaleDetail.promotiontype;
                    orderdetailwhere.DscRate = posSaleDetail.DscRate;
                    // The package surcharge is stored on the row in both branches, with a default
                    // of 0.
                    orderdetailwhere.addprice = addprice;

                    if (!String.IsNullOrEmpty(orderdetailwhere.DetailLocalCode))
                    {
                        orderdetailwhere.DetailLocalCode = orderdetailwhere.DetailLocalCode;
                    }
                    else
                    {
                        orderdetailwhere.DetailLocalCode = posSaleDetail.DetailLocalCode;
                    }

                    CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(orderdetailwhere);
                    mybasicMsg.SubmitChanges();
                }
            }
            else
            {
                PosSaleOrderDetail possaleorderdetail = PosApi.CopyToT<PosSaleOrderDetail>(posSaleDetail, new PosSaleOrderDetail());
                possaleorderdetail.saleprice = saleprice == 0 ? posSaleDetail.saleprice : saleprice;
                possaleorderdetail.addprice = addprice;
                possaleorderdetail.RetailLocalId = RetailLocalId;
                // Direct billing marks the new package row settled straight away (status 1).
                // Otherwise it starts at 0.
                possaleorderdetail.status = bDirectBill ? 1 : 0;
                possaleorderdetail.detailoldid = orderdetail.detailoldid;
                // The new row takes its original id and received amount from the given package
                // row, not from the sale line.
                possaleorderdetail.receivedamount = orderdetail.receivedamount;

                mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(possaleorderdetail);
                CurrUserLogin.CurrReadAllOpt.PosSaleInfo.PosSaleOrderDetails.Add(possaleorderdetail);
            }
        }
    }
}
