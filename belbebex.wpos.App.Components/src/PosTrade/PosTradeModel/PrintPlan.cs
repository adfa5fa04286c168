/*
 * Holds print plan rows, their per-goods detail rows and tag configuration rows as separate lists;
 * no property is initialized here, so each stays null until assigned.
 */
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.PosTradeModel
{
    public class PrintPlan
    {
        /// <summary>
        /// 出单方案表
        /// </summary>
        public List<PosPrintPlan> PosPrintPlans { get; set; }
        /// <summary>
        /// 出单方案明细
        /// </summary>
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs { get; set; }

        /// <summary>
        /// 商品参数配置表
        /// </summary>
        public List<PosPrintTagConfig> PosPrintTagConfigs { get; set; }
    }
}
