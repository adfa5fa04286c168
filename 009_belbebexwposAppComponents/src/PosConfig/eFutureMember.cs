namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// 当前交易刷的 eFuture 会员卡信息：会员输入时从卡系统读入，结账时取卡号、磁道，交易重置时清空
    /// </summary>
    public static class eFutureMember
    {
        public static string CardNo = "";
        public static string MemberName = "";
        public static string CardStatus = "";
        public static string CardMaxDate = "";
        public static string CardTrack = "";
        public static float MemberValue;
        public static string IsMember = "";
        public static string IsAddValue = "";
        /// <summary>
        /// 储值卡支付所用的卡号
        /// </summary>
        public static string StoredCardNo = "";
    }
}
