// Stand-in for the MetroFramework UI library, which no package registry serves: the Windows Forms check box,
// combo box, date picker and progress bar with the members the suite's forms set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
	public class MetroCheckBox : CheckBox
	{
		public MetroCheckBoxSize FontSize { get; set; }

		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }

		public bool UseSelectable { get; set; }
	}

	public class MetroComboBox : ComboBox
	{
		public bool UseCustomBackColor { get; set; }

		public bool UseSelectable { get; set; }
	}

	public class MetroDateTime : DateTimePicker
	{
	}

	public class MetroProgressBar : ProgressBar
	{
	}
}
