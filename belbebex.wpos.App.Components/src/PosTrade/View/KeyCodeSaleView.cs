/*
 * A code-entry control: a text box on top and an on-screen keypad below. Keypad presses become
 * real keystrokes sent to the text box. Clear empties the box, and cancel collapses the control to
 * zero height and then raises btnCancelClick to the host. A toggle shrinks the control or restores
 * the keypad.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Common;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class KeyCodeSaleView : UserControl
    {

        /// <summary>
        /// 点击取消事件
        /// </summary>
        public event Action<object> btnCancelClick;

        /// <summary>
        /// Tracks whether the keypad is expanded; it starts true to match the full-height layout.
        /// </summary>
        public bool _isKeyOpen = true;
        
        /// <summary>
        /// 构造方法
        /// </summary>
        public KeyCodeSaleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点击确定键
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            WXLog.Debug("点击了码录入弹出键盘的【确定】键");
            var btn1 = obj as MetroFramework.Controls.MetroButton;
            if (null == btn1)
            {
                return;
            }

            // Focus must move first, because the synthesized keystroke goes to whichever control
            // holds input focus.
            this.metroTextBox1.Focus();

            // The button's Tag holds its key code as text; a Tag that isn't an integer makes
            // Convert throw.
            int keyCode = Convert.ToInt32((obj as MetroFramework.Controls.MetroButton).Tag.ToString());

            // Key-down then key-up, so the text box sees one complete press; the byte cast keeps
            // only the low 8 bits.
            PosPub.keybd_event((byte)keyCode, 0, 0, 0);
            PosPub.keybd_event((byte)keyCode, 0, PosPub.KEYEVENTF_KEYUP, 0);

        }

        /// <summary>
        /// 小键盘显示隐藏按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKeyCode_Click(object sender, EventArgs e)
        {
            if (_isKeyOpen)//关闭
            {
                btnKeyCode.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.小键盘Down;

                // At 34 pixels only the top of the control, where the input strip is docked, stays
                // visible; 280 restores the keypad.
                this.Height = 34;
                _isKeyOpen = false;
                this.Refresh();
            }
            else//打开
            {
                btnKeyCode.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.小键盘Up;

                this.Height = 280;
                _isKeyOpen = true;
                this.Refresh();
            }
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // Focus returns to the box so entry can resume right away.
            this.metroTextBox1.Text = "";
            metroTextBox1.Focus();
        }

        /// <summary>
        /// 键盘取消按钮
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Height 0 hides the control without removing it; the host is then notified through
            // btnCancelClick.
            WXLog.Debug("点击了码录入弹出键盘的【取消】键");
            //隐藏
            this.Height = 0;

            this.Refresh();
            try
            {
                // Exceptions from the host's handlers propagate unchanged to the keypad.
                btnCancelClick(obj);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Keeps input landing in the text box whenever the keypad reports a capture change.
            this.metroTextBox1.Focus();
        }

    }
}
