using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosOrder
{
    /// <summary>
    /// 线上订单（外卖、扫码点餐、预点单）在本地的保存：已打印的订单、支付后的订单及明细、
    /// 下到桌台上的点餐单（Pos_Sale_Order 及其明细）
    /// </summary>
    public class PosOrderBc
    {
        /// <summary>
        /// since 之后本地记下的订单（已打印过的订单）
        /// </summary>
        public List<PosOrderInfo> GetPrintPosSale(DateTime since)
        {
            return Query(db => db.PosOrderInfo.Where(o => o.createat >= since).ToList());
        }

        public PosOrderInfo SearchOrderInfo(string id, string ordercode, BasicInfor mybasicMsg)
        {
            return mybasicMsg.PosOrderInfo.Where(o => o.id == id && o.ordercode == ordercode).ToList().FirstOrDefault();
        }

        /// <summary>
        /// 记下已打印的订单
        /// </summary>
        public void InsertOrderInfo(string id, string ordercode, BasicInfor mybasicMsg)
        {
            mybasicMsg.PosOrderInfo.InsertOnSubmit(new PosOrderInfo { id = id, ordercode = ordercode, createat = CurrentDateTime.Now });
            mybasicMsg.SubmitChanges();
        }

        /// <summary>
        /// 按 vipName 是否为空（散客/会员）给商品查促销
        /// </summary>
        public void CheckPromotion(GoodTemp goodTemp, string vipName)
        {
            string currVipName = CurrUserLogin.CurrSaleTradeInfo.VipName;
            CurrUserLogin.CurrSaleTradeInfo.VipName = vipName;
            try
            {
                new TradeProdBC().CheckPromotion(goodTemp);
            }
            finally
            {
                CurrUserLogin.CurrSaleTradeInfo.VipName = currVipName;
            }
        }

        /// <summary>
        /// 把订单下到桌台：按流水号找到或新建桌台单据，金额取 tradeInfo，新加的商品行写入明细。
        /// sign 同 PosCalculate：0、1、2、4 为结账，其余只更新未结账的单据。
        /// </summary>
        public bool SaveSaleInfoTable_Order(int sign, List<RetailProdInfo> retailProdInfos, CurrTradeInfo tradeInfo, BasicInfor mybasicMsg)
        {
            int status = sign == 0 || sign == 1 || sign == 2 || sign == 4 ? 1 : 0;
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
                mybasicMsg.Connection.Open();
            mybasicMsg.Transaction = (System.Data.Common.DbTransaction)mybasicMsg.Connection.BeginTransaction();
            try
            {
                PosSaleOrder order = mybasicMsg.PosSaleOrder.Where(o => o.salecode == tradeInfo.LsNo).ToList().FirstOrDefault();
                if (order == null)
                {
                    order = new PosSaleOrder
                    {
                        id = Guid.NewGuid().ToString(),
                        salecode = tradeInfo.LsNo,
                        poscode = CurrUserLogin.PosCode.ToString(),
                        cashier = CurrUserLogin.CurrentUserRight.CashierID,
                        createat = CurrentDateTime.Now,
                        checkoutat = CurrentDateTime.Now,
                        tableopenat = tradeInfo.TableopenAt,
                        tableid = tradeInfo.TableId
                    };
                    mybasicMsg.PosSaleOrder.InsertOnSubmit(order);
                }
                order.tableamount = tradeInfo.PeopleAmount;
                order.posOrderid = tradeInfo.PosOrderId;
                order.vipid = tradeInfo.VipID;
                order.vipPhone = tradeInfo.MobilePhone;
                order.des = tradeInfo.Des;
                order.totalamount = tradeInfo.Total;
                order.discountamount = tradeInfo.DscTotal - tradeInfo.FreeTotal;
                order.giveamount = tradeInfo.FreeTotal;
                order.truncamount = tradeInfo.AutoDscTotal;
                order.receivedamount = tradeInfo.TotalPay;
                order.status = status;
                if (status == 1)
                    order.payat = CurrentDateTime.Now;

                foreach (RetailProdInfo p in retailProdInfos)
                {
                    // 已在单据中的行（DetailId > 0）只改数量和金额
                    PosSaleOrderDetail detail = p.DetailId > 0 ? mybasicMsg.PosSaleOrderDetail.Where(o => o.id == p.DetailId).ToList().FirstOrDefault() : null;
                    if (p.IsDel)
                    {
                        if (detail != null)
                            mybasicMsg.PosSaleOrderDetail.DeleteOnSubmit(detail);
                        continue;
                    }
                    if (detail == null)
                    {
                        detail = new PosSaleOrderDetail
                        {
                            saleid = order.id,
                            goodsid = p.GoodsId,
                            datailname = p.GoodsName,
                            ispackage = p.IsPackage || p.IsPackageRetail,
                            packageid = p.IsPackage ? p.GoodsId : 0,
                            localid = p.RetailLocalId,
                            RetailLocalId = p.IsPackageRetail ? p.ParentRetailLocalId : p.RetailLocalId,
                            detailoldid = p.DetailOldId,
                            createat = CurrentDateTime.Now
                        };
                        mybasicMsg.PosSaleOrderDetail.InsertOnSubmit(detail);
                    }
                    detail.quantity = p.Quantity;
                    detail.saleprice = p.SalePrice;
                    detail.primeSaleprice = p.PrimeSalePrice;
                    detail.salepriceactual = p.SalePriceActual;
                    detail.totalamount = p.SalePrice * p.Quantity;
                    detail.receivedamount = p.Total;
                    detail.isfreeofcharge = p.IsFree;
                    detail.refundamount = p.ReFundAmount;
                    detail.ischangeprice = p.IsChangePrice;
                    detail.DscRate = p.DscRate;
                    detail.VipDscPrice = p.VipDscPrice;
                    detail.promotionid = p.PromotionId;
                    detail.promotiontype = p.PromotionType;
                    detail.TransTerminal = p.TransTerminal;
                    detail.des = p.Description;
                    detail.status = status;
                    detail.lastupdateat = CurrentDateTime.Now;
                }
                mybasicMsg.SubmitChanges();
                mybasicMsg.Transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                mybasicMsg.Transaction.Rollback();
                WXLog.Error("保存桌台订单失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 支付完成的订单及其明细存到本地；已记下的同一订单换成这次的内容
        /// </summary>
        public void SaveSale(PosOrderInfo posOrderInfo, List<PosOrderDetail> posOrderDetails)
        {
            Query(db =>
            {
                db.Transaction = (System.Data.Common.DbTransaction)db.Connection.BeginTransaction();
                db.PosOrderInfo.DeleteAllOnSubmit(db.PosOrderInfo.Where(o => o.id == posOrderInfo.id).ToList());
                db.PosOrderDetail.DeleteAllOnSubmit(db.PosOrderDetail.Where(o => o.orderinfoid == posOrderInfo.id).ToList());
                db.SubmitChanges();
                db.PosOrderInfo.InsertOnSubmit(posOrderInfo);
                foreach (PosOrderDetail detail in posOrderDetails)
                {
                    detail.orderinfoid = posOrderInfo.id;
                    db.PosOrderDetail.InsertOnSubmit(detail);
                }
                db.SubmitChanges();
                db.Transaction.Commit();
                return 0;
            });
        }

        public List<PosSaleOrder> FindPosSaleOrderByTableId(int tableId)
        {
            return Query(db => db.PosSaleOrder.Where(o => o.tableid == tableId).ToList());
        }

        public List<PosSaleOrderDetail> FindDetailListById(string id)
        {
            return Query(db => db.PosSaleOrderDetail.Where(o => o.saleid == id).ToList());
        }

        private static T Query<T>(Func<BasicInfor, T> query)
        {
            IDbConnection connection = ReadAllOpt.GetConnectionNew();
            BasicInfor db = new BasicInfor(connection);
            if (db.Connection.State == ConnectionState.Closed)
                db.Connection.Open();
            try
            {
                return query(db);
            }
            finally
            {
                db.Connection.Close();
                db.Dispose();
                connection.Dispose();
            }
        }
    }
}
