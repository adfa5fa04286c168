using System.Drawing;

namespace belbebex.wpos.App.Components.UserDefined.Drawing
{
	/// <summary>
	/// A line of a table button: its text after an icon (Image) and, where DateTime is set, a second icon
	/// (Image2) with the time passed since then.
	/// </summary>
	public class MutilColorAndPrictures : MutilColor
	{
		public Image Image { get; set; }

		public Image Image2 { get; set; }

		public System.DateTime DateTime { get; set; }
	}
}
