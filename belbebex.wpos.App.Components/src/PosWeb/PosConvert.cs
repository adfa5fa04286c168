/*
 * Turns local POS records (sales, sale lines, payments, orders) into the flat …TableS and
 * OrderInfoS shapes, and builds print-ready PosSale, PosSaleDetail and PosSalePayment objects from
 * the in-memory trade and its retail lines. The extension methods map one record per call and
 * mostly copy fields, turning booleans into 0/1 and dates into "yyyy-MM-dd HH:mm:ss" strings.
 * Several methods read the shared login session in CurrUserLogin (cashier, POS code, options,
 * cached goods and tables) instead of taking those values as arguments, so that session must be
 * loaded before they run. Smaller helpers read JSON fields with a -999 fallback, parse server
 * error lists, truncate decimals, snapshot print options into a RedisConfig and map key names to
 * display labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay;
using belbebex.wpos.App.Components.PosWeb.Util.PosOrder;
using belbebex.wpos.App.Components.PosWeb.Util.PosSale;
using belbebex.wpos.App.DAL.CSPos;
using static allaZa.ShareInfo.PrintInfo.ORDERANDDETAILINFOS;
using belbebex.wpos.App.Components.PosPayOut.Info;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// Static holder of mapping helpers; apart from the timeStamp field it keeps no state, and all
    /// other inputs come from arguments or the CurrUserLogin session.
    /// </summary>
    public static class PosConvert
    {
        private static Int64 timeStamp;

        /// <summary>
        /// Maps one PosSaleDetail to a SaleDetailTableS; null flags and ids fall back to defaults,
        /// and the discount total is built from three parts unless the line is free of charge with
        /// no flavor price.
        /// </summary>
        public static SaleDetailTableS NewSaleDetial(this PosSaleDetail posSaleDetail, int i, bool isExistZd = false, bool isHandDsc = false)
        {
            #region 转换赋值

            SaleDetailTableS saleDetailTableS = new SaleDetailTableS();

            saleDetailTableS.remark = posSaleDetail.remark ?? "";
            saleDetailTableS.salePriceActual = posSaleDetail.salepriceactual;
            saleDetailTableS.salePrice = posSaleDetail.saleprice;
            saleDetailTableS.isPackage = Convert.ToBoolean(posSaleDetail.ispackage) ? 1 : 0;
            saleDetailTableS.isServed = Convert.ToBoolean(posSaleDetail.isserved) ? 1 : 0;
            saleDetailTableS.isFreeOfCharge = Convert.ToBoolean(posSaleDetail.isfreeofcharge) ? 1 : 0;
            saleDetailTableS.packageId = Convert.ToString(posSaleDetail.packageid) ?? "";
            saleDetailTableS.goodsId = Convert.ToInt32(posSaleDetail.goodsid);
            saleDetailTableS.lastSyncAt = 0;
            saleDetailTableS.isRefund = Convert.ToBoolean(posSaleDetail.isrefund) ? 1 : 0;
            saleDetailTableS.isProduced = Convert.ToBoolean(posSaleDetail.isproduced) ? 1 : 0;
            saleDetailTableS.changedPrice = posSaleDetail.changedprice ?? 0;
            saleDetailTableS.promotionId = posSaleDetail.promotionid;
            saleDetailTableS.isPrinted = Convert.ToBoolean(posSaleDetail.isprinted) ? 1 : 0;
            // The total is primeSaleprice times quantity, not saleprice or salepriceactual, so any
            // discount below is carried separately in discountAmount.
            saleDetailTableS.totalAmount = posSaleDetail.primeSaleprice * posSaleDetail.quantity;
            // Both payAt and createAt come from the detail's createat, so a line's pay time equals
            // its creation time.
            saleDetailTableS.payAt = Convert.ToDateTime(posSaleDetail.createat).ToString("yyyy-MM-dd HH:mm:ss");
            saleDetailTableS.createAt = Convert.ToDateTime(posSaleDetail.createat).ToString("yyyy-MM-dd HH:mm:ss");
            saleDetailTableS.quantity = Convert.ToDecimal(posSaleDetail.quantity);
            saleDetailTableS.receivedAmount = Convert.ToDecimal(posSaleDetail.receivedamount);
            // This assignment replaces the value mapped from isproduced above, so every row
            // returned carries 1.
            saleDetailTableS.isProduced = 1;
            saleDetailTableS.localId = posSaleDetail.localid;
            // A missing PayType, TransTerminal or guideId becomes WPosPay, Self or -1
            // respectively.
            saleDetailTableS.PayType = posSaleDetail.PayType == null ? PayType.WPosPay.ToInt() : Convert.ToInt32(posSaleDetail.PayType);
            saleDetailTableS.TransTerminal = posSaleDetail.TransTerminal == null ? (int)TransTerminal.Self : Convert.ToInt32(posSaleDetail.TransTerminal);
            saleDetailTableS.guideId = posSaleDetail.guideId == null ? -1 : Convert.ToInt32(posSaleDetail.guideId);
            saleDetailTableS.cashier = Convert.ToInt32(posSaleDetail.cashier);
            saleDetailTableS.vip_id = posSaleDetail.vipid == null ? 0 : Convert.ToInt32(posSaleDetail.vipid);
            // A free line whose flavorprice is null or 0 returns here with a zero discount and
            // skips the VIP, cashier and rate discount sums below.
            if (1 == saleDetailTableS.isFreeOfCharge)
            {
                if (posSaleDetail.flavorprice == 0 || posSaleDetail.flavorprice == null)
                {
                    saleDetailTableS.discountAmount = 0;
                    saleDetailTableS.receivedAmount = Convert.ToDecimal(posSaleDetail.receivedamount + posSaleDetail.flavorprice);
                    return saleDetailTableS;
                }
            }

            // The VIP part uses the absolute value, so a negative per-unit VipDscPrice still adds
            // to the discount; the cashier discount is added as given.
            saleDetailTableS.discountAmount = (posSaleDetail.VipDscPrice.HasValue ? Math.Abs(Convert.ToDecimal(posSaleDetail.VipDscPrice * posSaleDetail.quantity)) : 0) + Convert.ToDecimal(posSaleDetail.cashierdiscount);
            // DscRate is a percentage where 100 means no rate discount. Example: quantity 2,
            // saleprice 10, DscRate 90 gives 2*10*10/100 = 2; with VipDscPrice -1.5 (|−3| = 3) and
            // cashierdiscount 1 the discountAmount is 6.
            saleDetailTableS.discountAmount += Convert.ToDecimal(posSaleDetail.quantity * posSaleDetail.saleprice * (100 - posSaleDetail.DscRate) / 100);

            #endregion

            return saleDetailTableS;
        }

        //获取当前时间戳
        public static Int64 ConvertDataTimeLong(DateTime dt)
        {
            // The input is moved to local time first, so the difference is taken against
            // DateTime.Now in the same zone.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(dt);
            TimeSpan toNow = DateTime.Now.Subtract(dtStart);
            Int64 retval = toNow.Ticks;
            // Dropping the last seven digits of the tick count divides by 10,000,000 (ticks per
            // second), giving whole elapsed seconds. Example: 1234567890123 ticks becomes
            // "123456", i.e. 123456 seconds.
            return retval = Int64.Parse((toNow.Ticks.ToString()).Substring(0, (toNow.Ticks.ToString()).Length - 7));
        }

        /// <summary>
        /// Maps a PosSale to a SalesTableS; posSale.totalamount is treated as the net amount
        /// received, and the gross total is rebuilt by adding the deductions back.
        /// </summary>
        public static SalesTableS NewSalesTableS(this PosSale posSale)
        {
            SalesTableS salesTableS = new SalesTableS();
            salesTableS.serviceAttendant = Convert.ToString(posSale.serviceattendant);
            salesTableS.serviceFee = posSale.servicefee;
            salesTableS.truncAmount = posSale.truncamount;
            salesTableS.orderAttendant = Convert.ToString(posSale.orderattendant);
            salesTableS.isRefund = Convert.ToBoolean(posSale.isrefund) ? 1 : 0;
            salesTableS.posCode = posSale.poscode;
            salesTableS.giveAmount = posSale.giveamount;
            salesTableS.truncAmount = posSale.truncamount;
            salesTableS.discountAmount = posSale.discountamount;
            // saleType and saleMode both take salemode.
            salesTableS.saleType = posSale.salemode;
            salesTableS.saleMode = posSale.salemode;
            salesTableS.saleCode = posSale.salecode;
            salesTableS.promotionId = 0;
            salesTableS.tableId = posSale.tableid;
            // Gross total = net + |discount| + |give| + trunc. Example: totalamount 90,
            // discountamount -8, giveamount -2, truncamount 0.5 gives 100.5, while receivedAmount
            // stays 90.
            salesTableS.totalAmount = posSale.totalamount + Math.Abs(posSale.discountamount) + Math.Abs(posSale.giveamount) + posSale.truncamount;
            salesTableS.changeAmount = posSale.changeamount;
            salesTableS.openAttendant = "";
            salesTableS.orderAmount = 0;
            salesTableS.payAt = Convert.ToDateTime(posSale.payat).ToString("yyyy-MM-dd HH:mm:ss");
            salesTableS.receivedAmount = posSale.totalamount;
            salesTableS.cashier = posSale.cashier;
            salesTableS.isFreeOfCharge = Convert.ToInt32(posSale.isfreeofcharge);
            salesTableS.vipId = Convert.ToInt32(posSale.vipid);
            // localId takes the sale's id, not a separate local id field.
            salesTableS.localId = posSale.id;
            salesTableS.PayType = posSale.PayType == null ? PayType.WPosPay.ToInt() : Convert.ToInt32(posSale.PayType);
            salesTableS.TransTerminal = posSale.TransTerminal == null ? (int)TransTerminal.Self : Convert.ToInt32(posSale.TransTerminal);
            salesTableS.guideId = posSale.guideId == null ? -1 : Convert.ToInt32(posSale.guideId);
            return salesTableS;
        }

        /// <summary>
        /// 用于与服务器进行支付交互
        /// </summary>
        /// <param name="posSalePayment"></param>
        /// <returns></returns>
        public static SalesAndPaymentTableS NewSalesAndPaymentTableS(this PosSalePayment posSalePayment)
        {
            // Maps a payment record; payTotal repeats amount, and createAt is taken from
            // lastupdateat rather than a creation time.
            SalesAndPaymentTableS salesAndPayTableS = new SalesAndPaymentTableS();
            salesAndPayTableS.amount = posSalePayment.amount;
            salesAndPayTableS.memo = posSalePayment.memo ?? "";
            salesAndPayTableS.isDeleted = Convert.ToBoolean(posSalePayment.isdelete) ? 1 : 0;
            salesAndPayTableS.paymentCode = posSalePayment.paymentcode;
            salesAndPayTableS.saleCode = posSalePayment.salecode;
            salesAndPayTableS.createAt = Convert.ToDateTime(posSalePayment.lastupdateat).ToString("yyyy-MM-dd HH:mm:ss");
            salesAndPayTableS.paymentId = posSalePayment.pospaymentid;
            salesAndPayTableS.localId = posSalePayment.localid;
            salesAndPayTableS.is_score = Convert.ToInt32(posSalePayment.isscore);
            salesAndPayTableS.payTotal = posSalePayment.amount;
            salesAndPayTableS.otherCode = posSalePayment.OtherCode;
            // A null isbalance is read as false.
            salesAndPayTableS.isLongAmount = (bool)(posSalePayment.isbalance == null ? false : posSalePayment.isbalance);
            salesAndPayTableS.PayType = posSalePayment.PayType == null ? PayType.WPosPay.ToInt() : Convert.ToInt32(posSalePayment.PayType);
            salesAndPayTableS.TransTerminal = posSalePayment.TransTerminal == null ? (int)TransTerminal.Self : Convert.ToInt32(posSalePayment.TransTerminal);
            salesAndPayTableS.guideId = posSalePayment.guideId == null ? -1 : Convert.ToInt32(posSalePayment.guideId);
            salesAndPayTableS.isManualMark = posSalePayment.isManualMark;
            return salesAndPayTableS;
        }

        /// <summary>
        /// Builds the all-string PaymentTableS; the id argument fills both id and saleId, and
        /// cashier, creator and timestamps come from the current session and clock, not from the
        /// payment.
        /// </summary>
        public static PaymentTableS NewPaymentTableS(this PosSalePayment posSalePayment, int id)
        {
            PaymentTableS paymentTableS = new PaymentTableS();
            paymentTableS.id = id.ToString();
            paymentTableS.saleId = id.ToString();
            paymentTableS.amount = posSalePayment.amount.ToString();
            paymentTableS.memo = posSalePayment.memo ?? "";
            paymentTableS.isDeleted = Convert.ToBoolean(posSalePayment.isdelete) ? " 1" : "0";
            // Any payment code that contains "HYQB" anywhere is sent as plain "HYQB"; every other
            // code is passed through unchanged.
            if (posSalePayment.paymentcode.Contains("HYQB"))
            {
                paymentTableS.paymentCode = "HYQB";
            }
            else
            {
                paymentTableS.paymentCode = posSalePayment.paymentcode;
            }
            paymentTableS.saleCode = posSalePayment.salecode;
            // createAt is the current time when this runs, not the time of the payment.
            paymentTableS.createAt = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            paymentTableS.posPaymentId = posSalePayment.pospaymentid.ToString();
            paymentTableS.cashier = PosTrade.CurrUserLogin.CurrentUserRight.CashierID.ToString();
            paymentTableS.vipId = posSalePayment.vipid.ToString();
            // This replaces the memo copied from the payment above, so every row is sent with "0".
            paymentTableS.memo = "0";
            // Unlike the other dates here, this uses DateTime.ToString() with no format, so its
            // text follows the current culture.
            paymentTableS.lastUpdateAt = DateTime.Now.ToString();
            paymentTableS.createBy = PosTrade.CurrUserLogin.CurrentUserRight.CashierName;
            // The null defaults here are the literal 1, not the enum values used by the other
            // mappers.
            paymentTableS.PayType = posSalePayment.PayType == null ? 1 : Convert.ToInt32(posSalePayment.PayType);
            paymentTableS.TransTerminal = posSalePayment.TransTerminal == null ? 1 : Convert.ToInt32(posSalePayment.TransTerminal);
            paymentTableS.guideId = posSalePayment.guideId == null ? -1 : Convert.ToInt32(posSalePayment.guideId);
            return paymentTableS;
        }

        /// <summary>
        /// Builds an OrderInfoS header with fixed status, mode and id values, and attaches one
        /// OrderDetailS per order line numbered from 1.
        /// </summary>
        public static OrderInfoS NewOrderInfoS(PosOrderInfo posOrderInfo, List<PosOrderDetail> posOrderDetails)
        {
            OrderInfoS orderInfoS = new OrderInfoS();
            orderInfoS.orderCode = posOrderInfo.ordercode;
            orderInfoS.allocationDate = posOrderInfo.allocationdate;
            orderInfoS.posCode = PosTrade.CurrUserLogin.PosCode;
            orderInfoS.amount = Convert.ToDecimal(posOrderInfo.amount);
            orderInfoS.vipAddressName = posOrderInfo.address;
            orderInfoS.cashier = PosTrade.CurrUserLogin.CurrentUserRight.CashierName;
            orderInfoS.consignee = posOrderInfo.consignee;
            orderInfoS.mobilePhone = posOrderInfo.mobilephone;
            orderInfoS.isUsePrivilege = Convert.ToBoolean(posOrderInfo.isuseprivilege);
            orderInfoS.isRefund = Convert.ToBoolean(posOrderInfo.isrefund);
            orderInfoS.receivedAmount = Convert.ToDecimal(posOrderInfo.totalamount);
            orderInfoS.isFreeOfCharge = Convert.ToBoolean(posOrderInfo.isfreeofcharge);
            orderInfoS.isDeleted = Convert.ToBoolean(posOrderInfo.isdeleted);
            orderInfoS.totalAmount = Convert.ToDecimal(posOrderInfo.totalamount);
            // A missing remark is sent as an empty string.
            orderInfoS.remark = posOrderInfo.remark == null ? "" : posOrderInfo.remark.ToString();
            // orderStatus 1, payStatus 0, id 1 and orderMode 4 are fixed for every order built
            // here; branchId and vipAddressId are sent as 0.
            orderInfoS.orderStatus = 1;
            orderInfoS.payStatus = 0;
            orderInfoS.id = 1;
            orderInfoS.orderMode = 4;
            orderInfoS.vipAddressId = 0;
            orderInfoS.branchId = 0;
            orderInfoS.vipId = posOrderInfo.vipid == null ? 0 : Convert.ToInt32(posOrderInfo.vipid);
            // With no detail lines, JsonMap is left untouched, keeping whatever OrderInfoS sets by
            // default.
            if (posOrderDetails.Count > 0)
            {
                List<OrderDetailS> orderDetailS = new List<OrderDetailS>();
                // Line ids run 1, 2, 3… in list order, and orderInfoId is 1 on every line to match
                // the header id set above.
                int id = 0;
                foreach (var detail in posOrderDetails)
                {
                    id++;
                    OrderDetailS orderDetail = new OrderDetailS();
                    // Package lines show the package name and other lines the goods name.
                    orderDetail.goodsName = detail.ispackage ? detail.goodspackagename : detail.goodsinfoname;
                    orderDetail.tasteName = detail.tasteName;
                    // Size name and size are fixed ("" and 3) and not read from the detail.
                    orderDetail.sizeName = "";
                    orderDetail.size = 3;
                    orderDetail.isRefund = Convert.ToBoolean(detail.isrefund);
                    orderDetail.orderInfoId = 1;
                    orderDetail.packageId = Convert.ToInt32(detail.goodspackageid);
                    orderDetail.isPackage = detail.ispackage;
                    orderDetail.quantity = Convert.ToDecimal(detail.quantity);
                    orderDetail.receivedAmount = Convert.ToDecimal(detail.receivedamount);
                    orderDetail.salePrice = Convert.ToDecimal(detail.saleprice);
                    orderDetail.salePriceActual = Convert.ToDecimal(detail.salepriceactual);
                    orderDetail.isFreeOfCharge = Convert.ToBoolean(detail.isfreeofcharge);
                    orderDetail.isDeleted = Convert.ToBoolean(detail.isdeleted);
                    orderDetail.id = id;
                    orderDetail.goodsId = Convert.ToInt32(detail.goodsinfoid);
                    orderDetail.totalAmount = Convert.ToDecimal(detail.totalamount);
                    // Every line gets the current time as createAt, not its own creation time.
                    orderDetail.createAt = CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    orderDetail.retailLocalId = detail.retailLocalId;
                    orderDetailS.Add(orderDetail);
                }
                orderInfoS.JsonMap = orderDetailS;
            }
            return orderInfoS;
        }

        /// <summary>
        /// 解析JSON格式字符串到对象
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static int GetValueByObj(JObject tmpObj, string p)
        {
            // Reads key p as an int. A missing key, a JSON null, a non-numeric value or a null
            // tmpObj all throw inside the cast and yield -999, so callers can't tell that case
            // from a real -999.
            int retval = 0;
            try
            {
                retval = (int)tmpObj[p];
            }
            catch (Exception e)
            {
                retval = -999;
            }
            return retval;
        }
        /// <summary>
        /// 解析JSON格式字符串到对象
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static decimal GetValueByObjDec(JObject tmpObj, string p)
        {
            // Decimal counterpart of GetValueByObj, with the same -999 result on any failed read.
            decimal retval = 0;
            try
            {
                retval = (decimal)tmpObj[p];
            }
            catch (Exception e)
            {
                retval = -999;
            }
            return retval;
        }

        /// <summary>
        /// 金额格式化，保留两位小数
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string FormatNum(object i)
        {
            // Rounds to two places with the current culture's separator, e.g. 3.456 becomes
            // "3.46"; a null input converts to 0 and gives "0.00".
            return Convert.ToDecimal(i).ToString("0.00");
        }
        /// <summary>
        /// 以控制台设置的小数位数向下做截取
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static decimal FormatNumShow(decimal i)
        {
            // Cuts i down to the NumShow setting's number of decimals; values other than 1, 2 or 3
            // leave retval at 0.
            decimal retval = 0;
            if (1 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                // Math.Floor rounds toward negative infinity, so 12.379 with two places gives
                // 12.37 but -1.25 with one place gives -1.3.
                retval = Math.Floor(i * 10) / 10;
            }
            else if (2 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                retval = Math.Floor(i * 100) / 100;
            }
            else if (3 == CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow)
            {
                retval = Math.Floor(i * 1000) / 1000;
            }
            return retval;
        }
        /// <summary>
        /// 检测请求结果
        /// </summary>
        /// <param name="tmpObj"></param>
        /// <returns></returns>
        public static List<CheckInfo> CheckId(JObject tmpObj, out string message)
        {
            // Reads the "errors" array into CheckInfo entries and sets message to the first
            // entry's "mes" text, or "" when the array is empty.
            List<CheckInfo> retval = new List<CheckInfo>();

            try
            {
                // If "errors" is missing, the cast gives null and texts.Count throws, which lands
                // in the catch below.
                JArray texts = (JArray)tmpObj["errors"];

                for (int i = 0; i < texts.Count; i++)
                {
                    JObject json = (JObject)texts[i];
                    CheckInfo tmpInfo = new CheckInfo();
                    // A missing or non-numeric "id" becomes -999 through GetValueByObj instead of
                    // throwing.
                    tmpInfo.ObjInt = PosConvert.GetValueByObj(json, "id");
                    tmpInfo.ObjString = (string)json["mes"];
                    retval.Add(tmpInfo);
                }
                if (retval.Count > 0)
                {
                    message = retval[0].ObjString;
                }
                else
                {
                    message = "";
                }
                return retval;
            }
            catch (Exception e)
            {
                // On any failure the network-failure entry is appended after any entries already
                // parsed, with ObjInt 0, and message gets the same text.
                CheckInfo tmpInfo = new CheckInfo();
                tmpInfo.ObjInt = 0;
                tmpInfo.ObjString = "与服务器通信失败,请检查您的网络状态";
                message = "与服务器通信失败,请检查您的网络状态";
                retval.Add(tmpInfo);
                return retval;
            }
        }

        /// <summary>
        /// Truncates d toward zero to s decimals by cutting only the fractional part. Example: s =
        /// 2, d = 3.14159 gives 3 + floor(14.159)/100 = 3.14; d = -3.14159 gives -3 +
        /// ceiling(-14.159)/100 = -3.14.
        /// </summary>
        public static decimal ToFixed(decimal d, int s)
        {
            decimal t = Convert.ToDecimal(Math.Pow(10d, s));
            // Negatives use Ceiling on the negative fraction so the cut also moves toward zero;
            // Floor there would give -3.15.
            if (d < 0)
                return Math.Truncate(d) + Math.Ceiling(((d - Math.Truncate(d)) * t)) / t;
            else
                return Math.Truncate(d) + Math.Floor(((d - Math.Truncate(d)) * t)) / t;
        }

        /// <summary>
        /// Takes a snapshot of the session's bill, kitchen and pickup print settings and print
        /// plans, and flattens a fixed set of option values into name/value string pairs.
        /// </summary>
        public static RedisConfig ConvertToConfig()
        {
            RedisConfig redisCrnfig = new RedisConfig();
            redisCrnfig.BillPrint = PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint;
            redisCrnfig.ChudaPrint = PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint;
            redisCrnfig.TakeFood = PosTrade.CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood;
            // The plan lists are assigned by reference from the session, not copied.
            redisCrnfig.PosPrintPlans = PosTrade.CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans;
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlans.Count < 0)
            {
                redisCrnfig.PosPrintPlans = new List<PosPrintPlan>();
            }
            redisCrnfig.PosPrintPlanGoodrs = PosTrade.CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs;
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PrintPlan.PosPrintPlanGoodrs.Count < 0)
            {
                redisCrnfig.PosPrintPlanGoodrs = new List<PosPrintPlanGoodr>();
            }
            // Readers of Opt match on these key strings, which are written out separately from the
            // property names, so renaming a property does not change its key.
            List<RedisConfigOpt> data = new List<RedisConfigOpt>();
            RedisConfigOpt cutdegree = new RedisConfigOpt
            {
                name = "CUTDEGREE",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree.ToString(),
            };
            data.Add(cutdegree);

            RedisConfigOpt Autocut = new RedisConfigOpt
            {
                name = "AUTOCUT",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut.ToString(),
            };
            data.Add(Autocut);

            RedisConfigOpt IsNeedDeskNum = new RedisConfigOpt
            {
                name = "IsNeedDeskNum",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsNeedDeskNum.ToString(),
            };
            data.Add(IsNeedDeskNum);
            RedisConfigOpt NumShow = new RedisConfigOpt
            {
                name = "NumShow",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow.ToString(),
            };
            data.Add(NumShow);
            RedisConfigOpt IamgeShow = new RedisConfigOpt
            {
                name = "IamgeShow",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IamgeShow.ToString(),
            };
            data.Add(IamgeShow);
            RedisConfigOpt IsAutoMerge = new RedisConfigOpt
            {
                name = "IsAutoMerge",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoMerge.ToString(),
            };
            data.Add(IsAutoMerge);
            RedisConfigOpt IsPrintPrefix = new RedisConfigOpt
            {
                name = "IsPrintPrefix",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix.ToString(),
            };
            data.Add(IsPrintPrefix);

            RedisConfigOpt PrintPrefixNew = new RedisConfigOpt
            {
                name = "PrintPrefixNew",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew,
            };
            data.Add(PrintPrefixNew);

            RedisConfigOpt PrintNoDigit = new RedisConfigOpt
            {
                name = "PrintNoDigit",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit.ToString(),
            };
            data.Add(PrintNoDigit);

            RedisConfigOpt IsAutoPrint = new RedisConfigOpt
            {
                name = "IsAutoPrint",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAutoPrint.ToString(),
            };
            data.Add(IsAutoPrint);
            RedisConfigOpt ReceviceAppOrder = new RedisConfigOpt
            {
                name = "ReceiveAppOrder",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceAppOrder.ToString(),
            };
            data.Add(ReceviceAppOrder);
            RedisConfigOpt ReceviceWxOrder = new RedisConfigOpt
            {
                name = "ReceiveWxOrder",
                value = PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceviceWxOrder.ToString(),
            };
            data.Add(ReceviceWxOrder);
            redisCrnfig.Opt = data;
            return redisCrnfig;
        }

        public static string ConvertKeyCode(String code)
        {
            // Maps a key name to the label shown to the user; null gives "".
            if (code == null) return "";
            string s = "";
            // Letters and F1–F3 map to themselves, left and right variants of shift, ctrl and Alt
            // fold into one label, and any name not listed passes through unchanged.
            switch (code)
            {
                case "Escape": s = "Esc"; break;
                case "A": s = "A"; break;
                case "B": s = "B"; break;
                case "C": s = "C"; break;
                case "D": s = "D"; break;
                case "E": s = "E"; break;
                case "F": s = "F"; break;
                case "G": s = "G"; break;
                case "H": s = "H"; break;
                case "I": s = "I"; break;
                case "J": s = "J"; break;
                case "K": s = "K"; break;
                case "L": s = "L"; break;
                case "M": s = "M"; break;
                case "N": s = "N"; break;
                case "O": s = "O"; break;
                case "P": s = "P"; break;
                case "Q": s = "Q"; break;
                case "R": s = "R"; break;
                case "S": s = "S"; break;
                case "T": s = "T"; break;
                case "U": s = "U"; break;
                case "V": s = "V"; break;
                case "W": s = "W"; break;
                case "X": s = "X"; break;
                case "Y": s = "Y"; break;
                case "Z": s = "Z"; break;
                case "F1": s = "F1"; break;
                case "F2": s = "F2"; break;
                case "F3": s = "F3"; break;
                case "ShiftKey":
                case "RShiftKey": s = "shift"; break;
                case "RControlKey":
                case "ControlKey": s = "ctrl"; break;
                case "Oemtilde": s = "~"; break;
                case "Capital": s = "CapsLock"; break;
                case "Menu":
                case "RMenu": s = "Alt"; break;
                case "OemMinus":
                case "Subtract": s = "-"; break;
                case "Oemplus":
                case "Add": s = "+"; break;
                case "Divide": s = "/"; break;
                case "Multiply": s = "*"; break;
                case "OemCloseBrackets": s = "}"; break;
                // Comma, period, question mark, quote and semicolon map to full-width characters;
                // OemCloseBrackets and Oem6 both give "}", and OemQuotes and Oem7 both give "“".
                case "Oemcomma": s = "，"; break;
                case "OemOpenBrackets": s = "{"; break;
                case "OemPeriod": s = "。"; break;
                case "OemQuestion": s = "？"; break;
                case "OemQuotes": s = "“"; break;
                case "Oem6": s = "}"; break;
                case "Oem5": s = "|"; break;
                case "Oem1": s = ":"; break;
                case "Oem7": s = "“"; break;
                case "OemSemicolon": s = "；"; break;
                default: s = code; break;
            }
            return s;
        }

        //将Info转换为Sale 打印
        public static PosSale ConvertToPrintSale(CurrTradeInfo currTradeInfo, decimal dflovePrice)
        {
            // Builds the PosSale printed for the current trade. The saved sale with the same code,
            // if found, supplies the guide id and, during IsInXudan, the received amount; all
            // other values come from currTradeInfo and the session.
            int? posGuideId = null; // 导购Id
            decimal TotalPay = currTradeInfo.TotalPay;
            string lsno = currTradeInfo.LsNo;
            try
            {
                // Database errors are caught and logged below, and the method then goes on with
                // the trade's own TotalPay and no guide id.
                IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
                BasicInfor TempDc = new BasicInfor(conn);
                // The connection is opened only when it is closed.
                if (TempDc.Connection.State == ConnectionState.Closed)
                {
                    TempDc.Connection.Open();
                }
                // All rows with this sale code are loaded and the first one is taken.
                var posSale = TempDc.PosSale
                 .Where(oo => oo.salecode == lsno)
                 .ToList()
                 .FirstOrDefault();
                // In IsInXudan mode the amount already saved for the sale replaces the trade's
                // TotalPay.
                if (currTradeInfo.IsInXudan && posSale != null)
                {
                    TotalPay = posSale.receivedamount;
                }
                if (posSale != null)
                {
                    posGuideId = posSale.guideId;
                }
                TempDc.Connection.Close();
                TempDc.Dispose();
                conn.Dispose(); //释放Connection
            }
            catch (Exception e)
            {
                WXLog.Error("将当前sale信息转换为打印信息时出现异常：" + e.ToString());
            }
            // The printed discount leaves out free items, which go to giveamount instead. Example:
            // DscTotal 15, FreeTotal 5 gives discountamount 10 and giveamount 5.
            decimal allDsc =currTradeInfo.DscTotal -currTradeInfo.FreeTotal;
            var TableId = currTradeInfo.TableId;
            // The table's code becomes saleordercode; with no matching table it stays "".
            var table = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.Id == TableId).FirstOrDefault();
            string OrderPosCode = "";
            if (table != null)
            {
                OrderPosCode = table.Code;
            }
            // salemode, tableid, servicefee and openattendant are fixed at 0, and orderattendant,
            // serviceattendant and promotionid at 1; totalamount is Total plus PayedTotal.
            var tmpSale = new PosSale()
            {
                salecode =lsno,
                salemode = 0,
                tableid = 0,
                tablecode =currTradeInfo.DeskNo,
                saleordercode = OrderPosCode,
                poscode = CurrUserLogin.PosCode.ToString(),
                totalamount = currTradeInfo.Total + currTradeInfo.PayedTotal,
                discountamount =allDsc,
                giveamount =currTradeInfo.FreeTotal,
                truncamount =currTradeInfo.AutoDscTotal,
                isfreeofcharge =currTradeInfo.IsFreeofCharge,
                changeamount =currTradeInfo.Change,
                servicefee = 0,
                receivedamount = TotalPay,
                des =currTradeInfo.Des,
                retreatreason =currTradeInfo.RetreatReasonSring,
                orderattendant = 1,
                serviceattendant = 1,
                tableopenat = CurrentDateTime.Now,
                openattendant = 0,
                cashier = CurrUserLogin.CurrentUserRight.CashierID,
                checkoutat = CurrentDateTime.Now,
                promotionid = 1,
                isrefund = false,
                flavorprice = dflovePrice,
            };
            // The sale is flagged as a refund only when the session's MstepCopy equals this exact
            // label.
            if (CurrUserLogin.MstepCopy == "退货")
            {
                tmpSale.isrefund = true;
            }
            tmpSale.orderstatus = (int)SaleOrderStatus.Fulfilled;
            tmpSale.payat = CurrentDateTime.Now;
            tmpSale.createat = CurrentDateTime.Now;
            tmpSale.vipid = currTradeInfo.VipID;
            tmpSale.remark = CurrUserLogin.newDescription;
            // Without a guide id from the saved sale, guideId keeps PosSale's default.
            if (posGuideId.HasValue)
            {
                tmpSale.guideId = posGuideId;
            }
            return tmpSale;
        }

        //直接转打印的
        public static List<PosSaleDetail> ConverToPrintSaleDetail(List<RetailProdInfo> retails, out List<PosSaleGoodsSpec> posSaleGoodsSpecs)
        {
            // Flattens the retail lines into print details, skipping deleted ones. Each package
            // adds a header row plus one row per component, and each single item adds one row;
            // spec and description rows go to posSaleGoodsSpecs keyed by the detail id they belong
            // to.
            posSaleGoodsSpecs = new List<PosSaleGoodsSpec>();
            //转换商品明细列表
            List<PosSaleDetail> posSaleDetails = new List<PosSaleDetail>();
            int id = 0;
            foreach (var retail in retails)
            {
                if (!retail.IsDel)
                {
                    // The counter moves once per kept retail, and package components advance it
                    // further. Example: id at 1 here and a package with two components gives the
                    // components ids 1 and 2 and leaves id at 3, so the next kept retail gets 4.
                    id = id + 1;
                    PosSaleDetail SaleDetail = new PosSaleDetail();
                    SaleDetail.isrefund = Convert.ToBoolean(retail.IsRefund);
                    // Any status other than Normal marks the line as printed.
                    SaleDetail.isprinted = retail.Status == (int)RetailStatus.Normal ? false : true;
                    SaleDetail.isHandle = false;
                    if (retail.IsPackage)
                    {
                        #region 套餐商品
                        SaleDetail.packageid = retail.GoodsId;
                        SaleDetail.goodsid = 0;
                        SaleDetail.ispackage = true;
                        SaleDetail.isfreeofcharge = Convert.ToBoolean(retail.IsFree);
                        SaleDetail.DetailLocalCode = retail.DetailLocalCode;
                        SaleDetail.issupply = retail.IsSupply;
                        SaleDetail.quantity = retail.Quantity;
                        SaleDetail.saleprice = retail.SalePrice;
                        SaleDetail.salepriceactual = retail.SalePriceActual;
                        SaleDetail.primeSaleprice = retail.PrimeSalePrice;
                        SaleDetail.totalamount = retail.Total;
                        SaleDetail.datailname = retail.GoodsName;
                        posSaleDetails.Add(SaleDetail);

                        #region 套餐组成部分赋值
                        if (retail.GoodTemps != null && retail.GoodTemps.Count > 0)
                        {
                            foreach (var goodTemp in retail.GoodTemps)
                            {
                                PosSaleDetail ComponentSaleDetail = new PosSaleDetail();
                                ComponentSaleDetail.goodsid = goodTemp.Id;
                                ComponentSaleDetail.parentpackagid = retail.GoodsId;
                                ComponentSaleDetail.isrefund = Convert.ToBoolean(retail.IsRefund);
                                // Component quantity scales with the package count: 2 of a
                                // component in a package bought 3 times prints as 6.
                                ComponentSaleDetail.quantity = goodTemp.Amount * retail.Quantity;
                                ComponentSaleDetail.isHandle = false;
                                // Components carry zero prices and totals, so the money shows only
                                // on the package header row.
                                ComponentSaleDetail.saleprice = 0;
                                ComponentSaleDetail.salepriceactual = 0;
                                ComponentSaleDetail.datailname = goodTemp.ProdName;
                                ComponentSaleDetail.totalamount = 0;
                                ComponentSaleDetail.DetailLocalCode = retail.DetailLocalCode;
                                ComponentSaleDetail.issupply = retail.IsSupply;
                                // Post-increment: the component gets the current counter value,
                                // and the counter then moves to the next number.
                                ComponentSaleDetail.id = (id++);
                                // A component copies the printed flag only when the header is
                                // printed; otherwise it keeps PosSaleDetail's default.
                                if (Convert.ToBoolean(SaleDetail.isprinted))
                                {
                                    ComponentSaleDetail.isprinted = SaleDetail.isprinted;
                                }
                                posSaleDetails.Add(ComponentSaleDetail);
                                try
                                {
                                    if (retail.RetailLocalId != null)
                                    {
                                        // A component's specs and description come from a separate
                                        // retail row whose parent local id, goods id and local id
                                        // all match this component.
                                        var componentRetail = retails.FindAll(k => k.ParentRetailLocalId == retail.RetailLocalId
                                                && k.GoodsId == goodTemp.Id
                                                && k.RetailLocalId == goodTemp.RetailLocalId
                                                ).FirstOrDefault();
                                        if (componentRetail != null && componentRetail.GoodsSpecs != null && componentRetail.GoodsSpecs.Count > 0)
                                        {
                                            foreach (var sps in componentRetail.GoodsSpecs)
                                            {
                                                PosSaleGoodsSpec posSpec = new PosSaleGoodsSpec();
                                                posSpec.saledetailid = ComponentSaleDetail.id;
                                                // The spec's id goes into goodsspectype and its
                                                // goodsspectype text into goodsspecdescription.
                                                posSpec.goodsspectype = sps.id;
                                                posSpec.goodsspecdescription = sps.goodsspectype;
                                                posSpec.price = Convert.ToDecimal(sps.price);
                                                posSaleGoodsSpecs.Add(posSpec);
                                            }
                                        }
                                        if (componentRetail != null && !string.IsNullOrEmpty(componentRetail.Description))
                                        {
                                            // A non-empty description is added as an extra spec
                                            // row with price 0.
                                            PosSaleGoodsSpec posSpec = new PosSaleGoodsSpec();
                                            posSpec.saledetailid = ComponentSaleDetail.id;
                                            posSpec.goodsspecdescription = componentRetail.Description;
                                            posSpec.price = 0;
                                            posSaleGoodsSpecs.Add(posSpec);
                                        }

                                    }

                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        #endregion
                        #endregion
                    }
                    else if (!retail.IsPackageRetail)
                    {
                        #region 单品赋值
                        SaleDetail.id = id;
                        SaleDetail.packageid = 0;
                        SaleDetail.parentpackagid = 0;
                        SaleDetail.goodsid = retail.GoodsId;
                        SaleDetail.promotionid = retail.PromotionId;
                        SaleDetail.quantity = retail.Quantity;
                        SaleDetail.saleprice = retail.SalePrice;
                        SaleDetail.salepriceactual = retail.SalePriceActual;
                        SaleDetail.primeSaleprice = retail.PrimeSalePrice;
                        SaleDetail.datailname = retail.GoodsName;
                        SaleDetail.totalamount = retail.Total;
                        SaleDetail.isfreeofcharge = Convert.ToBoolean(retail.IsFree);
                        SaleDetail.freereason = retail.FreeReasonString;
                        // Single items are stamped with the current time; package rows are not
                        // given a createat here.
                        SaleDetail.createat = CurrentDateTime.Now;
                        SaleDetail.issupply = retail.IsSupply;
                        posSaleDetails.Add(SaleDetail);
                        try
                        {
                            if (retail.GoodsSpecs != null && retail.GoodsSpecs.Count > 0)
                            {
                                foreach (var s in retail.GoodsSpecs)
                                {
                                    PosSaleGoodsSpec posSpec = new PosSaleGoodsSpec();
                                    posSpec.saledetailid = SaleDetail.id;
                                    posSpec.goodsspectype = s.id;
                                    posSpec.goodsspecdescription = s.goodsspectype;
                                    posSpec.price = Convert.ToDecimal(s.price);
                                    posSaleGoodsSpecs.Add(posSpec);
                                }
                            }
                            if (!string.IsNullOrEmpty(retail.Description))
                            {
                                PosSaleGoodsSpec posSpec = new PosSaleGoodsSpec();
                                posSpec.saledetailid = SaleDetail.id;
                                posSpec.goodsspecdescription = retail.Description;
                                posSpec.price = 0;
                                posSaleGoodsSpecs.Add(posSpec);
                            }

                        }
                        catch (Exception)
                        {

                        }
                        #endregion
                    }
                }
            }
            return posSaleDetails;
        }
        //直接转打印的
        public static List<PosSalePayment> ConverToPrintSalePayments(string sLsno, List<HistLsPayDetailEntityInfo> hisLsPayInfos)
        {
            //转换交易支付信息列表
            List<PosSalePayment> posSalePayments = new List<PosSalePayment>();
            // One payment row per history entry, in input order, all under the given sale code.
            foreach (var payInfo in hisLsPayInfos)
            {
                PosSalePayment salePayment = new PosSalePayment();
                salePayment.salecode = sLsno;
                salePayment.pospaymentid = payInfo.id;
                // The entry's PayType string is used as the payment code.
                salePayment.paymentcode = payInfo.PayType;
                salePayment.pospaymentname = payInfo.PayName;
                salePayment.amount = payInfo.PayTotal;
                // The old balance is kept both as text with two decimals in memo and as a number
                // in oldbanlance.
                salePayment.memo = payInfo.OldBalance.ToString("0.00");
                salePayment.isbalance = payInfo.IsBalance;
                salePayment.oldbanlance = payInfo.OldBalance;
                salePayment.outtradeno = payInfo.OutTradeNo;//微信支付订单号
                salePayment.vipid = payInfo.VipID;
                posSalePayments.Add(salePayment);
            }
            return posSalePayments;
        }

        /// <summary>
        /// Returns a new list holding the same items, in the same order, typed as object.
        /// </summary>
        public static List<Object> ConvertToListObject(List<PosOrderDetail> posOrderDetails)
        {
            List<Object> retval = new List<object>();
            foreach (var tempObject in posOrderDetails)
            {
                retval.Add(tempObject);
            }
            return retval;
        }

        public static PosOrderInfo ConvertToPosOrderInfo(object ordertemp)
        {
            // The direct cast throws InvalidCastException for anything that is not an OrderInfo;
            // the fields are then copied across one for one.
            OrderInfo tempOrder = (OrderInfo)ordertemp;
                return new PosOrderInfo()
                {
                    address = tempOrder.address,
                    allocationdate = tempOrder.allocationdate,
                    amount = tempOrder.amount,
                    appointmentdate = tempOrder.appointmentdate,
                    arrivedate = tempOrder.arrivedate,
                    branchid = tempOrder.branchid,
                    branchname = tempOrder.branchname,
                    cashier = tempOrder.cashier,
                    consignee = tempOrder.consignee,
                    createat = tempOrder.createat,
                    createby = tempOrder.createby,
                    createscore = tempOrder.createscore,
                    discountamount = tempOrder.discountamount,
                    eatpeople = tempOrder.eatpeople,
                    eatstatus = tempOrder.eatstatus,
                    giveamount = tempOrder.giveamount,
                    id = tempOrder.id,
                    isdeleted = tempOrder.isdeleted,
                    isfreeofcharge = tempOrder.isfreeofcharge,
                    isrefund = tempOrder.isrefund,
                    isuseprivilege = tempOrder.isuseprivilege,
                    lastupdateat = tempOrder.lastupdateat,
                    lastupdateby = tempOrder.lastupdateby,
                    memberinfoid = tempOrder.memberinfoid,
                    mobilephone = tempOrder.mobilephone,
                    ordercode = tempOrder.ordercode,
                    ordermode = tempOrder.ordermode,
                    orderstatus = tempOrder.orderstatus,
                    payat = tempOrder.payat,
                    paystatus = tempOrder.paystatus,
                    poscode = tempOrder.poscode,
                    receivedamount = tempOrder.receivedamount,
                    remark = tempOrder.remark,
                    tablecode = tempOrder.tablecode,
                    tableopenat = tempOrder.tableopenat,
                    totalamount = tempOrder.totalamount,
                    truncamount = tempOrder.truncamount,
                    usescore = tempOrder.usescore,
                    meituandayseq = tempOrder.meituandayseq,
                    elemeorderstatus = tempOrder.elemeorderstatus
                };     
        }

        public static List<PosOrderDetail> ConvertPosOrderDetails(List<object> orderDetails)
        {
            List<PosOrderDetail> posOrderDetails = new List<PosOrderDetail>();
            foreach (var tempobject in orderDetails)
            {
                // Each item must be an OrderDetailInfo or the cast throws and the whole call
                // fails.
                OrderDetailInfo tempOrderDetail = (OrderDetailInfo)tempobject;
                var detail = new PosOrderDetail();
                detail.cashierdiscount = tempOrderDetail.cashierdiscount;
                detail.createat = tempOrderDetail.createat;
                detail.createby = tempOrderDetail.createby;
                detail.goodsinfoid = tempOrderDetail.goodsinfoid;
                detail.goodsinfoname = tempOrderDetail.goodsinfoname;
                detail.goodspackageid = tempOrderDetail.goodspackageid;
                detail.goodspackagename = tempOrderDetail.goodspackagename;
                detail.id = tempOrderDetail.id;
                detail.isdeleted = tempOrderDetail.isdeleted;
                detail.isfreeofcharge = tempOrderDetail.isfreeofcharge;
                detail.ispackage = tempOrderDetail.ispackage;
                detail.isrefund = tempOrderDetail.isrefund;
                detail.lastupdateat = tempOrderDetail.lastupdateat;
                detail.lastupdateby = tempOrderDetail.lastupdateby;
                detail.orderinfoid = tempOrderDetail.orderinfoid;
                detail.quantity = tempOrderDetail.quantity;
                detail.receivedamount = tempOrderDetail.receivedamount;
                detail.saleprice = tempOrderDetail.saleprice;
                detail.salepriceactual = tempOrderDetail.salepriceactual;
                detail.size = tempOrderDetail.size;
                detail.taste = tempOrderDetail.taste;
                detail.totalamount = tempOrderDetail.totalamount;
                // ispricetag comes from the first cached goods entry with the same id; when none
                // matches it is false.
                var goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.id == detail.goodsinfoid).FirstOrDefault();
                detail.ispricetag = goods == null ? false : goods.ispricetag.Value;
                posOrderDetails.Add(detail);
            }
            return posOrderDetails;
        }
    }
}
