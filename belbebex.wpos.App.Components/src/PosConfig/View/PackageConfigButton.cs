using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 套餐设置中的分类按钮: while IsEditing, a click on its check box (top right, shown when the first
    /// digit of ShowCode is 1) ticks or unticks it and raises SelectedClick; any other click raises NormalClick.
    /// The other config tiles add their own marks (edit, delete, state ...) the same way.
    /// </summary>
    public class PackageConfigButton : MetroButton
    {
        protected const int MarkSize = 24;

        public event Action<object> NormalClick;

        public event Action<object> SelectedClick;

        public bool IsEditing { get; set; }

        public string ShowCode { get; set; } = "";

        /// <summary>A clickable mark: its area, the sign drawn in it and what a click on it does.</summary>
        protected class Mark
        {
            public Rectangle Area;
            public string Sign;
            public Action Click;
        }

        /// <summary>The i-th mark place from the right, at the top or at the bottom.</summary>
        protected Rectangle Place(int i, bool bottom)
        {
            return new Rectangle(Width - (i + 1) * (MarkSize + 4), bottom ? Height - MarkSize - 4 : 4, MarkSize, MarkSize);
        }

        protected Mark CheckMark()
        {
            return new Mark { Area = Place(0, false), Sign = IsChecked ? "\u2714" : "", Click = () => { IsChecked = !IsChecked; SelectedClick?.Invoke(this); } };
        }

        protected virtual IEnumerable<Mark> Marks()
        {
            if (IsEditing && ShowCode.StartsWith("1")) yield return CheckMark();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Mark mark = Marks().FirstOrDefault(m => m.Area.Contains(e.Location));
            if (mark != null) mark.Click();
            else NormalClick?.Invoke(this);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            foreach (Mark mark in Marks())
            {
                pevent.Graphics.FillRectangle(Brushes.White, mark.Area);
                pevent.Graphics.DrawRectangle(Pens.Gray, mark.Area);
                TextRenderer.DrawText(pevent.Graphics, mark.Sign, Font, mark.Area, Color.FromArgb(252, 127, 0), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
