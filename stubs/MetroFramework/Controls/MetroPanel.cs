// Stand-in for the MetroFramework UI library, which no package registry serves: a Windows Forms panel with the
// members the suite's forms set; it scrolls with the plain Windows Forms scroll bars (AutoScroll).
using System.Windows.Forms;

namespace MetroFramework.Controls
{
	public class MetroPanel : Panel
	{
		public MetroColorStyle Style { get; set; }

		public MetroThemeStyle Theme { get; set; }

		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }

		public bool UseStyleColors { get; set; }

		public bool IsShowBottomLine { get; set; }

		public bool IsShowDottLine { get; set; }

		public bool IsShowRightLine { get; set; }

		public bool HorizontalScrollbar { get; set; }

		public bool HorizontalScrollbarBarColor { get; set; }

		public bool HorizontalScrollbarHighlightOnWheel { get; set; }

		public int HorizontalScrollbarSize { get; set; }

		public bool VerticalScrollbar { get; set; }

		public bool VerticalScrollbarBarColor { get; set; }

		public bool VerticalScrollbarHighlightOnWheel { get; set; }

		public int VerticalScrollbarSize { get; set; }
	}
}
