using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View.MemberEntity;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;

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
                PrintStr("收银员:" + posSale.cashier);
                PrintDivideLine();
                PrintStr(_paperType == PaperType.X58 ? "商品名称    数量  单价   总额" : "商品名称              数量  单价       总额");
                PrintDivideLine();
                int name = _paperType == PaperType.X58 ? 12 : 22, num = 6, price = 7;
                foreach (PosSaleDetail detail in details)
                {
                    PrintStr(PosPub.StrByLeftFormat(detail.datailname, name) + PosPub.StrByRightFormat(FormatNum(detail.quantity), num) + PosPub.StrByRightFormat(FormatNum(detail.salepriceactual), price) + PosPub.StrByRightFormat(FormatNum(detail.totalamount), _lineNum - name - num - price));
                    if (specs != null)
                        foreach (PosSaleGoodsSpec spec in specs.FindAll(s => s.saledetailid == detail.id))
                            PrintStr("  " + spec.goodsspecdescription + (spec.price != 0 ? " " + FormatNum(spec.price) : ""));
                }
                PrintDivideLine();
                PrintAmount("合计:", posSale.totalamount);
                if (posSale.discountamount != 0) PrintAmount("优惠:", posSale.discountamount);
                PrintAmount("应收:", posSale.receivedamount);
                foreach (PosSalePayment payment in payments ?? new List<PosSalePayment>())
                    PrintAmount(payment.pospaymentname + ":", payment.amount);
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
        /// With isPreview the receipt is shown in the print preview instead of being printed.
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
            if (isPreview && _posWinDriver != null) _posWinDriver.print_view(null);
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
            if (_printKind == PrintKind.Com) _poscomprint.WriteLine("---- cash box ----");
        }
        #endregion

        #region 私有方法
        public static string FormatNum(object i)
        {
            return Convert.ToDecimal(i).ToString("0.00");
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
