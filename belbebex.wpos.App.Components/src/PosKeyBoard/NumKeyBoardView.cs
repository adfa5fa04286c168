using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>小数字键盘：数字、退格、确定触发 Btn0Click，“.”键触发 btnClearClick（宿主输入小数点），没有取消键。</summary>
    public class NumKeyBoardView : KeyCodeSaleNewView
    {
        public NumKeyBoardView() : base(3, "确定")
        {
            AddKey("7", Keys.D7, 0, 0); AddKey("8", Keys.D8, 1, 0); AddKey("9", Keys.D9, 2, 0);
            AddKey("4", Keys.D4, 0, 1); AddKey("5", Keys.D5, 1, 1); AddKey("6", Keys.D6, 2, 1);
            AddKey("1", Keys.D1, 0, 2); AddKey("2", Keys.D2, 1, 2); AddKey("3", Keys.D3, 2, 2);
            AddKey("0", Keys.D0, 0, 3);
            btnClear = AddClear(1, 3);
            btnClear.Text = ".";
            AddKey("←", Keys.Back, 2, 3);
        }
    }
}
