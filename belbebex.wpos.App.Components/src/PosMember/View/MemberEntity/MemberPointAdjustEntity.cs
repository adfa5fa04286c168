namespace belbebex.wpos.App.Components.PosMember.View.MemberEntity
{
    /// <summary>积分调整或退卡小票上的会员数据（均为显示用文字）。</summary>
    public class MemberPointAdjustEntity
    {
        public string memberCode { get; set; }

        /// <summary>积分调整：调整的积分、调整前积分、调整后积分、备注。</summary>
        public string adjustPoint { get; set; }

        public string oldPoint { get; set; }

        public string adjustAllPoint { get; set; }

        public string remark { get; set; }

        /// <summary>退卡：累计赠送、累计充值、当前余额、可用积分、退款金额。</summary>
        public string memAllGive { get; set; }

        public string memAllRecharge { get; set; }

        public string memCurrentBalance { get; set; }

        public string memUserPoint { get; set; }

        public string memRefundAmount { get; set; }
    }
}
