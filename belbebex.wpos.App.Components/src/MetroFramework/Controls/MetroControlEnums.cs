/*
 * Enums that select a label's mode and a horizontal or vertical scroll orientation.
 */
namespace MetroFramework.Controls
{
	public enum MetroLabelMode
	{
		Default,
		Selectable
	}

	public enum MetroScrollOrientation
	{
		Horizontal,
		Vertical
	}
}
