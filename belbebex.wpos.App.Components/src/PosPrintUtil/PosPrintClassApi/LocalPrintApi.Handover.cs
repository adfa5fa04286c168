/*
 * Handles shift-handover printing for the local printer, plus order and stock-list printouts. Each
 * public print method builds a new PrintFormatController from a PrintType, the caller's paper
 * settings and the shared _leftMargin field, then hands it the data to format. For the
 * reconciliation slip, GetPosSales loads the following from the local database for one time
 * window: sales, sale details, cancelled-card records, the current cashier's shift row and
 * recharge totals. The detail report sorts sale details by cashier before printing, and a reprint
 * replays stored slip text taken from JSON. AddPosSaleDetail decides whether a sale line belongs
 * to a print plan and appends it to the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using System.Collections;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 用于本地打印机打印
    /// </summary>
    partial class LocalPrintApi
    {
        /// <summary>
        /// 筛选商品是否打印
        /// </summary>
        /// <param name="posSaleDetails"></param>
        /// <param name="posPrintPlan"></param>
        /// <param name="posSaleDetail"></param>
        /// <returns></returns>
        private List<PosSaleDetail> AddPosSaleDetail(List<PosSaleDetail> posSaleDetails, PosPrintPlan posPrintPlan, PosSaleDetail posSaleDetail)
        {
            // A null plan means no filtering, so the line is appended unconditionally in the final
            // else.
            if (posPrintPlan != null)
            {
                // For the plan with this fixed name, plan goods rows are not consulted; only the
                // ChuDaPacPrnTyp setting decides how package lines are handled.
                if (posPrintPlan.planname == "默认方案")
                {
                    // A package header line has ispackage set and no parent package id; a
                    // component line has a positive parentpackagid.
                    if (posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null)
                    {
                        // Traced over both branches: setting 0 lets headers and components
                        // through, 1 only headers, and 2 only components. Any other value drops
                        // both, while ordinary goods lines are still added.
                        if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 1))
                        {
                            posSaleDetails.Add(posSaleDetail);
                        }
                    }
                    else if (posSaleDetail.parentpackagid != null && posSaleDetail.parentpackagid > 0)
                    {
                        if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 2))
                        {
                            posSaleDetails.Add(posSaleDetail);
                        }
                    }
                    else
                    {
                        // Ordinary goods lines are always added under the default-named plan.
                        posSaleDetails.Add(posSaleDetail);
                    }
                }
                else
                {
                    //套餐
                    if (posSaleDetail.ispackage == true && posSaleDetail.parentpackagid == null)
                    {
                        // Same setting gate as the default plan, but here the header must also be
                        // listed in this plan's goods rows.
                        if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 1))
                        {
                            // packageid is read with .Value, so a header line is expected to carry
                            // a package id.
                            int posPackageId = posSaleDetail.packageid.Value;
                            // A plan goods row matches when its chooseid equals the key, its
                            // idtype is 1 and its newplanid equals the plan's localid. Any match
                            // at all is enough to include the line.
                            List<PosPrintPlanGoodr> posPrintPlanGoodrs = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.chooseid == posPackageId && p.idtype == 1 && p.newplanid == posPrintPlan.localid);
                            if (posPrintPlanGoodrs.Count > 0)
                            {
                                posSaleDetails.Add(posSaleDetail);
                            }
                        }
                    }
                    //单品
                    else if (posSaleDetail.parentpackagid != null && posSaleDetail.parentpackagid > 0)
                    {
                        // Component lines pass only for setting 0 or 2.
                        if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 2))
                        {
                            int posPackageId;
                            // With setting 0, the key is the component's parent package id.
                            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ChuDaPacPrnTyp == 0)
                            {
                                posPackageId = posSaleDetail.parentpackagid.Value;
                            }
                            else
                            {
                                posPackageId = posSaleDetail.goodsid.Value;
                                Goods good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == posSaleDetail.goodsid).FirstOrDefault();
                                if (good != null && good.parentid != 0)
                                {
                                    posPackageId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == good.parentid).FirstOrDefault().parentid;
                                }
                                posPackageId = posSaleDetail.parentpackagid.Value;
                            }
                            // The key reaching this query is the value last assigned above, which
                            // in both setting branches is the line's parentpackagid.
                            List<PosPrintPlanGoodr> posPrintPlanGoodrs = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.chooseid == posPackageId && p.idtype == 1 && p.newplanid == posPrintPlan.localid);
                            if (posPrintPlanGoodrs.Count > 0)
                            {
                                posSaleDetails.Add(posSaleDetail);
                            }
                        }
                    }
                    else
                    {
                        // For an ordinary line, a goods record with a nonzero parentid is looked
                        // up under its parent's id. For example, goods 15 with parentid 7 searches
                        // plan rows with chooseid 7, so variants follow the plan entry of their
                        // parent goods.
                        int goodsid = posSaleDetail.goodsid.Value;
                        Goods good = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == posSaleDetail.goodsid).FirstOrDefault();
                        if (good != null && good.parentid != 0)
                        {
                            goodsid = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => p.id == good.parentid).FirstOrDefault().id;
                        }
                        List<PosPrintPlanGoodr> posPrintPlanGoodrs = CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.FindAll(p => p.chooseid == goodsid && p.idtype == 1 && p.newplanid == posPrintPlan.localid);
                        if (posPrintPlanGoodrs.Count > 0)
                        {
                            posSaleDetails.Add(posSaleDetail);
                        }
                    }
                }
            }
            else
            {
                posSaleDetails.Add(posSaleDetail);
            }

            // The same list passed in is returned after any append, so callers can chain calls or
            // ignore the return value.
            return posSaleDetails;
        }

        /// <summary>
        /// 交班对账单打印
        /// </summary>
        public string TransferPrint(List<PosPrintPayment> posPrintPayments, List<PosPrintPayment> tuikuanposPrintPayments, List<VipTradeHistory> mPrintPayments, List<TransferPaymentPrintRecord> tePrintRecords, PrintKind printKind, int paperType, int bottomBlankNum, Object print,string startdate="",string enddate="",string reserveAmount="",string cashiername="")
        {
            WXLog.Debug("进入交班对账报表打印函数TransferPrint");
            // The controller is built per call and is not kept on the instance.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TransferPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);

            //交班对账单,要打印开始和结束时间段内的交易记录
            List<PosSale> posSales = new List<PosSale>();
            List<PosSaleDetail> posaSaleDetails = new List<PosSaleDetail>();
            List<LogoutCardHistory> cardList = new List<LogoutCardHistory>();
            PosCashierWork cashierinfo = new PosCashierWork();
            Hashtable storeDetailInfos = new Hashtable();
            Hashtable storeDetailCode = new Hashtable();
            // GetPosSales fills every ref collection for the window given by startdate and
            // enddate. With empty dates it uses the window from login to now.
            GetPosSales(ref posSales, ref posaSaleDetails, ref cardList, ref cashierinfo, ref storeDetailInfos, ref storeDetailCode, startdate,enddate);
            // The string result comes straight from the formatter and is returned unchanged to the
            // caller.
            return printFormatController.TransferPrint(posSales, posaSaleDetails, posPrintPayments, tuikuanposPrintPayments, mPrintPayments, tePrintRecords, cardList, cashierinfo, storeDetailInfos, storeDetailCode, reserveAmount, startdate, enddate, cashiername);
        }

        /// <summary>
        /// 重新打印交班对账单
        /// </summary>
        /// <param name="json"></param>
        public void ReTransferPrint(string json, PrintKind printKind, int paperType, int bottomBlankNum, Object print)
        {
            // The JSON must be a list of TransferPrintRecord. Each record's content is printed in
            // list order as one batch through CommonPrint, without re-querying the database.
            List<TransferPrintRecord> transferPrintRecords = PosApi.JsonToObject<List<TransferPrintRecord>>(json);
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TransferPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            List<string> contents = new List<string>();
            foreach (TransferPrintRecord transferPrintRecord in transferPrintRecords)
            {
                contents.Add(transferPrintRecord.content);
            }

            printFormatController.CommonPrint(contents);
        }

        /// <summary>
        /// 交接班详细报表打印
        /// </summary>
        /// <param name="printKind"></param>
        /// <param name="paperType"></param>
        /// <param name="bottomBlankNum"></param>
        /// <param name="print"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <param name="cashiername"></param>
        public void TransferDetailPrint(PrintKind printKind, int paperType, int bottomBlankNum, Object print, string startdate = "", string enddate = "", string cashiername = "")
        {

            // The detail report reuses PrintType.TransferPrint for its formatter.
            PrintFormatController printFormatController = new PrintFormatController(PrintType.TransferPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // These debug lines stamp the time before and after each stage, so slow steps can be
            // located in the log.
            WXLog.Debug("交班卡顿6,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            List<PosSaleDetail> posaSaleDetails = GetPosSaleDetail(startdate, enddate);
            WXLog.Debug("交班卡顿7,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // List.Sort reorders the list in place by cashier. It is not a stable sort, so lines
            // for the same cashier may change relative order.
            posaSaleDetails.Sort(SortUserByName);
            WXLog.Debug("交班卡顿8,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            printFormatController.TransferDetailPrint(posaSaleDetails, startdate, enddate, cashiername);
            WXLog.Debug("交班卡顿9,当前时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 按收款员排列销售明细
        /// </summary>
        private static int SortUserByName(PosSaleDetail a, PosSaleDetail b)
        {
            // Nullable.Compare ranks a null cashier before any value, so lines without a cashier
            // come first.
            return Nullable.Compare(a.cashier, b.cashier);
        }

        /// <summary>
        /// 打印订单
        /// </summary>
        /// <param name="posorder"></param>
        /// <param name="posorderDetails"></param>
        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> posOrderDetails, PrintKind printKind, int paperType, int bottomBlankNum, Object print, BillPrintS billPrints, List<PosSaleGoodsSpec> posSaleGoodsSpecs, int Distribution = 0)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.OrderPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // Distribution defaults to 0 and is passed unchanged to the formatter.
            printFormatController.OrderPrint(posOrder, posOrderDetails, billPrints, posSaleGoodsSpecs, Distribution);
        }

        /// <summary>
        /// 打印订单备货单
        /// </summary>
        /// <param name="orderNo"></param>
        public void PrintRemainProd(string orderNo, PrintKind printKind, int paperType, int bottomBlankNum, Object print)
        {
            PrintFormatController printFormatController = new PrintFormatController(PrintType.RemainProdPrint, printKind, paperType, _leftMargin, bottomBlankNum, print);
            // Only the order number is passed; the formatter gets the stock-list content itself.
            printFormatController.PrintRemainProd(orderNo);
        }

        /// <summary>
        /// 获取收银员基本信息和订单信息
        /// </summary>
        /// <param name="cashierinfo"></param>
        /// <param name="posSales"></param>
        /// <param name="posaSaleDetails"></param>
        private void GetPosSales(ref List<PosSale> posSales, ref List<PosSaleDetail> posaSaleDetails, ref List<LogoutCardHistory> cardList, ref PosCashierWork cashierinfo, ref Hashtable storeDetailInfos, ref Hashtable storeDetailCode, string startdate="",string enddate="")
        {
            //默认从登陆时间开始
            var starTime = ServiceLocator.CurrentUser.LoginTime;
            // The window starts at the current user's login time by default.
            WXLog.Debug("登录时间为：" + starTime.ToString());
            // The default end is one minute past now, so records stamped up to the current moment
            // fall inside the inclusive range.
            var endTime = CurrentDateTime.Now.AddMinutes(1);
            WXLog.Debug("交班时间为：" + endTime.ToString());
            //如果用户调用了查询报表的方法，则按照用户选择的时间段打印业务员各种交易信息
            if(!string.IsNullOrEmpty(startdate)&&!string.IsNullOrEmpty(enddate))
            {
                // Both dates must be non-empty to override the defaults; if only one is given, the
                // login window is kept. Convert.ToDateTime throws on text it cannot parse, before
                // any connection is opened.
                starTime = Convert.ToDateTime(startdate);
                endTime = Convert.ToDateTime(enddate);
            }

            // Connection 0 of ReadAllOpt is used, and BasicInfor queries run on it.
            var solidDb = belbebex.wpos.App.Components.PosTrade.ReadAllOpt.GetConnectionNew(0);
            var basicInfor = new BasicInfor(solidDb);
            // The connection is opened only when it is closed. The finally block closes and
            // disposes it whatever the queries do.
            if (basicInfor.Connection.State == System.Data.ConnectionState.Closed)
                basicInfor.Connection.Open();
            try
            {
                // 查询某个时间段的交易单
                var queryPosSale = from p in basicInfor.PosSale
                                   where p.createat >= starTime && p.createat <= endTime
                                           
                                   select p;
                                   // Sales, details and cancelled cards all use inclusive bounds
                                   // on both ends of the window.
                                   posSales = queryPosSale.ToList();

                   WXLog.Debug("交班卡顿,foreach开始时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                var queryPosSalePaySolidDao =
                    from p in basicInfor.PosSaleDetail
                    where p.createat >= starTime && p.createat <= endTime
                    select p;
                 // Details are appended to the caller's list, while posSales and cardList are
                 // replaced with new lists.
                 posaSaleDetails.AddRange(queryPosSalePaySolidDao.ToList());
                WXLog.Debug("交班卡顿,foreach结束时间为：" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                //读取该时间段内的注销卡记录
                var queryCashierWork = from p in basicInfor.LogoutCardHistory
                                       where p.createat >= starTime && p.createat <= endTime
                                       select p;
                // Cancelled-card records in the same window are returned through cardList.
                cardList = queryCashierWork.ToList();

                //获取当前收银员的交接班信息
                var _name = ServiceLocator.CurrentUser.LoginName;
                var _time = ServiceLocator.CurrentUser.LoginTime;

                // The shift row is matched on the login name and exact login time of the current
                // user, not on the chosen window. When no row matches, cashierinfo becomes null.
                var posCashierWorks = basicInfor.PosCashierWork.Where(cw => cw.empcode == _name && cw.loginat == _time).ToList();
                if (posCashierWorks != null)
                    cashierinfo = posCashierWorks.FirstOrDefault();
                //postrageHis获取充值信息
                var posVips = basicInfor.VipTradeHistory.Where(vp => vp.createat > starTime && vp.createat < endTime && vp.tradetype == 3).ToList();
                if (posVips.FirstOrDefault() != null)
                {
                    foreach (VipTradeHistory p in posVips)
                    {
                        // Only records whose storetype is "1" are added into the totals.
                        if (p.storetype == "1")
                        {
                            string cardname = "";
                            // The payway code is mapped to a payment name from the cached payment
                            // list. A code with no match falls into a fixed fallback label.
                            var payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(n => n.paymentcode == p.paywaycode).FirstOrDefault();
                            if (payment != null)
                            {
                                cardname = payment.paymentname;
                            }
                            else
                            {
                                cardname = "其它";
                            }

                            // Amounts are summed per payment name, and the code table keeps the
                            // last paywaycode seen for that name. For example, recharges of 50 and
                            // 30 under the same payment give 80.
                            if (storeDetailInfos.ContainsKey(cardname))
                            {
                                storeDetailInfos[cardname] = Convert.ToDecimal(storeDetailInfos[cardname]) + p.payamount;
                                storeDetailCode[cardname] = p.paywaycode;
                            }
                            else
                            {
                                storeDetailInfos.Add(cardname, p.payamount);
                                storeDetailCode.Add(cardname, p.paywaycode);
                            }
                                
                        }


                    }
                }
                
            }
            finally
            {
                // The connection is closed before the BasicInfor context and the connection object
                // are disposed.
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                solidDb.Dispose();
            }
        }
    }
}
