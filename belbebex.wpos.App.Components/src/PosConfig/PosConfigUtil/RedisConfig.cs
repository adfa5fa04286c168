using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    /// <summary>
    /// 云端缓存中本店的打印设置（PosApi.SetRedis/GetRedis）：小票、出单、取餐打印，打印方案及其商品，参数
    /// </summary>
    public class RedisConfig
    {
        public BillPrintS BillPrint { get; set; }
        public ChudaPrintS ChudaPrint { get; set; }
        public TakeFoodPrintS TakeFood { get; set; }
        public List<PosPrintPlan> PosPrintPlans { get; set; }
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs { get; set; }
        public List<RedisConfigOpt> Opt { get; set; }
    }

    /// <summary>
    /// 一项参数（名称和值）
    /// </summary>
    public class RedisConfigOpt
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
