namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// 当前交易读到的会员卡（会员系统查询结果），交易清空时清除
    /// </summary>
    public static class eFutureMember
    {
        public static string CardNo { get; set; }
        public static string MemberName { get; set; }
        public static string CardStatus { get; set; }
        public static string CardMaxDate { get; set; }
        public static string CardTrack { get; set; }
        public static float MemberValue { get; set; }
        public static string IsMember { get; set; }
        public static string IsAddValue { get; set; }
        public static string StoredCardNo { get; set; }
    }
}
