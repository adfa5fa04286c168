/*
 * Pairs a list of order headers with a list of order detail rows; the two lists are set
 * separately, and nothing here links details to their headers.
 */
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PosSaleInfo
    {
        /// <summary>
        /// 点菜主表
        /// </summary>
        public List<PosSaleOrder> PosSaleOrders { get; set; }
        /// <summary>
        /// 点菜明细
        /// </summary>
        public List<PosSaleOrderDetail> PosSaleOrderDetails { get; set; }
    }
}
