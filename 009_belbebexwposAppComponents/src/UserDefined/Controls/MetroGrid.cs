using System.Windows.Forms;
using MetroFramework;

namespace belbebex.wpos.App.Components.UserDefined.Controls
{
	/// <summary>
	/// The suite's data grid in the Metro look; the forms set its colours and cell styles themselves.
	/// </summary>
	public class MetroGrid : DataGridView
	{
		public MetroColorStyle Style { get; set; }

		public MetroThemeStyle Theme { get; set; }

		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }
	}
}
