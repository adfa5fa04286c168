namespace OrderPrint.PosPrintClassApi
{
  /// <summary>
  /// 小票纸张类型
  /// </summary>
  public enum PaperType
  {
    /// <summary>
    /// 58x30
    /// </summary>
    X58 = 0,

    /// <summary>
    /// 80x30
    /// </summary>
    X80 = 1,

    /// <summary>
    /// 30x40
    /// </summary>
    X30x40 = 2,

    /// <summary>
    /// 30x50
    /// </summary>
    X30x50 = 3,

    /// <summary>
    /// 40x60
    /// </summary>
    X40x60 = 4
  }
}
