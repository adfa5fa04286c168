/*
 * Asks for a price in a keypad dialog. Before showing it, the caller sets saleprice and puts the
 * item name as a string in Tag. When the form is shown, the name moves to the txtMoney label and
 * the price fills txt with two decimals. On Enter the box is parsed, Tag is replaced with the
 * decimal price, and the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class FrmPricePutIn : MetroFramework.Forms.MetroForm
    {
        public decimal saleprice;

        public FrmPricePutIn()
        {
            InitializeComponent();
            keyCodeSaleNewView1.btnClear.Text = ".";
            Text = "价格确认";
            txt.Focus();

            txtMoney.IsShowBorder = true;
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            txt.Focus();
        }

        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is MetroFramework.Controls.MetroButton))
            {
                return;
            }
            WXLog.Debug("价格确认页面点击了【确定】按钮");
            txt.Focus();
            int key = Convert.ToInt32((obj as MetroFramework.Controls.MetroButton).Tag.ToString());
            PosPub.keybd_event((byte)key, 0, 0, 0);
            PosPub.keybd_event((byte)key, 0, PosPub.KEYEVENTF_KEYUP, 0);
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            WXLog.Debug("价格确认页面点击了【返回】按钮");
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                WXLog.Error("价格确认页面点击了【返回】按钮后发生异常", ex);
            }
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // The relabelled clear key inserts a decimal point into txt.
            PosCalculate.OnKeyValue(txt, '.');
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                decimal price;
                // Empty or unparsable text shows a message and keeps the dialog open for another
                // try.
                if (string.IsNullOrEmpty(txt.Text) || !decimal.TryParse(txt.Text, out price))
                {
                    string txtMsg = "请输入正确的金额";
                    FrmConfirmDialog formMsg = new FrmConfirmDialog();
                    formMsg.SetInit(txtMsg, false);
                    formMsg.ShowDialog();
                    return;
                }
                // Tag now holds a decimal, no longer the name string read in FrmPricePutIn_Shown.
                Tag = price;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void FrmPricePutIn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so every key first pulls focus back to txt before the text box
            // handles it.
            txt.Focus();
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }

        private void FrmPricePutIn_Shown(object sender, EventArgs e)
        {
            // A Tag that is not a string gives null label text; a saleprice of 12.5 shows as
            // "12.50".
            txtMoney.Text = Tag as String;
            txt.Text = saleprice.ToString("0.00");
        }
    }
}
