namespace belbebex.wpos.App.Components.PosMember.Until
{
    /// <summary>办卡时选中的次卡：类型、对应商品、价格、总次数和购买日期（打印小票用）。</summary>
    public class TimesCardInfo
    {
        public string typeId { get; set; }

        public string typeName { get; set; }

        public string tmGoodsId { get; set; }

        public string tmGoodsName { get; set; }

        public decimal tmPrice { get; set; }

        public int tmTotalTimes { get; set; }

        public string purchaseTime { get; set; }
    }
}
