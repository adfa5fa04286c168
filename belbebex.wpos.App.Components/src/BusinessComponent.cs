/*
 * Enums for a business screen's display mode and operation mode, plus an interface with a single
 * reload method.
 */
namespace belbebex.wpos.App.Components
{
	public enum BusinessComponentViewMode
	{
		View,
		Append,
		Modify,
		Query,
		Delete
	}

	public enum BusinessOperateMode
	{
		View,
		Query,
		Add,
		Modify,
		Delete,
		Clear,
		Approve
	}

	public interface IBusinessComponent
	{
		void Reload();
	}
}
