// Stand-in for the MetroFramework UI library, which no package registry serves: a Windows Forms label with the
// members the suite's forms set; IsShowBorder draws a border in BorderColor.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
	public class MetroLabel : Label
	{
		public MetroLabelSize FontSize { get; set; }

		public MetroLabelWeight FontWeight { get; set; }

		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }

		public bool WrapToLine { get; set; }

		public bool IsShowBorder { get; set; }

		public Color BorderColor { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (IsShowBorder)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
		}
	}
}
