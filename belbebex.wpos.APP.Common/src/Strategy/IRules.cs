namespace belbebex.wpos.App.Common.Strategy
{
	/// <summary>
	/// 决策类。
	/// </summary>
	public interface IRules
	{
		/// <summary>
		/// 判断，取得操作结果方法。
		/// </summary>
		/// <param name="facts">问题环境。</param>
		/// <param name="result">结果。</param>
		/// <returns>结果。
		/// 	<list type="bullet">
		///		<item><term>true</term></item>
		///		<item><term>false</term></item>
		/// </list></returns>
		bool Apply(IRuleContext facts, IVariant result);

		/// <summary>
		/// 条件决策方法。
		/// </summary>
		/// <param name="rule">元操作。</param>
		/// <returns>IRules</returns>
		IRules Then(IRules rule);

		/// <summary>
		/// 与决策方法。
		/// </summary>
		/// <param name="rule">元操作。</param>
		/// <returns>IRules</returns>
		IRules And(IRules rule);

		/// <summary>
		/// 与决策方法。
		/// </summary>
		/// <param name="rules">元操作集。</param>
		/// <returns>IRules</returns>
		IRules And(IRules[] rules);

		/// <summary>
		/// 或决策方法。
		/// </summary>
		/// <param name="rule">元操作。</param>
		/// <returns>IRules</returns>
		IRules Or(IRules rule);
	}
}
