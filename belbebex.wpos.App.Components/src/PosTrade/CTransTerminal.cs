namespace belbebex.wpos.App.Components.PosTrade
{
	/// <summary>
	/// The values are not contiguous.
	/// </summary>
	public enum CTransTerminal
	{
		Pos = 1,
		APP = 2,
		微餐厅扫码点餐 = 4,
		微餐厅外卖点餐 = 6,
		电话外卖 = 7,
		// Online orders: scan at the table (order mode 1), PC client (mode 4), pre-order (mode 0);
		// the order screen names the same three in English.
		扫码点餐 = 微餐厅扫码点餐,
		PC客户端点菜 = 3,
		预点单 = 5,
		RetailWineCacheMachine = 扫码点餐,
		RetailWineCacheQRCode = PC客户端点菜,
		WineRetail = 预点单
	}
}
