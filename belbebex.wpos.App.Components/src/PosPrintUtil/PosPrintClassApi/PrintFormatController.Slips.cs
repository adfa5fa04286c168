using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosReport.ReportModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using Newtonsoft.Json;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 格式化并发送数据到打印机: the printer it writes to, the line layout and the bill.
    /// </summary>
    internal partial class PrintFormatController
    {
        private string _leftspace = "";
        private int _leftNum = 3;        //左边距空格数（串口）
        private int _lineNum = 35;       //一行字节数
        private PrintType _printType;
        private PrintKind _printKind;
        private PaperType _paperType;
        private int _leftMargin;
        private int _tailBlankCount;     //打印结束后，结尾空白行数
        private string _printName;       //驱动打印机名称
        private PosPrinter _posWinDriver;
        private PosComPrint _poscomprint;
        private PosWebPrint _poswebprint;

        public PrintFormatController(PrintType printType, PrintKind printKind, int paperType, int leftMargin, int tailBlankCount, object print)
        {
            _printType = printType;
            _printKind = printKind;
            _leftMargin = leftMargin;
            _tailBlankCount = tailBlankCount;
            // 0 is 58 mm, 2/3/4 the label sizes, anything else 80 mm.
            _paperType = paperType == 0 ? PaperType.X58 : paperType >= 2 && paperType <= 4 ? (PaperType)paperType : PaperType.X80;
            if (_printKind == PrintKind.Local || _printKind == PrintKind.Preview)
            {
                var driver = print as DriverPrint;
                if (driver != null) _printName = driver.PrintName;
                _posWinDriver = new PosPrinter(_paperType);
            }
            if (_printKind == PrintKind.Com) _poscomprint = new PosComPrint(print as ComPrints);
            if (_printKind == PrintKind.Web)
            {
                _poswebprint = new PosWebPrint(print as WebPrintS);
                _poswebprint.PrintConnect();
            }
            if (_paperType == PaperType.X58)
            {
                _lineNum = 35;
            }
            else
            {
                _lineNum = 45;
                _leftspace = new string(' ', _leftNum);
            }
        }

        #region 打印小票
        /// <summary>
        /// 打印结账小票: head, sale number and time, the lines with their specs, totals, payments and the footer.
        /// </summary>
        public void PrintBill(PosSale posSale, List<PosSaleDetail> details, List<PosSalePayment> payments, List<PosSaleGoodsSpec> specs, bool isreview, IsPrintandVipphon isPrintandVipphon, string title)
        {
            try
            {
                BillPrintS billPrintS = CurrUserLogin.CurrReadAllOpt.PosConfig.BillPrint ?? new BillPrintS();
                if (billPrintS.IsPrintHead)
                    PrintStr(PosPub.StrByCenterFormat(string.IsNullOrEmpty(billPrintS.Head) ? CurrUserLogin.BranchName : billPrintS.Head, _lineNum), true, 1);
                if (!string.IsNullOrEmpty(billPrintS.SecondHead)) PrintStr(PosPub.StrByCenterFormat(billPrintS.SecondHead, _lineNum));
                if (!string.IsNullOrEmpty(title)) PrintStr(PosPub.StrByCenterFormat(title, _lineNum), true, 1);
                if (isreview) PrintStr(PosPub.StrByCenterFormat("(重打)", _lineNum));
                PrintStr("单号:" + posSale.salecode);
                if (!string.IsNullOrEmpty(posSale.tablecode)) PrintStr("台号:" + posSale.tablecode);
                PrintStr("时间:" + posSale.checkoutat.ToString("yyyy-MM-dd HH:mm:ss"));
                PrintStr("收银员:" + (CurrUserLogin.CurrentUserRight != null ? CurrUserLogin.CurrentUserRight.CashierName : Convert.ToString(posSale.cashier)));
                PrintDivideLine();
                PrintStr(_paperType == PaperType.X58 ? "商品名称    数量  单价   总额" : "商品名称              数量  单价       总额");
                PrintDivideLine();
                int name = _paperType == PaperType.X58 ? 12 : 22, num = 6, price = 7;
                decimal truncLeft = posSale.truncamount;
                foreach (PosSaleDetail detail in details)
                {
                    // a stored line (a reprint) keeps its list total in totalamount and what it charged in receivedamount, and the
                    // sale's first line still charging something (rounding down passes a free line by) the sale's 抹零 as well: that
                    // share is taken back out, so the line prints as the checkout receipt did and the 抹零 once, below
                    decimal share = detail.receivedamount == null || truncLeft > 0 && detail.salepriceactual * detail.quantity <= 0 ? 0 : truncLeft;
                    truncLeft -= share;
                    PrintStr(PosPub.StrByLeftFormat(detail.datailname, name) + PosPub.StrByRightFormat(FormatNum(detail.quantity), num) + PosPub.StrByRightFormat(FormatNum(detail.salepriceactual + (share == 0 ? 0 : share / detail.quantity)), price) + PosPub.StrByRightFormat(FormatNum((detail.receivedamount ?? detail.totalamount) + share), _lineNum - name - num - price));
                    if (specs != null)
                        foreach (PosSaleGoodsSpec spec in specs.FindAll(s => s.saledetailid == detail.id))
                            PrintStr("  " + spec.goodsspecdescription + ((spec.price ?? 0) != 0 ? " " + FormatNum(spec.price) : ""));
                }
                PrintDivideLine();
                PrintDue(posSale);
                // the change is kept as a negative payment row (a refund's copy negates it); it prints once, as 找零
                bool changeRow = posSale.changeamount != 0;
                foreach (PosSalePayment payment in payments ?? new List<PosSalePayment>())
                {
                    if (changeRow && (payment.amount == -posSale.changeamount || posSale.isrefund && payment.amount == posSale.changeamount)) { changeRow = false; continue; }
                    PrintAmount(payment.pospaymentname + ":", payment.amount);
                }
                if (posSale.changeamount != 0) PrintAmount("找零:", posSale.changeamount);
                if (isPrintandVipphon != null && isPrintandVipphon.IsPrint && !string.IsNullOrEmpty(isPrintandVipphon.VipPhon))
                    PrintStr("会员:" + isPrintandVipphon.VipPhon);
                foreach (string row in new[] { billPrintS.FirstRow, billPrintS.SencondRow, billPrintS.ThirdRow }.Where(r => !string.IsNullOrEmpty(r)))
                    PrintStr(PosPub.StrByCenterFormat(row, _lineNum));
                EndPrint();
            }
            catch (Exception error)
            {
                WXLog.Error("打印出错", error);
            }
        }

        /// <summary>
        /// 会员充值/消费小票: card, payment and the balance before and after; a times card adds its goods and times.
        /// With isPreview the receipt's lines go to PosPreviewPrint.ps instead of the printer.
        /// </summary>
        public void VipBillPrint(decimal payChange, string code, decimal payed, decimal pretotal, decimal total, string payWayName, bool isTimerCard, TimesCardInfo timesCardInfo, bool isPreview, string payTime, decimal giftAmount, string title, string correctStr)
        {
            PrintStr(PosPub.StrByCenterFormat((title ?? "会员充值") + (string.IsNullOrEmpty(correctStr) ? "" : "(" + correctStr + ")"), _lineNum), true, 1);
            PrintDivideLine();
            PrintStr("会员卡号:" + code);
            PrintStr("时间:" + (string.IsNullOrEmpty(payTime) ? CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : payTime));
            if (!string.IsNullOrEmpty(payWayName)) PrintStr("支付方式:" + payWayName);
            if (isTimerCard && timesCardInfo != null)
            {
                PrintStr("次卡:" + timesCardInfo.typeName);
                PrintStr("商品:" + timesCardInfo.tmGoodsName);
                PrintStr("次数:" + timesCardInfo.tmTotalTimes);
                PrintAmount("单价:", timesCardInfo.tmPrice);
            }
            PrintAmount("支付金额:", payed);
            if (giftAmount != 0) PrintAmount("赠送金额:", giftAmount);
            PrintAmount("变动金额:", payChange);
            PrintAmount("原余额:", pretotal);
            PrintAmount("现余额:", total);
            PrintDivideLine();
            if (isPreview && _posWinDriver != null) PosPreviewPrint.ps = _posWinDriver.ps;
            else EndPrint();
        }

        /// <summary>
        /// 会员积分调整/退卡小票
        /// </summary>
        public void PrintPointAdjust(string title, MemberPointAdjustEntity entity, bool isrefundCard)
        {
            PrintStr(PosPub.StrByCenterFormat(title, _lineNum), true, 1);
            PrintDivideLine();
            PrintStr("会员卡号:" + entity.memberCode);
            PrintStr("时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (isrefundCard)
            {
                PrintAmount("累计充值:", entity.memAllRecharge);
                PrintAmount("累计赠送:", entity.memAllGive);
                PrintAmount("当前余额:", entity.memCurrentBalance);
                PrintStr(PosPub.StrByLeftFormat("当前积分:", 12) + PosPub.StrByRightFormat(entity.memUserPoint, _lineNum - 12));
                PrintAmount("退卡金额:", entity.memRefundAmount);
            }
            else
            {
                PrintStr(PosPub.StrByLeftFormat("原积分:", 12) + PosPub.StrByRightFormat(entity.oldPoint, _lineNum - 12));
                PrintStr(PosPub.StrByLeftFormat("调整积分:", 12) + PosPub.StrByRightFormat(entity.adjustPoint, _lineNum - 12));
                PrintStr(PosPub.StrByLeftFormat("调整后积分:", 12) + PosPub.StrByRightFormat(entity.adjustAllPoint, _lineNum - 12));
            }
            if (!string.IsNullOrEmpty(entity.remark)) PrintStr("备注:" + entity.remark);
            PrintDivideLine();
            EndPrint();
        }

        /// <summary>
        /// 标签（杯贴）: number with its place among the labels (index/total), table, goods, note and, with isprice, the price.
        /// Labels go to the driver printer.
        /// </summary>
        public void LabelBillPrint(string code, string name, decimal price, string des, int leftMargin, int topLine, decimal total, decimal index, bool isprice, object print, string tablecode)
        {
            for (var i = 0; i < topLine; i++) PrintBlankLine();
            PrintStr(code + "  " + FormatNum(index).Replace(".00", "") + "/" + FormatNum(total).Replace(".00", ""), false, 1, "Bold");
            if (!string.IsNullOrEmpty(tablecode)) PrintStr("台号:" + tablecode);
            PrintStr(name, false, 2, "Bold");
            if (!string.IsNullOrEmpty(des)) PrintStr(des);
            if (isprice) PrintStr("￥" + FormatNum(price));
            if (_posWinDriver != null)
                _posWinDriver.printLab(_printName, leftMargin * 10 + (_paperType == PaperType.X30x40 ? 60 : _paperType == PaperType.X30x50 ? 20 : 55));
        }

        /// <summary>
        /// 厨打单: head and title, table, number, time, then each dish with its quantity (and price when the kitchen
        /// settings show it) and its specs.
        /// </summary>
        public void ChudaPrint(PosSale posSale, List<PosSaleDetail> details, List<PosSaleGoodsSpec> specs, object print, int sign, string tableName, string ordermode, ChudaPrintS ksPrint, string title)
        {
            ChudaPrintS chuda = ksPrint ?? CurrUserLogin.CurrReadAllOpt.PosConfig.ChudaPrint ?? new ChudaPrintS();
            PrintStr(PosPub.StrByCenterFormat(string.IsNullOrEmpty(title) ? "厨打单" : title, _lineNum), true, chuda.HeadFontSize > 0 ? chuda.HeadFontSize : 1);
            if (sign == 1) PrintStr(PosPub.StrByCenterFormat("(加菜)", _lineNum), true, 1);
            if (ordermode == "6") PrintStr(PosPub.StrByCenterFormat("（美团）", _lineNum));
            if (ordermode == "7") PrintStr(PosPub.StrByCenterFormat("（饿了么）", _lineNum));
            if (!string.IsNullOrEmpty(tableName)) PrintStr("台号:" + tableName, true, 1);
            PrintStr("单号:" + posSale.salecode);
            PrintStr("时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintDivideLine();
            foreach (PosSaleDetail detail in details)
            {
                PrintStr(PosPub.StrByLeftFormat(detail.datailname, _lineNum - 12) + PosPub.StrByRightFormat("x" + FormatNum(detail.quantity).Replace(".00", ""), 6)
                    + (chuda.isShowPriceCBox ? PosPub.StrByRightFormat(FormatNum(detail.salepriceactual), 6) : ""), true, chuda.DetailFontSize > 0 ? chuda.DetailFontSize : 1);
                foreach (PosSaleGoodsSpec spec in (specs ?? new List<PosSaleGoodsSpec>()).FindAll(g => g.saledetailid == detail.id))
                    PrintStr("  " + spec.goodsspecdescription, false, chuda.SqecFontSize > 0 ? chuda.SqecFontSize : 1);
                if (!string.IsNullOrEmpty(detail.remark)) PrintStr("  注:" + detail.remark);
            }
            if (chuda.isNumSum) PrintStr("合计数量:" + FormatNum(details.Sum(d => d.quantity)).Replace(".00", ""));
            PrintDivideLine();
            EndPrint();
        }

        /// <summary>
        /// 取货单/划菜单: number, desk, the dishes and their quantities. With isAdvance (AdvancePrint on a table) the
        /// 预结单: the dishes with their prices and amounts, the total, discount and amount due.
        /// </summary>
        public void TakeGoodPrint(PosSale posSale, List<PosSaleDetail> details, bool isAdvance, string deskNo, string title)
        {
            TakeFoodPrintS takeFood = CurrUserLogin.CurrReadAllOpt.PosConfig.TakeFood ?? new TakeFoodPrintS();
            if (takeFood.IsPrintHead && !string.IsNullOrEmpty(takeFood.Head)) PrintStr(PosPub.StrByCenterFormat(takeFood.Head, _lineNum), true, 1);
            PrintStr(PosPub.StrByCenterFormat(string.IsNullOrEmpty(title) ? (isAdvance ? "预结单" : "取货单") : title, _lineNum), true, 1);
            if (takeFood.IsPrintCode || isAdvance) PrintStr("单号:" + posSale.salecode);
            if (string.IsNullOrEmpty(deskNo) && isAdvance) deskNo = posSale.tablecode;
            if (!string.IsNullOrEmpty(deskNo)) PrintStr("台号:" + deskNo, true, 1);
            PrintStr("时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintDivideLine();
            int name = _paperType == PaperType.X58 ? 12 : 22, num = 6, price = 7;
            foreach (PosSaleDetail detail in details)
            {
                if (isAdvance)
                    PrintStr(PosPub.StrByLeftFormat(detail.datailname, name) + PosPub.StrByRightFormat(FormatNum(detail.quantity), num) + PosPub.StrByRightFormat(FormatNum(detail.salepriceactual), price) + PosPub.StrByRightFormat(FormatNum(detail.totalamount), _lineNum - name - num - price));
                else
                    PrintStr(PosPub.StrByLeftFormat(detail.datailname, _lineNum - 8) + PosPub.StrByRightFormat("x" + FormatNum(detail.quantity).Replace(".00", ""), 8));
            }
            PrintDivideLine();
            if (isAdvance) PrintDue(posSale);
            EndPrint();
        }

        /// <summary>
        /// 转台单: the sale moves from one table to the other.
        /// </summary>
        public void TurnGoods(string oldTable, string newTable, PosSale posSale)
        {
            PrintStr(PosPub.StrByCenterFormat("转台单", _lineNum), true, 1);
            PrintStr("单号:" + posSale.salecode);
            PrintStr("原台号:" + oldTable, true, 1);
            PrintStr("新台号:" + newTable, true, 1);
            PrintStr("时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintDivideLine();
            EndPrint();
        }

        /// <summary>
        /// 外卖订单小票: the order, its lines with their specs, delivery and amounts, the customer (Distribution set: 配送单).
        /// </summary>
        public void OrderPrint(PosOrderInfo posOrder, List<PosOrderDetail> details, BillPrintS billPrintS, List<PosSaleGoodsSpec> specs, int distribution)
        {
            billPrintS = billPrintS ?? new BillPrintS();
            if (billPrintS.IsPrintHead) PrintStr(PosPub.StrByCenterFormat(string.IsNullOrEmpty(billPrintS.Head) ? CurrUserLogin.BranchName : billPrintS.Head, _lineNum), true, 1);
            PrintStr(PosPub.StrByCenterFormat(distribution == 0 ? "外卖单" : "配送单", _lineNum), true, 1);
            PrintStr("账单号:" + posOrder.ordercode);
            PrintStr("下单时间:" + Convert.ToDateTime(posOrder.createat).ToString("yyyy-MM-dd HH:mm:ss"));
            PrintDivideLine();
            foreach (PosOrderDetail detail in details)
            {
                PrintStr(PosPub.StrByLeftFormat(detail.goodsinfoname, _lineNum - 20) + PosPub.StrByRightFormat(FormatNum(detail.quantity ?? 0m).Replace(".00", ""), 6) + PosPub.StrByRightFormat(FormatNum((detail.salepriceactual ?? 0m) * (detail.quantity ?? 0m)), 14));
                foreach (PosSaleGoodsSpec spec in (specs ?? new List<PosSaleGoodsSpec>()).FindAll(g => g.saledetailid == detail.id))
                    PrintStr("  " + spec.goodsspecdescription);
            }
            PrintDivideLine();
            PrintAmount("合计:", posOrder.totalamount);
            PrintAmount("实收:", posOrder.receivedamount);
            PrintDivideLine();
            PrintStr("姓名:" + posOrder.consignee);
            PrintStr("联系电话:" + posOrder.mobilephone);
            PrintStr("地址:" + posOrder.address);
            if (!string.IsNullOrEmpty(posOrder.remark)) PrintStr("备注:" + posOrder.remark);
            foreach (string row in new[] { billPrintS.FirstRow, billPrintS.SencondRow, billPrintS.ThirdRow }.Where(r => !string.IsNullOrEmpty(r)))
                PrintStr(PosPub.StrByCenterFormat(row, _lineNum));
            EndPrint();
        }

        /// <summary>
        /// 挂单（备货单）: the lines of the parked sale, as RemainProdBC keeps them.
        /// </summary>
        public void PrintRemainProd(string orderNo)
        {
            PrintStr(PosPub.StrByCenterFormat("备货单", _lineNum), true, 1);
            PrintStr("单号:" + orderNo);
            PrintStr("时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintDivideLine();
            string message;
            // the lines are kept under their parked sale's ID (RDetail.RNoID), the sale under its order number
            RemainProdBC remainProd = new RemainProdBC();
            RSum sum = (remainProd.RemainProdReadRSum(out message) ?? new List<RSum>()).FindLast(r => r.OrderNo == orderNo);
            List<RDetail> lines = (sum == null ? null : remainProd.RemainProdReadRDetail(sum.ID, out message)) ?? new List<RDetail>();
            foreach (RDetail detail in lines.FindAll(d => d.IsDel != "1"))
                PrintStr(PosPub.StrByLeftFormat(detail.ProdName, _lineNum - 20) + PosPub.StrByRightFormat("x" + FormatNum(detail.Amount).Replace(".00", ""), 8) + PosPub.StrByRightFormat(FormatNum(detail.Total), 12));
            PrintAmount("合计:", lines.FindAll(d => d.IsDel != "1").Sum(d => d.Total));
            PrintDivideLine();
            EndPrint();
        }

        /// <summary>
        /// 畅销商品: goods, quantity and amount between two times, with their totals.
        /// </summary>
        public void BestSell(List<ChangXiao> bestSelling, DateTime start, DateTime end)
        {
            PrintStr(PosPub.StrByCenterFormat("畅销商品", _lineNum), true, 1);
            PrintStr("开始:" + start.ToString("yyyy-MM-dd HH:mm"));
            PrintStr("结束:" + end.ToString("yyyy-MM-dd HH:mm"));
            PrintDivideLine();
            foreach (ChangXiao item in bestSelling)
                PrintStr(PosPub.StrByLeftFormat(item.goodsname, _lineNum - 20) + PosPub.StrByRightFormat(FormatNum(item.mount).Replace(".00", ""), 8) + PosPub.StrByRightFormat(FormatNum(item.total), 12));
            PrintDivideLine();
            PrintAmount("数量:", bestSelling.Sum(i => i.mount));
            PrintAmount("金额:", bestSelling.Sum(i => i.total));
            EndPrint();
        }

        /// <summary>
        /// 交班对账单: cashier and times, sales, payments, refunds, member top-ups, the payments handed over and the
        /// reserve; every line is kept and returned as JSON for a reprint (ReTransferPrint).
        /// </summary>
        public string TransferPrint(List<PosSale> posSales, List<PosSaleDetail> details, List<PosPrintPayment> payments, List<PosPrintPayment> refundPayments, List<VipTradeHistory> vipTrades,
            List<TransferPaymentPrintRecord> tePrintRecords, List<LogoutCardHistory> cardList, PosCashierWork cashierinfo, Hashtable storeDetailInfos, Hashtable storeDetailCode,
            string reserveAmount, string startdate, string enddate, string cashiername)
        {
            var records = new List<TransferPrintRecord>();
            PrintStr(PosPub.StrByCenterFormat("交班对账单", _lineNum), records);
            PrintStr("收款员:" + (string.IsNullOrEmpty(cashiername) ? CurrUserLogin.CurrentUserRight.CashierName : cashiername), records);
            PrintStr("上班时间:" + (string.IsNullOrEmpty(startdate) ? cashierinfo.loginat.ToString() : startdate), records);
            PrintStr("下班时间:" + (string.IsNullOrEmpty(enddate) ? CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : enddate), records);
            PrintDivideLine(records);
            // a refunded sale and its refund copy are both cancelled: the sales are the others, as MainClose's payments and the detail take them
            posSales = posSales.FindAll(p => !p.iscancel);
            details = details.FindAll(d => posSales.Exists(p => p.id == d.saleid));
            PrintStr(PosPub.StrByLeftFormat("交易笔数:", 12) + PosPub.StrByRightFormat(posSales.Count.ToString(), _lineNum - 12), records);
            PrintStr(PosPub.StrByLeftFormat("商品数量:", 12) + PosPub.StrByRightFormat(FormatNum(details.Sum(d => d.quantity)), _lineNum - 12), records);
            PrintStr(PosPub.StrByLeftFormat("销售金额:", 12) + PosPub.StrByRightFormat(FormatNum(posSales.Sum(p => p.totalamount)), _lineNum - 12), records);
            PrintDivideLine(records);
            foreach (PosPrintPayment payment in payments ?? new List<PosPrintPayment>())
                PrintStr(PosPub.StrByLeftFormat(payment.Paymentname + "(" + payment.Count + ")", 16) + PosPub.StrByRightFormat(FormatNum(payment.Value), _lineNum - 16), records);
            if (refundPayments != null && refundPayments.Count > 0)
            {
                PrintStr("退款", records);
                foreach (PosPrintPayment payment in refundPayments)
                    PrintStr(PosPub.StrByLeftFormat(payment.Paymentname + "(" + payment.Count + ")", 16) + PosPub.StrByRightFormat(FormatNum(payment.Value), _lineNum - 16), records);
            }
            if (vipTrades != null && vipTrades.Count > 0)
            {
                PrintStr(PosPub.StrByLeftFormat("会员充值:", 12) + PosPub.StrByRightFormat(FormatNum(vipTrades.Sum(v => v.payamount ?? 0m)), _lineNum - 12), records);
                PrintStr(PosPub.StrByLeftFormat("充值赠送:", 12) + PosPub.StrByRightFormat(FormatNum(vipTrades.Sum(v => v.giftamount ?? 0m)), _lineNum - 12), records);
            }
            if (cardList != null && cardList.Count > 0) PrintStr(PosPub.StrByLeftFormat("退卡张数:", 12) + PosPub.StrByRightFormat(cardList.Count.ToString(), _lineNum - 12), records);
            PrintDivideLine(records);
            PrintRepaly(tePrintRecords, records, tePrintRecords == null || tePrintRecords.Count == 0);
            if (!string.IsNullOrEmpty(reserveAmount)) PrintStr(PosPub.StrByLeftFormat("备用金:", 12) + PosPub.StrByRightFormat(reserveAmount, _lineNum - 12), records);
            PrintStr("打印时间:" + CurrentDateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), records);
            EndPrint();
            return JsonConvert.SerializeObject(records);
        }

        /// <summary>
        /// 交班对账明细: every goods line of the shift with quantity, price and amount.
        /// </summary>
        public void TransferDetailPrint(List<PosSaleDetail> details, string startdate, string enddate, string cashiername)
        {
            PrintTransferDetailHead();
            PrintTransferDetailTitle(startdate, enddate, cashiername);
            int name = _paperType == PaperType.X58 ? 12 : 22;
            foreach (PosSaleDetail detail in details)
                PrintStr(PosPub.StrByLeftFormat(detail.datailname, name) + PosPub.StrByRightFormat(FormatNum(detail.quantity).Replace(".00", ""), 4) + PosPub.StrByRightFormat(FormatNum(detail.salepriceactual), 7) + PosPub.StrByRightFormat(FormatNum(detail.totalamount), _lineNum - name - 11));
            PrintDivideLine();
            PrintAmount("合计:", details.Sum(d => d.totalamount));
            EndPrint();
        }

        /// <summary>
        /// 价签打印: each goods gets printCount tags laid out as the plan's tag cells say; a cell named after a goods
        /// column shows that column's value, other cells their own text, barcode cells the goods' barcode.
        /// </summary>
        public void tagPrintInfo(object print, PosPrintPlan printPlan, List<rowInfo> gridInfos)
        {
            List<PosPrintTagConfig> cells = new PosConfigBC().checkTagConfig(printPlan.localid) ?? new List<PosPrintTagConfig>();
            foreach (rowInfo row in gridInfos)
            {
                Goods goods = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Find(g => g.id.ToString() == row.goodsId);
                if (goods == null) continue;
                for (int i = 0; i < row.printCount; i++)
                {
                    var printer = new PosPrinter(_paperType) { isTag = true };
                    printer.prinytags = cells.Select(c => new PosPrintTagSize
                    {
                        rowId = c.localid, name = c.name, topDistance = c.topDistance ?? 0, leftDistance = c.leftDistance ?? 0,
                        heightM = c.heightM ?? 0, widthM = c.widthM ?? 0, fontsize = c.size ?? 0, isBold = c.isBold ?? false, isBargraph = c.isBargraph ?? false,
                        barCode = c.isBargraph == true ? goods.barcode : c.barCode,
                        str = Convert.ToString(typeof(Goods).GetProperty(c.name ?? "", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase)?.GetValue(goods) ?? c.autoTxt)
                    }).ToList();
                    printer.print(_printName, _leftMargin, printPlan.lableWidth ?? 0, printPlan.lableHeight ?? 0);
                }
            }
        }

        /// <summary>
        /// 重打交班对账单: each saved block of text is printed as it was.
        /// </summary>
        public void CommonPrint(List<string> contents)
        {
            foreach (string content in contents) PrintStr(content);
            EndPrint();
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        public void OpenTheBox()
        {
            if (_printKind == PrintKind.Web) _poswebprint.OpenCashBox();
            if (_printKind == PrintKind.Com)
            {
                // ESC p 0: a pulse on the drawer's pin 2
                _poscomprint.WriteLine("\x1Bp\0<x");
                _poscomprint.Dispose();
            }
        }
        #endregion

        #region 私有方法
        public static string FormatNum(object i)
        {
            return Convert.ToDecimal(i).ToString("0.00");
        }

        /// <summary>
        /// 合计, 优惠, 抹零 and 应收 of a sale: its total is its amount due (the till's 应收金额); 合计 is that before the
        /// discount and the rounding (truncamount, negative where the rounding raised the amount due).
        /// </summary>
        private void PrintDue(PosSale posSale)
        {
            PrintAmount("合计:", posSale.totalamount + posSale.discountamount + posSale.truncamount);
            if (posSale.discountamount != 0) PrintAmount("优惠:", posSale.discountamount);
            if (posSale.truncamount != 0) PrintAmount("抹零:", posSale.truncamount);
            PrintAmount("应收:", posSale.totalamount);
        }

        private void PrintAmount(string caption, object amount)
        {
            PrintStr(PosPub.StrByLeftFormat(caption, 12) + PosPub.StrByRightFormat(FormatNum(string.IsNullOrEmpty(amount as string) && amount is string ? 0m : amount ?? 0m), _lineNum - 12));
        }

        /// <summary>
        /// Blank tail lines and the cut, then the driver printer gets the collected page.
        /// </summary>
        private void EndPrint()
        {
            bool cut = CurrUserLogin.CurrReadAllOpt.PosOptPrm.blCutPaper;
            if (_printKind == PrintKind.Local)
            {
                for (var i = 0; i < _tailBlankCount; i++) PrintBlankLine();
                _posWinDriver.print(_printName, _leftMargin);
            }
            if (_printKind == PrintKind.Preview) PosPreviewPrint.ps = _posWinDriver.ps;
            if (_printKind == PrintKind.Com)
            {
                for (var i = 0; i < 4 + _tailBlankCount; i++) PrintBlankLine();
                if (cut) _poscomprint.CutPaper();
                _poscomprint.Dispose();
            }
            if (_printKind == PrintKind.Web)
            {
                for (var i = 0; i < 4 + _tailBlankCount; i++) PrintBlankLine();
                if (cut) _poswebprint.CutPaper();
            }
        }

        private void PrintDivideLine()
        {
            PrintStr(new string('-', _paperType == PaperType.X58 ? 32 : _printKind == PrintKind.Local ? 46 : 41));
        }

        /// <summary>
        /// 交班单的分割线: also kept in the records for a reprint.
        /// </summary>
        private void PrintDivideLine(List<TransferPrintRecord> records)
        {
            PrintStr(new string('-', _paperType == PaperType.X58 ? 32 : 41), records);
        }

        private void PrintBlankLine()
        {
            if (_printKind == PrintKind.Local || _printKind == PrintKind.Preview) _posWinDriver.PrintLine(" ", 1);
            if (_printKind == PrintKind.Com) _poscomprint.NewRow();
            if (_printKind == PrintKind.Web) _poswebprint.NewRow();
        }

        /// <summary>
        /// 打印并记录: the line is printed and kept in the records (交班单 reprint).
        /// </summary>
        private void PrintStr(string str, List<TransferPrintRecord> records)
        {
            PrintStr(str);
            if (records != null) records.Add(new TransferPrintRecord { content = str });
        }

        /// <summary>
        /// 打印信息
        /// </summary>
        /// <param name="froSize">字体大小倍率</param>
        /// <param name="style">"Regular","Bold"</param>
        private void PrintStr(string str, bool isBig = false, int froSize = 1, string style = "Regular")
        {
            if (_printKind == PrintKind.Local || _printKind == PrintKind.Preview)
            {
                if (isBig) _posWinDriver.PrintBigLine(str, froSize, style);
                else _posWinDriver.PrintLine(str, froSize, style);
            }
            if (_printKind == PrintKind.Com)
            {
                if (isBig) _poscomprint.WriteBigLine(_leftspace + str);
                else _poscomprint.WriteLine(_leftspace + str);
            }
            if (_printKind == PrintKind.Web)
            {
                try
                {
                    _poswebprint.Wirte2(str, isBig);
                }
                catch (Exception ex)
                {
                    WXLog.Error("网口打印机异常", ex);
                }
            }
        }
        #endregion
    }
}
