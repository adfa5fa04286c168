namespace belbebex.wpos.App.Components.SystemSetting.CustomerDisplay
{
	public enum CustomerDispiayType
	{
		/// <summary>
		/// Clear is 0, so an unset value selects Clear.
		/// </summary>
		Clear,
		Price,
		Total,
		Recive,
		Change
	}
}
