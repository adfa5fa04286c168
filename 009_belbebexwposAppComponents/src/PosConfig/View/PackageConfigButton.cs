using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 套餐设置中的分类按钮: while IsEditing, a click on its check box (top right, shown when the first
    /// digit of ShowCode is 1) ticks or unticks it and raises SelectedClick; any other click raises NormalClick.
    /// </summary>
    public class PackageConfigButton : MetroButton
    {
        private const int CheckSize = 24;

        public event Action<object> NormalClick;

        public event Action<object> SelectedClick;

        public bool IsEditing { get; set; }

        public string ShowCode { get; set; } = "";

        private bool ShowsCheck { get { return IsEditing && ShowCode.StartsWith("1"); } }

        private Rectangle CheckArea { get { return new Rectangle(Width - CheckSize - 4, 4, CheckSize, CheckSize); } }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ShowsCheck && CheckArea.Contains(e.Location))
            {
                IsChecked = !IsChecked;
                SelectedClick?.Invoke(this);
            }
            else
                NormalClick?.Invoke(this);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!ShowsCheck) return;
            pevent.Graphics.FillRectangle(Brushes.White, CheckArea);
            pevent.Graphics.DrawRectangle(Pens.Gray, CheckArea);
            if (IsChecked)
                TextRenderer.DrawText(pevent.Graphics, "\u2714", Font, CheckArea, Color.FromArgb(252, 127, 0), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
