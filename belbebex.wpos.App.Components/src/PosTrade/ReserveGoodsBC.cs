/*
 * Records a reservation as a full sale in one database transaction. It writes a sale header and
 * one line per cart item into two parallel table pairs, plus one payment row and one order row
 * with the customer's contact data. ReserveGoodsWrite first recalculates totals on the shared
 * current-sale state in CurrUserLogin. It then gets the next daily order number from
 * MaxHistLsOrderRNo, which uses its own connection and runs before the write transaction starts.
 * Every method gets a connection through ReadAllOpt.GetConnectionNew(0), wraps it in BasicInfor,
 * and closes and disposes both in finally; BackLsNo builds the next sale number for today from the
 * POS code and the highest stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using System.Data;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// Keeps no fields of its own; every value comes from the parameters or from the static
    /// CurrUserLogin state of the sale in progress.
    /// </summary>
    public class ReserveGoodsBC
    {
        //写预约流水
        public bool ReserveGoodsWrite(string UserCode,string UserName,string Address,string Tel,string Memo,string Total,out string message,out string orderno)
        {
            //这种写法是在wpos中锁定了连接的，这种连接不能重复打开，只能用这个连接打开查询对像
            IDbConnection iDbConnection = ReadAllOpt.GetConnectionNew(0);
            // BasicInfor exposes the tables; rows added with InsertOnSubmit are only queued and
            // reach the database when SubmitChanges runs.
            BasicInfor infor = new BasicInfor(iDbConnection);
            // Open is only called on a closed connection, so one that is already open is never
            // opened a second time.
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // Runs before any total is copied from CurrSaleTradeInfo, so the header and
                // summary get the recalculated figures.
                PosPayOut.Controller.PayOutNewController.CalTotal(true, CurrUserLogin.CurrRetailProdInfo, true);
                // A Total string that is not a number makes Convert throw; the outer catch then
                // returns false with the "操作异常" message.
                CurrUserLogin.CurrSaleTradeInfo.TotalPay = Convert.ToDecimal(Total);
                //最大预约流水号
                int RNo = MaxHistLsOrderRNo(out message);//预约流水明细编号
                string saleTime = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string RLsID = Guid.NewGuid().ToString();
                // The early return needs no message of its own and still passes through the outer
                // finally, which closes the connection.
                if (RNo == -1)
                {
                    orderno = "";
                    return false;
                }
                if (infor.Connection.State == ConnectionState.Closed)
                {
                    infor.Connection.Open();
                }
                try
                {
                    // The transaction is set on the context so that SubmitChanges writes all five
                    // tables inside it; they are committed or rolled back together.
                    infor.Transaction = infor.Connection.BeginTransaction();
                    HistLsSum sum = new HistLsSum();
                    // RLsID is the key of both PosSale and HistLsSum and the link for every
                    // detail, payment and order row. tableopenat and checkoutat get
                    // default(DateTime), which is DateTime.MinValue.
                    PosSale sale = new PosSale()
                    {
                        id=RLsID,
                        salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo,
                        salemode = 0,
                        tableid = 0,
                        poscode = CurrUserLogin.PosCode.ToString(),
                        totalamount = CurrUserLogin.CurrSaleTradeInfo.Total,
                        discountamount = CurrUserLogin.CurrSaleTradeInfo.DscTotal,
                        giveamount = 0,
                        truncamount = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal,
                        isfreeofcharge = false,
                        changeamount = CurrUserLogin.CurrSaleTradeInfo.Change,
                        servicefee=0,
                        receivedamount = CurrUserLogin.CurrSaleTradeInfo.TotalPay,
                        orderattendant = 1,
                        serviceattendant = 1,
                        tableopenat = new DateTime(),
                        openattendant = 1,
                        cashier = CurrUserLogin.CurrentUserRight.CashierID,
                        checkoutat = new DateTime(),
                        promotionid = 1,
                        isrefund = false,
                        orderstatus = (int)SaleOrderStatus.Fulfilled,
                    };
                    infor.PosSale.InsertOnSubmit(sale);

                    sum.ID = RLsID;
                    // int.Parse throws on a non-numeric PosCode; that happens inside the
                    // transaction block, so it is rolled back.
                    sum.POSID = int.Parse(CurrUserLogin.PosCode);
                    sum.OrganID = CurrUserLogin.OragId;
                    sum.LsNo = CurrUserLogin.CurrSaleTradeInfo.LsNo;
                    sum.sDateTime = saleTime;
                    // The summary is stored with flag "A" whatever the current trade flag is; only
                    // the detail rows use the mapping below.
                    sum.TradeFlag = "A";
                    sum.CashierID = CurrUserLogin.CurrentUserRight.CashierID;
                    sum.DscTotal = CurrUserLogin.CurrSaleTradeInfo.DscTotal;
                    sum.Total = CurrUserLogin.CurrSaleTradeInfo.Total;
                    sum.TotalPay = CurrUserLogin.CurrSaleTradeInfo.TotalPay;
                    sum.Change = CurrUserLogin.CurrSaleTradeInfo.Change;
                    sum.CustType = CurrUserLogin.CurrSaleTradeInfo.CustType;
                    // A VipID of 0 means no member, so the column is left null.
                    if (CurrUserLogin.CurrSaleTradeInfo.VipID == 0)
                        sum.VipID = null;
                    else
                        sum.VipID = CurrUserLogin.CurrSaleTradeInfo.VipID;
                    sum.InvCode = "";
                    sum.TradeMemo = Memo;
                    sum.IsUpSend = "0";
                    sum.TranDscTotal = CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                    sum.UploadTime = "";
                    infor.HistLsSum.InsertOnSubmit(sum);

                    // Each cart item yields exactly one PosSaleDetail and one HistLsDetail.
                    foreach (var item in CurrUserLogin.CurrRetailProdInfo)
                    {
                        HistLsDetail detail = new HistLsDetail();
                        PosSaleDetail psd=new PosSaleDetail();
                        psd.saleid = RLsID;
                        // A package stores its id in packageid and 0 in goodsid; an ordinary item
                        // does the reverse.
                        if (item.IsPackage)
                        {
                            psd.packageid = item.GoodsId;
                            psd.goodsid = 0;
                            psd.ispackage = true;
                        }
                        else
                        {
                             psd.packageid = 0;
                            psd.goodsid = item.GoodsId;
                            psd.ispackage = false;
                        }
                        psd.promotionid = item.PromotionId;
                        psd.quantity = item.Quantity;
                        psd.saleprice = item.SalePrice;
                        psd.salepriceactual = item.SalePrice;
                        psd.totalamount = item.Total;
                        psd.isfreeofcharge = item.IsFree;
                        infor.PosSaleDetail.InsertOnSubmit(psd);

                        detail.ID = Guid.NewGuid().ToString(); 
                        detail.POSID = int.Parse(CurrUserLogin.PosCode);
                        detail.OrganID = CurrUserLogin.OragId;
                        detail.LsID = RLsID;
                        // Current flag "C" gives "C", while "T" and "R" both give "A". Any other
                        // current flag falls back to the item's own flag, so trade "T" with item
                        // flag "C" stores "A".
                        if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "C")
                               detail.TradeFlag = "C";
                        else if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "T")
                               detail.TradeFlag = "A";
                        else if (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R")
                               detail.TradeFlag = "A";
                        else
                              detail.TradeFlag = item.TradeFlag;
                        detail.ProdID = item.GoodsId;
                        detail.BarCode = item.BarCode;
                        // ColorSize decides which attributes are kept: "1" keeps colour only, "2"
                        // keeps size only, "3" keeps both, and any other value keeps neither.
                        switch (item.ColorSize)
                        {
                            case "1":
                                detail.ColorID = item.ColorID;
                                detail.SizeID = null;
                                break;
                            case "2":
                                detail.ColorID = null;
                                detail.SizeID = item.SizeID;
                                break;
                            case "3":
                                detail.ColorID = item.ColorID;
                                detail.SizeID = item.SizeID;
                                break;
                            default:
                                detail.ColorID = null;
                                detail.SizeID = null;
                                break;
                        }
                        detail.ClsID = item.ClsID;
                        detail.Price = item.SalePrice;
                        detail.Amount = item.Quantity;
                        detail.DscTotal = item.DscTotal;
                        detail.Total = item.Total;
                        detail.DscFlag = item.DscFlag;
                        detail.TranDscTotal = item.AutoDsc;
                        detail.IsUpSend = "0";
                        detail.UploadTime = "";
                        detail.HandDscTotal = item.HandDscTotal;
                        // The hand user is dropped when the id is the -999 sentinel or there is no
                        // hand discount. For example, HandUserId 5 with HandDscTotal 0 is stored
                        // as null.
                        if (item.HandUserId == -999 || item.HandDscTotal.CompareTo(0.0M) == 0)
                            detail.HandUserID = null;
                        else
                            detail.HandUserID = item.HandUserId;
                        detail.MljTotal = item.MljTotal;
                        infor.HistLsDetail.InsertOnSubmit(detail);
                    }
                    // One cash-type row (PayType "0") carries the whole Total as both Amount and
                    // OldAmount; the payment is not split by tender.
                    HistLsPayDetail detailPay = new HistLsPayDetail();
                    detailPay.ID = Guid.NewGuid().ToString(); ;
                    detailPay.POSID = int.Parse(CurrUserLogin.PosCode);
                    detailPay.OrganID = CurrUserLogin.OragId;
                    detailPay.LsID = RLsID;
                    detailPay.PayType = "0";
                    detailPay.PayCode = "";
                    detailPay.VipId = null;
                    detailPay.Amount = Convert.ToDecimal(Total);
                    detailPay.OldAmount = Convert.ToDecimal(Total);
                    detailPay.IsUpSend = "0";
                    detailPay.UploadTime = "";
                    infor.HistLsPayDetail.InsertOnSubmit(detailPay);

                    // The order row ties the customer data and the daily RNo to the sale through
                    // LsID, starting with ProdStatus "0".
                    var roder = new HistLsOrder();
                    roder.ID =  Guid.NewGuid().ToString();
                    roder.RNo = RNo;
                    roder.LsID = RLsID;//流水ID
                    roder.MakeDate = saleTime; // 制单时间
                    roder.OrderCustCode = UserCode;
                    roder.OrderCUstName = UserName;
                    roder.Adr = Address;
                    roder.Telphone = Tel;
                    roder.Memo = Memo;
                    roder.Total = Convert.ToDecimal(Total); //预约总额
                    roder.ProdStatus = "0";
                    infor.HistLsOrder.InsertOnSubmit(roder);

                    // All queued inserts go out here; if any fails, the catch below rolls back
                    // every table.
                    infor.SubmitChanges();
                    infor.Transaction.Commit();
                    WXLog.Info("成功保存订单:" + RNo + "时间：" + sum.sDateTime);
                    // The caller gets the daily order number RNo, not the sale number LsNo.
                    orderno = RNo.ToString();
                    return true;
                }
                catch (Exception ex)
                {
                    // message receives the raw exception text without a prefix, unlike the outer
                    // catch.
                    infor.Transaction.Rollback();
                    WXLog.Error("写入流失失败错误原因。", ex);
                    message = ex.Message;
                    orderno = "";
                    return false;
                }
                finally
                {
                    // Clears the transaction from the context before the outer finally disposes
                    // it.
                    infor.Transaction = null;
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction block, such as the total recalculation
                // or parsing Total.
                message = "操作异常:" + ex.Message;
                orderno = "";
                WXLog.Error("操作异常", ex);
                return false;
            }
            finally
            {
                // Runs on every return path, including the early return when RNo is -1.
                infor.Connection.Close();
                infor.Dispose();
                if(iDbConnection!=null)iDbConnection.Dispose();
            }

        }

        /// <summary>
        /// 当前最大编号
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private int MaxHistLsOrderRNo(out string message)
        {
            //这种写法是在wpos中锁定了连接的，这种连接不能重复打开，只能用这个连接打开查询对像
            IDbConnection iDbConnection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor infor = new BasicInfor(iDbConnection);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try
            {
                // Loads the whole HistLsOrder table into memory, then keeps today's rows by
                // comparing the first ten characters of MakeDate with today in yyyy-MM-dd. This
                // matches the format ReserveGoodsWrite writes.
                int maxMore = 0;
                var RNo = from o in infor.HistLsOrder select o;
                List<HistLsOrder> histLsOrderNews = RNo.ToList<HistLsOrder>().FindAll(p => p.MakeDate.Substring(0, 10) == (CurrentDateTime.Now.ToString("yyyy-MM-dd")));
                // With no order today the count starts from 0, so the first order of the day gets
                // 1.
                if (histLsOrderNews.ToList<HistLsOrder>() == null || histLsOrderNews.ToList<HistLsOrder>().Count == 0)
                {
                    maxMore = 0;
                }
                else
                {
                    // Max over the nullable RNo values skips nulls; .Value throws if every value
                    // is null, and the method then returns -1. For example, today's RNo values 1,
                    // 2 and 5 give 6.
                    var maxNo = histLsOrderNews.ToList<HistLsOrder>().Select(p => p.RNo).Max();
                    maxMore = Convert.ToInt32(maxNo.Value);
                }
                // Numbers restart every day: yesterday's highest order has no effect, and today's
                // first is 1.
                maxMore = maxMore + 1;
                message = "";
                return maxMore;
            }
            catch (Exception ex)
            {
                // A short or null MakeDate also fails in Substring and ends here, giving the -1
                // that the caller checks for.
                message = "读取订单信息表数据错误" + ex.Message;
                return -1;
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                if (iDbConnection != null) iDbConnection.Dispose();
            }
        }


        /// <summary>
        /// 重新获取流水号
        /// </summary>
        private string BackLsNo(out string message)
        {
            //这种写法是在wpos中锁定了连接的，这种连接不能重复打开，只能用这个连接打开查询对像
            IDbConnection iDbConnection = ReadAllOpt.GetConnectionNew(0);
            BasicInfor infor = new BasicInfor(iDbConnection);
            if (infor.Connection.State == ConnectionState.Closed)
            {
                infor.Connection.Open();
            }
            try{
                // Takes the last three characters of PosCode; a shorter code throws, and the
                // method returns "-1".
                string p = CurrUserLogin.PosCode.Substring(CurrUserLogin.PosCode.Length - 3, 3);
                // yyyyMMdd with the first two characters removed gives yyMMdd, so the prefix is 9
                // characters: 3 for the POS and 6 for the date.
                string beginCode = p + CurrentDateTime.Now.ToString("yyyyMMdd").Substring(2);
                // Descending string order finds the highest number only because the suffixes have
                // the same width.
                var orderSaleCodelist = from o in infor.HistLsSum where o.LsNo.StartsWith(beginCode) orderby o.LsNo descending select o.LsNo;
                string maxLsNo = orderSaleCodelist.FirstOrDefault();
                if ((maxLsNo != null) && (maxLsNo != ""))
                {
                    string strend = "000001";
                    try
                    {
                        // Substring(9) takes the part after the prefix. For example, suffix
                        // "000041" becomes 42, which is passed to StrByRightFormat with width 6
                        // and "0"; a non-numeric suffix falls back to "000001".
                        Int32 end = Convert.ToInt32(maxLsNo.Substring(9)) + 1;
                        strend = Common.PosPublic.PosPub.StrByRightFormat(Convert.ToString(end), 6, "0");
                    }
                    catch (Exception)
                    {
                        strend = "000001";
                    }
                    message = "";
                    return (p + CurrentDateTime.Now.ToString("yyyyMMdd").Substring(2) + strend);
                }
                message = "";
                // Without any sale number for today, numbering starts at suffix 000001.
                return (p + CurrentDateTime.Now.ToString("yyyyMMdd").Substring(2) + "000001");
            }
            catch (Exception)
            {
               // On failure it returns "-1" and leaves message empty.
               message = "";
               return "-1";
            }
            finally
            {
                infor.Connection.Close();
                infor.Dispose();
                if (iDbConnection != null) iDbConnection.Dispose();
            }
        }
    }
}
