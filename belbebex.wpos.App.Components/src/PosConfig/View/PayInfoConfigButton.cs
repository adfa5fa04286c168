using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 支付方式设置中的支付方式: its name, check box, edit and delete marks, an in-use switch (StateChangeClick),
    /// a points switch (ScoreChangeClick) and a help mark (ShowHelpClick).
    /// </summary>
    public class PayInfoConfigButton : GooodConfigButton
    {
        public event Action<object> StateChangeClick;

        public event Action<object> ScoreChangeClick;

        public event Action<object> ShowHelpClick;

        public bool IsInUse { get; set; }

        public bool IsScore { get; set; }

        public PosPayment WebEmployee { get; set; }

        protected override IEnumerable<Mark> Marks()
        {
            return EditMarks().Concat(new[]
            {
                new Mark { Area = new Rectangle(4, 4, MarkSize, MarkSize), Sign = IsInUse ? "\u25CF" : "\u25CB", Click = () => { IsInUse = !IsInUse; Invalidate(); StateChangeClick?.Invoke(this); } },
                new Mark { Area = new Rectangle(4, Height - MarkSize - 4, MarkSize, MarkSize), Sign = IsScore ? "\u2605" : "\u2606", Click = () => { IsScore = !IsScore; Invalidate(); ScoreChangeClick?.Invoke(this); } },
                new Mark { Area = new Rectangle(MarkSize + 8, 4, MarkSize, MarkSize), Sign = "?", Click = () => ShowHelpClick?.Invoke(this) },
            });
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (WebEmployee != null)
                TextRenderer.DrawText(pevent.Graphics, WebEmployee.paymentname, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
