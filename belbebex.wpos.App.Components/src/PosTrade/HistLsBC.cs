/*
 * Rebuilds a stored receipt into the static CurrUserLogin sale state, and feeds background upload
 * jobs from the local database. QryHistLsInfor reads a receipt header, its lines and its payments,
 * then calls GetLsSum, GetLsDetail and GetLsPayDetail, each of which clears or overwrites part of
 * that shared state. GetHisUpLs and GetHisDownLs return the neighbouring receipt numbers, which a
 * caller can pass back in to step through a day. Unsent receipts and operation logs are read in
 * batches of up to 1000; UpdateHistLs later marks the receipts and HistLsLogDel deletes the logs,
 * each inside a transaction. UploadSale posts up to ten unsynced PosSale rows with their details
 * and payments and stamps each accepted one through UpdateSync. UploadFile pushes log files,
 * screenshots and database copies, and uses the isupdate field to skip overlapping calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL;
using System.IO;
using belbebex.wpos.App.Configuration;
using System.Net;
using PosSale = belbebex.wpos.App.Components.PosWeb.Util.PosSale;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Loads past receipts into the shared CurrUserLogin state for reprinting, and steps to the
    /// previous or next receipt of a day. It also collects unsent records, marks them as sent,
    /// posts unsynchronised sales, and uploads log files, screenshots and database copies. Every
    /// data method opens its own connection through ReadAllOpt.GetConnectionNew(0) and closes it
    /// before returning.
    /// </summary>
    public class HistLsBC
    {
        /// <summary>
        /// Guard flag for UploadFile. While it is true, a further call does nothing and returns
        /// true. It is set back to false only at the very end of UploadFile.
        /// </summary>
        public bool isupdate = false;

        /// <summary>
        /// Finds the receipt with number LsNo whose sDateTime text starts with LsDate, then loads
        /// its item lines and payments. It then copies all three into CurrUserLogin. It returns
        /// false with a message when no receipt matches, and returns false after logging when any
        /// step throws.
        /// </summary>
        public bool QryHistLsInfor(string LsDate, string LsNo, ref belbebex.wpos.App.DAL.CSPos.HistLsSum histLsSum, ref System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> histLsDetail, ref System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> histLsPayDetail, ref string message)
        {
            // The outer catch turns any exception into a logged false result. This covers opening
            // the connection, the queries and the filling of CurrUserLogin. The ref arguments may
            // already have been assigned by earlier steps when that happens.
            try
            {
                // Each call gets a new connection for index 0. It and the context built on it are
                // released in the inner finally, not shared with any other method.
                System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
                belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
                // The connection may arrive already open, so Open is called only when it is
                // closed. The same check appears in every data method below.
                if (dbBI.Connection.State == ConnectionState.Closed)
                {
                    dbBI.Connection.Open();
                }
                // This inner try makes the close and the two Dispose calls run on every exit,
                // including the early false returns. They run before control reaches the outer
                // catch.
                try
                {

                    //流水 正常小票
                    #region 流水
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> histLsSums = (from o in dbBI.HistLsSum
                                                                               where o.LsNo == LsNo && (o.TradeFlag == "R" || o.TradeFlag == "T")
                                                                               select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsSum>();
                    // The date is matched in memory after the query has narrowed the rows by
                    // number and trade flag. LsDate must be a leading part of the stored timestamp
                    // text. When several receipts share the number on that date, only the first
                    // one returned is used.
                    var tmAll = (histLsSums.FindAll(p=>p.sDateTime.StartsWith(LsDate))).ToList().FirstOrDefault();
                    // A row with an empty ID counts the same as no row. The detail and payment
                    // queries below join on that ID.
                    if (tmAll == null || tmAll.ID == "")
                    {
                        // Only this path sets message. The other false returns leave whatever text
                        // the caller passed in.
                        message = "没有对应的流水";
                        return false;
                    }
                    else
                    {
                        histLsSum = tmAll;
                    }
                    #endregion
                    //小票明细
                    #region 小票明细
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> tmpHistLsDetail = (from o in dbBI.HistLsDetail
                                                                                   where o.LsID == tmAll.ID
                                                                                   select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsDetail>();
                    if (tmpHistLsDetail == null) { return false; }
                    // An empty list is accepted, so a receipt with no stored lines still loads,
                    // and GetLsDetail then sets CurrCountp to 0.
                    histLsDetail = tmpHistLsDetail;
                    #endregion
                    //小票付款
                    #region 小票付款
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> tmpHistLsPayDetail = (from o in dbBI.HistLsPayDetail
                                                                                           where o.LsID == tmAll.ID
                                                                                           select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail>();
                    if (tmpHistLsPayDetail == null) { return false; }
                    // An empty payment list is accepted as well, and leaves
                    // CurrHistLsPayDetailEntityInfo empty after GetLsPayDetail clears it.
                    histLsPayDetail = tmpHistLsPayDetail;
                    #endregion

                    // The order matters. GetLsSum sets CurrCountp to 0, and GetLsDetail then
                    // overwrites it with the count of lines not marked deleted. Calling them the
                    // other way round would leave the count at 0.
                    GetLsSum(histLsSum);
                    GetLsDetail(histLsDetail);
                    // This step can throw when a payment type is missing from PayInfoList. By then
                    // GetLsSum and GetLsDetail have already replaced the summary and lines in
                    // CurrUserLogin, so the false result comes with the shared state partly
                    // loaded.
                    GetLsPayDetail(histLsPayDetail);
                    // True means all three parts were read and copied into CurrUserLogin. The ref
                    // outputs hold the same header, lines and payments.
                    return true;
                }
                finally
                {
                    // The connection is closed before the context and the connection are disposed.
                    // This order matches every other method in this class.
                    dbBI.Connection.Close();
                    dbBI.Dispose();
                    connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The message parameter is not set on this path, so the caller sees only the log
                // entry and the false result.
                WXLog.Error("查看交易流水失败", ex);
                return false;
            }
        }
        //显示小票商品信息
        public void GetLsDetail(System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> HistLsDetail)
        {
            // The shared line list is emptied first. Afterwards it holds only the lines of this
            // receipt, in the order they were passed in.
            CurrUserLogin.CurrRetailProdInfo.Clear();

            // Each stored line becomes one RetailProdInfo. Each line also makes up to three
            // further lookups, one for colour, one for size and one for product, and each opens
            // its own connection.
            foreach (belbebex.wpos.App.DAL.CSPos.HistLsDetail tm in HistLsDetail)
            {
                belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo rtP = new belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo();
                // Nullable numeric columns are turned into 0 here, so the display objects never
                // carry nulls for quantities or amounts.
                rtP.Quantity = tm.Amount == null ? 0 : Convert.ToDecimal(tm.Amount);
                rtP.AutoDsc = tm.TranDscTotal == null ? 0 : Convert.ToDecimal(tm.TranDscTotal);
                rtP.BarCode = tm.BarCode;
                // CashierID is taken from the user logged in now, not from the stored line.
                rtP.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
                rtP.TradeFlag = tm.TradeFlag;
                // -999 is the marker for "no value" in the class, colour, size and product IDs.
                // The name lookups below are skipped for it.
                rtP.ClsID = tm.ClsID == null ? -999 : Convert.ToInt32(tm.ClsID);
                // A null colour becomes -999, and then the name lookup below is skipped.
                rtP.ColorID = tm.ColorID == null ? -999 : Convert.ToInt32(tm.ColorID);
                if (rtP.ColorID != -999)
                {
                    // GetColorNamebyID writes "" when no colour row matches. An ID that no longer
                    // exists therefore shows a blank name, not an error.
                    string ColorName = "";
                    GetColorNamebyID(rtP.ColorID, ref ColorName);
                    rtP.ColorName = ColorName;
                }
                else
                {
                    rtP.ColorName = "";
                }

                // Sizes follow the same -999 rule as colours.
                rtP.SizeID = tm.SizeID == null ? -999 : Convert.ToInt32(tm.SizeID);
                if (rtP.SizeID != -999)
                {
                    // An unknown size ID gives an empty SizeName, in the same way as colours.
                    string SizeName = "";
                    GetSizeNamebyID(rtP.SizeID, ref SizeName);
                    rtP.SizeName = SizeName;
                }
                else
                {
                    rtP.SizeName = "";
                }

                // ColorSize encodes which attributes the line has: "3" for colour and size, "1"
                // for colour only, "2" for size only, "0" for neither.
                if (rtP.SizeID != -999 && rtP.ColorID != -999)
                {
                    rtP.ColorSize = "3";
                }
                else if (rtP.ColorID != -999)
                {
                    rtP.ColorSize = "1";
                }
                else if (rtP.SizeID != -999)
                {
                    rtP.ColorSize = "2";
                }
                else
                {
                    rtP.ColorSize = "0";
                }
                // The stored line does not carry these fields, so fixed values are written here:
                // score 0 and score rate 100.
                rtP.DefSCore = 0;
                rtP.DefSCoreRate = 100;
                // DscFlag is copied as stored, without checking its value.
                rtP.DscFlag = tm.DscFlag;
                rtP.DscTotal = tm.DscTotal == null ? 0 : Convert.ToDecimal(tm.DscTotal);
                // DscTran is always reset to 0 for reprinted lines. The stored discount amounts go
                // into DscTotal, HandDscTotal and AutoDsc instead.
                rtP.DscTran = 0;
                rtP.HandDscTotal = tm.HandDscTotal == null ? 0 : Convert.ToDecimal(tm.HandDscTotal);
                rtP.HandUserId = tm.HandUserID == null ? 0 : Convert.ToInt32(tm.HandUserID);
                // Reprinted lines are never treated as adjusted or as barcode-priced products.
                rtP.IsAdjust = false; rtP.IsBarCodeProd = "0";
                // A line counts as deleted when its trade flag is "D". Deleted lines stay in the
                // list but are left out of CurrCountp.
                rtP.IsDel = rtP.TradeFlag == "D";
                // Integer counting and scoring are switched off for every reprinted line.
                rtP.IsIntCount = false;
                rtP.Total = tm.Total == null ? 0 : Convert.ToDecimal(tm.Total);
                // A line with a total of exactly zero is shown as a free item.
                rtP.IsFree = (rtP.Total.CompareTo(0) == 0);
                rtP.IsScore = false;
                // A null MljTotal becomes 0, like the other amounts.
                rtP.MljTotal = tm.MljTotal == null ? 0 : Convert.ToDecimal(tm.MljTotal);
                // Every reprinted line gets the same fixed ten-character PControl value of all
                // zeros.
                rtP.PControl = "0000000000";
                // The stored Price becomes SalePrice. Vip1Price and Vip2Price are zeroed further
                // down.
                rtP.SalePrice = tm.Price == null ? 0 : Convert.ToDecimal(tm.Price);
                // Unlike colour and size, a -999 product ID does not skip the lookup.
                // GetProdCodeName is called below for every line.
                rtP.GoodsId = tm.ProdID == null ? -999 : Convert.ToInt32(tm.ProdID);

                string code = "";
                string name = "";

                // Code and name start as "" and come back "" when no product row has the ID.
                GetProdCodeName(rtP.GoodsId, ref code, ref name);

                rtP.GoodsCode = code;
                rtP.GoodsName = name;
                //恢复序列顺序
                rtP.RecOrder = CurrUserLogin.CurrRetailProdInfo.Count;
                // Member prices are not kept in the stored line, so both are set to 0.
                rtP.Vip1Price = 0;
                rtP.Vip2Price = 0;

                // IsDsc reflects only the hand discount. Automatic and transaction discounts do
                // not set it.
                if (rtP.HandDscTotal > (decimal)0.00)
                {
                    // For example, a HandDscTotal of 0.50 marks the line as discounted, while 0 or
                    // a negative value does not.
                    rtP.IsDsc = true;
                }
                else
                {
                    rtP.IsDsc = false;
                }

                // Lines are appended in input order. A line's position in the list equals the
                // RecOrder set above.
                CurrUserLogin.CurrRetailProdInfo.Add(rtP);
            }
            // Counts only the lines not marked deleted. For example, 5 lines with 1 marked "D"
            // give 4.
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.IsDel == false).Count;
        }

        //根据货品编码，得到货品的基本信息
        public static void GetProdCodeName(int ProdId, ref string ProdCode, ref string ProdName)
        {
            // Opens a separate connection for each product. When called inside QryHistLsInfor, a
            // second connection is open at the same time.
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // Only the first product with this ID is used. The projection fetches just the
                // code and name columns.
                var ppm = (from oo in dbBI.Product
                           where oo.ID == ProdId
                           select new { ProdCode = oo.ProdCode, ProdName = oo.ProdName }).ToList().FirstOrDefault();

                if (ppm == null)
                {
                    // When nothing matches, both outputs are set to "", so callers never receive
                    // null from this method.
                    ProdCode = ""; ProdName = "";
                }
                else
                {
                    ProdCode = ppm.ProdCode;
                    ProdName = ppm.ProdName;
                }
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //根据货品ID，得到货品转化实体
        public static belbebex.wpos.App.DAL.CSPos.Product GetProdEntity(int ProdID)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // ToList runs inside the try, so the row is read before the finally closes the
                // connection. When no product has the ID, the result is null.
                return (from oo in dbBI.Product
                              where oo.ID == ProdID
                              select oo).ToList().FirstOrDefault();
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //根据颜色ID，获取颜色名称
        public static void GetColorNamebyID(int ColorID, ref string ColorName)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // ItemType "0" is the filter this colour lookup uses on ColorSizeItem. The size
                // lookups use "1" on the same table.
                string Name = (from oo in dbBI.ColorSizeItem
                               where oo.ItemType == "0" && oo.ID == ColorID
                               select oo.ItemName).ToList().FirstOrDefault();

                // A missing row is turned into "", unlike GetColorName, which returns null for the
                // same case.
                if (Name == null)
                {
                    ColorName = "";
                }
                else
                {
                    ColorName = Name;
                }
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //根据尺码ID，获取尺码名称
        public static void GetSizeNamebyID(int SizeID, ref string SizeName)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            // Same table as the colour lookup, filtered on ItemType "1". Only the first matching
            // name is used.
            try
            {
                //Query
                string Name = (from oo in dbBI.ColorSizeItem
                               where oo.ItemType == "1" && oo.ID == SizeID
                               select oo.ItemName).ToList().FirstOrDefault();

                // A missing size row is turned into "". GetSizeName returns null in that case.
                if (Name == null)
                {
                    SizeName = "";
                }
                else
                {
                    SizeName = Name;
                }
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //显示小票付款信息
        public void GetLsPayDetail(System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> HistLsPayDetail)
        {
            // The shared payment list is cleared first, so only this receipt's payments remain
            // afterwards.
            CurrUserLogin.CurrHistLsPayDetailEntityInfo.Clear();

            foreach (belbebex.wpos.App.DAL.CSPos.HistLsPayDetail tm in HistLsPayDetail)
            {
                belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo hisls = new belbebex.wpos.App.Components.PosPayOut.Info.HistLsPayDetailEntityInfo();
                // PayType is the key for the lookup in PayInfoList below. PayCode from the same
                // row goes into PayID.
                hisls.PayType = tm.PayType;

                // The payment type has to exist in the loaded PayInfoList, because the lines below
                // read payInfo directly. When it is absent, the exception reaches QryHistLsInfor,
                // which logs it and returns false.
                var payInfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(pp => pp.paymentcode == hisls.PayType).FirstOrDefault();

                // The exchange rate, change flag, code flag and no-discount flag come from the
                // current PayInfoList settings, not from the receipt. A setting changed since the
                // sale shows its new value.
                hisls.ExchgRate = Convert.ToDecimal(payInfo.currencyrate);
                // The voucher kind code is always blank on reprinted payments.
                hisls.GWQKindCode = "";
                hisls.IsChange = payInfo.tochange;
                hisls.IsGetCode = payInfo.IsGetCode;
                hisls.NoDsc = payInfo.Nodsc;
                // OldBalance and ScoreBalance are not stored with the payment, so they are reset
                // to 0.
                hisls.OldBalance = 0;
                // OriginTotal comes from OldAmount and PayTotal from Amount. A null in either
                // becomes 0.
                hisls.OriginTotal = tm.OldAmount == null ? 0 : Convert.ToDecimal(tm.OldAmount);
                hisls.PayID = tm.PayCode;
                hisls.PayName = payInfo.paymentname;
                // PayTotal is the stored Amount.
                hisls.PayTotal = tm.Amount == null ? 0 : Convert.ToDecimal(tm.Amount);
                //恢复序列顺序
                hisls.RecOrder = CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count;

                // The score balance is always 0 for a reprinted payment.
                hisls.ScoreBalance = 0;

                // A missing VIP id becomes -999, and then no name lookup is made.
                hisls.VipID = tm.VipId == null ? -999 : Convert.ToInt32(tm.VipId);

                // The VIP lookup runs only for an ID that was present. A null ID stays at -999 and
                // leaves the name empty.
                if (hisls.VipID != -999)
                {
                    string s_code = ""; string s_clerk = "";
                    // The second argument receives the name and the third the code. GetVipCodeName
                    // as shown sets both to "", so VipName always ends up empty.
                    GetVipCodeName(hisls.VipID, ref s_clerk, ref s_code);

                    // Only the name is kept. The code output from the lookup is discarded.
                    hisls.VipName = s_clerk;
                }
                else
                {
                    hisls.VipName = "";
                }

                // Payments are appended in input order, so each one's RecOrder equals its index in
                // the list.
                CurrUserLogin.CurrHistLsPayDetailEntityInfo.Add(hisls);
            }
        }

        //显示流水的汇总信息
        public void GetLsSum(belbebex.wpos.App.DAL.CSPos.HistLsSum HistLs)
        {
            // Mstep receives the fixed reprint-receipt label before any totals are copied.
            CurrUserLogin.Mstep = "重打小票";

            // AutoDscTotal is filled from the header's TranDscTotal column. The names differ, and
            // DscTotal below is a separate column.
            CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = HistLs.TranDscTotal == null ? 0 : Convert.ToDecimal(HistLs.TranDscTotal);
            // A null Change becomes 0. The ToString call on the next line does not store its
            // result.
            CurrUserLogin.CurrSaleTradeInfo.Change = HistLs.Change == null ? 0 : Convert.ToDecimal(HistLs.Change);
            CurrUserLogin.CurrSaleTradeInfo.Change.ToString("0.00");
            // Reset here; GetLsDetail sets the real count afterwards.
            CurrUserLogin.CurrSaleTradeInfo.CurrCountp = 0;
            // CustType is copied as text and decides below whether the VIP code and name lookup
            // runs.
            CurrUserLogin.CurrSaleTradeInfo.CustType = HistLs.CustType;
            CurrUserLogin.CurrSaleTradeInfo.DscTotal = HistLs.DscTotal == null ? 0 : Convert.ToDecimal(HistLs.DscTotal);
            CurrUserLogin.CurrSaleTradeInfo.LsNo = HistLs.LsNo;
            // Total and TotalPay come straight from the header, with null turned into 0.
            CurrUserLogin.CurrSaleTradeInfo.Total = HistLs.Total == null ? 0 : Convert.ToDecimal(HistLs.Total);
            CurrUserLogin.CurrSaleTradeInfo.TotalPay = HistLs.TotalPay == null ? 0 : Convert.ToDecimal(HistLs.TotalPay);
            // TradeFlag is the header flag, which the query in QryHistLsInfor limited to "R" or
            // "T".
            CurrUserLogin.CurrSaleTradeInfo.TradeFlag = HistLs.TradeFlag;
            // TranDsc is not stored on the header and is reset to 0.
            CurrUserLogin.CurrSaleTradeInfo.TranDsc = 0;
            // A null VIP id maps to 0 here, not to -999 as the payment lines use.
            CurrUserLogin.CurrSaleTradeInfo.VipID = HistLs.VipID == null ? 0 : Convert.ToInt32(HistLs.VipID);

            // The lookup runs only for customer type "2". A null VipID reaches it as 0, because
            // the header does not use the -999 marker. GetVipCodeName returns empty strings in
            // both cases.
            if (CurrUserLogin.CurrSaleTradeInfo.CustType == "2" && CurrUserLogin.CurrSaleTradeInfo.VipID != -999)
            {
                string str_name = "";
                string str_code = "";
                GetVipCodeName(CurrUserLogin.CurrSaleTradeInfo.VipID, ref str_name, ref str_code);
                CurrUserLogin.CurrSaleTradeInfo.VipCode = str_code;
                CurrUserLogin.CurrSaleTradeInfo.VipName = str_name;
            }
            else
            {
                // For every other customer type, the VIP code and name are cleared so values from
                // an earlier sale do not remain.
                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            }
            //保存最后状态到前台静态类
            CurrUserLogin.CurrSaleTradeInfo.currCount = 0;
            // Together with currCount, the running discount and total are zeroed after the header
            // is loaded.
            CurrUserLogin.CurrSaleTradeInfo.currDscTotal = 0;
            CurrUserLogin.CurrSaleTradeInfo.currTotal = 0;
        }

        //根据货品ID获取货品名称
        public string GetProdInfo(int prodid)
        {
            // Instance method with the same open, query and close pattern as the static lookups.
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // Returns null, not "", when no product has the ID. This differs from
                // GetProdCodeName.
                return (from oo in dbBI.Product
                               where oo.ID == prodid
                               select oo.ProdName).ToList().FirstOrDefault();
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //根据营业员ID获取营业员名称
        public static string GetClerkName(int clerkID)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // The first employee name for the ID, or null when no employee matches.
                return (from oo in dbBI.PosEmployee
                               where oo.id == clerkID
                               select oo.name).ToList().FirstOrDefault();
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //根据营业员ID获取营业员编码和名称
        public static void GetClerkCodeName(int clerkID, ref string ClerkName, ref string ClerkCode)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // Reads both the display name and the login name in one query.
                var clerk = (from oo in dbBI.PosEmployee
                             where oo.id == clerkID
                             select new { name = oo.name, loginname = oo.loginname }).ToList().FirstOrDefault();

                if (clerk != null)
                {
                    // ClerkCode is filled from the loginname column, not from a separate code
                    // column.
                    ClerkCode = clerk.loginname;
                    ClerkName = clerk.name;
                }
                else
                {
                    // When no employee matches, both outputs become "", never null.
                    ClerkCode = "";
                    ClerkName = "";
                }
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //根据付款编码获取付款名称
        public static string GetPayName(string PayCode)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // Reads the PayInfo table in the database. GetLsPayDetail instead uses the
                // in-memory PayInfoList, so the two sources can differ. Returns null when the code
                // is unknown.
                return (from oo in dbBI.PayInfo
                               where oo.PayCode == PayCode
                               select oo.PayName).ToList().FirstOrDefault();
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //查询当前会员等级相关信息
        public static void GetVipCodeName(int VipID, ref string VipName, ref string VipCode)
        {
            // The outputs are overwritten on every call, whatever VipID is passed. Initial values
            // from the caller never survive.
            VipCode = "";
            VipName = "";
        }

        //获得上个最后一个流水的相关信息,用于显示最后一笔交易的所有信息
        public string GetHisUpLs(string LsNo, string LsDate)
        {
            // Opening the connection happens before the try. A failure to open therefore reaches
            // the caller, while failures in the query give "".
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            // The date prefix is part of the database query here, unlike QryHistLsInfor, which
            // filters dates in memory. Only receipts flagged "R" or "T" on that day are
            // candidates, and all of them are loaded before comparing numbers.
            try
            {
                //从最后一笔流水开始检索,直到找到销售类型的小票（有可能是退货类型）

                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> histLsSumsAll = (from o in dbBI.HistLsSum
                                                                            where (o.TradeFlag == "R" || o.TradeFlag == "T") && o.sDateTime.StartsWith(LsDate)
                                                                            select o).ToList();

                // Numbers are compared as text, not as integers. This orders them correctly only
                // when they have the same width. For example, "0009" comes before "0010", but "9"
                // sorts after "10".
                var EndAll = histLsSumsAll.FindAll(p => p.LsNo.ToString().CompareTo(LsNo) < 0).ToList();

                // Takes the largest number below LsNo, which is the previous receipt.
                return EndAll.OrderByDescending(p => p.LsNo).Select(EndAll => EndAll.LsNo).ToList().FirstOrDefault();
            }
            catch (Exception)
            {
                // "" signals a query failure. When the query works but no smaller number exists,
                // FirstOrDefault returns null instead, so callers can get either value for "no
                // previous receipt".
                return "";
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //获得下个最后一个流水的相关信息,用于显示最后一笔交易的所有信息
        public string GetHisDownLs(string LsNo, string LsDate)
        {
            // Mirror of GetHisUpLs. The connection is opened outside the try, so a failed open is
            // not turned into "".
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            // The candidate set is the same as in GetHisUpLs: receipts flagged "R" or "T" whose
            // timestamp text starts with LsDate.
            try
            {
                //从最后一笔流水开始检索,直到找到销售类型的小票（有可能是退货类型）

                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> histLsSumsAll = (from o in dbBI.HistLsSum
                                                                            where (o.TradeFlag == "R" || o.TradeFlag == "T") && o.sDateTime.StartsWith(LsDate)
                                                                            select o).ToList();

                // Text comparison, so the same equal-width rule applies.
                var EndAll = histLsSumsAll.FindAll(p => p.LsNo.ToString().CompareTo(LsNo) > 0).ToList();

                // Takes the smallest number above LsNo, which is the next receipt.
                return EndAll.OrderBy(p => p.LsNo).Select(EndAll => EndAll.LsNo).ToList().FirstOrDefault();
            }
            catch
            {
                // This bare catch returns "" for any failure. An empty result from the query gives
                // null, for example when LsNo is already the last number of the day.
                return "";
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }
        //根据颜色ID获取颜色名称
        public static string GetColorName(int ColorID)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // Returns null when no colour matches. GetColorNamebyID gives "" for the same
                // input.
                return (from oo in dbBI.ColorSizeItem
                               where oo.ItemType == "0" && oo.ID == ColorID
                               select oo.ItemName).ToList().FirstOrDefault();
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }



        //根据尺码ID获取尺码名称
        public static string GetSizeName(int SizeID)
        {
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // Returns null when no size matches, in the same way as GetColorName.
                return (from oo in dbBI.ColorSizeItem
                               where oo.ItemType == "1" && oo.ID == SizeID
                               select oo.ItemName).ToList().FirstOrDefault();
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }
        #region 需上传的流水操作

        //批量获取已经为需上传状态的流水
        public bool HistLsInfor(ref List<string> LsNO, ref List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsSumEntity> HistLs, ref List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsDetailEntity> HistLsDetail, ref List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsPayDetailEntity> HistLsPayDetail, ref string CurrDateTime)
        {
            // The connection is opened before the try, so a failure to open propagates instead of
            // producing a logged false result.
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            if (dbBI.Connection.State == ConnectionState.Closed)
            {
                dbBI.Connection.Open();
            }
            try
            {
                // ReadAllOpt is created only when none exists yet. A failure while creating it is
                // logged, and the batch is still read.
                try
                {
                    if (CurrUserLogin.CurrReadAllOpt == null)
                    {
                        CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                    }
                }
                catch (Exception ex)
                {
                    WXLog.Error("初期处理发生意外错误", ex);
                }

                // One timestamp is used for the whole batch.
                CurrDateTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                //确定当前要上传的流水数据
                List<string> AllLsNo = (from o in dbBI.HistLsSum
                                        where o.IsUpSend == "0"
                                        select o.ID).Take(1000).ToList();
                // The caller receives the ID column values of the selected receipts, not their
                // receipt numbers. Take(1000) has no ordering, so the database decides which
                // unsent receipts fall inside the cap.
                LsNO = AllLsNo;

                #region 流水
                // Every unsent receipt is loaded here. The cap of 1000 is applied afterwards in
                // memory by matching against AllLsNo.
                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> histLsSumsAll = (from o in dbBI.HistLsSum
                                                                             where o.IsUpSend == "0"
                                                                             select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsSum>();

                // Keeps only the receipts in the capped ID list.
                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> histLsSumList = histLsSumsAll.FindAll(tmpp => AllLsNo.Contains(tmpp.ID)).ToList();
                // One DTO is built per selected receipt, copying the stored fields one to one
                // except IsUpSend and UploadTime.
                System.Collections.Generic.List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsSumEntity> tmpHistLsSum = new List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsSumEntity>();

                foreach (belbebex.wpos.App.DAL.CSPos.HistLsSum tm in histLsSumList)
                {
                    belbebex.wpos.App.DTO.Entity.PosLs.HistLsSumEntity HisTmpDTO = new belbebex.wpos.App.DTO.Entity.PosLs.HistLsSumEntity();

                    HisTmpDTO.CashierId = tm.CashierID;
                    HisTmpDTO.Change = tm.Change;
                    HisTmpDTO.CustType = tm.CustType;
                    HisTmpDTO.DscTotal = tm.DscTotal;
                    HisTmpDTO.Id = tm.ID;
                    HisTmpDTO.InvCode = tm.InvCode;
                    // Sent as "0", which is the local unsent state at the time of reading.
                    HisTmpDTO.IsUpSend = "0";
                    HisTmpDTO.LsNo = tm.LsNo;
                    HisTmpDTO.OrganId = tm.OrganID;
                    HisTmpDTO.PosId = tm.POSID;
                    HisTmpDTO.SDateTime = tm.sDateTime;
                    HisTmpDTO.StoreId = tm.StoreID;
                    HisTmpDTO.Total = tm.Total;
                    HisTmpDTO.TotalPay = tm.TotalPay;
                    HisTmpDTO.TradeFlag = tm.TradeFlag;
                    HisTmpDTO.TradeMemo = tm.TradeMemo;
                    HisTmpDTO.TranDscTotal = tm.TranDscTotal;
                    HisTmpDTO.Tscore = tm.Tscore;
                    // Every DTO in the batch carries the same UploadTime string, the one set at
                    // the start of the method.
                    HisTmpDTO.UploadTime = CurrDateTime;
                    HisTmpDTO.VipId = tm.VipID;
                    HisTmpDTO.VipScore = tm.VipScore;
                    HisTmpDTO.VipTotal = tm.VipTotal;

                    tmpHistLsSum.Add(HisTmpDTO);
                }
                HistLs = tmpHistLsSum;
                #endregion
                // All unsent lines are loaded before being narrowed to the batch's receipt IDs.
                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> histLsDetailAll = (from o in dbBI.HistLsDetail
                                                                               where o.IsUpSend == "0"
                                                                               select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsDetail>();

                // Lines and payments are selected by their receipt's ID. Rows belonging to
                // receipts outside the batch stay for a later call.
                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> tmpHistLsDetailList = histLsDetailAll.FindAll(tmpp => AllLsNo.Contains(tmpp.LsID)).ToList();

                // A line whose receipt is in the batch is included even if its receipt had more
                // than 1000 siblings. Only the receipt count is capped, not the line count.
                System.Collections.Generic.List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsDetailEntity> tmpDetailList = new List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsDetailEntity>();
                foreach (belbebex.wpos.App.DAL.CSPos.HistLsDetail tm in tmpHistLsDetailList)
                {
                    belbebex.wpos.App.DTO.Entity.PosLs.HistLsDetailEntity Detail = new belbebex.wpos.App.DTO.Entity.PosLs.HistLsDetailEntity();

                    Detail.Amount = tm.Amount;
                    Detail.BarCode = tm.BarCode;
                    Detail.ClerkId = tm.ClerkID;
                    Detail.ClsId = tm.ClsID;
                    Detail.ColorId = tm.ColorID;
                    Detail.DscFlag = tm.DscFlag;
                    Detail.DscTotal = tm.DscTotal;
                    Detail.HandDscTotal = tm.HandDscTotal;
                    Detail.HandUserId = tm.HandUserID;
                    Detail.Id = tm.ID;
                    // Lines copy their stored IsUpSend, which the query limited to "0", while the
                    // header DTO writes "0" directly.
                    Detail.IsUpSend = tm.IsUpSend;
                    Detail.LsId = tm.LsID;
                    Detail.MljTotal = tm.MljTotal;
                    Detail.OrganId = tm.OrganID;
                    Detail.PosId = tm.POSID;
                    Detail.Price = tm.Price;
                    Detail.ProdId = tm.ProdID;
                    Detail.SizeId = tm.SizeID;
                    Detail.StoreId = tm.StoreID;
                    Detail.Total = tm.Total;
                    Detail.TradeFlag = tm.TradeFlag;
                    Detail.TranDscTotal = tm.TranDscTotal;
                    Detail.UploadTime = CurrDateTime;

                    tmpDetailList.Add(Detail);
                }

                HistLsDetail = tmpDetailList;

                // Payments are chosen the same way as lines: unsent, and belonging to a receipt ID
                // in the batch.
                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> histLsDetailPayAll = (from o in dbBI.HistLsPayDetail
                                                                                   where o.IsUpSend == "0"
                                                                                   select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail>();

                // Payments whose receipt ID is outside the batch are left for a later call.
                System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> tmpPayList = histLsDetailPayAll.FindAll(tmpp => AllLsNo.Contains(tmpp.LsID)).ToList();
                System.Collections.Generic.List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsPayDetailEntity> tmpPayDetailList = new List<belbebex.wpos.App.DTO.Entity.PosLs.HistLsPayDetailEntity>();
                foreach (belbebex.wpos.App.DAL.CSPos.HistLsPayDetail tm in tmpPayList)
                {
                    belbebex.wpos.App.DTO.Entity.PosLs.HistLsPayDetailEntity PayLsDetail = new belbebex.wpos.App.DTO.Entity.PosLs.HistLsPayDetailEntity();

                    PayLsDetail.Amount = tm.Amount;
                    PayLsDetail.Id = tm.ID;
                    PayLsDetail.IsUpSend = tm.IsUpSend;
                    PayLsDetail.LsId = tm.LsID;
                    PayLsDetail.OldAmount = tm.OldAmount;
                    PayLsDetail.OrganId = tm.OrganID;
                    PayLsDetail.PayCode = tm.PayCode;
                    PayLsDetail.PayType = tm.PayType;
                    PayLsDetail.PosId = tm.POSID;
                    PayLsDetail.UploadTime = CurrDateTime;
                    PayLsDetail.VipId = tm.VipId;

                    tmpPayDetailList.Add(PayLsDetail);
                }
                HistLsPayDetail = tmpPayDetailList;
                // With no unsent receipts, this returns true with three empty lists and an empty
                // ID list.
                return true;
            }
            catch (Exception ex)
            {
                // By this point some of the ref outputs may already hold new lists. The caller
                // should rely on the false result, not on their contents.
                WXLog.Error("生成上传流水失败", ex);
                return false;
            }
            finally
            {
                // The connection is closed and released here, whether the batch succeeded or
                // failed.
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }

        //更新批量流水已经上传标记
        public bool UpdateHistLs(System.Collections.Generic.List<string> mySet, System.Collections.Generic.List<string> HistLsDetail, System.Collections.Generic.List<string> HistLsPayDetail, string CurrDateTime)
        {
            // mySet holds receipt IDs, and the other two lists hold line and payment IDs. Each is
            // matched against the ID column of its own table.
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            try
            {
                if (dbBI.Connection.State == ConnectionState.Closed)
                {
                    // Open happens inside the outer try, so the outer finally still closes and
                    // disposes when opening fails, and the exception then reaches the caller.
                    dbBI.Connection.Open();
                }
                try
                {
                    // The transaction covers the reads and SubmitChanges below. The Commit comes
                    // only after SubmitChanges has written every change.
                    dbBI.Transaction = dbBI.Connection.BeginTransaction();

                    // All unsent receipts are read inside the transaction, then narrowed in memory
                    // to the IDs in mySet.
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> histLsSumsAll = (from o in dbBI.HistLsSum
                                                                                 where o.IsUpSend == "0"
                                                                                 select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsSum>();

                    // Only rows still at "0" and listed by ID are touched. Calling it again with
                    // the same IDs changes nothing.
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsSum> tmpHist = histLsSumsAll.FindAll(p => mySet.Contains(p.ID)).ToList();
                    foreach (belbebex.wpos.App.DAL.CSPos.HistLsSum tmpDsh in tmpHist)
                    {
                        // Setting IsUpSend to "1" takes the row out of every later "0" query, so
                        // HistLsInfor will not send it again.
                        tmpDsh.IsUpSend = "1";
                        // UploadTime receives the caller's string, normally the batch timestamp
                        // HistLsInfor produced.
                        tmpDsh.UploadTime = CurrDateTime;
                    }

                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> histLsDetailAll = (from o in dbBI.HistLsDetail
                                                                                    where o.IsUpSend == "0"
                                                                                    select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsDetail>();

                    // Line IDs are matched against the HistLsDetail parameter, which is a list of
                    // ID strings, not entities.
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsDetail> tmpHistDtl = histLsDetailAll.FindAll(p => HistLsDetail.Contains(p.ID)).ToList();
                    foreach (belbebex.wpos.App.DAL.CSPos.HistLsDetail tmpDshDtl in tmpHistDtl)
                    {
                        tmpDshDtl.IsUpSend = "1";
                        tmpDshDtl.UploadTime = CurrDateTime;
                    }

                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> histLsDetailPayAll = (from o in dbBI.HistLsPayDetail
                                                                                        where o.IsUpSend == "0"
                                                                                        select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail>();

                    // Payment rows are matched the same way, by the IDs in the HistLsPayDetail
                    // list.
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLsPayDetail> tmpHistPay = histLsDetailPayAll.FindAll(p => HistLsPayDetail.Contains(p.ID)).ToList();
                    foreach (belbebex.wpos.App.DAL.CSPos.HistLsPayDetail tmpDshDtlPay in tmpHistPay)
                    {
                        tmpDshDtlPay.IsUpSend = "1";
                        tmpDshDtlPay.UploadTime = CurrDateTime;
                    }

                    // One SubmitChanges writes the changes to all three tables together, so either
                    // every mark is committed or, on an error, none is.
                    dbBI.SubmitChanges();
                    dbBI.Transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    // The exception is not logged here. The caller only sees false, and all rows
                    // keep IsUpSend "0" for the next attempt.
                    dbBI.Transaction.Rollback();
                    return false;
                }
                finally
                {
                    // The context's transaction is cleared whether the commit or the rollback ran,
                    // before the outer finally closes the connection.
                    dbBI.Transaction = null;
                }
            }
            finally
            {
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }


        #endregion


        #region 日志相关书
        //批量获取历史操作记录
        public bool HistLsLog(ref System.Collections.Generic.List<belbebex.wpos.App.DTO.Entity.PosLs.HistLSPosLogEntity> myhistLsLog, ref string CurrDateTime)
        {
            // The outer catch covers opening, querying and mapping, and turns any failure into a
            // logged false result.
            try
            {
                try
                {
                    // ReadAllOpt is created only when missing. A failure here is logged and does
                    // not stop the log read.
                    if (CurrUserLogin.CurrReadAllOpt == null)
                    {
                        CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                    }
                }
                catch (Exception ex)
                {
                    WXLog.Error("初期处理发生意外错误", ex);
                }
                // The using blocks release the connection and context even when the inner
                // finally's explicit calls have already run.
                using (System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
                {
                    using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                    {
                        if (dbBI.Connection.State == ConnectionState.Closed)
                        {
                            dbBI.Connection.Open();
                        }
                        try
                        {
                            // One timestamp string is shared by every log entry in this batch.
                            CurrDateTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            #region 日志主体
                            // At most 1000 unsent log rows are read, with no ordering, so the
                            // database decides which ones come first.
                            System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLSPosLog> histlsPosLog = (from o in dbBI.HistLSPosLog
                                                                                         where o.IsUpSend == "0"
                                                                                         select o).Take(1000).ToList<belbebex.wpos.App.DAL.CSPos.HistLSPosLog>();
                            System.Collections.Generic.List<belbebex.wpos.App.DTO.Entity.PosLs.HistLSPosLogEntity> tmpHistlog = new List<belbebex.wpos.App.DTO.Entity.PosLs.HistLSPosLogEntity>();
                            foreach (belbebex.wpos.App.DAL.CSPos.HistLSPosLog tm in histlsPosLog)
                            {
                                belbebex.wpos.App.DTO.Entity.PosLs.HistLSPosLogEntity tmp = new belbebex.wpos.App.DTO.Entity.PosLs.HistLSPosLogEntity();
                                tmp.DesOperation = tm.DesOperation;
                                tmp.Id = tm.ID;
                                // IsUpSend is copied as stored, which the query limited to "0".
                                tmp.IsUpSend = tm.IsUpSend;
                                tmp.OrganId = tm.OrganID;
                                tmp.PosId = tm.POSID;
                                tmp.SDateTime = tm.sDateTime;
                                tmp.StoreId = tm.StoreID;
                                tmp.UploadTime = CurrDateTime;
                                tmp.UserId = tm.UserID;

                                tmpHistlog.Add(tmp);
                            }
                            // An empty table gives an empty list and a true result.
                            myhistLsLog = tmpHistlog;
                            return true;
                            #endregion
                        }
                        finally
                        {
                            dbBI.Connection.Close();
                            dbBI.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WXLog.Error("生成操作日志失败", ex);
                return false;
            }
        }

        //成功上传后，移除已经上传成功的历史流水记录
        public bool HistLsLogDel(System.Collections.Generic.List<belbebex.wpos.App.DTO.Entity.PosLs.HistLSPosLogEntity> myhistLsLog)
        {
            // HistLsLogDel expects the entries produced by HistLsLog and removes the matching rows
            // instead of marking them.
            System.Data.IDbConnection connection = ReadAllOpt.GetConnectionNew(0);
            belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection);
            try
            {

                // Opening inside the outer try lets the finally release the context and connection
                // even when the open fails.
                if (dbBI.Connection.State == ConnectionState.Closed)
                {
                    dbBI.Connection.Open();
                }
                try
                {
                    dbBI.Transaction = dbBI.Connection.BeginTransaction();

                    // Only rows still at IsUpSend "0" are candidates, so a row that has changed
                    // since HistLsLog read it is not deleted.
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLSPosLog> histlsPosLog = (from o in dbBI.HistLSPosLog
                                                                                         where o.IsUpSend == "0"
                                                                                         select o).ToList<belbebex.wpos.App.DAL.CSPos.HistLSPosLog>();
                    // Each stored row is checked against the whole given list, so the cost grows
                    // with the product of the two sizes.
                    System.Collections.Generic.List<belbebex.wpos.App.DAL.CSPos.HistLSPosLog> tmpObj = histlsPosLog.FindAll(p => myhistLsLog.Exists(pp => pp.Id == p.ID)).ToList();

                    // Uploaded log rows are deleted. Unlike receipts, they are not kept with a
                    // sent mark.
                    dbBI.HistLSPosLog.DeleteAllOnSubmit(tmpObj);
                    // SubmitChanges inside the transaction issues every delete. The commit on the
                    // next line makes them permanent together.
                    dbBI.SubmitChanges();
                    dbBI.Transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure, no row is deleted, and the same entries can be read and sent
                    // again by HistLsLog.
                    dbBI.Transaction.Rollback();
                    WXLog.Error("修改本地数据非交易流水上传标志", ex);
                    return false;
                }
                finally
                {
                    // The transaction reference is cleared after either the commit or the
                    // rollback.
                    dbBI.Transaction = null;
                }
            }
            finally
            {
                // The connection is closed and released even when beginning the transaction
                // failed.
                dbBI.Connection.Close();
                dbBI.Dispose();
                connection.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Returns at most 10 sales that have never been synced (lastsyncat null), oldest first. It
        /// returns an empty list when the query fails.
        /// </summary>
        public List<belbebex.wpos.App.DAL.CSPos.PosSale> GetPosSalesNotUpload(DateTime time)
        {
            // The list starts empty, so a failed query returns an empty list rather than null or
            // an exception.
            List<belbebex.wpos.App.DAL.CSPos.PosSale> listPosSales = new List<belbebex.wpos.App.DAL.CSPos.PosSale>();
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        try
                        {
                            // Only sales created more than one minute before time are taken. A
                            // sale created in the last minute waits for a later call.
                            DateTime month = time.AddMinutes(-1);

                            // The ordering and Take(10) run in the database, so the ten oldest
                            // eligible sales are returned in creation order.
                            var PosSales = (from oo in dbBI.PosSale
                                            where oo.lastsyncat == null && oo.createat < month
                                            orderby oo.createat
                                            select oo).Take(10);

                            // ToList runs the query while the connection is still open. The
                            // finally below closes it only afterwards.
                            listPosSales =PosSales.ToList();

                        }
                        catch (Exception ex)
                        {
                            // The full exception text is logged, and the method still returns
                            // whatever listPosSales holds, which is the empty list.
                            WXLog.Error("自动上传，当前获取未上传流水;出现问题原因：" + ex.ToString());
                            // No transaction is started in this method, so this rollback runs only
                            // when the context already carries one.
                            if (dbBI.Transaction != null)
                            {
                                dbBI.Transaction.Rollback();
                            }
                        }
                    }
                    finally
                    {
                        // The transaction reference is cleared and the connection closed before
                        // the using blocks also dispose them.
                        dbBI.Transaction = null;
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
            return listPosSales;
        }

        /// <summary>
        /// Counts the sales that have never been synced. The cut-off here is one minute after time,
        /// so this count can include sales that GetPosSalesNotUpload still leaves out.
        /// </summary>
        public int GetPosSalesNotUploadCount(DateTime time)
        {
            // Uses its own connection, separate from the one GetPosSalesNotUpload opens.
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        // The variable named month holds time plus one minute. Sales created
                        // before that count, including ones from the last minute that the upload
                        // query skips.
                        DateTime month = time.AddMinutes(1);
                        IOrderedQueryable<belbebex.wpos.App.DAL.CSPos.PosSale> PosSales = from oo in dbBI.PosSale
                                                              where oo.lastsyncat == null && oo.createat < month
                                                              orderby oo.createat descending
                                                              select oo;

                        // When there are no rows, 0 is returned without loading the list.
                        if (PosSales.FirstOrDefault() == null) { return 0; }
                        else
                        {
                            // The matching rows are loaded and counted in memory, not counted by
                            // the database.
                            return PosSales.ToList().Count();
                        }
                    }
                    finally
                    {
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 根据销售流水ID获取销售明细
        /// </summary>
        private List<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> GetPosOrderDetails(string ID)
        {
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        // Details are selected by their saleid column matching the sale's id.
                        IQueryable<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> posSaleDetails = (from oo in dbBI.PosSaleDetail
                                                                                                where oo.saleid == ID
                                                                                                select oo);

                        // The rows are read into a list before the finally closes the connection.
                        // An unknown ID gives an empty list.
                        return posSaleDetails.ToList();
                    }
                    finally
                    {
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 根据ID获取销售明细付款记录
        /// </summary>
        private List<belbebex.wpos.App.DAL.CSPos.PosSalePayment> GetPosSalePayments(string ID)
        {
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        // Payments link to the sale through possaleid, a different column name
                        // from the saleid used by details.
                        IQueryable<belbebex.wpos.App.DAL.CSPos.PosSalePayment> posSalePayments = (from oo in dbBI.PosSalePayment
                                                                                                  where oo.possaleid == ID
                                                                                                  select oo);

                        // Read into a list before the connection closes. A sale with no payments
                        // gives an empty list.
                        return posSalePayments.ToList();
                    }
                    finally
                    {
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 根据ID获取当时的账户登录信息
        /// </summary>
        public PosRegister GetPosRegister()
        {
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        // The two PosOpt rows with Ftype "1" supply the client values. A missing
                        // option gives null, which the string concatenation below turns into empty
                        // text.
                        var clientid = dbBI.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Id").Select(k => k.OptValue).FirstOrDefault();
                        var clientsecret = dbBI.PosOpt.Where(k => k.Ftype == "1" && k.OptName == "Client_Secret").Select(k => k.OptValue).FirstOrDefault();
                        // The values are placed into a JSON text and parsed back, which yields a
                        // PosRegister with client_id and client_secret filled.
                        string json = "{\"client_id\":\"" + clientid + "\",\"client_secret\":\"" + clientsecret + "\"}";
                        var posRegister = PosApi.JsonToObject<PosRegister>(json);

                        // The result is stored in the static TakenInfo.PosRegisterEd as well as
                        // returned, so that field is refreshed on every call.
                        TakenInfo.PosRegisterEd = posRegister;
                        return posRegister;
                    }
                    finally
                    {
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public bool UploadFile()
        {
            /* 
             2020-05-26，增加覆盖逻辑，将日志文件覆盖而非创建新的文件格式（正常上传过程）
             */


            bool result = true;
            // A call made while an upload is already running returns true without uploading
            // anything.
            if (!isupdate)
            {
                // The flag is set before the try, so the finally always clears it, even when a
                // copy or upload throws.
                isupdate = true;
                WXLog.Debug("isupdate:    TRUE");
                try
                {
                // One WebClient instance is reused for every upload in this run.
                WebClient wc = new WebClient();
                string uploadpath = string.Empty;

                // The same query string, with tenant, branch and terminal code, is appended to
                // PosLogUrl for every file sent in this run.
                uploadpath += "?acn=console";
                uploadpath += "&tenantId=" + CurrUserLogin.PosTenantId;
                uploadpath += "&branchId=" + CurrUserLogin.BranchId;
                uploadpath += "&posCode=" + CurrUserLogin.PosCode;

                // Only the files directly in the log folder are copied. Subfolders such as
                // screenImage are handled separately below.
                string dir = SystemFilePath.DirLog;

                // Zipping and deleting work on copies in this folder. The files in the log folder
                // itself are never deleted here.
                string tempdir = dir+ "Tem";


                // The temp folder persists between runs. Copies left there by earlier failed
                // uploads are picked up again.
                if (!Directory.Exists(tempdir))
                {
                    Directory.CreateDirectory(tempdir);
                }

                DirectoryInfo dirinfo = new DirectoryInfo(dir);
                // Every file in the log folder is copied on each run, so an unchanged log is sent
                // again on every call.
                foreach (FileInfo file in dirinfo.GetFiles())
                {
                    // Overwrites any earlier copy. A copy whose upload failed last time is
                    // therefore refreshed, not duplicated.
                    file.CopyTo(tempdir + "\\" + file.Name, true);
                }

                DirectoryInfo tempdirinfo = new DirectoryInfo(tempdir);

                int f = tempdirinfo.GetFiles().Count();
                int t = 0;
                // Each temp copy is zipped and sent on its own. A failure on one file sets result
                // to false, but the loop goes on to the next file.
                foreach (FileInfo file in tempdirinfo.GetFiles())
                {
                    try
                    {
                        //先压缩目标文件
                        string apath = "";

                        try
                        {
                            // A zip failure is swallowed here. The empty path then leads to the
                            // "zip error" log line below.
                            apath = CreateZipFile.ZipFile(tempdir, file.Name, null);
                        }
                        catch (Exception)
                        {
                        }


                        // An empty path means zipping failed, and the temp copy stays for the next
                        // run.
                        if (!string.IsNullOrEmpty(apath))
                        {

                            // The upload is attempted only when the zip file actually exists on
                            // disk.
                            if (File.Exists(apath))
                            {

                                // WebClient.UploadFile posts the file to the log URL and returns
                                // the raw response body.
                                byte[] bytes = wc.UploadFile(PosServiceConfig.PosLogUrl + uploadpath, apath);
                                string revinf = System.Text.Encoding.UTF8.GetString(bytes);
                                WXLog.Debug("上传日志文件：" + file.FullName + "返回信息" + revinf);
                                // The reply must be JSON with a Result field. A reply that cannot
                                // be parsed throws, and the per-file catch sets result to false.
                                var reply = PosApi.JsonToJobject(revinf);
                                // Only a reply whose Result is "SUCCESS" removes the zip and the
                                // temp copy. Otherwise both stay and are tried again on the next
                                // run.
                                if ((string)reply["Result"] == "SUCCESS")
                                {
                                    try
                                    {
                                        // The zip is removed first, then the temp copy. A failure
                                        // in either is logged but does not set result to false.
                                        File.Delete(apath);
                                        if (File.Exists(tempdir + "\\" + file.Name))
                                        {
                                            File.Delete(tempdir + "\\" + file.Name);//新增覆盖原文件-抛弃全新生成文件的方式
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        WXLog.Error("文件操作错误", ex);
                                    }
                                }

                            }
                        }
                        else
                        {
                            // The temp copy stays in place, so the zip is attempted again on the
                            // next run.
                            WXLog.Debug("日志压缩出错");
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any error in zipping, upload or parsing for this file marks the whole
                        // run as not fully successful.
                        WXLog.Error("上传日志等文件过程中发生异常，异常信息" + ex.ToString());
                        result = false;
                    }
                    t++;
                }
                // Screenshots are sent as they are, without zipping.
                dir = SystemFilePath.DirLog + "\\screenImage\\";
                // The screenshot step is skipped when the folder does not exist.
                if (Directory.Exists(dir))
                {
                    DirectoryInfo dscreenImage = new DirectoryInfo(dir);
                    foreach (FileInfo file in dscreenImage.GetFiles())
                    {
                        try
                        {
                            // Each screenshot is posted directly with the same query string as the
                            // logs.
                            byte[] bytes = wc.UploadFile(PosServiceConfig.PosLogUrl + uploadpath, file.FullName);
                            string revinf = System.Text.Encoding.UTF8.GetString(bytes);
                            WXLog.Debug("上传日志文件：" + file.FullName + "返回信息" + revinf);
                            var reply = PosApi.JsonToJobject(revinf);
                            // Only a SUCCESS reply moves the file. Otherwise it stays and is sent
                            // again next run.
                            if ((string)reply["Result"] == "SUCCESS")
                            {
                                try
                                {
                                    // The backup folder is created on first use inside the
                                    // screenshot folder. Because GetFiles lists only top-level
                                    // files, backed-up files are not sent again.
                                    if (!Directory.Exists(dir + "\\backup\\"))
                                    {
                                        Directory.CreateDirectory(dir + "\\backup\\");
                                    }
                                    // A successful upload moves the file into backup, so it is not
                                    // sent again. The move fails and is logged when backup already
                                    // holds a file of the same name.
                                    File.Move(file.FullName, dir + "\\backup\\" + file.Name);
                                }
                                catch (Exception ex)
                                {
                                    WXLog.Error("文件操作错误", ex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one screenshot sets result to false but does not stop
                            // the remaining files.
                            WXLog.Error("上传日志等文件过程中发生异常，异常信息" + ex.ToString());
                            result = false;
                        }
                    }
                }

                //上传本地原数据库文件
                string sourceDB = SystemFilePath.DirBin + "\\Database\\BasicInfor.db";
                // The main database is copied to a temporary file next to it. The copy happens
                // before the try, so a copy failure propagates out of UploadFile after the finally
                // clears isupdate.
                string pathTempDB = SystemFilePath.DirBin + "\\Database\\BasicInforTempForUpload.db";
                // The upload reads a copy, not the database file in use. The copy is removed in
                // the finally block whether the upload works or not. The reply is only logged, not
                // checked.
                File.Copy(sourceDB, pathTempDB, true); 

                // Any upload error here only sets result to false. The temp copy is removed in the
                // finally.
                try
                {

                    byte[] bytes = wc.UploadFile(PosServiceConfig.PosLogUrl + uploadpath,
                    pathTempDB);

                    string revinf = System.Text.Encoding.UTF8.GetString(bytes);
                    // The database upload's reply is logged but not parsed or checked for SUCCESS.
                    WXLog.Debug("上传数据库文件：" + sourceDB + "返回信息" + revinf);
                }
                catch (Exception ex)
                {
                    WXLog.Error("上传日志等文件过程中发生异常，异常信息" + ex.ToString());
                    result = false;
                }
                finally
                {
                    // The temp database copy is removed whether the upload worked or not.
                    if (File.Exists(pathTempDB))
                    {
                        File.Delete(pathTempDB);
                    }
                }

                // The second database gets the same copy, upload and delete steps, and its copy is
                // also made outside the try.
                string OrdersourceDB = SystemFilePath.DirBin + "\\Database\\BasicInforForOrder.db";
                string OrdpathTempDB = SystemFilePath.DirBin + "\\Database\\BasicInforForOrderTempForUpload.db";
                // The order database is handled the same way: copy, upload, then delete the copy.
                File.Copy(OrdersourceDB, OrdpathTempDB, true);

                try
                {
                    byte[] bytesOrd = wc.UploadFile(PosServiceConfig.PosLogUrl + uploadpath,
                    OrdpathTempDB);

                    string revordinf = System.Text.Encoding.UTF8.GetString(bytesOrd);
                    // As with the main database, the reply text is only logged.
                    WXLog.Debug("上传小程序数据库文件：" + OrdersourceDB + "返回信息" + revordinf);

                }
                catch (Exception ex)
                {
                    WXLog.Error("上传日志等文件过程中发生异常，异常信息" + ex.ToString());
                    result = false;
                }
                finally
                {
                    // The temp order-database copy is deleted even when the upload threw.
                    if (File.Exists(OrdpathTempDB))
                    {
                        File.Delete(OrdpathTempDB);
                    }
                }
                }
                finally
                {
                // Clearing the flag here lets the next call run a full upload again.
                isupdate = false;
                WXLog.Debug("isupdate:    FALSE");
                }
            }

            // True means no step threw. A reply other than SUCCESS does not make it false, and a
            // call skipped by the guard also returns true.
            return result;
        }

        /// <summary>
        /// 上传销售流水
        /// </summary>
        public void UploadSale()
        {
            WXLog.Debug("上传流水方法进入");
            // When ReadAllOpt is already set, nothing is initialised, and the method relies on the
            // state from the earlier login.
            if (CurrUserLogin.CurrReadAllOpt == null)
            {
                // Sets up the shared login state before ReadAllOpt is created, for when the method
                // runs before any login.
                CurrUserLogin.GetInstance();
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            }

            // Refreshes TakenInfo.PosRegisterEd before any sale is posted. The credentials come
            // from the local PosOpt table.
            PosRegister clientinfo = GetPosRegister();
            WXLog.Info("链接信息：" + PosApi.ObjectToJson(clientinfo));
            //获取未上传的流水数据
            WXLog.Info("开始查询未上传的流水数据");
            // At most ten sales are handled per call. The rest wait for later calls.
            List<belbebex.wpos.App.DAL.CSPos.PosSale> list = GetPosSalesNotUpload(CurrentDateTime.Now);

            // With no pending sales, the method returns without contacting the service.
            if (list.Count > 0)
            {
                WXLog.Info("本次需要同步的数据有" + list.Count + "条");
                // Each sale is sent in its own request. An exception for one is logged and the
                // loop moves on to the next.
                foreach (belbebex.wpos.App.DAL.CSPos.PosSale item in list)
                {
                    PosSale.PosSaleS posSaleS = new PosSale.PosSaleS();
                    List<PosSale.SalesTableS> listsalestables = new List<PosSale.SalesTableS>();
                    // The header is converted once, and its saleCode is reused on every detail
                    // line below.
                    var saletables = PosConvert.NewSalesTableS(item);
                    listsalestables.Add(saletables);
                    posSaleS.Sale = listsalestables;

                    // Details are read with a separate connection for each sale.
                    List<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> listPosOrderDetails = GetPosOrderDetails(item.id);

                    List<PosSale.SaleDetailTableS> listsaleDetailS = new List<PosSale.SaleDetailTableS>();
                    if (listPosOrderDetails.Count > 0)
                    {
                        // l is a one-based line counter passed to the converter, so the first
                        // detail is numbered 1.
                        int l = 0;
                        foreach (belbebex.wpos.App.DAL.CSPos.PosSaleDetail detail in listPosOrderDetails)
                        {
                            l++;
                            var saledetail = PosConvert.NewSaleDetial(detail, l, false, false);
                            // For a package parent (ispackage with no parent), the spec amount is
                            // the sum of flavorprice over its children with the same
                            // DetailLocalCode. Any other line uses its own flavorprice. For
                            // example, children at 2 and 3 give a parent specAmount of 5.
                            saledetail.specAmount = (detail.ispackage == true && detail.parentpackagid == null)
                                ? Convert.ToDecimal(listPosOrderDetails.FindAll(p => p.ispackage == true && p.parentpackagid == detail.packageid && p.DetailLocalCode == detail.DetailLocalCode).Sum(p => p.flavorprice))
                                : Convert.ToDecimal(detail.flavorprice);
                          
                            // For example, primeSaleprice 20, quantity 2 and specAmount 5 give 20
                            // × 2 + 5 = 45.
                            saledetail.totalAmount = (detail.primeSaleprice * detail.quantity) + saledetail.specAmount;

                            //合计金额需要调整为本段代码加后面的规格金额

                            saledetail.receivedAmount = saledetail.receivedAmount;
                            // discountAmount is taken from the stored discountamount, and a null
                            // becomes 0.
                            saledetail.discountAmount = Convert.ToDecimal(detail.discountamount);
                            //2020-11-9 附加商品实收金额与实际数量相乘，总结金额按照实际数量相乘
                            if (detail.goodsid > 0 && detail.packageid > 0)
                            {
                                //分辨是畘附加商品
                                saledetail.salePriceActual = detail.packagerealprice;
                                // For an add-on line (goodsid and packageid both above 0), the
                                // stored actual price and totalamount replace the values computed
                                // above.
                                saledetail.totalAmount = detail.totalamount;

                                // The parent is the package line whose packageid equals this
                                // line's parentpackagid, with the same DetailLocalCode.
                                var parentLine = listPosOrderDetails.Where(p =>
                                p.ispackage == true && p.packageid == detail.parentpackagid && p.DetailLocalCode == detail.DetailLocalCode)
                                    .FirstOrDefault();
                                if (parentLine != null)
                                {
                                    // The add-on quantity is scaled by the parent's quantity. For
                                    // example, an add-on quantity of 1 under a parent quantity of
                                    // 3 is sent as 3.
                                    saledetail.quantity = saledetail.quantity * parentLine.quantity;
                                }
                            }

                            // Every detail carries the sale code of its header so that the service
                            // can link them.
                            saledetail.saleCode = saletables.saleCode;
                            // Lines are added in stored order, matching the numbering given by l.
                            listsaleDetailS.Add(saledetail);
                        }
                    }

                    posSaleS.SaleDetail = listsaleDetailS;
                    // Payments are read with their own connection and processed into the request
                    // below.
                    List<belbebex.wpos.App.DAL.CSPos.PosSalePayment> listPosSalePayments = GetPosSalePayments(item.id);

                    List<PosSale.SalesAndPaymentTableS> listSalesAndPaymentTableS = new List<PosSale.SalesAndPaymentTableS>();
                    if (listPosSalePayments.Count > 0)
                    {
                        int l = 0;
                        //找到现金+现金找零的行
                        decimal changePayAmount = -999;
                        // Rows with payment code "0" carry the cash change. They are never sent
                        // themselves, only used to adjust "CSH" rows. The value -999 set just
                        // above means no such row exists.
                        var wtpay =listPosSalePayments.FindAll(g=>g.paymentcode=="0");
                        if (wtpay.FirstOrDefault() != null)
                        {
                            // All change rows are added together. For example, two rows of -5 and
                            // -3 give -8.
                            changePayAmount = wtpay.Sum(p => p.amount);
                        }

                        foreach (belbebex.wpos.App.DAL.CSPos.PosSalePayment payment in listPosSalePayments)
                        {
                            // Change rows are skipped here, so the request contains only real
                            // payment rows.
                            if (payment.paymentcode != "0")
                            {
                                PosSale.SalesAndPaymentTableS salesAndPaymenttables = PosConvert.NewSalesAndPaymentTableS(payment);
                                // createAt uses the sale's payat, not a time stored on the payment
                                // row.
                                salesAndPaymenttables.createAt = Convert.ToDateTime(item.payat).ToString("yyyy-MM-dd HH:mm:ss");
                                // The cashier of the sale is repeated on every payment row.
                                salesAndPaymenttables.cashier = item.cashier;
                                // A null vipid converts to 0.
                                salesAndPaymenttables.vipId = Convert.ToInt32(item.vipid);
                                // Every payment row is sent with salePaymentCode 1.
                                salesAndPaymenttables.salePaymentCode = 1;

                                if (payment.isrefund != null)
                                {
                                    // A payment counts as a refund when either the sale or the
                                    // payment is flagged. A null payment flag gives 0 even on a
                                    // refunded sale.
                                    salesAndPaymenttables.isRefund = (item.isrefund == true || payment.isrefund.Value) ? 1 : 0;
                                }
                                else
                                {
                                    // A null payment refund flag gives 0 without looking at the
                                    // sale's own flag.
                                    salesAndPaymenttables.isRefund = 0;
                                }

                                // Only "CSH" rows absorb the change. Other payment codes pass
                                // through unchanged.
                                if (payment.paymentcode == "CSH")
                                {
                                    // A change total of exactly 0, or no change row at all, leaves
                                    // the cash row as the converter built it.
                                    if (changePayAmount != 0 && changePayAmount != -999)
                                    {

                                        // Example: CSH 100 with change -20 gives 100 > 20, so 80
                                        // is sent and the change is used up. With CSH 10 and
                                        // change -20, the change becomes -10 and this row sends 0;
                                        // on a refund it sends -10 instead. A later CSH row
                                        // absorbs whatever is left.
                                        if (salesAndPaymenttables.amount > Math.Abs(changePayAmount))
                                        {
                                            salesAndPaymenttables.payTotal = salesAndPaymenttables.amount + changePayAmount;
                                            salesAndPaymenttables.amount = salesAndPaymenttables.amount + changePayAmount;
                                            // Setting the change to 0 makes the guard above skip
                                            // every later "CSH" row.
                                            changePayAmount = 0;
                                        }
                                        else
                                        {
                                            // The change is reduced by this row's amount. For
                                            // example, -20 plus 10 leaves -10 for later rows.
                                            changePayAmount += salesAndPaymenttables.amount;

                                            salesAndPaymenttables.payTotal = 0;
                                            salesAndPaymenttables.amount = 0;

                                            if (salesAndPaymenttables.isRefund == 1)
                                            {
                                                // On a refund, the remaining change itself is sent
                                                // as this row's amount and pay total.
                                                salesAndPaymenttables.payTotal = changePayAmount;
                                                salesAndPaymenttables.amount = changePayAmount;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-cash payments send their amount as the pay total. CSH
                                    // rows keep whatever pay total the converter set when no
                                    // change row exists.
                                    salesAndPaymenttables.payTotal = salesAndPaymenttables.amount;
                                }


                                // Only non-change rows reach the list. l counts them but is not
                                // sent.
                                listSalesAndPaymentTableS.Add(salesAndPaymenttables);
                                l++;
                            }

                        }
                    }

                    posSaleS.SalePayment = listSalesAndPaymentTableS;
                    try
                    {
                        // The whole sale, details and payments are serialised into one JSON
                        // request.
                        string send = PosApi.ObjectToJson(posSaleS);

                        // The reply string is parsed as JSON on the next line. A network or parse
                        // failure is caught below.
                        string retjson = PosApi.SaveJournalAccount(send);

                        var reply = PosApi.JsonToJobject(retjson);
                        // A missing Result field gives null, which fails this check and leaves the
                        // sale unsynced.
                        if ("SUCCESS".Equals((string)reply["Result"]))
                        {
                            // Marking happens only after the service reports "SUCCESS". A failure
                            // while marking leaves the sale unsynced, so it is sent again next
                            // time.
                            UpdateSync(item.id);
                            // Logged only after UpdateSync returns. A failure inside UpdateSync is
                            // logged there, and this line still runs.
                            WXLog.Info("上传成功");
                        }
                        else
                        {
                            // The sale keeps lastsyncat null, so GetPosSalesNotUpload returns it
                            // again on a later call.
                            WXLog.Info("上传失败");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and the loop continues with the next sale. This
                        // sale stays unsynced.
                        WXLog.Error("上传发生异常。", ex);
                    }
                }
            }
        }

        /// <summary>
        /// 更改已经上传的标志位
        /// </summary>
        private void UpdateSync(string idNew)
        {
            // Uses a connection separate from the upload queries, so stamping happens in its own
            // transaction.
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        // The transaction covers the header and detail stamps. The commit happens
                        // only after SubmitChanges writes both.
                        dbBI.Transaction = dbBI.Connection.BeginTransaction();
                        belbebex.wpos.App.DAL.CSPos.PosSale posSale = (from oo in dbBI.PosSale
                                           where oo.id == idNew
                                           select oo).FirstOrDefault();
                        // An unknown id writes nothing, and the transaction is left uncommitted
                        // when the context is disposed.
                        if (posSale != null)
                        {
                            // Setting lastsyncat removes the sale from the lastsyncat == null
                            // queries used for uploading and counting.
                            posSale.lastsyncat = CurrentDateTime.Now;
                            // Detail lines are stamped too, while payment rows are left unchanged.
                            List<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> listposSaleDetails = (from oo in dbBI.PosSaleDetail
                                                                      where oo.saleid == idNew
                                                                      select oo).ToList<belbebex.wpos.App.DAL.CSPos.PosSaleDetail>();

                            if (listposSaleDetails.Count > 0)
                            {
                                foreach (belbebex.wpos.App.DAL.CSPos.PosSaleDetail item in listposSaleDetails)
                                {
                                    // CurrentDateTime.Now is read separately for each row, so the
                                    // stamps may differ slightly from the header's.
                                    item.lastsyncat = CurrentDateTime.Now;
                                }
                            }

                            // ContinueOnConflict makes SubmitChanges try every changed row before
                            // it reports any conflicts. An error still rolls the whole transaction
                            // back.
                            dbBI.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                            // Commit runs only when SubmitChanges finished without throwing.
                            dbBI.Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message records that the server already accepted this sale. The
                        // rollback leaves it unsynced, so it is posted again on a later call.
                        WXLog.Error("自动上传成功后，更改标记时出现问题【当前："+ idNew + "已自动上传但本地标记更改时发生问题】;问题原因："+ ex.ToString());
                        dbBI.Transaction.Rollback();
                    }
                    finally
                    {
                        // Clears the transaction reference before disposing the context. The using
                        // block then disposes the connection.
                        dbBI.Transaction = null;
                        dbBI.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 根据流水号获取流水信息
        /// </summary>
        private belbebex.wpos.App.DAL.CSPos.PosSale GetPosSaleById(string idNew)
        {
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        IQueryable<belbebex.wpos.App.DAL.CSPos.PosSale> posSale = from oo in dbBI.PosSale
                                                      where oo.id == idNew
                                                      select oo;
                        // Returns the first matching sale, or null when no sale has this id.
                        if (posSale.ToList().Any())
                        {
                            return posSale.ToList().First();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    finally
                    {
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 根据流水获取交易明细
        /// </summary>
        private List<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> GetDetailsBySaleId(string idNew)
        {
            using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
            {
                using (belbebex.wpos.App.DAL.CSPos.BasicInfor dbBI = new belbebex.wpos.App.DAL.CSPos.BasicInfor(connection))
                {
                    if (dbBI.Connection.State == ConnectionState.Closed)
                    {
                        dbBI.Connection.Open();
                    }
                    try
                    {
                        // Reads the details by saleid, like GetPosOrderDetails, and returns them
                        // as a list before the connection closes.
                        IQueryable<belbebex.wpos.App.DAL.CSPos.PosSaleDetail> tmp = from oo in dbBI.PosSaleDetail
                                                        where oo.saleid == idNew
                                                        select oo;

                        return tmp.ToList<belbebex.wpos.App.DAL.CSPos.PosSaleDetail>();
                    }
                    finally
                    {
                        dbBI.Connection.Close();
                        dbBI.Dispose();
                        connection.Dispose();
                    }
                }
            }
        }
    }
}
