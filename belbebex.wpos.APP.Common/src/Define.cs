namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class Define
    {
        /// <summary>无效值（未选择的ID）</summary>
        public const int INVALID_VALUE = -1;
    }
}
