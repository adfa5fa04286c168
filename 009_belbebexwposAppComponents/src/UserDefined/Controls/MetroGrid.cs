using System.Windows.Forms;

namespace belbebex.wpos.App.Components.UserDefined.Controls
{
	/// <summary>
	/// The suite's data grid in the Metro look; the forms set its colours and cell styles themselves.
	/// </summary>
	public class MetroGrid : DataGridView
	{
		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }
	}
}
