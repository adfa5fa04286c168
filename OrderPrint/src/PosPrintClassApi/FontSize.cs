namespace OrderPrint.PosPrintClassApi
{
    /// <summary>
    /// 宣纸打印  字体大小
    /// </summary>
    public enum FontSize
    {
        /// <summary>
        /// 字体1  小尺寸
        /// </summary>
        Px1 = 0,
        /// <summary>
        /// 字体2  中尺寸
        /// </summary>
        Px2 = 1,
        /// <summary>
        /// 字体3  大尺寸
        /// </summary>
        Px3 = 2
    }
}
