using System;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 会员号键盘：数字键之外有新增会员（btnAdd）、会员储值（btnReChange）、次卡（btnConsumerCard）和返回（btnReturn，触发
    /// btnCancelClick）；确认键文字为“确 定”。
    /// </summary>
    public class KeyCodeSaleMemberView : KeyCodeSaleNewView
    {
        public event Action<object> btnAddClick;
        public event Action<object> btnRechangeClick;
        public event Action<object> btnConsumerCardClick;

        public MetroButton btnAdd;
        public MetroButton btnReChange;
        public MetroButton btnConsumerCard;
        public MetroButton btnReturn;

        public KeyCodeSaleMemberView() : base(5, "确 定")
        {
            AddKey("7", Keys.D7, 0, 0); AddKey("8", Keys.D8, 1, 0); AddKey("9", Keys.D9, 2, 0); AddKey("←", Keys.Back, 3, 0);
            AddKey("4", Keys.D4, 0, 1); AddKey("5", Keys.D5, 1, 1); AddKey("6", Keys.D6, 2, 1);
            btnClear = AddClear(3, 1);
            AddKey("1", Keys.D1, 0, 2); AddKey("2", Keys.D2, 1, 2); AddKey("3", Keys.D3, 2, 2);
            btnConsumerCard = AddButton("次卡", 3, 2, 1, 1, o => Raise(btnConsumerCardClick, o));
            AddKey("0", Keys.D0, 0, 3, 2);
            btnEnter = AddKey("确 定", Keys.Enter, 2, 3, 2);
            btnAdd = AddButton("新增会员", 4, 0, 1, 1, o => Raise(btnAddClick, o));
            btnReChange = AddButton("会员储值", 4, 1, 1, 1, o => Raise(btnRechangeClick, o));
            btnReturn = btnCancel = AddCancel("返回", 4, 2);
            pnlKeys.SetRowSpan(btnReturn, 2);
        }
    }
}
