using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.UserDefined.Drawing;
using MetroFramework.Controls;
using MetroFramework.Drawing;

namespace belbebex.wpos.App.Components.PosTableView
{
	/// <summary>
	/// A table on the table screen: with IsMutilColors it draws its lines (code, name, seats or amount with the
	/// time open, total) one under the other inside a border in BorderColor, and a "拼" mark while IsShowPinTai.
	/// </summary>
	public class TableButton : MetroButton
	{
		private List<MutilColorAndPrictures> mutilColors;

		public Color BorderColor { get; set; }

		public bool IsShowPinTai { get; set; }

		public new List<MutilColorAndPrictures> MutilColors
		{
			get { return mutilColors; }
			set { mutilColors = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			if (!IsMutilColors || mutilColors == null)
			{
				base.OnPaint(pevent);
				return;
			}
			Graphics graphics = pevent.Graphics;
			graphics.Clear(BackColor);
			if (IsShowBorder)
				using (Pen pen = new Pen(BorderColor, 2))
					graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
			int y = 6;
			foreach (MutilColorAndPrictures line in mutilColors)
			{
				Color color = Enabled ? line.DefaultColor : line.DisableColor;
				using (Font font = new Font(Font.FontFamily, MetroPaint.FontPixels(line.FontSize), GraphicsUnit.Pixel))
				{
					int x = 8, height = font.Height;
					if (line.Image != null)
					{
						graphics.DrawImage(line.Image, x, y, height, height);
						x += height + 4;
					}
					TextRenderer.DrawText(graphics, line.Text, font, new Point(x, y), color);
					if (line.Image2 != null && line.DateTime != DateTime.MinValue)
					{
						TimeSpan open = DateTime.Now - line.DateTime;
						graphics.DrawImage(line.Image2, Width / 2, y, height, height);
						TextRenderer.DrawText(graphics, string.Format("{0}:{1:00}", (int)open.TotalHours, open.Minutes), font, new Point(Width / 2 + height + 4, y), color);
					}
					y += height + 6;
				}
			}
			if (IsShowPinTai)
				TextRenderer.DrawText(graphics, "拼", Font, new Rectangle(0, 6, Width - 8, Font.Height), BorderColor, TextFormatFlags.Right);
		}
	}
}
