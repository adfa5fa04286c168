/*
 * Carries area entities and table view controls in two public fields; neither list is created
 * here, so both start as null.
 */
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PosTableInfo
    {
        /// <summary>
        /// 区域修改
        /// </summary>
        public List<PosArea> PosAreaList;

        /// <summary>
        /// 餐台
        /// </summary>
        public List<belbebex.wpos.App.Components.PosTableView.PosTableModel.PosTableControl> PosTableList;
    }
}
