using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 员工设置中的员工: check box, edit and delete marks, and an in-use switch (top left) that flips IsInUse
    /// and raises StateChangeClick.
    /// </summary>
    public class EmployeeConfigButton : GooodConfigButton
    {
        public event Action<object> StateChangeClick;

        public bool IsInUse { get; set; }

        public PosEmployee WebEmployee { get; set; }

        protected override IEnumerable<Mark> Marks()
        {
            return EditMarks().Concat(new[] { new Mark { Area = new System.Drawing.Rectangle(4, 4, MarkSize, MarkSize), Sign = IsInUse ? "\u25CF" : "\u25CB", Click = () => { IsInUse = !IsInUse; Invalidate(); StateChangeClick?.Invoke(this); } } });
        }
    }
}
