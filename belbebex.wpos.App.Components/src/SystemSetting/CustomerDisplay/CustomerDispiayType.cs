namespace belbebex.wpos.App.Components.SystemSetting.CustomerDisplay
{
	/// <summary>
	/// Display modes for the customer-facing screen, from clearing it to paging.
	/// </summary>
	public enum CustomerDispiayType
	{
		Clear,
		Price,
		Total,
		Recive,
		Change,
		// 以下没有对应的指示灯（客显只显示数字）
		InsertGoods,
		Idle,
		放音乐,
		Amount,
		Page
	}
}
