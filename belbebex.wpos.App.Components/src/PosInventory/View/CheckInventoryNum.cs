/*
 * Modal dialog that collects a counted quantity for one stocktake item. The caller puts a GoodTemp
 * in Tag and calls SetInit, which shows the item name. Input from the on-screen keypad or the
 * physical keyboard is routed into txtCode. Enter runs UserLogin, which validates the number,
 * writes it to that GoodTemp's Amount and sets DialogResult.OK, so the caller reads the result
 * back from the same object.
 */
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosInventory.View
{
    public partial class CheckInventoryNum : MetroForm
    {
        private GoodTemp _goodTemp;

        public CheckInventoryNum()
        {
            InitializeComponent();
        }

        public void SetInit()
        {
            // Tag must be set before this call, because UserLogin later writes into the object
            // read here.
            _goodTemp = this.Tag as GoodTemp;
            if (_goodTemp != null)
            {
                goodsName.Text = _goodTemp.ProdName;
            }
            txtCode.Focus();
        }

        private void keyCodeSaleNewView1_Btn0Click(object obj) // object 键盘输入的number
        {
            if (!(obj is MetroFramework.Controls.MetroButton)) { return; }
            txtCode.Focus(); // 加焦
            // Each keypad button's Tag holds a numeric key code; txtCode is focused first so the
            // press and release sent below land there as typed input.
            int code = Convert.ToInt32((obj as MetroFramework.Controls.MetroButton).Tag.ToString()); // 获取键盘数据
            PosPub.keybd_event((Byte)(code), (byte)0, 0, 0); // 输入按键
            PosPub.keybd_event((Byte)(code), (byte)0, PosPub.KEYEVENTF_KEYUP, 0);  //释放按键
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Setting Cancel before closing lets the caller tell this path apart from a confirmed
            // count.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            txtCode.Focus(); // 加焦
            txtCode.Text = "";
        }

        private void FrmGrant_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops Enter from being passed on as a keystroke once
                // validation has run.
                e.SuppressKeyPress = true;
                this.UserLogin();
                return;
            }
            if (this.txtCode.Focused)
            {
                return;
            }
            // When focus is elsewhere, the key is replayed into txtCode; casting KeyData to byte
            // keeps only the low 8 bits, so Shift+A (0x10041) is sent as 0x41.
            this.txtCode.Focus();
            PosPub.keybd_event((Byte)e.KeyData, (byte)0, 0, 0); // 输入按键
            PosPub.keybd_event((Byte)(e.KeyData), (byte)0, PosPub.KEYEVENTF_KEYUP, 0);  //释放按键
            // Moving the caret to the end makes further keys append after existing text.
            this.txtCode.SelectionStart = this.txtCode.Text.Length; // 指定光标位置
        }
        private void UserLogin()
        {
            // 猴子测试增加校验
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                alert("请输入进货价");
                txtCode.Focus();
                return;
            }
           
            // 数量
            decimal number = 0;
            // 是否是纯数字
            if (decimal.TryParse(this.txtCode.Text, out number))
            {
                // The accepted range is 0.01 to 99999.99 inclusive; for example "12.5" passes both
                // checks, while "0.001" fails this one.
                if (number < 0.01m)
                {
                    alert("输入的盘点数量太小");
                    return;
                }
                if (number > 99999.99m)
                {
                    alert("输入的盘点数量超限");
                    return;
                }

                // The value is passed to PosConvert.ToFixed with 3 and stored on the GoodTemp from
                // SetInit; setting DialogResult ends a ShowDialog call with OK.
                _goodTemp.Amount =  PosConvert.ToFixed(number, 3);
                this.DialogResult = DialogResult.OK;
                return;
            }
            // Reached only when TryParse fails, as for "1a".
            alert("请检查输入的数字格式");
        }

        private void alert(string messageList)
        {
            string msg = messageList;

            // Each message opens its own modal FrmConfirmDialog, and ShowDialog blocks until it is
            // dismissed.
            FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
            frmConfirmDialog.SetInit(msg, false);
            frmConfirmDialog.ShowDialog();
        }



        /// <summary>
        /// 回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UserLogin();
            }
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Focus returns to txtCode so typing continues there.
            txtCode.Focus();
        }
    }
}
