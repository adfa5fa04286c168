/*
 * Recomputes the current sale's figures from its product lines and writes them into the shared
 * CurrUserLogin.CurrSaleTradeInfo: Total, PayedTotal, XuDanTotal, FreeTotal, DscTotal,
 * VipDscTotal, the counts and AutoDscTotal. Deleted lines are ignored, and refund lines are
 * subtracted from their matching sums. Lines with Status 2 form a separate group whose net becomes
 * PayedTotal. When that group exists, Total may be replaced by XuDanTotal. The auto discount is
 * then taken off Total, and Total is rounded to 2 places.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosTrade.Info;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public static partial class PosCalculate
    {
        /// <summary>
        /// IsPayed forces the PayedTotal branch even when no line has Status 2.
        /// </summary>
        public static void CalTotal(bool CustShowFlag, List<RetailProdInfo> retailProdInfos,bool IsAllow = true, bool IsPayed = false)
        {
            List<RetailProdInfo> retailPrds = retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == false);
            // Cleared first so that only the Status 2 branch below can set it back to true.
            CurrUserLogin.CurrSaleTradeInfo.IsInXudan = false;
            if(retailProdInfos!=null&&retailProdInfos.Count>0)
            {
                for(int i=0; i<retailProdInfos.Count;i++)
                {
                    // Rounds each line's Total to 5 places in place, so the caller's items change
                    // before anything is summed; for example, 1.2345678 becomes 1.23457.
                    retailProdInfos[i].Total = Math.Round(retailProdInfos[i].Total, 5);
                }
            }
            try
            {
                // Only lines that are not refunds, not deleted and not Status 2 feed this
                // discount, and the result is subtracted from Total.
                decimal luoDanDscTotal = GetLuoDanDscTotal(retailPrds.FindAll(p => p.Status != 2).ToList());
                // Refund lines take their Total off and give their MljTotal back. Example: a sale
                // of 100 with MljTotal 10 and a refund of 30 with MljTotal 3 gives 100 - 10 - 30 +
                // 3 = 63.
                decimal Total = CurrUserLogin.CurrSaleTradeInfo.Total =
                    retailPrds.Sum(p => p.Total) //总价
                        - retailPrds.Sum(p => p.MljTotal) //减满几减几
                        - retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.Total) //减退货的总价
                        + retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.MljTotal) //减退货的满几减几
                        - retailPrds.FindAll(p => p.Status == 2 && p.IsFree == false).Sum(p => p.DscTotal) //减营销优惠金额
                    - luoDanDscTotal //减去招挂单的优惠金额
                    + retailProdInfos.FindAll(p => p.IsDel == false && p.IsFree == false && p.IsRefund == true).Sum(p => p.DscTotal);//减退货单的折扣
                Total= CurrUserLogin.CurrSaleTradeInfo.Total;

                //计算其他折扣信息
                //支付
                CurrUserLogin.CurrSaleTradeInfo.XuDanTotal = 0;
                CurrUserLogin.CurrSaleTradeInfo.PayedTotal = 0;
                // Holds both sale and refund lines with Status 2.
                List<RetailProdInfo> retailPrdsFou = retailProdInfos.FindAll(p => p.IsDel == false && p.Status == 2);
                if (IsPayed || retailPrdsFou.FirstOrDefault()!= null )    
                {
                    // The first sum already adds refund lines, so subtracting them twice leaves
                    // them negative. Example: a Status 2 sale of 50 and a refund of 20 give 70 -
                    // 2*20 = 30. The DscTotal terms are doubled in the same way.
                    decimal PayedTotal =  retailPrdsFou.Sum(p => (p.Total)) //总价
                        - 2 * retailPrdsFou.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.Total) //减退货的总价
                        - retailPrdsFou.FindAll(p => p.IsRefund == false).Sum(p => p.MljTotal) //减满几减几
                        + retailPrdsFou.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.MljTotal) //加退货的满几减几
                        - retailPrdsFou.FindAll(p => p.IsFree == false).Sum(p => p.DscTotal)//减营销优惠金额
                        + 2 * retailPrdsFou.FindAll(p => p.IsDel == false && p.IsFree == false && p.IsRefund == true).Sum(p => p.DscTotal); ;
                    // The stored PayedTotal (P - A) plus XuDanTotal (T - P + A) always adds up to
                    // the Total computed above.
                    CurrUserLogin.CurrSaleTradeInfo.PayedTotal = PayedTotal - GetAutoDscTotal(PayedTotal);
                    CurrUserLogin.CurrSaleTradeInfo.XuDanTotal = CurrUserLogin.CurrSaleTradeInfo.Total - PayedTotal + GetAutoDscTotal(PayedTotal);
                    //如果预支腹为0就显示全额
                    if (CurrUserLogin.CurrSaleTradeInfo.PayedTotal == 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                    {
                        // This reads the global CurrUserLogin.CurrRetailProdInfo list, not the
                        // retailProdInfos parameter.
                        if (CurrUserLogin.CurrRetailProdInfo.FindAll(p => p.Status == 2).FirstOrDefault() != null)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.XuDanTotal;
                            CurrUserLogin.CurrSaleTradeInfo.IsInXudan = true;
                        }
                    }
                    else if (CurrUserLogin.CurrSaleTradeInfo.PayedTotal > 0 )
                    {
                        // When something is paid, Total switches to the unpaid remainder only if
                        // the two differ.
                        if(CurrUserLogin.CurrSaleTradeInfo.XuDanTotal!= CurrUserLogin.CurrSaleTradeInfo.Total)
                        {
                            CurrUserLogin.CurrSaleTradeInfo.Total = CurrUserLogin.CurrSaleTradeInfo.XuDanTotal;
                            CurrUserLogin.CurrSaleTradeInfo.IsInXudan = true;
                        }
                       
                    }
                }

                // The branches compute FreeTotal the same way. In this branch, the VIP terms of
                // DscTotal cover only non-free lines, and the refunds' DscZhengDan is subtracted;
                // the else branch adds it.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    // This is the DscTotal plus DscZhengDan of free sale lines, minus the same
                    // amounts on free refund lines.
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal =
                        retailPrds.FindAll(p => p.IsFree == true).Sum(p => p.DscTotal) -
                        retailProdInfos.FindAll(p => p.IsDel == false && p.IsFree == true && p.IsRefund == true).Sum(p => p.DscTotal) + 
                        retailPrds.FindAll(p => p.IsFree == true).Sum(p=>p.DscZhengDan) - 
                        retailProdInfos.FindAll(p => p.IsDel == false && p.IsFree == true && p.IsRefund == true).Sum(p => p.DscZhengDan);


                    CurrUserLogin.CurrSaleTradeInfo.DscTotal =
                        retailPrds.Sum(p => p.DscTotal)
                        + retailPrds.Sum(p => p.MljTotal)
                        + retailPrds.Sum(p => p.DscZhengDan)
                        - retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.DscTotal)
                        + Math.Round(retailPrds.FindAll(p => p.IsFree == false).Sum(p => p.VipDscPrice * p.Quantity), 2)
                        - Math.Round(retailProdInfos.FindAll(p => p.IsDel == false && p.IsFree == false && p.IsRefund == true).Sum(p => p.VipDscPrice * p.Quantity), 2)
                        - retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.MljTotal)
                        - retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.DscZhengDan);

                    // Free lines are included here, unlike in the VIP terms of DscTotal above.
                    CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = 
                        Math.Round(retailPrds.Sum(p => p.VipDscPrice * p.Quantity), 2);
                }
                else
                {
                    CurrUserLogin.CurrSaleTradeInfo.FreeTotal =
                       retailPrds.FindAll(p => p.IsFree == true).Sum(p => p.DscTotal) -
                       retailProdInfos.FindAll(p => p.IsDel == false && p.IsFree == true && p.IsRefund == true).Sum(p => p.DscTotal) +
                       retailPrds.FindAll(p => p.IsFree == true).Sum(p => p.DscZhengDan) -
                       retailProdInfos.FindAll(p => p.IsDel == false && p.IsFree == true && p.IsRefund == true).Sum(p => p.DscZhengDan);


                    CurrUserLogin.CurrSaleTradeInfo.DscTotal =
                        retailPrds.Sum(p => p.DscTotal)
                        + retailPrds.Sum(p => p.MljTotal)
                        + retailPrds.Sum(p => p.DscZhengDan)
                        - retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.DscTotal)
                        + Math.Round(retailPrds.Sum(p => p.VipDscPrice * p.Quantity), 2)
                        - Math.Round(retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.VipDscPrice * p.Quantity), 2)
                        - retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.MljTotal)
                        + retailProdInfos.FindAll(p => p.IsDel == false && p.IsRefund == true).Sum(p => p.DscZhengDan);

                    CurrUserLogin.CurrSaleTradeInfo.VipDscTotal = Math.Round(retailPrds.Sum(p => p.VipDscPrice * p.Quantity), 2);
                }
                // Refund lines are excluded: currCount sums quantities, and CurrCountp counts
                // lines.
                CurrUserLogin.CurrSaleTradeInfo.currCount = retailPrds.Sum(p => p.Quantity);
                CurrUserLogin.CurrSaleTradeInfo.CurrCountp = retailPrds.Count;
                
                CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = 0;
                // The auto discount is computed from the local Total taken before any XuDanTotal
                // swap, but it is subtracted from the stored Total, which may already hold
                // XuDanTotal.
                CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal = GetAutoDscTotal(Total);
             // Rounds to 2 places; for example, 63.456 becomes 63.46.
             CurrUserLogin.CurrSaleTradeInfo.Total= Math.Round(CurrUserLogin.CurrSaleTradeInfo.Total- CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal, 2);

            }
            finally
            {
                // There is no catch, so an exception propagates and can leave CurrSaleTradeInfo
                // partly updated, for example with PayedTotal already reset to 0.
                retailPrds=null;
            }
        }
    }
}
