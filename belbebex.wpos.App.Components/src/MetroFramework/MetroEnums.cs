/*
 * Size and weight enums for each themed control kind, plus the theme styles. Every weight enum
 * lists Light, Regular and Bold in that order, so each of those members has the same number (0, 1,
 * 2) in every weight enum.
 */
namespace MetroFramework
{
	/// <summary>
	/// Values are implicit from 0, so Px12 is 0 and ExtraSmall is 8; inserting or reordering
	/// members shifts every later number.
	/// </summary>
	public enum MetroButtonSize
	{
		Px12,
		Px14,
		Px16,
		Px18,
		Px20,
		Px22,
		Px24,
		Px26,
		ExtraSmall,
		Small,
		Regular,
		Medium,
		Large,
		Tall,
		Taller,
		ExtraLarge,
		Big,
		Largest
	}

	public enum MetroButtonWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroCheckBoxSize
	{
		Px16,
		Px18,
		Px20,
		Px22,
		Medium,
		Tall
	}

	public enum MetroCheckBoxWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroComboBoxSize
	{
		Small,
		Medium,
		Tall
	}

	public enum MetroComboBoxWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroDateTimeSize
	{
		Small,
		Medium,
		Tall
	}

	public enum MetroDateTimeWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroLabelSize
	{
		Px12,
		Px14,
		Px16,
		Px18,
		Px20,
		Px22,
		Px24,
		Px28,
		Px42,
		Small,
		Medium,
		Large,
		Tall,
		ExtraTall,
		Big,
		Largest,
		Title
	}

	public enum MetroLabelWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroLinkSize
	{
		Small,
		Medium,
		Tall
	}

	public enum MetroLinkWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroProgressBarSize
	{
		Small,
		Medium,
		Tall
	}

	public enum MetroProgressBarWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroTabControlSize
	{
		Small,
		Medium,
		Tall
	}

	public enum MetroTabControlWeight
	{
		Light,
		Regular,
		Bold
	}

	public enum MetroTextBoxSize
	{
		Px18,
		Px20,
		Px22,
		Px24,
		Px26,
		Medium,
		Large
	}

	public enum MetroTextBoxWeight
	{
		Light,
		Regular,
		Bold
	}

	/// <summary>
	/// Default is 0, so an unset MetroThemeStyle field, or a zero cast to this type, yields
	/// Default.
	/// </summary>
	public enum MetroThemeStyle
	{
		Default,
		Light,
		Dark,
		UserHoverDark,
		Custom,
		White
	}

	public enum MetroTileTextSize
	{
		Small,
		Medium,
		Tall
	}

	public enum MetroTileTextWeight
	{
		Light,
		Regular,
		Bold
	}
}
