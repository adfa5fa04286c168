namespace belbebex.wpos.App.Common.Strategy 
{
	/// <summary>
	/// Variant 接口。
	/// </summary>
	public interface IVariant
	{
		/// <summary>
		/// 拷贝自己。
		/// </summary>
		/// <returns>IVariant</returns>
		IVariant Copy();

		/// <summary>
		/// 设置Boolean值。
		/// </summary>
		/// <param name="bFlag">true/false</param>
		void SetBoolean(bool bFlag);

		/// <summary>
		/// 取得Boolean值。
		/// </summary>
		bool GetBoolean();
	}
}
