/*
 * Reads open HistLsOrder rows, sale detail lines and product, color, size and class names from the
 * POS database; writes a negated copy of a saved sale; and loads a saved sale back into the shared
 * CurrUserLogin session. Each method opens its own connection from ReadAllOpt.GetConnectionNew,
 * wraps it in a BasicInfor context, runs LINQ queries, and closes and disposes both in a finally
 * block, so calls share no connection or context. Orders count as open while ProdStatus is "0".
 * BackHistLsOrder sets the matching orders to "1" in the same transaction as its inserts, which
 * drops them from every open-order read here. Most methods report errors through an out message
 * together with a null, false, -1 or empty-string result rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using DbLinq.Data.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 获取工作信息操作类
    /// </summary>
    public class GetGoodsBC
    {
        
        public GetGoodsBC() { }



 

        /// <summary>
        /// Counts orders whose ProdStatus is "0". The rows are loaded into memory with ToList
        /// before counting. There is no catch, so a database error reaches the caller, though the
        /// finally block still closes and disposes the connection and context.
        /// </summary>
        public int GetHistLsOrderCount()
        {
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            // Open is called only when the connection is closed, so a connection that comes back
            // already open is used as it is.
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                var openOrders= DataMng.HistLsOrder.Where(oo => oo.ProdStatus == "0");
                return openOrders.ToList().Count();
            }
            finally
            {
                // Because this runs in finally, the connection is closed and disposed on every
                // exit, including the return from inside the try block.
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }

        /// <summary>
        /// 读取流水订单信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<HistLsOrder> HistLsOrderRead(out string message)
        {
            // Returns the open orders sorted by RNo, or an empty list if there are none. On an
            // exception it returns null and puts the error text in message.
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                var openOrders = from k in DataMng.HistLsOrder where k.ProdStatus == "0" orderby k.RNo select k; 

                message = "";
                return openOrders.ToList();
            }
            catch (Exception ee)
            {
                message = "操作异常:" + ee.Message;
                return null;
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }

        /// <summary>
        /// 根据输入的条件进行查询操作
        /// </summary>
        /// <param name="term"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<HistLsOrder> HistLsOrderReadByTerm(string term, out string message)
        {
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                // A term that is not a number leaves termRNo at 0, so a text search can still match an
                // order whose RNo is 0. The customer code, phone and name tests still run on the
                // raw term.
                int termRNo = 0;
                if (string.IsNullOrEmpty(term))
                    termRNo = 0;
                else
                {
                    // Convert.ToInt32 throws for text such as "abc" and for numbers beyond the int
                    // range such as "99999999999"; both cases are caught here and fall back to 0.
                    try
                    {
                        termRNo = Convert.ToInt32(term);
                    }
                    catch (Exception)
                    {
                        termRNo = 0;
                    }
                }

                var openOrders = from k in DataMng.HistLsOrder where k.ProdStatus == "0" orderby k.RNo  select k;
                // The filter runs in memory after every open order is loaded. For example, the
                // term "15" matches orders with RNo 15 and orders whose customer code, phone or
                // customer name equals "15". Because string == treats two nulls as equal, a null
                // term also matches orders where any of those three fields is null.
                var matches = openOrders.ToList().FindAll(p => (p.RNo == termRNo && p.RNo != null) || p.OrderCustCode == term || p.Telphone == term || p.OrderCUstName == term);
          
                message = "";
                return matches.ToList();
            }
            catch (Exception ee)
            {
                message = "操作异常:" + ee.Message;
                return null;
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }
        /// <summary>
        /// Returns every detail line whose LsID equals the given ID, or an empty list if none
        /// match. On an exception it returns null and puts the error text in message.
        /// </summary>
        public List<HistLsDetail> HistLsDetailRead(string LsID, out string message)
        {
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                var details = from k in DataMng.HistLsDetail where k.LsID == LsID select k;
                message = "";
                return details.ToList();
            }
            catch (Exception ee)
            {
                message = "操作异常:" + ee.Message;
                return null;
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }

        /// <summary>
        /// 读取商品信息
        /// </summary>
        /// <param name="ProdID"></param>
        /// <param name="ProdCode"></param>
        /// <returns></returns>
        public string GetProdName(int ProdID, ref string ProdCode)
        {
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                var prods = from k in DataMng.Product where k.ID == ProdID select new { ProdName = k.ProdName, ProdCode = k.ProdCode };
                // FirstOrDefault yields null when no product has this ID. Reading prod.ProdCode
                // then throws, and the catch turns that into an empty name while leaving the
                // caller's ProdCode unchanged.
                var prod = prods.ToList().FirstOrDefault();
                // ProdCode is written back through the ref parameter only when a product row is
                // found.
                ProdCode = prod.ProdCode;
                return prod.ProdName;
            }
            catch
            {
                return "";
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }
        /// <summary>
        /// 读取颜色、尺寸名称信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="ItemType"></param>
        /// <returns></returns>
        public string GetColorSizeName(int ID, string ItemType)
        {
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                var itemNames = from k in DataMng.ColorSizeItem where k.ID == ID && k.ItemType == ItemType select k.ItemName;
                // When no row matches both ID and ItemType, FirstOrDefault returns null rather
                // than ""; the empty string comes only from a failed query.
                return itemNames.ToList().FirstOrDefault();
            }
            catch
            {
                return "";
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }
        /// <summary>
        /// 读取分类名称信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public string GetClsName(int ID)
        {
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                var clsNames = from k in DataMng.ClsItem where k.ID == ID select k.ClsName;
                // As with GetColorSizeName, a missing class gives null and a query failure gives
                // "".
                return clsNames.ToList().FirstOrDefault();
            }
            catch
            {
                return "";
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }

        /// <summary>
        /// 保存流水
        /// </summary>
        /// <param name="LsID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool BackHistLsOrder(string LsID, out string message)
        {
            // Writes a negated copy of the sale LsID under a new GUID and marks its orders as no
            // longer open. All summary, detail and payment inserts and the status change are
            // committed or rolled back together. On success it returns true and message is left as
            // set by MaxHistLsOrderRNo.
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {

                // MaxHistLsOrderRNo opens a separate connection. A result of -1 means that read
                // failed, and message already holds its error text when this method returns false.
                int RNo = MaxHistLsOrderRNo(out message);
                // One timestamp is used for every copied summary row and for the log line.
                string ddate = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                System.Guid g = System.Guid.NewGuid() ;
                // This GUID becomes the ID of each copied summary row and the LsID of each copied
                // detail and payment row, which is what ties the new sale together.
                string reversalLsID = g.ToString();

                if (RNo == -1)
                {
                    return false;
                }
   
                if (DataMng.Connection.State == ConnectionState.Closed)
                    DataMng.Connection.Open();
                try
                {



                    // SubmitChanges runs inside this transaction because it is assigned to the
                    // context. Rows queued with InsertOnSubmit reach the database only at
                    // SubmitChanges, and are only kept if Commit follows.
                    DataMng.Transaction = DataMng.Connection.BeginTransaction();
                   var sums = from k in DataMng.HistLsSum where k.ID==LsID select k;
                        foreach (var p in sums.ToList())
                        {
                            HistLsSum reversedSum = new HistLsSum();
                            reversedSum.ID=reversalLsID;
                            reversedSum.POSID = p.POSID;
                            reversedSum.OrganID = p.OrganID;
                            reversedSum.StoreID = p.StoreID;
                            reversedSum.LsNo = p.LsNo;
                            reversedSum.sDateTime = ddate;

                            // The copy is marked with TradeFlag "B", while the detail copies below
                            // keep each original line's TradeFlag.
                            reversedSum.TradeFlag = "B";
                            reversedSum.CashierID = p.CashierID == null ? 0 : Convert.ToInt32(p.CashierID);
                            reversedSum.DscTotal = p.DscTotal == null ? 0 : Convert.ToDecimal(p.DscTotal);
                            // Total, TotalPay, Change and TranDscTotal are negated, and a null
                            // becomes 0. For example, Total 120.50, TotalPay 150 and Change 29.50
                            // become -120.50, -150 and -29.50. DscTotal, VipTotal, Tscore and
                            // VipScore keep their original sign.
                            reversedSum.Total = p.Total == null  ? 0 : -Convert.ToDecimal(p.Total);
                            reversedSum.TotalPay =  p.TotalPay == null ? 0 : - Convert.ToDecimal(p.TotalPay);
                            reversedSum.Change = p.Change == null ? 0 : -Convert.ToDecimal(p.Change);

                            reversedSum.CustType = p.CustType;
                            reversedSum.VipID = p.VipID == null ? 0 : Convert.ToInt32(p.VipID);
                            // The copy gets an empty InvCode, and IsUpSend "0" with an empty
                            // UploadTime, as do every detail and payment copy.
                            reversedSum.InvCode = "";

                            reversedSum.VipTotal = p.VipTotal == null ? 0 : Convert.ToDecimal(p.VipTotal);
                            reversedSum.Tscore = p.Tscore == null ? 0 : Convert.ToDecimal(p.Tscore);
                            reversedSum.VipScore = p.VipScore == null ? 0 : Convert.ToDecimal(p.VipScore);
                            reversedSum.TradeMemo = p.TradeMemo;
                            reversedSum.IsUpSend = "0";

                            reversedSum.TranDscTotal = p.TranDscTotal == null ? 0 : -Convert.ToDecimal(p.TranDscTotal);
                            reversedSum.UploadTime = "";
                            DataMng.HistLsSum.InsertOnSubmit(reversedSum);
                        }



                        var details = from k in DataMng.HistLsDetail where k.LsID==LsID select k;
                        foreach (var p in details.ToList())
                        {
                            HistLsDetail reversedDetail = new HistLsDetail();
                            // Each copied line gets a fresh ID but points at the new summary
                            // through reversalLsID. That link is how HistLsDetailRead(reversalLsID) finds the
                            // reversed lines.
                            reversedDetail.ID =Guid.NewGuid().ToString();
                            reversedDetail.POSID = p.POSID;
                            reversedDetail.OrganID = p.OrganID;
                            reversedDetail.StoreID = p.StoreID;
                            reversedDetail.LsID = reversalLsID;
                            reversedDetail.TradeFlag = p.TradeFlag;
                            reversedDetail.ClerkID = p.ClerkID;
                            reversedDetail.ProdID = p.ProdID;
                            reversedDetail.BarCode = p.BarCode;
                            reversedDetail.ColorID = p.ColorID == null ? 0 : Convert.ToInt32(p.ColorID);
                            reversedDetail.SizeID = p.SizeID == null ? 0 : Convert.ToInt32(p.SizeID);
                            reversedDetail.ClsID = p.ClsID;
                            reversedDetail.Price = p.Price;
                            // Only Amount and Total change sign; Price and the discount fields are
                            // copied as they are. For example, a line of 2 at 30.00 totalling
                            // 60.00 becomes -2 at 30.00 totalling -60.00. Unlike the summary copy,
                            // these values are negated directly, with no step that turns null into
                            // 0.
                            reversedDetail.Amount = -p.Amount;
                            reversedDetail.DscTotal = p.DscTotal;
                            reversedDetail.Total = -p.Total;
                            reversedDetail.DscFlag = p.DscFlag;
                            reversedDetail.TranDscTotal = p.TranDscTotal;
                            reversedDetail.IsUpSend = "0";
                            reversedDetail.UploadTime = "";
                            reversedDetail.HandDscTotal = p.HandDscTotal;
                            reversedDetail.HandUserID = p.HandUserID == null ? 0 : Convert.ToInt32(p.HandUserID);
                            reversedDetail.MljTotal = p.MljTotal;

                            DataMng.HistLsDetail.InsertOnSubmit(reversedDetail);
                        }

                        var payDetails = from k in DataMng.HistLsPayDetail where k.LsID == LsID select k;
                        foreach (var p in payDetails.ToList())
                        {
                            // Every payment copy gets PayType "0", an empty PayCode and no VipId,
                            // whatever the original payment used, along with negated Amount and
                            // OldAmount.
                            HistLsPayDetail reversedPay = new HistLsPayDetail();
                            reversedPay.ID = Guid.NewGuid().ToString();

                            reversedPay.POSID = p.POSID;
                            reversedPay.OrganID = p.OrganID;
                            reversedPay.StoreID = p.StoreID;
                            reversedPay.LsID = reversalLsID;
                            reversedPay.PayType = "0";
                            reversedPay.PayCode = "";
                            reversedPay.VipId = null;
                            reversedPay.Amount = -p.Amount;
                            reversedPay.OldAmount = -p.OldAmount;
                            reversedPay.IsUpSend = "0";
                            reversedPay.UploadTime = "";
                            DataMng.HistLsPayDetail.InsertOnSubmit(reversedPay);
                        }
                        var heldOrders = from c in DataMng.HistLsOrder where c.LsID == LsID select c;
                        foreach (var p in heldOrders.ToList())
                        {
                            // These are tracked entities loaded from the context, so the new
                            // status is written by the same SubmitChanges. With ProdStatus "1",
                            // these orders no longer appear in GetHistLsOrderCount,
                            // HistLsOrderRead or HistLsOrderReadByTerm.
                            p.ProdStatus="1";   
                        }
                        DataMng.SubmitChanges();
                        DataMng.Transaction.Commit();
                        WXLog.Info("成功保存订单:" + reversalLsID + "时间：" + ddate);
                        return true;
                    }
                    catch (Exception eee)
                    {
                        // Rollback discards every queued insert and the status change. message
                        // gets the bare exception text, without the "操作异常:" prefix used by the
                        // outer catch.
                        DataMng.Transaction.Rollback();
                        WXLog.Error("写入流失失败错误原因。", eee);
                        message = eee.Message;
                        return false;
                    }
                    finally
                    {
                        // The context's Transaction is cleared after both commit and rollback,
                        // before the outer finally disposes the context.
                        DataMng.Transaction = null;
                    }


             
            }
            catch (Exception ee)
            {
                // This catch takes exceptions raised in the outer try outside the inner try-catch,
                // such as getting the next order number, formatting the time or reopening the
                // connection.
                message = "操作异常:" + ee.Message;
                WXLog.Error("操作异常", ee);
                return false;
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }

        /// <summary>
        /// 读取最大的流水挂单序列
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private int MaxHistLsOrderRNo(out string message)
        {
            // Returns the next order sequence number for today: the largest RNo among orders whose
            // MakeDate begins with today's yyyy-MM-dd, plus 1. For example, if today's RNos are 3,
            // 7 and 5 the result is 8, and with no orders today it is 1. It returns -1 on any
            // error.
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try
            {
                int NewHistoryLsNo = 0;

                var orders = from o in DataMng.HistLsOrder select o;

                // Every order row is loaded and filtered in memory. A MakeDate that is null or
                // shorter than 10 characters makes Substring throw, so the method returns -1.
                var todayOrders = orders.ToList().FindAll(p => p.MakeDate.Substring(0, 10) == CurrentDateTime.Now.ToString("yyyy-MM-dd"));



                if (todayOrders.ToList() == null || todayOrders.ToList().Count == 0)
                    NewHistoryLsNo = 0;
                else
                {
                    // Max over int? skips null RNos. If every order today has a null RNo, Max
                    // returns null, .Value throws, and the result is -1.
                    int? maxD = todayOrders.ToList().Select(p => p.RNo).Max();

                    NewHistoryLsNo = Convert.ToInt32(maxD.Value);
                }

                NewHistoryLsNo +=  1;

                message = "";
                return NewHistoryLsNo;
            }
            catch (Exception ee)
            {
                message = "读取订单信息表数据错误" + ee.Message;
                WXLog.Error("读取订单信息表数据错误", ee);
                // -1 is the failure value; BackHistLsOrder checks for it before it starts the
                // transaction.
                return -1;
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }



        /// <summary>
        /// 调用前台直接显示功能,进行应付信息获取
        /// </summary>
        /// <param name="LsID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool SettlementBase(string LsID, out string message)
        {
            // Rebuilds the sale LsID in the session. Each detail line becomes a RetailProdInfo
            // appended to CurrUserLogin.CurrRetailProdInfo, the summary fields are copied into
            // CurrSaleTradeInfo, and on success message is set to the order's Total as text rather
            // than an error.
            IDbConnection ADOcon = ReadAllOpt.GetConnectionNew();
            BasicInfor DataMng = new BasicInfor(ADOcon);
            if (DataMng.Connection.State == ConnectionState.Closed)
                DataMng.Connection.Open();
            try {
                // The lines below are appended to CurrRetailProdInfo rather than replacing it, so
                // whatever TradeCancle leaves in that list comes first.
                PosCalculate.TradeCancle();//重新计算商品流水

                var details = from k in DataMng.HistLsDetail where k.LsID == LsID select k;
                foreach (var p in details.ToList())
                {
                    RetailProdInfo ri = new RetailProdInfo();
                    // RecOrder is the list count before this line is added, so lines are numbered
                    // by position. With 2 lines already present, this one gets 2.
                    ri.RecOrder = CurrUserLogin.CurrRetailProdInfo.Count; 

                    // Quantity comes from the stored Amount, so lines from a negated copy carry
                    // negative quantities.
                    ri.Quantity = p.Amount == null ? 0 : Convert.ToDecimal(p.Amount);
                    ri.AutoDsc = p.TranDscTotal == null ? 0 : Convert.ToDecimal(p.TranDscTotal);
                    ri.BarCode = p.BarCode;
                    ri.CashierID = CurrUserLogin.CurrentUserRight.CashierID;

                    ri.TradeFlag = p.TradeFlag;
                    ri.ClsID = p.ClsID==null?0:Convert.ToInt32(p.ClsID);
                    // -999 stands for "no color", and a name is looked up through HistLsBC only
                    // for a real ID. SizeID below uses the same value.
                    ri.ColorID = p.ColorID == null ? -999 : Convert.ToInt32(p.ColorID);
                    if (ri.ColorID != -999)
                    {
                        string ColorName = "";
                        HistLsBC.GetColorNamebyID(ri.ColorID, ref ColorName);
                        ri.ColorName = ColorName;
                    }
                    else
                        ri.ColorName = "";

                    ri.SizeID = p.SizeID == null ? -999 : Convert.ToInt32(p.SizeID);
                    if (ri.SizeID != -999)
                    {
                        string SizeName = "";
                        HistLsBC.GetSizeNamebyID(ri.SizeID, ref SizeName);
                        ri.SizeName = SizeName;
                    }
                    else
                        ri.SizeName = "";

                    // ColorSize encodes which attributes the line has: "3" for both color and
                    // size, "1" for color only, "2" for size only, and "0" for neither. For
                    // example, ColorID 4 with a null SizeID gives "1".
                    if (ri.ColorID != -999 && ri.SizeID != -999)
                    {
                        ri.ColorSize = "3";
                    }
                    else if (ri.ColorID != -999)
                    {
                        ri.ColorSize = "1";
                    }
                    else if (ri.SizeID != -999)
                    {
                        ri.ColorSize = "2";
                    }
                    else
                    {
                        ri.ColorSize = "0";
                    }

                    ri.DscFlag = p.DscFlag;

                    // DscFlag "0" marks the line free, "1" adjusted, "2" discounted and "9" a
                    // barcode product. IsDel and IsDsc are assigned again further down.
                    if (ri.DscFlag == "0")
                        ri.IsFree = true;
                    else
                        ri.IsFree = false;

                    if (ri.DscFlag == "1")
                        ri.IsAdjust = true;
                    else
                        ri.IsAdjust = false;

                    if (ri.DscFlag == "2")
                        ri.IsDsc = true;
                    else
                        ri.IsDel = false;

                    if (ri.DscFlag == "9")
                        ri.IsBarCodeProd = "1";
                    else
                        ri.IsBarCodeProd = "0";

                    ri.DscTotal = p.DscTotal == null ? 0 : Convert.ToDecimal(p.DscTotal);

                    ri.DscTran = 0;//暂时保存为0
                    ri.HandDscTotal = p.HandDscTotal == null ? 0 : Convert.ToDecimal(p.HandDscTotal);
                    ri.HandUserId = p.HandUserID == null ? 0 : Convert.ToInt32(p.HandUserID);
                    // IsDel is decided here by TradeFlag "D", which replaces the value set in the
                    // DscFlag block above.
                    ri.IsDel = p.TradeFlag == "D" ? true : false;

                    ri.Total = p.Total == null ? 0 : Convert.ToDecimal(p.Total);


                    ri.MljTotal = p.MljTotal == null ? 0 : Convert.ToDecimal(p.MljTotal);
                    ri.SalePrice = p.Price == null ? 0 : Convert.ToDecimal(p.Price);
                    // A null ProdID becomes -999, which is what GetProdEntity receives.
                    ri.GoodsId = p.ProdID == null ? -999 : Convert.ToInt32(p.ProdID);

                    var prod = HistLsBC.GetProdEntity(ri.GoodsId);
                    if (prod == null)
                    {
                        // When no product is found, the line gets empty code and name, a PControl
                        // of ten zeros, a score rate of 100 with scoring on, whole-unit counting
                        // off, and VIP prices of 0.
                        ri.GoodsCode = "";
                        ri.GoodsName = "";
                        ri.PControl = "0000000000";
                        ri.DefSCore = 0;
                        ri.DefSCoreRate = 100;
                        ri.IsIntCount = false;

                        ri.Vip1Price = 0;
                        ri.Vip2Price = 0;
                        ri.IsScore = true;
                    }
                    else
                    {
                        ri.GoodsCode = prod.ProdCode;
                        ri.GoodsName = prod.ProdName;
                        ri.PControl = prod.pControl;

                        // A null GatherRate behaves like the missing-product case. Otherwise
                        // scoring is on unless the rate is 0.
                        if (prod.GatherRate == null)
                        {
                            ri.DefSCore = 0;
                            ri.DefSCoreRate = 100;
                            ri.IsScore = true;
                        }
                        else
                        {
                            ri.IsScore = prod.GatherRate == 0 ? false : true;
                            // Only whether GatherIsFix is null is tested, not its value. For
                            // example, GatherRate 5 with a null GatherIsFix gives DefSCore 5 and
                            // DefSCoreRate 0; any non-null GatherIsFix gives DefSCore 0 and
                            // DefSCoreRate 5.
                            if (prod.GatherIsFix == null)
                            {
                                ri.DefSCore = Convert.ToDecimal(prod.GatherRate);
                                ri.DefSCoreRate = 0;
                            }
                            else
                            {
                                ri.DefSCore = 0;
                                ri.DefSCoreRate = Convert.ToDecimal(prod.GatherRate);
                            }
                        }

                        ri.IsIntCount = prod.IsIntCount == "1" ? true : false;

                        ri.Vip1Price = prod.VipPrice1 == null ? 0 : Convert.ToDecimal(prod.VipPrice1);
                        ri.Vip2Price = prod.VipPrice2 == null ? 0 : Convert.ToDecimal(prod.VipPrice2);
                    }
                    ri.RecOrder = CurrUserLogin.CurrRetailProdInfo.Count;


                    // This last assignment decides IsDsc: the line is marked discounted only when
                    // its hand discount is above 0, whatever DscFlag set earlier.
                    decimal HandDscTotal = p.HandDscTotal == null ? 0 : Convert.ToDecimal(p.HandDscTotal);
                    if (HandDscTotal > 0)
                        ri.IsDsc = true;
                    else
                        ri.IsDsc = false;

                    // Lines are added one at a time. If an exception occurs partway through, the
                    // lines already added stay in CurrRetailProdInfo even though the method
                    // returns false.
                    CurrUserLogin.CurrRetailProdInfo.Add(ri);
                }
                var sums = from k in DataMng.HistLsSum where k.ID == LsID select k;
                // Each summary row overwrites the same CurrSaleTradeInfo fields, so if there are
                // several rows the last one's values remain.
                foreach (var p in sums.ToList())
                {
                    CurrUserLogin.CurrSaleTradeInfo.DscTotal = p.DscTotal == null ? 0 : Convert.ToDecimal(p.DscTotal);
                    CurrUserLogin.CurrSaleTradeInfo.Total = p.Total == null ? 0 : Convert.ToDecimal(p.Total);

                    CurrUserLogin.CurrSaleTradeInfo.TotalPay = p.TotalPay == null ? 0 : Convert.ToDecimal(p.TotalPay);//结账实付
                    CurrUserLogin.CurrSaleTradeInfo.Change = p.Change == null ? 0 : Convert.ToDecimal(p.Change); //找零
                    CurrUserLogin.CurrSaleTradeInfo.CustType = p.CustType;
                    CurrUserLogin.CurrSaleTradeInfo.VipID = p.VipID == null ? 0 : Convert.ToInt32(p.VipID);

                    CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = p.TranDscTotal == null ? 0 : Convert.ToDecimal(p.TranDscTotal);
                }

                var orderTotals = from k in DataMng.HistLsOrder where k.LsID == LsID select k.Total;

                // On success, message carries the first matching order's Total as text. Callers
                // must use the bool result, not message, to tell success from failure.
                message = orderTotals.ToList().FirstOrDefault().ToString(); ;

                return true;
            }
            catch (Exception ee)
            {
                message = "操作异常:" + ee.Message;
                WXLog.Error("操作异常", ee);
                return false;
            }
            finally
            {
                DataMng.Connection.Close();
                DataMng.Dispose();
                ADOcon.Dispose();
            }
        }


    }
}
