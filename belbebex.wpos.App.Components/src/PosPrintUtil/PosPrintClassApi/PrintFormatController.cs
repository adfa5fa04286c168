/*
 * Builds the text lines of a shift-handover printout: a cashier payment section and the header of
 * a detailed reconciliation report. Each line is padded to the printer width `_lineNum` with the
 * PosPub alignment helpers and then passed to a `PrintStr` overload. The payment section writes
 * into the caller's `teRecords` list, while the report header uses the regular-font overload. The
 * header gives the date, cashier, shift start and end, and print time, followed by a column header
 * sized to the paper type.
 */
using System;
using System.Collections.Generic;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;

namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
    /// <summary>
    /// 格式化并发送数据到打印机
    /// </summary>
    internal partial class PrintFormatController
    {
        /// <summary>
        /// 交班支付方式金额统计打印
        /// </summary>
        /// <param name="tePrintRecords">交班打印的支付信息实体</param>
        /// <param name="flag">flag=true时，打印描述信息;flag=false打印支付方式</param>
        private void PrintRepaly(List<TransferPaymentPrintRecord> tePrintRecords, List<TransferPrintRecord> teRecords, bool flag)
        {
            string lineStr;
            //交班支付方式
            if (!flag)//打印支付方式
            {
                // With flag false and a null or empty list, nothing is printed, not even the
                // heading.
                if (tePrintRecords != null && tePrintRecords.Count > 0)
                {
                    lineStr = "收款员交款";
                    PrintStr(lineStr, teRecords);
                    PrintDivideLine(teRecords); //打印分割线
                    foreach (TransferPaymentPrintRecord tePrintRecord in tePrintRecords)
                    {
                        // The name is indented four spaces and left-padded to 12 columns, and the
                        // amount is right-aligned in `_lineNum - 20` columns. With `_lineNum` at
                        // 32, for example, the amount gets 12 columns.
                        lineStr = PosPub.StrByLeftFormat("    " + tePrintRecord.paymentName, 12) + PosPub.StrByRightFormat(tePrintRecord.amount, _lineNum - 20, " ");
                        PrintStr(lineStr, teRecords);
                    }
                }
            }
            else//打印描述信息
            {
                // With flag true, only the heading and divider are printed and `tePrintRecords` is
                // ignored.
                lineStr = "收款员交款";
                PrintStr(lineStr, teRecords);
                PrintDivideLine(teRecords); //打印分割线
            }
        }       
        /// <summary>
        /// 交班明细打印头.
        /// 交班打印明细帐加头部标题。
        /// </summary>
        private void PrintTransferDetailHead()
        {
            string lineStr = "";
            lineStr = PosPub.StrByCenterFormat("交班对账明细表", _lineNum);
            PrintStr(lineStr, false,1,"Regular");
        }
        /// <summary>
        /// 交班明细表头。
        /// </summary>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        private void PrintTransferDetailTitle(string startdate = "", string enddate = "", string cashiername="")
        {
            string lineStr = "";
            // Only when both dates are given does the supplied cashier name apply. Otherwise the
            // current login's cashier and login time are used, and the end time is now.
            if (!string.IsNullOrEmpty(startdate) && !string.IsNullOrEmpty(enddate))
            {
                // The date takes 15 columns and the cashier is right-aligned in `_lineNum - 21`.
                lineStr = PosPub.StrByLeftFormat("日期:" + CurrentDateTime.Now.ToString("yyyy.MM.dd"), 15) + PosPub.StrByRightFormat("收款员:" + cashiername, _lineNum - 21, " ");
                PrintStr(lineStr, false,1,"Regular"); //打印日期,收款员
                // `Convert.ToDateTime` throws a `FormatException` if the string cannot be parsed
                // as a date.
                lineStr = "上班时间:" + Convert.ToDateTime(startdate).ToString("yyyy.MM.dd HH:mm");
                PrintStr(lineStr, false,1,"Regular");
                lineStr = "下班时间:" + Convert.ToDateTime(enddate).ToString("yyyy.MM.dd HH:mm");
                PrintStr(lineStr, false, 1, "Regular");
               
            }
            else
            {
                lineStr = PosPub.StrByLeftFormat("日期:" + CurrentDateTime.Now.ToString("yyyy.MM.dd"), 15) + PosPub.StrByRightFormat("收款员:" + CurrentUserRight.CashierName, _lineNum - 21, " ");
                PrintStr(lineStr, false,1,"Regular"); //打印日期,收款员
                lineStr = "上班时间:" + ServiceLocator.CurrentUser.LoginTime.ToString("yyyy.MM.dd HH:mm");
                PrintStr(lineStr, false,1,"Regular"); 	//打印上班时间   
                lineStr = "下班时间:" + CurrentDateTime.Now.ToString("yyyy.MM.dd HH:mm");
                PrintStr(lineStr, false,1,"Regular");
			}
            
            
            lineStr = "打印时间:" + CurrentDateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            PrintStr(lineStr, false,1,"Regular"); 		//打印打印时间
            PrintDivideLine(); //打印分割线
            // The enum's default value gets the narrow column layout, and every other paper type
            // gets the wide one.
            if (_paperType == default(PaperType))
            {
                lineStr = "商品名称    数量  单价   总额";
            }
            else
            {
                lineStr = "商品名称              数量  单价       总额";
            }
            PrintStr(lineStr, false,1,"Regular"); 		//打印表头
            PrintDivideLine(); //打印分割线
        
        }
    }
}
