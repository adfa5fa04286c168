namespace belbebex.wpos.App.Common.Strategy
{
	/// <summary>
	/// 决策的问题环境（规则判断时读取的事实）。
	/// </summary>
	public interface IRuleContext
	{
	}
}
