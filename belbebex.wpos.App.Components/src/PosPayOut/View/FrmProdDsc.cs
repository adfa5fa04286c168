/*
 * Collects one discount value for a whole sale through a modal keypad dialog, either as a
 * percentage or as a fixed amount. The caller sets AFtype, calls SetInit to pick the mode and
 * title, and then shows the form. The on-screen keypad feeds synthesized keystrokes into txtBox.
 * Pressing Enter validates the text; on success it stores the value in DscPer or DscAmt and
 * returns DialogResult.OK. The keypad's cancel key returns Cancel with both values reset to -1.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MetroFramework.Forms;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmProdDsc : MetroForm
    {
        /// <summary>
        /// Mode selector read only by SetInit: 0 means percentage discount and any other value
        /// means fixed amount, so it must be assigned before SetInit runs.
        /// </summary>
        public int AFtype = 0;
        /// <summary>
        /// -1 means no value; after an OK result exactly one of DscPer and DscAmt holds the entered
        /// value and the other stays -1.
        /// </summary>
        public decimal DscPer = -1;
        public decimal DscAmt = -1;
        /// <summary>
        /// Starts in percentage mode, so a form shown without SetInit validates input as a
        /// percentage.
        /// </summary>
        private Boolean _isDsc = true;

        public FrmProdDsc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title set here is matched again by txtBox_TextChanged, so changing this text changes
        /// that check. The keypad's clear key is relabeled as a decimal point.
        /// </summary>
        public void SetInit()
        {
            if (AFtype == 0)
            {
                Text = "整单折扣";
                _isDsc = true;
            }
            else
            {
                Text = "整单优惠";
                _isDsc = false;
            }
            keyCodeSaleNewView1.btnClear.Text = ".";
            txtBox.Focus();
        }

        /// <summary>
        /// Called on Enter. Every rejected input shows a dialog, refocuses the box and leaves both
        /// outputs at -1 without closing the form.
        /// </summary>
        private void mynegKeyEditUC_BtnOKClick(Object obj)
        {
            if (txtBox.Text.Trim() == "")
            {
                if (_isDsc)
                {
                    string tMsg = "请输入折扣率！";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                }
                else
                {
                    string tMsg = "请输入优惠金额！";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                }
                txtBox.Focus();
                DscPer = -1;
                DscAmt = -1;
                txtBox.Text = "";
                return;
            }

            decimal enteredValue;
            try
            {
                // Convert.ToDecimal parses with the current culture, and any format error falls
                // into the catch below.
                enteredValue = Convert.ToDecimal(txtBox.Text.Trim());
            }
            catch
            {
                if (_isDsc)
                {
                    string tMsg = "折扣率输入不正确！";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                }
                else
                {
                    string tMsg = "优惠金额输入不正确！";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                }
                txtBox.Focus();
                DscPer = -1;
                DscAmt = -1;
                txtBox.Text = "";
                return;
            }

            // Percentages above 100 or exactly 0 are rejected; for example 85 gives DscPer = 85
            // and DscAmt = -1. In amount mode a parsed value such as 12.5 is stored as DscAmt =
            // 12.5.
            if (_isDsc)
            {
                if (enteredValue.CompareTo(100) > 0)
                {

                    string tMsg = "折扣率不允许超过100％！";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                    DscAmt = -1;
                    DscPer = -1;
                    txtBox.Focus();
                    return;
                }
                else if (enteredValue.CompareTo(0) == 0)
                {
                    string tMsg = "折扣率输入不正确！";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                    DscAmt = -1;
                    DscPer = -1;
                    txtBox.Focus();
                    return;
                }
                DscPer = enteredValue;
                DscAmt = -1;
            }
            else
            {
                DscPer = -1;
                DscAmt = enteredValue;
            }
            // Setting DialogResult on a modally shown form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// The prompt depends on _isDsc, so SetInit must run before the form is shown.
        /// </summary>
        private void ProdDsc_Shown(object sender, EventArgs e)
        {
            txtBox.Focus();
            if (_isDsc)
            {
                txtBox.PromptText = "请输入折扣率";
            }
            else
            {
                txtBox.PromptText = "请输入优惠金额";
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form sees keys before txtBox does. Any key other than Enter,
        /// including Escape, also pulls focus back to the text box.
        /// </summary>
        private void ProdDsc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.Enter)
            {
                mynegKeyEditUC_BtnOKClick(null);
            }
            else
            {
                if (!txtBox.Focused) txtBox.Focus();
            }
        }

        /// <summary>
        /// The clicked button's Tag must hold an integer virtual-key code. It is sent as a key
        /// press and release to whichever control has focus, which is why txtBox is focused first.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(Object obj)
        {
            if (!(obj is MetroFramework.Controls.MetroButton)) return;
            txtBox.Focus();
            int Content = Convert.ToInt32((obj as MetroFramework.Controls.MetroButton).Tag.ToString());
            PosPub.keybd_event((byte)Content, 0, 0, 0);
            PosPub.keybd_event((byte)Content, 0, PosPub.KEYEVENTF_KEYUP, 0);
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                mynegKeyEditUC_BtnOKClick(null);
        }

        private void keyCodeSaleNewView1_btnCancelClick(Object obj)
        {
            DscAmt = -1;
            DscPer = -1;
            // Both outputs are reset, so a caller that reads them after Cancel sees -1.
            DialogResult = DialogResult.Cancel;
        }

        private void keyCodeSaleNewView1_btnClearClick(Object obj)
        {
            // The relabeled clear key inserts a decimal point through PosCalculate instead of
            // clearing the box.
            PosCalculate.OnKeyValue(txtBox, '.');
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(Object obj)
        {
            txtBox.Focus();
        }

        //判断输入的如果是整单折扣，输入框只能输入正整数，并且必须小于100
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            // Applies only after SetInit has set the percentage title.
            if (Text == "整单折扣" && !string.IsNullOrEmpty(txtBox.Text))
            {
                // Matches digit strings with at least one non-zero digit, so "0", "1.5" and "-3"
                // fail while "05" passes.
                string regValid = @"^[0-9]*[1-9][0-9]*$";
                Match m = Regex.Match(txtBox.Text, regValid);
                if (!m.Success)
                {
                    string tMsg = "只能输入正整数，请重新输入";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                    // Clearing the box raises TextChanged again with empty text, which the
                    // IsNullOrEmpty guard skips, so no second dialog appears.
                    txtBox.Text = "";
                    return;
                }
                // Whole numbers up to 99 are kept, and typing a value such as 100 clears the box.
                if (Convert.ToInt32(txtBox.Text.Trim()) > 99)
                {
                    string tMsg = "折扣率不允许超过100,请重新输入";
                    FrmConfirmDialog fCf = new FrmConfirmDialog();
                    fCf.SetInit(tMsg, false);
                    fCf.ShowDialog();
                    txtBox.Text = "";
                }
            }
        }

    }
}
