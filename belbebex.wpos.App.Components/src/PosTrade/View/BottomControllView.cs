using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 销售界面底部按钮：挂单/取单、清空、码录入、更多、结账
    /// </summary>
    public class BottomControllView : UserControl
    {
        public MetroButton btnguadan;
        public MetroButton btnqingkong;
        public MetroButton btnbeizhu;
        public MetroButton btnMore;
        public MetroButton btnjiezhang;

        public BottomControllView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btnjiezhang = NewButton("btnjiezhang", "结账", 4);
            this.btnMore = NewButton("btnMore", "更多", 3);
            this.btnbeizhu = NewButton("btnbeizhu", "码录入", 2);
            this.btnqingkong = NewButton("btnqingkong", "清空", 1);
            this.btnguadan = NewButton("btnguadan", "挂单", 0);
            this.btnjiezhang.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnjiezhang.ForeColor = System.Drawing.Color.White;
            this.btnjiezhang.UseCustomBackColor = true;
            this.btnjiezhang.UseCustomForeColor = true;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "BottomControllView";
            this.Size = new System.Drawing.Size(600, 50);
            this.Resize += (s, e) => LayoutButtons();
            this.ResumeLayout(false);
            LayoutButtons();
        }

        private MetroButton NewButton(string name, string text, int tabIndex)
        {
            MetroButton button = new MetroButton();
            button.Name = name;
            button.Text = text;
            button.TabIndex = tabIndex;
            button.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 五个按钮等宽排成一行
        /// </summary>
        private void LayoutButtons()
        {
            MetroButton[] buttons = { btnguadan, btnqingkong, btnbeizhu, btnMore, btnjiezhang };
            int width = Width / buttons.Length;
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(i * width, 0, width - 1, Height);
            }
        }
    }
}
