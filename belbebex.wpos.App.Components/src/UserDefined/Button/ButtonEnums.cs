/*
 * Custom button enums: arrow direction, position in a group, image placement, and highlight or
 * pressed state.
 */
namespace belbebex.wpos.App.Components.UserDefined.Button
{
	public enum ArrowStyle
	{
		None,
		ToRight,
		ToDown
	}

	public enum GroupPositionStyle
	{
		None,
		Left,
		Center,
		Right,
		Top,
		Bottom
	}

	public enum ImageLocationType
	{
		None,
		Top,
		Bottom,
		Left,
		Right
	}

	public enum RibbonMenuButtonState
	{
		None,
		Highlight,
		Pressed
	}
}
