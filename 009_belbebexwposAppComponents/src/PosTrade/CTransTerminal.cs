namespace belbebex.wpos.App.Components.PosTrade
{
	/// <summary>
	/// The values are not contiguous; 3 and 5 have no name.
	/// </summary>
	public enum CTransTerminal
	{
		Pos = 1,
		APP = 2,
		微餐厅扫码点餐 = 4,
		微餐厅外卖点餐 = 6,
		电话外卖 = 7
	}
}
