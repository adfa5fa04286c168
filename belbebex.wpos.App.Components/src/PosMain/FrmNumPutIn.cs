/*
 * Collects one line of text in a keypad dialog and hands it back through Tag and DialogResult,
 * with checks chosen by the mode passed to the constructor. The mode in _sign sets the title and,
 * on Enter, the checks in metroTextBox1_KeyDown. Mode 0 looks the text up as a member and returns
 * that member object; every other mode returns the raw text string. Keypad buttons become real
 * keystrokes aimed at txt, so typed and tapped input take the same KeyDown path. The member
 * service is created in the Load handler, so lookups need the form to have loaded.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class FrmNumPutIn : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Mode value compared with _sign. In this mode the clear button closes with Abort, and
        /// input of 1000 or more is cut back to 999.
        /// </summary>
        private int _Gu_Qing = 2;
        private PosMemberBC _posMemberBc;
        private DAL.CSPos.PosMember _posMembers;
        private int _sign;

        /// <summary>
        /// Mode values for the other checks in metroTextBox1_KeyDown. They are plain instance
        /// fields, not constants, and matter only when compared with _sign.
        /// </summary>
        private int _BeiYongJin = 3;
        private int _ZhuoHao = 4;
        private int _ChengZhong = 5;
        private int _ChuZhiKa = 6;
        private int _JiaoYiXuHao = 7;

        private int _GuideForm = 10;

        /// <summary>
        /// Member mode: _sign stays 0, so Enter looks the typed number up through the member service
        /// and returns that member, or reports that it does not exist.
        /// </summary>
        public FrmNumPutIn()
        {
            InitializeComponent();
            keyCodeSaleNewView1.btnClear.FontSize = MetroFramework.MetroButtonSize.Px20;
            // The relabelled clear button still runs keyCodeSaleNewView1_btnClearClick, which in
            // mode 0 only empties the text box.
            keyCodeSaleNewView1.btnClear.Text = "新会员" + Environment.NewLine + "办理";
        }

        /// <summary>
        /// Modes 1 and 2 are matched directly, and the rest are compared one by one against the
        /// mode fields. A value matching none keeps the designer title and the text box's default
        /// IsNumonly setting.
        /// </summary>
        public FrmNumPutIn(int sign)
        {
            InitializeComponent();
            _sign = sign;
            switch (sign)
            {
                case 1:
                    Text = "用户手机号";
                    txt.IsNumonly = true;
                    break;
                case 2:
                    Text = "还可销售";
                    txt.Text = "5";
                    keyCodeSaleNewView1.btnClear.FontSize = MetroFramework.MetroButtonSize.Px20;
                    keyCodeSaleNewView1.btnClear.Text = "清空" + Environment.NewLine + "沽清";
                    txt.IsNumonly = true;
                    break;
                default:
                {
                    #region 获备用金

                    if (sign == _BeiYongJin)
                    {
                        Text = "备用金";
                        txt.IsNumonly = true;
                    }

                    #endregion

                    #region 桌台

                    if (sign == _ZhuoHao)
                    {
                        Text = "桌台";
                        txt.IsNumonly = true;
                    }

                    #endregion

                    #region 称重

                    if (sign == _ChengZhong)
                    {
                        Text = "称重确认";
                        txt.IsNumonly = true;
                    }

                    #endregion

                    if (sign == _ChuZhiKa)
                    {
                        Text = "储值卡";
                        txt.IsNumonly = false;
                    }

                    if (sign == _JiaoYiXuHao)
                    {
                        Text = "原消费交易号";
                        txt.IsNumonly = false;
                    }

                    #region 员工号输入

                    if (sign == _GuideForm)
                    {
                        Text = "导购员工号";
                        txt.IsNumonly = false;
                    }

                    #endregion

                    break;
                }
            }
        }

        /// <summary>
        /// Keypad buttons carry a virtual-key code in Tag. Focusing txt first makes the key down
        /// and key up sent through PosPub.keybd_event reach the text box, where they pass through
        /// metroTextBox1_KeyDown. A Tag that is null or not an integer makes this throw.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is MetroButton))
            {
                return;
            }
            txt.Focus();
            int key = Convert.ToInt32((obj as MetroButton).Tag.ToString());
            PosPub.keybd_event((byte)key, 0, 0, 0);
            PosPub.keybd_event((byte)key, 0, PosPub.KEYEVENTF_KEYUP, 0);
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// In mode _Gu_Qing the button closes the dialog with Abort instead of clearing, so the
        /// caller can tell it apart from OK and Cancel.
        /// </summary>
        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            if (_sign == _Gu_Qing)
            {
                DialogResult = DialogResult.Abort;
                Close();
                return;                
            }
            txt.Text = "";
            txt.Focus();
        }

        private void FrmMemberPutInNew_Load(object sender, EventArgs e)
        {
            txt.Focus();
            // Lookups in metroTextBox1_KeyDown use this instance, so mode 0 needs Load to have run
            // before Enter is pressed.
            _posMemberBc = new PosMemberBC();
        }

        private void metroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // This runs before the pressed key changes the text, so the cap acts one key late.
            // Typing 1, 0, 0, 0 leaves 1000 in the box; the next key, Enter included, sees 1000
            // and turns it into 999, which Enter then returns. Text that does not parse is left as
            // is.
            if(_sign == _Gu_Qing)
            {
                decimal qty = 0;
                if(decimal.TryParse(txt.Text, out qty))
                {
                    if(qty.CompareTo(1000) >= 0)
                    {
                        txt.Text = "999";
                    }
                }
            }
            if (e.KeyCode == Keys.Return && _sign == 0)
            {
                // A null posMember counts as not found. An unknown number ends with Cancel, the
                // same result the caller gets from the Cancel button or Escape.
                _posMembers = _posMemberBc.GetPosMembersbyText(txt.Text).posMember;
                if (_posMembers != null)
                {
                    Tag = _posMembers;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else //显示不存在
                {
                    string text = "用户编号不存在";
                    FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
                    frmConfirmDialog.SetInit(text, false);
                    frmConfirmDialog.ShowDialog();
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                #region 获取备用金

                // Each mode block below rejects input only by showing a message and returning,
                // which leaves the dialog open for another try. Modes 1 and 2 have no block and
                // return their text unchecked.
                if (_sign == _BeiYongJin)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        // TopMost is dropped while the message dialog is up, so this top-most form
                        // does not cover it, and is restored afterwards.
                        TopMost = false;
                        string txtMsg = "备用金不能为空";
                        FrmConfirmDialog formMsg = new FrmConfirmDialog();
                        formMsg.SetInit(txtMsg, false);
                        formMsg.ShowDialog();
                        TopMost = true;
                        return;
                    }
                    decimal amount;
                    // The text is trimmed only for this check; Tag still receives the untrimmed
                    // text.
                    if (!decimal.TryParse(txt.Text.Trim(), out amount))
                    {
                        TopMost = false;
                        string txtMsg = "备用金输入格式不正确";
                        FrmConfirmDialog formMsg = new FrmConfirmDialog();
                        formMsg.SetInit(txtMsg, false);
                        formMsg.ShowDialog();
                        TopMost = true;
                        return;
                    }
                }

                #endregion

                #region 桌台

                if (_sign == _ZhuoHao)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        WindowsControl.ShowTextWindows("桌台不能为空");
                        return;
                    }

                    // Table input is limited to three characters: "12" passes, "1234" is rejected.
                    if (txt.Text.Length > 3)
                    {
                        WindowsControl.ShowTextWindows("桌台长度大于三位");
                        return;
                    }
                }

                #endregion

                #region 检查称重重量

                if (_sign == _ChengZhong)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        string txtMsg = "重量不能为空";
                        FrmConfirmDialog formMsg = new FrmConfirmDialog();
                        formMsg.SetInit(txtMsg, false);
                        formMsg.ShowDialog();
                        return;
                    }
                    decimal weight;
                    // Text that does not parse and weights of zero or less get the same message,
                    // so "0" and "abc" are both rejected.
                    if (!decimal.TryParse(txt.Text, out weight) || weight <= 0)
                    {
                        string txtMsg = "重量不能小于0";
                        FrmConfirmDialog formMsg = new FrmConfirmDialog();
                        formMsg.SetInit(txtMsg, false);
                        formMsg.ShowDialog();
                        return;
                    }
                }

                #endregion

                #region 储值卡号

                // Card, transaction and guide modes require only non-empty text.
                if (_sign == _ChuZhiKa)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        string txtMsg = "请刷储值卡！";
                        FrmConfirmDialog formMsg = new FrmConfirmDialog();
                        formMsg.SetInit(txtMsg, false);
                        formMsg.ShowDialog();
                        return;
                    }
                }

                if (_sign == _JiaoYiXuHao)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        string txtMsg = "请输入原消费交易号！";
                        FrmConfirmDialog formMsg = new FrmConfirmDialog();
                        formMsg.SetInit(txtMsg, false);
                        formMsg.ShowDialog();
                        return;
                    }
                }

                #endregion

                #region 员工号输入

                if (_sign == _GuideForm)
                {
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        string txtMsg = "请输入导购员工号！";
                        WindowsControl.ShowTextWindows(txtMsg);
                        return;
                    }
                }

                #endregion

                // Every non-member mode returns the string as typed, so callers convert it
                // themselves.
                Tag = txt.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            txt.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Escape first and closes with Cancel whatever control
        /// has focus.
        /// </summary>
        private void FrmNumPutIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
