namespace OrderPrint.PosPrintClassApi
{
  /// <summary>
  /// 打印类型 账单 取货 外卖 厨打
  /// </summary>
  public enum PrintType
  {
    /// <summary>
    /// 账单打印
    /// </summary>
    BillPrint = 0,

    /// <summary>
    /// 取货打印
    /// </summary>
    TakeGoodPrint = 1,

    /// <summary>
    /// 厨打打印
    /// </summary>
    ChuDaPrint = 2,

    /// <summary>
    /// 转台打印
    /// </summary>
    TransferPrint = 3,

    /// <summary>
    /// 点菜打印
    /// </summary>
    OrderPrint = 4,

    /// <summary>
    /// 剩余菜品打印
    /// </summary>
    RemainProdPrint = 5,

    /// <summary>
    /// 交菜打印
    /// </summary>
    TurnGoods = 6
  }
}
