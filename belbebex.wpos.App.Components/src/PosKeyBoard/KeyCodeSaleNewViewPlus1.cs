using System;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>数字键盘多一个自定义键（BtnUndefined，宿主定文字，如“称重”），点击触发 btnUndefined；另有小数点键。</summary>
    public class KeyCodeSaleNewViewPlus1 : KeyCodeSaleNewView
    {
        public event Action<object> btnUndefined;

        public MetroButton BtnUndefined;

        public KeyCodeSaleNewViewPlus1() : base(4, "确定")
        {
            AddKey("7", Keys.D7, 0, 0); AddKey("8", Keys.D8, 1, 0); AddKey("9", Keys.D9, 2, 0); AddKey("←", Keys.Back, 3, 0);
            AddKey("4", Keys.D4, 0, 1); AddKey("5", Keys.D5, 1, 1); AddKey("6", Keys.D6, 2, 1);
            btnClear = AddClear(3, 1);
            AddKey("1", Keys.D1, 0, 2); AddKey("2", Keys.D2, 1, 2); AddKey("3", Keys.D3, 2, 2);
            btnCancel = AddCancel("取消", 3, 2);
            AddKey("0", Keys.D0, 0, 3); AddKey(".", Keys.OemPeriod, 1, 3);
            BtnUndefined = AddButton("", 2, 3, 1, 1, o => Raise(btnUndefined, o));
            btnEnter = AddKey("确定", Keys.Enter, 3, 3);
        }
    }
}
