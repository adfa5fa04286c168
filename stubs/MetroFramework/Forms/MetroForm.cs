// Stand-in for the MetroFramework UI library, which no package registry serves: a borderless Windows Forms
// form that paints its title under a bar in its style colour and moves when dragged, unless Movable is false.
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;
using MetroFramework.Interfaces;

namespace MetroFramework.Forms
{
	public class MetroForm : Form, IMetroForm
	{
		private Point dragStart;

		public MetroForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			BackColor = MetroPaint.BackColor(MetroThemeStyle.Light);
			Padding = new Padding(20, 60, 20, 20);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public MetroColorStyle Style { get; set; }

		public MetroThemeStyle Theme { get; set; }

		public MetroStyleManager StyleManager { get; set; }

		public bool Movable { get; set; } = true;

		public BackLocation BackLocation { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (SolidBrush brush = new SolidBrush(MetroPaint.StyleColor(Style)))
				e.Graphics.FillRectangle(brush, 0, 0, Width, 5);
			using (Font font = new Font(Font.FontFamily, 18f, FontStyle.Regular, GraphicsUnit.Pixel))
				TextRenderer.DrawText(e.Graphics, Text, font, new Point(20, 20), ForeColor);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			dragStart = e.Location;
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (Movable && e.Button == MouseButtons.Left && WindowState == FormWindowState.Normal)
				Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
			base.OnMouseMove(e);
		}
	}
}
