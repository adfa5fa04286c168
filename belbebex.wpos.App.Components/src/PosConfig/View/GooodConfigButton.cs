using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 商品/分类/桌台设置中的按钮: while IsEditing it shows its check box and, at the bottom, edit (✎) and
    /// delete (✖) marks raising EditedClick and DeletedClick.
    /// </summary>
    public class GooodConfigButton : PackageConfigButton
    {
        public event Action<object> EditedClick;

        public event Action<object> DeletedClick;

        protected IEnumerable<Mark> EditMarks()
        {
            yield return CheckMark();
            yield return new Mark { Area = Place(1, true), Sign = "\u270E", Click = () => EditedClick?.Invoke(this) };
            yield return new Mark { Area = Place(0, true), Sign = "\u2716", Click = () => DeletedClick?.Invoke(this) };
        }

        protected override IEnumerable<Mark> Marks()
        {
            return IsEditing ? EditMarks() : new Mark[0];
        }
    }
}
