using System;

namespace belbebex.wpos.App.Components.PosMember.Until
{
    /// <summary>储值规则的一条明细：充 payLimit 元赠 presentLimit 元（另赠积分或优惠券见 giveMessage），适用的会员等级和起止时间。</summary>
    public class StoreRuleDetail
    {
        public int id { get; set; }

        public decimal payLimit { get; set; }

        public decimal presentLimit { get; set; }

        public string effectTimes { get; set; }

        public bool isDeleted { get; set; }

        /// <summary>适用的会员等级，空为全部等级。</summary>
        public string pointedVipType { get; set; }

        public DateTime startTime { get; set; }

        public DateTime endTime { get; set; }

        public string giveMessage { get; set; }
    }
}
