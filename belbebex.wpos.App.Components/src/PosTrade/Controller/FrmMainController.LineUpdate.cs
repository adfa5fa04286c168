/*
 * Recalculates a trade after its product lines change: it optionally reloads a product's
 * discounts, reruns promotions, rebinds the product list view, resets the bottom-bar button
 * caption and stores the count and totals in _currTradeInfo. The public UpdatePlu turns a null
 * product into id 0 and delegates to the private overload, which also refreshes the customer
 * display. UpdateOrderPlu follows the same order for orders and sums the lines itself when no list
 * view exists. All of them read and write the shared _retailProdInfo and _currTradeInfo.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.Util;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmMainController
    {
        public void UpdatePlu(RetailProdInfo retailProdInfo, bool IsAdjuct, int currRow, bool IsReturnGoods = false)
        {
            if (retailProdInfo == null)
            {
                // A null product still triggers a full refresh, using product id 0.
                UpdatePlu(0, IsAdjuct, currRow, IsReturnGoods);
                return;
            }
            UpdatePlu(retailProdInfo.GoodsId, IsAdjuct, currRow, IsReturnGoods);
        }

        private void UpdatePlu(int ProdID, bool IsAdjuct, int CurrRow, bool isReturnGoods = false)
        {
            if (IsAdjuct)
            {
                // Discounts are loaded before the promotion pass so that the pass sees them.
                _tradeProdBc.GetCurrProdDsc(ProdID, _retailProdInfo);
            }
            if (!isReturnGoods)//退单模式不走这个折扣算法
            {
                // Promotions are rerun unless the current row has one of the three named
                // descriptions; for the second and third, they still rerun when that row is
                // neither refunded nor deleted. Rows at or below 0 skip the description checks
                // entirely.
                if (_retailProdInfo.Count == 0 || CurrRow <= 0 || _retailProdInfo[CurrRow].Description == null || !_retailProdInfo[CurrRow].Description.Equals("再买优惠") && (!_retailProdInfo[CurrRow].Description.Equals("单品促销") || !_retailProdInfo[CurrRow].IsRefund && !_retailProdInfo[CurrRow].IsDel) && (!_retailProdInfo[CurrRow].Description.Equals("满减") || !_retailProdInfo[CurrRow].IsRefund && !_retailProdInfo[CurrRow].IsDel))
                {
                    // An empty list passes -99 in place of a row index.
                    IsPromotion(_retailProdInfo, ProdID, IsAdjuct, _retailProdInfo.Count == 0 ? -99 : CurrRow);
                }
            }
            _retailListProdView.SetBindingSource(_retailProdInfo, CurrRow);
            if (_bottomControllView != null)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
                {
                    _bottomControllView.btnguadan.Text = "退菜";
                }
                else
                {
                    // Outside table mode, the caption depends only on whether any lines remain.
                    if (_retailProdInfo.Count <= 0)
                    {
                        _bottomControllView.btnguadan.Text = "取单";
                    }
                    else
                    {
                        _bottomControllView.btnguadan.Text = "挂单";
                    }
                }
            }
            decimal CountN = 0;
            decimal Total = 0;
            decimal DscTotal = 0;
            // The list view must be bound first, because these totals are read back from it.
            _retailListProdView.GetCurrTotal(ref CountN, ref Total, ref DscTotal);
            CalTotal(true, true);
            // These are assigned after CalTotal, so they end up holding the view's figures.
            _currTradeInfo.currCount = CountN;
            _currTradeInfo.currDscTotal = DscTotal;
            _currTradeInfo.currTotal = Total;

            //客显操作
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1 && WindowsControl.DoubleMain != null)
            {
                DoubleScreen.ShowReult(true);
                // The total is sent with two decimals, for example 12.5 becomes "12.50".
                DoubleScreen.SetLableGet(Total.ToString("0.00"));
            }
        }

        public void UpdateOrderPlu(int ProdID, bool IsAdjuct, int CurrRow)
        {
            if (IsAdjuct)
            {
                _tradeProdBc.GetCurrProdDsc(ProdID, _retailProdInfo);
            }
            if (_retailProdInfo.Count == 0 || _retailProdInfo[CurrRow].Description == null ||
                !_retailProdInfo[CurrRow].Description.Equals("再买优惠"))
            {
                IsPromotionForOrder(_retailProdInfo, ProdID, IsAdjuct);
            }
            if (_retailListProdView != null)
            {
                _retailListProdView.SetBindingSource(_retailProdInfo, CurrRow);
            }
            decimal CountN = 0;
            decimal Total = 0;
            decimal DscTotal = 0;
            // Without a list view, the totals come from summing _retailProdInfo directly.
            if (_retailListProdView == null)
            {
                GetCurrTotal(ref CountN, ref Total, ref DscTotal);
            }
            else
            {
                _retailListProdView.GetCurrTotal(ref CountN, ref Total, ref DscTotal);
            }
            PosCalculate.CalTotal(true, _retailProdInfo, ref _currTradeInfo);
            _currTradeInfo.currCount = CountN;
            _currTradeInfo.currDscTotal = DscTotal;
            _currTradeInfo.currTotal = Total;
        }

        /// <summary>
        /// Sums the current lines. Free lines add nothing to Total, refunded lines subtract from
        /// it, and every line adds its Quantity and DscTotal. For example, 3 at 2.00 plus 1
        /// refunded at 5.00 gives Total 1.00 and CountN 4.
        /// </summary>
        private void GetCurrTotal(ref decimal CountN, ref decimal Total, ref decimal DscTotal)
        {
            CountN = 0;
            Total = 0;
            DscTotal = 0;
            foreach (RetailProdInfo info in _retailProdInfo)
            {
                if (!info.IsFree)
                {
                    if (info.IsRefund)
                    {
                        Total -= (info.SalePriceActual*info.Quantity);
                    }
                    else
                    {
                        Total += (info.SalePriceActual*info.Quantity);
                    }
                }
                CountN += info.Quantity;
                DscTotal += info.DscTotal;
            }
        }
    }
}
