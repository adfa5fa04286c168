/*
 * Saves and reads point-of-sale data for TradeProdBC: a delivery order built from the current
 * sale, sale and payment subtotals, members, and message notifications. Most methods open a fresh
 * connection from ReadAllOpt.GetConnectionNew and wrap it in a BasicInfor context. They close and
 * dispose both in a finally block, so a connection lasts only for one call. SaveOrder builds the
 * order header and lines from CurrUserLogin's current sale and posts them through PosApi. It
 * commits the local insert only when the remote reply reports success. Goods, package,
 * shortcut-key and promotion lookups read in-memory collections on CurrUserLogin.CurrReadAllOpt
 * instead of querying the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
    public partial class TradeProdBC
    {
        /// <summary>
        /// ECommerce Order
        /// </summary>
        /// <param name="name"></param>
        /// <param name="tel"></param>
        /// <param name="address"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool SaveOrder(string name, string tel, string address, string time)
        {
            // Each call gets its own connection. The outer finally closes and disposes it on every
            // path, including the early return after a rejected upload.
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            try
            {
                // The same id is the header's key and every detail row's orderinfoid, which links
                // the lines to their order.
                var id = Guid.NewGuid().ToString();
                if (bi.Connection.State == System.Data.ConnectionState.Closed)
                    bi.Connection.Open();
                try
                {
                    // The transaction is stored on the context so SubmitChanges runs inside it.
                    // The inner finally clears it before the connection is closed.
                    bi.Transaction = bi.Connection.BeginTransaction();

                    var orderinfo = new PosOrderInfo();

                    // GetOrderCode opens its own separate connection, so the count it reads is
                    // outside this transaction and does not include the order being built here.
                    var orderCode = GetOrderCode();
                    orderinfo.id = id;
                    orderinfo.ordermode = 0;
                    orderinfo.ordercode = orderCode;
                    orderinfo.orderstatus = 1;//已下单未付款
                    orderinfo.paystatus = 0;//未支付

                    // The totals are copied unchanged from the current sale, while amount is
                    // always set to 1.
                    orderinfo.totalamount = CurrUserLogin.CurrSaleTradeInfo.Total;
                    orderinfo.receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay;

                    orderinfo.amount = 1;
                    // payat is stored as formatted text, whereas createat keeps the DateTime
                    // value.
                    orderinfo.payat = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    orderinfo.createat = CurrentDateTime.Now;

                    orderinfo.consignee = name;
                    orderinfo.mobilephone = tel;
                    orderinfo.address = address;
                    orderinfo.allocationdate = time;

                    orderinfo.cashier = CurrUserLogin.CurrentUserRight.CashierID.ToString();
                    orderinfo.vipid = CurrUserLogin.CurrSaleTradeInfo.VipID;
                    // This keeps remark from being null: a null or empty description becomes an
                    // empty string.
                    if (string.IsNullOrEmpty(CurrUserLogin.Description))
                    {
                        orderinfo.remark = "";
                    }
                    else
                    {
                        orderinfo.remark = CurrUserLogin.Description;
                    }

                    bi.PosOrderInfo.InsertOnSubmit(orderinfo);

                    var orderDetsils = new List<PosOrderDetail>();

                    // One detail row is built for each sale line that is not marked deleted.
                    // Deleted lines are neither inserted locally nor sent to the server.
                    foreach (RetailProdInfo rouduct in CurrUserLogin.CurrRetailProdInfo)
                    {
                        if (rouduct.IsDel)
                        {
                            continue;
                        }
                        var orderdetail = new PosOrderDetail();
                        orderdetail.orderinfoid = id;
                        orderdetail.isfreeofcharge = rouduct.IsFree;
                        orderdetail.retailLocalId = rouduct.RetailLocalId;

                        // A package's item lines take the parent's local id, so all of them point
                        // at the package line rather than at themselves.
                        if (rouduct.IsPackageRetail)//OrderPackageId不为0表示为套餐细目。 
                        {
                            orderdetail.retailLocalId = rouduct.ParentRetailLocalId;//套餐细目的上层LocalId 
                        }
                        // For a package, the id goes into both goodspackageid and goodsinfoid and
                        // the name only into goodspackagename. Plain goods set goodspackageid to 0
                        // and put the name in goodsinfoname.
                        if (rouduct.IsPackage)
                        {
                            orderdetail.goodspackageid = rouduct.GoodsId;
                            orderdetail.goodsinfoid = rouduct.GoodsId;
                            orderdetail.goodspackagename = rouduct.GoodsName;
                            orderdetail.ispackage = true;
                        }
                        else
                        {
                            orderdetail.goodspackageid = 0;
                            orderdetail.goodsinfoname = rouduct.GoodsName;
                            orderdetail.goodsinfoid = rouduct.GoodsId;
                            orderdetail.ispackage = false;
                        }
                        orderdetail.saleprice = rouduct.SalePrice;
                        orderdetail.salepriceactual = rouduct.SalePriceActual;
                        orderdetail.tasteName = rouduct.Description;
                        // With quantity 0 the sale line's own salepriceactual is kept, which
                        // avoids dividing by zero. Otherwise it becomes a net unit price. For
                        // example, quantity 2, price 10, DscRate 90, MljTotal 1 and DscZhengDan
                        // 0.6 give (2*10*90/100 - 1 - 0.6)/2 = 8.2. Free lines get 0.
                        if (rouduct.Quantity != 0)
                        {
                            if (rouduct.IsFree)
                                orderdetail.salepriceactual = 0;
                            else
                                orderdetail.salepriceactual = (rouduct.Quantity * rouduct.SalePrice * rouduct.DscRate / 100 - rouduct.MljTotal - rouduct.DscZhengDan) / rouduct.Quantity;
                        }
                        // Each spec type is appended to tasteName after the description, separated
                        // by commas. For example, description "mild" with specs "large" and "hot"
                        // becomes "mild,large,hot".
                        if (rouduct.GoodsSpecs != null)
                        {
                            foreach (GoodsSpec gs in rouduct.GoodsSpecs)
                            {
                                if (!string.IsNullOrEmpty(orderdetail.tasteName))
                                {
                                    orderdetail.tasteName = orderdetail.tasteName + "," + gs.goodsspectype;
                                }
                                else
                                {
                                    orderdetail.tasteName = gs.goodsspectype;
                                }
                            }
                        }
                        orderdetail.quantity = rouduct.Quantity;
                        orderdetail.totalamount = rouduct.PrimeSalePrice;//原销售价 
                        orderdetail.receivedamount = rouduct.Total;
                        orderdetail.createat = CurrentDateTime.Now; 
                        bi.PosOrderDetail.InsertOnSubmit(orderdetail);
                        orderDetsils.Add(orderdetail);
                    }

                    // The header and collected details are converted by PosConvert.NewOrderInfoS
                    // and serialized. The JSON is logged before the upload and the raw reply after
                    // it.
                    var str = PosApi.ObjectToJson(PosConvert.NewOrderInfoS(orderinfo, orderDetsils));
                    WXLog.Info("上传的订单格式" + str);
                    var reply = PosApi.SaveTakeoutOrderByTelPos(str);
                    WXLog.Info("上传返回的结果" + reply);
                    var replyJson = PosApi.JsonToJobject(reply);
                    // Only a "success" value that reads as the string "true" counts as accepted.
                    // Any other value rolls back and returns false before anything is written
                    // locally.
                    if (!("true".Equals((string)replyJson["success"])))
                    {
                        bi.Transaction.Rollback();
                        WXLog.Error("上传订单发生错误");
                        return false;
                    }

                    // Local rows are submitted only after the server accepted the order.
                    // InsertOnSubmit above only queued them.
                    bi.SubmitChanges();
                    bi.Transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception while building, uploading, submitting or committing ends here.
                    // It is logged and reported as false instead of being rethrown.
                    bi.Transaction.Rollback();
                    WXLog.Error("写入订单失败错误原因。", ex);
                    return false;
                }
                finally
                {
                    bi.Transaction = null;
                }
            }
            finally
            {
                // This runs after the inner finally has cleared the transaction.
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }

       /// <summary>
       /// 获取POS机销售小计信息
       /// </summary>
       /// <param name="startTime"></param>
       /// <param name="endTime"></param>
       /// <returns></returns>
        public List<PosSale> GetPosSalesBytime(DateTime startTime, DateTime endTime) 
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {

                // Both bounds are inclusive. When no sale falls in the range, the result is an
                // empty list.
                return bi.PosSale.Where(oo => oo.createat >= startTime && oo.createat <= endTime).ToList();
            }           
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }

       /// <summary>
       /// 生成订单号 00001系列 
       /// </summary>
       /// <returns></returns>
        private string GetOrderCode()
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {
                // Only orders created since midnight today are counted, so numbering starts again
                // each day.
                var starDate = CurrentDateTime.Now.Date;
                var poss = bi.PosOrderInfo.Where(o => o.createat >= starDate);
                int potNum = 0;
                if (poss.ToList().Count > 0)
                {
                    potNum = poss.ToList().Count;
                }
                // The code is the number of orders already created today, so the first order of
                // the day starts from 0. A count of seven or more digits keeps its last six, for
                // example 1234567 becomes "234567". Shorter counts are formatted by
                // PosPub.StrByRightFormat with width 4 and "0".
                var sRelNumber = potNum.ToString();
                if (sRelNumber.Length > 6)
                {
                    sRelNumber = sRelNumber.Substring(sRelNumber.Length - 6, 6);
                }
                else
                {
                    sRelNumber = PosPub.StrByRightFormat(sRelNumber, 4, "0");
                }

                return sRelNumber;
            }
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }

        }


        /// <summary>
        /// 查询支付小计数据
        /// </summary>
        /// <param name="posSales"></param>
        /// <returns></returns>
        public List<PosSalePayment> GetPosSalePaymentsBySale(List<PosSale> posSales)
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {
                var saleP = new List<PosSalePayment>();
                // One query is run per sale, and the results are appended in the order of
                // posSales. An empty input gives an empty list.
                foreach(var pos1 in posSales)
                {
                    IQueryable<PosSalePayment> payments = bi.PosSalePayment.Where(oo => oo.possaleid == pos1.id);
                    saleP.AddRange(payments.ToList());
                }
                return saleP;
            }
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// 保存销量数据
        /// </summary>
        /// <returns></returns>
        public bool SaveSaleInfo(int sign, List<RetailProdInfo> retailProdInfos)
        {
            WXLog.Info("开始结算  TradeProdBC SaveSaleInfo");
            // The work is handed to PosCalculate.SaveSaleInfo with false as its third argument,
            // and its result is returned unchanged.
            return PosCalculate.SaveSaleInfo(sign, retailProdInfos, false);
        }


        /// <summary>
        /// 插入会员
        /// </summary>
        /// <param name="posMember"></param>
        public void InsertMember(PosMember posMember)
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {
                // The caller-built entity is inserted and saved at once. Exceptions from
                // SubmitChanges reach the caller after the finally closes the connection.
                bi.PosMember.InsertOnSubmit(posMember);
                bi.SubmitChanges();
            }
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }
        /// <summary>
        /// 套餐转化单品
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="catid"></param>
        /// <returns></returns>
        public Goods ConventToGoods(GoodTemp temp, int catid)
        {
            // The goods with the same id are looked up first, and the result is null when none
            // matches. For a package, this result is replaced by a converted package whether or
            // not a goods matched.
            var goods =  CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(g=>g.id==temp.Id).ToList().FirstOrDefault();
            if (temp.IsPackage)
            {
                Package pack = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(g => g.id == temp.Id).ToList().FirstOrDefault();
                goods = PackageToGoods(pack,catid);
            }
            return goods;
        }
        /// <summary>
        /// 套餐转化单品
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="catid"></param>
        /// <returns></returns>
        public Goods PackageToGoods(Package pack, int catid)
        {
            // Every field is copied from the package into a new Goods object. Only catid comes
            // from the caller.
            Goods goods = new Goods();
            goods.catid = catid;
            goods.createat = pack.createat;
            goods.createby = pack.createby;
            goods.goodscode = pack.packagecode;
            goods.goodsname = pack.packagename;
            goods.goodsstatus = pack.packagestatus;
            goods.id = pack.id;
            goods.imagename = pack.imagename;
            goods.isdeleted = pack.isdeleted;
            goods.isdirty = pack.isdirty;
            // The text flags map to true only when they equal "1". Any other value, including
            // null, gives false.
            goods.isdsc = (pack.isDsc == "1") ? true : false;
            goods.istakeout = (pack.isTakeout == "1") ? true : false;
            goods.lastsyncat = pack.lastsyncat;
            goods.lastupdateat = pack.lastupdateat;
            goods.lastupdateby = pack.lastupdateby;
            goods.localid = pack.localid;
            goods.memprice = Convert.ToDecimal(pack.vipprice);
            goods.memprice2 = Convert.ToDecimal(pack.vipPrice2);
            goods.mnemonic = pack.mnemonic;
            goods.neworderid = pack.neworderid;
            goods.saleprice = pack.saleprice;
            goods.takeoutprice = pack.takeoutprice;
            return goods;
        }

        /// <summary>
        /// 点菜快捷键
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public ShortcutKey GetShortcutKey(string code)
        {
            // Returns the first shortcut key whose keyvalue equals code, or null when none
            // matches.
            return CurrUserLogin.CurrReadAllOpt.PosShortcutKeys.Where(oo => oo.keyvalue == code).ToList().FirstOrDefault();

        }

        /// <summary>
        /// 检查促活优惠活动的有效性
        /// </summary>
        public object checkPromotion (int type,int PromotionId) {
            // The result's shape depends on type. Type 4 gives a List, which may be empty. Types
            // 7, 6 and 11 give a single match or null. Any other type gives this plain object,
            // never null, so callers must check type before casting.
            object obj = new object();
            if (4 == type) { //买赠
                obj = CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionBuyGives.Where(oo=>oo.id==PromotionId).ToList();
                return obj;
            } else if (7 == type) { //满减
                return CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSatisfyReduces.Where(oo=>oo.id==PromotionId).FirstOrDefault();
            } else if (6 == type) { //折扣
                return CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionDiscounts.Where(oo=>oo.id==PromotionId).FirstOrDefault();
            } else if (11 == type) { //特价
                return CurrUserLogin.CurrReadAllOpt.TradePromotion.PosDietPromotionSpecial.Where(oo=>oo.id==PromotionId).FirstOrDefault();
            }
            return obj;
        }


        /// <summary>
        /// 查询消息数量
        /// </summary>
        /// <returns></returns>
        public int GetMsgCnt()
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {
                int cnt = 0;
                try
                {
                    // Status 0 counts as unread, since SetMsgStatus changes it to 1.
                    var message = bi.messagenotification.Where(oo => oo.status == 0).ToList();
                    if (message != null)
                    {
                        cnt = message.Count();
                    }
                    return cnt;

                }
                catch (Exception ex)
                {
                    // A failed query is logged and reported as a count of 0 instead of being
                    // thrown.
                    WXLog.Error("查询消息列表时发生错误。", ex);
                    return cnt;
                }
            }
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }


        /// <summary>
        /// 查询所有的消息
        /// </summary>
        /// <param name="isread"></param>
        /// <returns></returns>
        public List<messagenotification> GetAllMsgList(int isread)
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {
                List<messagenotification> messagelist = new List<messagenotification>();
                try
                {
                    // isread is compared directly with status: 0 lists unread messages and 1 lists
                    // read ones. Results are ordered newest sendtime first.
                    var message = bi.messagenotification.Where(oo => oo.status == isread).OrderByDescending(oo=>oo.sendtime).ToList();
                    foreach (messagenotification mes in message)
                    {
                        messagelist.Add(mes);
                    }
                    return messagelist;

                }
                catch (Exception ex)
                {
                    WXLog.Error("查询消息列表时发生错误。", ex);
                    // On failure the result is null, whereas no matching messages gives an empty
                    // list, so callers can tell the two apart.
                    return null;
                }
            }
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }


        /// <summary>
        /// 将列表中的消息设置为已读
        /// </summary>
        /// <param name="MsgId"></param>
        public void SetMsgStatus(long MsgId)
        {
            var sqlConnection = ReadAllOpt.GetConnectionNew();
            var bi = new BasicInfor(sqlConnection);
            if (bi.Connection.State == System.Data.ConnectionState.Closed)
                bi.Connection.Open();
            try
            {               
                try
                {
                    // Only a message that is still unread is changed. For an unknown id or an
                    // already-read message nothing is modified, and SubmitChanges has nothing to
                    // write.
                    messagenotification message = bi.messagenotification.Where(oo => oo.id == MsgId && oo.status==0).ToList().FirstOrDefault();
                    if (message != null)
                    {
                        message.status = 1;
                    }
                    bi.SubmitChanges();

                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so the caller cannot tell whether the
                    // status was saved.
                    WXLog.Error("查询消息列表时发生错误。", ex);
                }
            }
            finally
            {
                bi.Connection.Close();
                bi.Dispose();
                sqlConnection.Dispose();
            }
        }

    }
}
