// Stand-in for the MetroFramework UI library, which no package registry serves: the colours of its themes and
// styles, the pixel height of its font sizes and the text placement, as the stand-in controls paint them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Drawing
{
	public static class MetroPaint
	{
		public static Color BackColor(MetroThemeStyle theme)
		{
			return theme == MetroThemeStyle.Dark || theme == MetroThemeStyle.UserHoverDark ? Color.FromArgb(17, 17, 17) : Color.White;
		}

		public static Color StyleColor(MetroColorStyle style)
		{
			switch (style)
			{
				case MetroColorStyle.Orange: return Color.FromArgb(243, 119, 53);
				case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
				default: return Color.FromArgb(0, 174, 219);
			}
		}
	
		/// <summary>
		/// PxNN sizes are NN pixels; the named sizes step from ExtraSmall (10 px) up to Largest (26 px).
		/// </summary>
		public static float FontPixels(Enum size)
		{
			string name = size.ToString();
			if (name.StartsWith("Px"))
				return float.Parse(name.Substring(2));
			switch (name)
			{
				case "ExtraSmall": return 10f;
				case "Small": return 12f;
				case "Large": return 16f;
				case "Tall": return 18f;
				case "Taller": return 20f;
				case "ExtraLarge": case "ExtraTall": return 22f;
				case "Big": case "Title": return 24f;
				case "Largest": return 26f;
				default: return 14f;
			}
		}

		public static TextFormatFlags TextFlags(ContentAlignment alignment)
		{
			TextFormatFlags flags = TextFormatFlags.NoPadding;
			if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				flags |= TextFormatFlags.HorizontalCenter;
			else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				flags |= TextFormatFlags.Right;
			if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				flags |= TextFormatFlags.VerticalCenter;
			else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				flags |= TextFormatFlags.Bottom;
			return flags;
		}
	}
}
