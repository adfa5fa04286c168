using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosKeyBoard;
using MetroFramework.Controls;
using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    /// <summary>
    /// 付款键盘区：左边是未付金额（labWF）、本次付款金额（txtPayOut）和数字键盘，键盘按键输入到付款金额框；
    /// 右边的 paymentPanel 放付款方式按钮（由 PayOutNewController 生成）。
    /// </summary>
    public class PayOutKeyView : UserControl
    {
        public MetroLabel labWF;
        public MetroTextBox txtPayOut;
        public MetroPanel paymentPanel;
        private NumKeyBoardView numKeyBoardView1;

        public PayOutKeyView()
        {
            MetroPanel left = new MetroPanel { Dock = DockStyle.Left, Width = 300, BackColor = Color.Transparent };
            MetroLabel lblWFTitle = new MetroLabel { Text = "未付：", Location = new Point(10, 12), AutoSize = true };
            labWF = new MetroLabel { Text = "0.00", Location = new Point(80, 12), AutoSize = true, ForeColor = Color.FromArgb(252, 127, 0) };
            txtPayOut = new MetroTextBox { IsNumonly = true, Location = new Point(10, 44), Width = 280, Font = new Font(Font.FontFamily, 16f), Text = "0.00" };
            numKeyBoardView1 = new NumKeyBoardView { Location = new Point(10, 84), Size = new Size(280, 260), BackColor = Color.Transparent };
            numKeyBoardView1.Btn0Click += numKeyBoardView1_Btn0Click;
            numKeyBoardView1.btnClearClick += obj => TypeText(".");
            numKeyBoardView1.btnCaptureChanged += obj => txtPayOut.Focus();
            left.Controls.AddRange(new Control[] { lblWFTitle, labWF, txtPayOut, numKeyBoardView1 });
            paymentPanel = new MetroPanel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(paymentPanel);
            Controls.Add(left);
        }

        /// <summary>按键的 Tag 是虚拟键码：数字输入到付款金额框（替换选中的文字），退格删去选中的文字或光标前一位。</summary>
        private void numKeyBoardView1_Btn0Click(object obj)
        {
            MetroButton btn = obj as MetroButton;
            if (btn == null) return;
            Keys key = (Keys)int.Parse(btn.Tag.ToString());
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                TypeText(((char)('0' + (key - Keys.D0))).ToString());
            }
            else if (key == Keys.Back)
            {
                if (txtPayOut.SelectionLength == 0 && txtPayOut.SelectionStart > 0)
                {
                    txtPayOut.Select(txtPayOut.SelectionStart - 1, 1);
                }
                txtPayOut.SelectedText = "";
            }
            txtPayOut.Focus();
        }

        private void TypeText(string text)
        {
            txtPayOut.SelectedText = text;
            txtPayOut.Focus();
        }
    }
}
