/*
 * Enums for form appearance: a corner position, border style, shadow kind and title text
 * alignment.
 */
namespace MetroFramework.Forms
{
	public enum BackLocation
	{
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public enum MetroFormBorderStyle
	{
		None,
		FixedSingle
	}

	public enum MetroFormShadowType
	{
		None,
		Flat,
		DropShadow,
		SystemShadow,
		AeroShadow
	}

	public enum MetroFormTextAlign
	{
		Left,
		Center,
		Right
	}
}
