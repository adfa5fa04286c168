/*
 * Computes the running totals of a sale from its line items and applies the configured automatic
 * rounding of the amount due. It also holds small checkout helpers: inserting a typed character
 * into a text box, pushing the total to the customer display and second screen, rebinding the item
 * list, resetting the trade and fetching the day's serial numbers. CalTotal writes every result
 * into the CurrTradeInfo passed by reference and calls GetAutoDscTotal for rounding.
 * GetAutoDscTotal reads its threshold and modes from CurrUserLogin.CurrReadAllOpt.PosOptPrm, so
 * those options must be loaded before any total is computed. The display and reset helpers act on
 * shared state in CurrUserLogin rather than on parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.UserDefined;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Common;
using System.Web;
using System.Net.Security;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.Components.Util;
using System.Security.Cryptography.X509Certificates;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// Sums, over non-free lines, each line's discount scaled by ReFundAmount / Quantity,
        /// adding the DscTotal part and subtracting the DscTran part; e.g. ReFundAmount 2, Quantity
        /// 4, DscTotal 10, DscTran 2 gives 5 - 1 = 4. Free lines add nothing.
        /// </summary>
        private static decimal GetLuoDanDscTotal(List<RetailProdInfo> retails)
        {
            decimal dscTotal = 0;
            foreach (RetailProdInfo retail in retails)
            {
                if (!retail.IsFree)
                {
                    // Testing the product against zero skips lines whose Quantity is zero, which
                    // would throw on the division, and lines with nothing to apportion.
                    if (retail.Quantity * retail.DscTotal != 0)
                    {
                        dscTotal += retail.ReFundAmount / retail.Quantity * retail.DscTotal;
                    }
                    if (retail.Quantity * retail.DscTran != 0)
                    {
                        dscTotal -= retail.ReFundAmount / retail.Quantity * retail.DscTran;
                    }
                }

            }
            return dscTotal;
        }

        /// <summary>
        /// 计算合计
        /// </summary>
        ///<param name="custShowFlag">是否显示客显</param>
        ///<param name="retailProdInfos">当前商品集</param>
        /// <param name="tempCurrTradeInfo">交易数据</param> 
        /// <param name="IsAllow">是否允许取消生鲜称</param>
        /// <param name="IsPayed">是否交易结束后计算</param>
        /// 
        public static void CalTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos, ref CurrTradeInfo tempCurrTradeInfo, bool IsAllow = true, bool IsPayed = false)
        {
            // Active sale lines: neither deleted nor refunded. The discount, count and kind totals
            // below use this list, so refund lines only count where the launch-table branch
            // subtracts them explicitly.
            List<RetailProdInfo> tempRetailProdInfos = retailProdInfos.FindAll(p => !p.IsDel && !p.IsRefund); //临时

            tempCurrTradeInfo.IsInXudan = false;

            try
            {
                // Net amount is (Total - MljTotal) of active lines minus (Total - MljTotal) of
                // non-deleted refund lines; e.g. a 50 line with MljTotal 5 and a 10 refund gives
                // 45 - 10 = 35.
                tempCurrTradeInfo.Total = retailProdInfos.FindAll(p => !p.IsDel && !p.IsRefund).Sum(p => p.Total) -
                   retailProdInfos.FindAll(p => !p.IsDel && !p.IsRefund).Sum(p => p.MljTotal) -
                   retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.Total) +
                   retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.MljTotal);
                //饿了么订单支付完成计算时又会调用CalTotal方法重置tempCurrTradeInfo.Total成为商品的下单金额，此处存一份下单金额，方法更改为减去满立减的金额 
                decimal Total = tempCurrTradeInfo.Total;

                // Both are reset on every call so a later unpaid calculation does not keep
                // follow-up figures from an earlier paid one.
                tempCurrTradeInfo.XuDanTotal = 0;
                tempCurrTradeInfo.PayedTotal = 0;
                if (IsPayed)
                {
                    List<RetailProdInfo> tempRetails = retailProdInfos.FindAll(p => !p.IsDel && p.Status == 2);
                    // Status 2 lines form the already-paid part. A refund line's Total is included
                    // once by the first sum, so subtracting it twice leaves it counted negatively:
                    // 30 sold and 10 refunded gives 40 - 20 = 20.
                    decimal payTotal = tempRetails.Sum(p => p.Total) - 2 * tempRetails.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.Total); //全款,退货需要加一次负数
                    tempCurrTradeInfo.PayedTotal = payTotal - GetAutoDscTotal(payTotal); //全款     
                    // Follow-up amount is the net total plus DscTotal minus the paid part, with
                    // the paid part's rounding added back. DscTotal here is the value stored by an
                    // earlier call, since it is only recomputed further down.
                    tempCurrTradeInfo.XuDanTotal = tempCurrTradeInfo.Total + tempCurrTradeInfo.DscTotal - payTotal + GetAutoDscTotal(payTotal);  // 续单总金额

                    //是开台，且无正式单的时候
                    if (tempCurrTradeInfo.PayedTotal == 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        // In launch-table mode with nothing paid, the follow-up total replaces
                        // Total as soon as any line, deleted or not, has Status 2.
                        if (retailProdInfos.FindAll(p => p.Status == 2).FirstOrDefault() != null)
                        {
                            tempCurrTradeInfo.Total = tempCurrTradeInfo.XuDanTotal;
                            tempCurrTradeInfo.IsInXudan = true;
                        }
                    }
                    else
                    {
                        // Otherwise the follow-up total is used only when something has been paid
                        // and it differs from the full total.
                        if (tempCurrTradeInfo.PayedTotal > 0 && tempCurrTradeInfo.XuDanTotal != tempCurrTradeInfo.Total)
                        {
                            tempCurrTradeInfo.Total = tempCurrTradeInfo.XuDanTotal;
                            tempCurrTradeInfo.IsInXudan = true;
                        }
                    }
                }

                // Launch-table mode subtracts refund lines from the free and discount totals; the
                // other mode ignores refunds because tempRetailProdInfos already excludes them.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    tempCurrTradeInfo.FreeTotal = tempRetailProdInfos.FindAll(p => p.IsFree).Sum(p => p.DscTotal) - retailProdInfos.FindAll(p => !p.IsDel && p.IsFree && p.IsRefund).Sum(p => p.DscTotal) +
                                                    tempRetailProdInfos.FindAll(p => p.IsFree).Sum(p => p.DscZhengDan) - retailProdInfos.FindAll(p => !p.IsDel && p.IsFree && p.IsRefund).Sum(p => p.DscZhengDan); //计算赠送商品所抵扣的金额

                    // DscTotal gathers DscTotal, MljTotal and DscZhengDan of active lines, less
                    // the same three fields of non-deleted refund lines.
                    tempCurrTradeInfo.DscTotal = tempRetailProdInfos.Sum(p => p.DscTotal) + tempRetailProdInfos.Sum(p => p.MljTotal) + tempRetailProdInfos.Sum(p => p.DscZhengDan) -
                                          retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.DscTotal) - retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.MljTotal) -
                                          retailProdInfos.FindAll(p => !p.IsDel && p.IsRefund).Sum(p => p.DscZhengDan);

                    // VIP saving is VipDscPrice times Quantity over active lines, rounded to two
                    // places, computed the same way in both modes.
                    tempCurrTradeInfo.VipDscTotal = Math.Round(tempRetailProdInfos.Sum(p => p.VipDscPrice * p.Quantity), 2);
                }
                else
                {
                    tempCurrTradeInfo.FreeTotal = tempRetailProdInfos.FindAll(p => p.IsFree).Sum(p => p.DscTotal) + tempRetailProdInfos.FindAll(p => p.IsFree).Sum(p => p.DscZhengDan); //计算赠送商品所抵扣的金额
                    tempCurrTradeInfo.DscTotal = tempRetailProdInfos.Sum(p => p.DscTotal) + tempRetailProdInfos.Sum(p => p.MljTotal) + tempRetailProdInfos.Sum(p => p.DscZhengDan);
                    tempCurrTradeInfo.VipDscTotal = Math.Round(tempRetailProdInfos.Sum(p => p.VipDscPrice * p.Quantity), 2);
                }

                // currCount sums Quantity over active lines while CurrCountp counts the lines;
                // refund lines count in neither.
                tempCurrTradeInfo.currCount = tempRetailProdInfos.Sum(p => p.Quantity); //计算总件数
                tempCurrTradeInfo.CurrCountp = tempRetailProdInfos.Count; //计算总种数
                // Rounding is taken from the locally saved net total, not from
                // tempCurrTradeInfo.Total, which may by now hold the follow-up amount.
                tempCurrTradeInfo.AutoDscTotal = 0;
                //修改合计金额和自动去零
                tempCurrTradeInfo.AutoDscTotal = GetAutoDscTotal(Total);

                // AutoDscTotal is negative when rounding up, so subtracting it can raise Total:
                // 12.68 with a -0.32 adjustment gives 13.00.
                tempCurrTradeInfo.Total = Math.Round(tempCurrTradeInfo.Total - tempCurrTradeInfo.AutoDscTotal, 2);
            }
            finally
            {
                tempRetailProdInfos = null;
            }
        }

        /// <summary>
        /// 四舍五入((origin + section / 2) / section) * section  
        /// 直接舍弃(int)((origin + section) / section) * section
        /// 直接进入(int)(origin / section) * section;
        /// mod 直接用%直接取模
        /// </summary>
        private static decimal GetAutoDscTotal(decimal dNum)
        {
            // Returns the amount to subtract so dNum lands on a whole unit: nCutDegree 1, 2, 3 and
            // 4 choose units of 1, 10, 0.1 and 0.01, and nAutoCut 1, 2 and 3 choose nearest, down
            // and up. A negative result means rounding up; any other mode or degree yields 0.
            decimal rscTotal = 0;
            decimal totalFirst = 0;
            decimal totalResult = 0;
            // Amounts whose absolute value does not exceed CutLevel are not rounded; Abs lets
            // negative totals qualify by size.
            if (Math.Abs(dNum).CompareTo((decimal)CurrUserLogin.CurrReadAllOpt.PosOptPrm.CutLevel) > 0)
            {
                // Nearest: the remainder below the unit is returned when under half a unit, and
                // remainder minus unit otherwise.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 1)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        // Degree 1: 12.68 leaves 0.68, which reaches 0.5, so -0.32 is returned and
                        // the total becomes 13.00; 12.30 returns 0.30 and gives 12.00.
                        totalFirst = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (totalFirst.CompareTo(0.5M) >= 0)
                        {
                            totalResult = totalFirst - 1.0M;
                        }
                        else
                        {
                            totalResult = totalFirst;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                        // Integer division drops the units digit: 12.68 truncates to 12, 12 / 10 *
                        // 10 is 10, and the remainder 2.68 is under 5, giving 10.00.
                        totalFirst = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum)) / 10) * 10.0M, 2);
                        if (totalFirst.CompareTo(5.0M) >= 0)
                        {
                            totalResult = totalFirst - 10.0M;
                        }
                        else
                        {
                            totalResult = totalFirst;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
                    {
                        // Tenths: 12.68 * 10 truncates to 126, divided by 10 is 12.6, and the
                        // remainder 0.08 reaches 0.05, so -0.02 is returned and the total becomes
                        // 12.70.
                        totalFirst = Math.Round(dNum - Convert.ToInt32(Math.Truncate(dNum * 10.0M)) / 10.0M, 3);
                        if (totalFirst.CompareTo(0.05M) >= 0)
                        {
                            totalResult = totalFirst - 0.1M;
                        }
                        else
                        {
                            totalResult = totalFirst;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 4)
                    {
                        totalFirst = Math.Round(dNum - Convert.ToInt32(Math.Truncate(dNum * 100.0M)) / 100.0M, 4);
                        if (totalFirst.CompareTo(0.005M) >= 0)
                        {
                            totalResult = totalFirst - 0.01M;
                        }
                        else
                        {
                            totalResult = totalFirst;
                        }
                    }
                    else
                    {
                        totalResult = 0.0M;
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 2)
                {
                    // Down: the remainder itself is returned, so 12.68 becomes 12.00, 10.00, 12.60
                    // or 12.68 for degrees 1 to 4.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        totalResult = Math.Round(dNum - Math.Truncate(dNum), 2);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                        totalResult = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum)) / 10) * 10.0M, 2);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
                    {
                        totalResult = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 10.0M)) / 10.0M) , 3);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 4)
                    {
                        totalResult = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum * 100.0M)) / 100.0M), 4);
                    }
                    else
                    {
                        // Besides returning 0, this fallback also clears AutoDscTotal on the
                        // shared CurrSaleTradeInfo.
                        CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0.0M;
                        totalResult = 0.0M;
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut == 3)
                {
                    // Up: any non-zero remainder becomes remainder minus unit, so 12.01 at degree
                    // 1 returns -0.99 and totals 13.00, while 12.00 returns 0.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 1)
                    {
                        totalFirst = Math.Round(dNum - Math.Truncate(dNum), 2);
                        if (totalFirst == 0)
                        {
                            totalResult = 0.0M;
                        }
                        else
                        {
                            totalResult = totalFirst - 1.0M;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 2)
                    {
                        totalFirst = Math.Round(dNum - (Convert.ToInt32(Math.Truncate(dNum)) / 10) * 10.0M, 2);
                        if (totalFirst == 0)
                        {
                            totalResult = 0.0M;
                        }
                        else
                        {
                            totalResult = totalFirst - 10.0M;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 3)
                    {
                        // Degrees 3 and 4 of this mode round the remainder to two places before
                        // testing it against zero.
                        totalFirst = Math.Round(dNum - Convert.ToInt32(Math.Truncate(dNum * 10.0M)) / 10.0M, 2);
                        if (totalFirst == 0)
                        {
                            totalResult = 0.0M;
                        }
                        else
                        {
                            totalResult = totalFirst - 0.1M;
                        }
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree == 4)
                    {
                        totalFirst = Math.Round(dNum - Convert.ToInt32(Math.Truncate(dNum * 100.0M)) / 100.0M, 2);
                        if (totalFirst == 0)
                        {
                            totalResult = 0.0M;
                        }
                        else
                        {
                            totalResult = totalFirst - 0.01M;
                        }
                    }
                    else
                    {
                        totalResult = 0.0M;
                    }
                }
                else
                {
                    totalResult = 0.0M;
                }
            }
            else
            {
                totalResult = 0.0M;
            }
            return totalResult;
        }

        /// <summary>
        /// 控制文本只能录入数字
        /// </summary>
        /// <param name="txtProdCode"></param>
        public static void OnKeyValue(MetroTextBox txtProdCode, Char s)
        {
            // Inserts s at the caret as if typed; focusing first makes SelectionStart the caret
            // position read below.
            txtProdCode.Focus();
            // A character already present anywhere in the trimmed text is rejected, so each
            // character can appear only once.
            if (txtProdCode.Text.Trim().IndexOf(s) != -1)
            {
                return;
            }
            // MaxLength 0 means no limit; otherwise a full box ignores the key.
            if (txtProdCode.MaxLength != 0 && txtProdCode.Text.Length >= txtProdCode.MaxLength)
            {
                return;
            }
            int position = 0;
            // If the box still did not take focus, the character is appended at the end.
            if (txtProdCode.Focused)
            {
                position = txtProdCode.SelectionStart;
            }
            else
            {
                position = txtProdCode.Text.Length;
            }
            string begin = "";
            string end = "";
            if (position > 0)
            {
                begin = txtProdCode.Text.Substring(0, position);
            }
            if (txtProdCode.Text.Length - position > 0)
            {
                end = txtProdCode.Text.Substring(position, txtProdCode.Text.Length - position);
            }
            // Any selection stays in place after the new character. Text "12" with caret 1 and s
            // '.' becomes "1.2" with the caret at 2.
            begin += s;
            txtProdCode.Text = begin + end;
            txtProdCode.SelectionStart = begin.Length;
        }

        /// <summary>
        /// 展示
        /// </summary>
        /// <param name="total"></param>
        /// <param name="custShowFlag"></param>
        public static void ShowCustDisTotal(System.Decimal total, bool custShowFlag = true)
        {
            // With the customer display enabled, the total is sent as a price with two decimals,
            // so 5 is shown as "5.00".
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.bPlayStart)
            {
                CustomerDisplay.DispiayType = CustomerDispiayType.Price;
                CustomerDisplay.DisplayData(total.ToString("0.00"), custShowFlag);
            }

            // The second screen is refreshed only when set to 1, its window exists and
            // launch-table mode is off.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                DoubleScreen.ShowReult(false);
            }
        }

        /// <summary>
        /// 显示商品列表
        /// </summary>
        public static void ShowResult()
        {
            // Nothing happens when no list view is registered; otherwise it is rebound to the
            // shared CurrRetailProdInfo list.
            if (CurrUserLogin.CurrRetailListProdView != null)
                CurrUserLogin.CurrRetailListProdView.SetBindingSource(CurrUserLogin.CurrRetailProdInfo, -999);
        }

        /// <summary>
        /// 重置交易信息
        /// </summary>
        public static void TradeReset(Boolean haveCreateLsNo)
        {
            // Passes false as the first argument and the shared list view, so callers only say
            // whether a serial number was already created.
            TradeDataReset(false, haveCreateLsNo, CurrUserLogin.CurrRetailListProdView);
        }

        /// <summary>
        /// 获取交易流水和销售号
        /// </summary>
        public static void GetSaleCode()
        {
            //销售号生成方式，按天累加，每天从1开始进行生成
            CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));
            // The day key is today's date formatted as yyyyMMdd, the same key used for both
            // lookups.
            WXLog.Info("获取当前最新流水号" + CurrUserLogin.CurrSaleTradeInfo.LsNo + ",   当前时间为：" + CurrentDateTime.Now.ToString("yyyyMMdd"));
            // LastLsNo comes from the separate GetCurrMaxLsNo lookup for the same day.
            CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));
        }
    }
}
