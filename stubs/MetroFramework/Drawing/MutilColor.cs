// Stand-in for the MetroFramework UI library, which no package registry serves: one line of text a MetroButton
// draws in its own place, colour and size (MetroButton.MutilColors holds these and each holds a MetroButtonSize,
// so the class lives beside MetroButton, under the namespace its callers name).
using System.Drawing;
using MetroFramework;

namespace belbebex.wpos.App.Components.UserDefined.Drawing
{
	public class MutilColor
	{
		public string Text { get; set; }

		public ContentAlignment Alignment { get; set; }

		public Color DefaultColor { get; set; }

		public Color HoverColor { get; set; }

		public Color PressColor { get; set; }

		public Color DisableColor { get; set; }

		public MetroButtonSize FontSize { get; set; }
	}
}
