namespace OrderPrint.PosPrintClassApi
{
    /// <summary>
    /// 打印机类型
    /// </summary>
    public enum PrintKind
    {
        /// <summary>
        /// 本地打印机
        /// </summary>
        Local=0,
        /// <summary>
        /// Com口打印机
        /// </summary>
        Com=1,
        /// <summary>
        /// 网络打印机
        /// </summary>
        Web=2,
        /// <summary>
        /// 预览窗口打印
        /// </summary>
        Preview=3
    }
}
