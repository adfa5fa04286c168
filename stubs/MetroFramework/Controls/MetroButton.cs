// Stand-in for the MetroFramework UI library, which no package registry serves: a flat Windows Forms button
// with the members the suite's forms set. The pressed and normal pictures swap on mouse down and up; with
// IsMutilColors it draws its MutilColors lines instead of Text; it can show a picture, a promotion badge at the
// bottom and a check mark while checked.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.UserDefined.Drawing;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
	public class MetroButton : Button
	{
		private bool hovered, pressed, isChecked, showImage;
		private List<MutilColor> mutilColors;

		public MetroButton()
		{
			FlatStyle = FlatStyle.Flat;
		}

		public MetroThemeStyle Theme { get; set; }

		public MetroButtonSize FontSize { get; set; }

		public MetroButtonWeight FontWeight { get; set; }

		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }

		public bool UseSelectable { get; set; }

		public bool DisplayFocus { get; set; }

		public bool IsShowBottomLine { get; set; }

		public bool IsShowDottLine { get; set; }

		public bool IsShowRightDottLine { get; set; }

		public Color BottomLineColor { get; set; }

		public Image BackgroundImageDown { get; set; }

		public Image BackgroundImageUp { get; set; }

		public bool DoubleText { get; set; }

		public bool isLowResolution { get; set; }

		public bool isShowTwoLine { get; set; }

		public bool IsShowCheck { get; set; }

		public bool IsMutilColors { get; set; }

		public Image btnGroundImage { get; set; }

		public Image bottomImage { get; set; }

		public bool isShowPromBottomImage { get; set; }

		public bool IsShowBorder
		{
			get { return FlatAppearance.BorderSize > 0; }
			set { FlatAppearance.BorderSize = value ? 1 : 0; }
		}

		public bool IsChecked
		{
			get { return isChecked; }
			set { isChecked = value; Invalidate(); }
		}

		public bool isShowImage
		{
			get { return showImage; }
			set { showImage = value; Invalidate(); }
		}

		public List<MutilColor> MutilColors
		{
			get { return mutilColors; }
			set { mutilColors = value; Invalidate(); }
		}

		protected override void OnMouseEnter(System.EventArgs e) { hovered = true; Invalidate(); base.OnMouseEnter(e); }

		protected override void OnMouseLeave(System.EventArgs e) { hovered = false; Invalidate(); base.OnMouseLeave(e); }

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			pressed = true;
			if (BackgroundImageDown != null)
				BackgroundImage = BackgroundImageDown;
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			pressed = false;
			if (BackgroundImageUp != null)
				BackgroundImage = BackgroundImageUp;
			base.OnMouseUp(mevent);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			Graphics graphics = pevent.Graphics;
			if (IsMutilColors && mutilColors != null)
			{
				// A picture tile (isShowImage) draws its light text on its pictures; the hover grey stands behind them, so the text
				// shows where a picture is blank or missing.
				graphics.Clear(pressed ? MetroPaint.StyleColor(MetroColorStyle.Default) : hovered || showImage ? Color.FromArgb(102, 102, 102) : BackColor);
				if (BackgroundImage != null && !pressed && !hovered)
					graphics.DrawImage(BackgroundImage, ClientRectangle);
				Rectangle area = Rectangle.Inflate(ClientRectangle, -4, -4);
				foreach (MutilColor line in mutilColors)
				{
					Color color = !Enabled ? line.DisableColor : pressed ? line.PressColor : hovered ? line.HoverColor : line.DefaultColor;
					TextFormatFlags flags = MetroPaint.TextFlags(line.Alignment) | (isShowTwoLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
					using (Font font = new Font(Font.FontFamily, MetroPaint.FontPixels(line.FontSize), FontWeight == MetroButtonWeight.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
						TextRenderer.DrawText(graphics, line.Text, font, area, color, flags);
				}
				if (FlatAppearance.BorderSize > 0)
					ControlPaint.DrawBorder(graphics, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
			}
			else
				base.OnPaint(pevent);
			if (showImage && btnGroundImage != null)
				graphics.DrawImage(btnGroundImage, new Rectangle(4, 4, Width - 8, Height - 8 - Font.Height));
			if (isShowPromBottomImage && bottomImage != null)
				graphics.DrawImage(bottomImage, Width - bottomImage.Width - 2, Height - bottomImage.Height - 2);
			if (IsShowCheck && isChecked)
				TextRenderer.DrawText(graphics, "\u2714", Font, new Rectangle(0, 2, Width - 4, Font.Height), MetroPaint.StyleColor(MetroColorStyle.Default), TextFormatFlags.Right);
		}
	}

	public class MetroCircularButton : Button
	{
	}
}
