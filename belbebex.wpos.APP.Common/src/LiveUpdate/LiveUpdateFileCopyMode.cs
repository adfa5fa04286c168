namespace belbebex.wpos.App.Common.LiveUpdate
{
	/// <summary>
	/// 文件复制模式类型枚举。
	/// </summary>
	public enum LiveUpdateFileCopyMode
	{
		/// <summary>
		/// 完整复制（含目录下的子文件）。
		/// </summary>
		Normal,
		/// <summary>
		/// 文件不在时复制。
		/// </summary>
		OnlyIfDoesntExist,
		/// <summary>
		/// 文件在时复制。
		/// </summary>
		OnlyIfExist,
		/// <summary>
		/// 相对路径不复制。
		/// </summary>
		DontCopy,
		/// <summary>LiveUpdateController 用的简称：不复制、不覆盖（只在不存在时复制）、只覆盖（只在存在时复制）</summary>
		NONMode = DontCopy,
		NOOWMode = OnlyIfDoesntExist,
		OWMode = OnlyIfExist
	}
}
