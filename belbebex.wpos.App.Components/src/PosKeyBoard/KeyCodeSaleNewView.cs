using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosKeyBoard
{
    /// <summary>
    /// 数字键盘：0-9、退格、确定的按钮 Tag 是虚拟键码，按下时以按钮触发 Btn0Click，由宿主把键送进获得焦点的输入框；
    /// 清除、取消各有事件；按钮失去鼠标捕获时触发 btnCaptureChanged，宿主借此把焦点还给输入框。
    /// </summary>
    public class KeyCodeSaleNewView : UserControl
    {
        public event Action<object> Btn0Click;
        public event Action<object> btnClearClick;
        public event Action<object> btnCancelClick;
        public event Action<object> btnCaptureChanged;

        public MetroButton btnClear;
        public MetroButton btnCancel;
        public MetroButton btnEnter;
        protected TableLayoutPanel pnlKeys;

        public KeyCodeSaleNewView() : this(4, "确定")
        {
            AddKey("7", Keys.D7, 0, 0); AddKey("8", Keys.D8, 1, 0); AddKey("9", Keys.D9, 2, 0); AddKey("←", Keys.Back, 3, 0);
            AddKey("4", Keys.D4, 0, 1); AddKey("5", Keys.D5, 1, 1); AddKey("6", Keys.D6, 2, 1);
            btnClear = AddClear(3, 1);
            AddKey("1", Keys.D1, 0, 2); AddKey("2", Keys.D2, 1, 2); AddKey("3", Keys.D3, 2, 2);
            btnCancel = AddCancel("取消", 3, 2);
            AddKey("0", Keys.D0, 0, 3, 2);
            btnEnter = AddKey(enterText, Keys.Enter, 2, 3, 2);
        }

        private readonly string enterText;

        /// <summary>给派生键盘用：只建好 columns 列 4 行的空键盘，按钮由派生类摆放。</summary>
        protected KeyCodeSaleNewView(int columns, string enterText)
        {
            this.enterText = enterText;
            pnlKeys = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = columns, RowCount = 4, BackColor = Color.Transparent };
            for (int i = 0; i < columns; i++) pnlKeys.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int i = 0; i < 4; i++) pnlKeys.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            Controls.Add(pnlKeys);
        }

        /// <summary>放一个键码按钮：Tag 为虚拟键码，点击触发 Btn0Click。</summary>
        protected MetroButton AddKey(string text, Keys key, int column, int row, int columnSpan = 1)
        {
            MetroButton btn = AddButton(text, column, row, columnSpan, 1, o => Raise(Btn0Click, o));
            btn.Tag = ((int)key).ToString();
            return btn;
        }

        protected MetroButton AddClear(int column, int row)
        {
            return AddButton("清除", column, row, 1, 1, o => Raise(btnClearClick, o));
        }

        protected MetroButton AddCancel(string text, int column, int row)
        {
            return AddButton(text, column, row, 1, 1, o => Raise(btnCancelClick, o));
        }

        protected MetroButton AddButton(string text, int column, int row, int columnSpan, int rowSpan, Action<object> click)
        {
            MetroButton btn = new MetroButton { Text = text, Dock = DockStyle.Fill, Margin = new Padding(3), BackColor = Color.White, Font = new Font(Font.FontFamily, 14f) };
            btn.Click += (s, e) => click(s);
            btn.MouseCaptureChanged += (s, e) => Raise(btnCaptureChanged, s);
            pnlKeys.Controls.Add(btn, column, row);
            pnlKeys.SetColumnSpan(btn, columnSpan);
            pnlKeys.SetRowSpan(btn, rowSpan);
            return btn;
        }

        protected static void Raise(Action<object> handler, object button)
        {
            if (handler != null) handler(button);
        }
    }
}
