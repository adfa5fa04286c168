/*
 * A modal dialog that takes a price and a quantity for one goods item passed in through Tag, using
 * purchase wording by default and return wording when built with status 1. _sign records which of
 * the two boxes is active; the boxes' Enter handlers and the form-level key handler set it, and
 * the on-screen keypad and key handler use it to refocus that box before replaying keys into it.
 * Enter runs UserLogin, which validates both values, writes them into the same GoodTemp object and
 * sets DialogResult to OK. Set Tag before calling SetInit, because SetInit reads the item from
 * Tag.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework;
using MetroFramework.Controls;

using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosInventory.View
{
    public partial class InventoryNum : MetroForm
    {
        /// <summary>
        /// Set by the Enter handlers of both boxes and by FrmGrant_KeyDown; every branch that
        /// refocuses or clears a box reads it.
        /// </summary>
        int _sign;   //1：数量  0：价格

        /// <summary>
        /// 0入库1出库
        /// </summary>
        int _status; 
        GoodTemp _goodTemp;
        public InventoryNum(int status)
        {
            InitializeComponent();

            _sign = 1;

            _status = status;
        }

        public void SetInit(bool isChange = false)
        {
            // Any status other than 1 keeps the designer's purchase wording.
            if (_status == 1)//退货
            {
                Text = "采购退货";
                metroLabel2.Text = "退货价";
                metroLabel3.Text = "退货数量";
            }

            _goodTemp = Tag as GoodTemp;
            if (_goodTemp != null)
            {
                goodsName.Text = _goodTemp.ProdName;
                // The price is always prefilled from the item; the quantity is prefilled only when
                // isChange is true, otherwise the box keeps its current text.
                txtCode.Text = _goodTemp.Takeoutprice.ToString();
                if (isChange)
                    txtnum.Text = _goodTemp.Amount.ToString();
            }

            txtnum.Focus();
        }
        
        #region 鼠标事件

        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            // The key code comes from the button's Tag, so other senders are ignored.
            if(!(obj is MetroButton))
                return;

            if (_sign == 0)
                txtCode.Focus();
            else if (_sign == 1)
                txtnum.Focus();
            
            // The Tag holds a virtual-key code as text; a press and release are synthesized so the
            // box focused above receives it like typed input.
            int key = Convert.ToInt32((obj as MetroButton).Tag.ToString());

            Common.PosPublic.PosPub.keybd_event((byte)key, 0, 0, 0);
            Common.PosPublic.PosPub.keybd_event((byte)key, 0, Common.PosPublic.PosPub.KEYEVENTF_KEYUP, 0);

        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="obj"></param>
        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Cancel tells the caller to discard the input.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            if (_sign == 0)
            {
                txtCode.Focus();
                txtCode.Text = "";
            }
            else if (_sign == 1)
            {
                txtnum.Focus();
                txtnum.Text = "";
            }
        }

        #endregion

        #region 键盘事件

        private void FrmGrant_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this sees keys before the focused box. Escape closes without
            // setting DialogResult here.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                UserLogin();
                return;
            }

            // When a box already has focus, only _sign is updated and the key reaches that box
            // normally.
            if (txtCode.Focused)
            {
                _sign = 0;
                return;
            }
            if (txtnum.Focused)
            {
                _sign = 1;
                return;
            }

            if (_sign == 0)
                txtCode.Focus();
            else if (_sign == 1)
                txtnum.Focus();

            // Casting KeyData to byte keeps only the low byte, dropping modifier flags, so only
            // the base key is replayed; the caret is then moved to the end of the text.
            Common.PosPublic.PosPub.keybd_event((byte)e.KeyData, 0, 0, 0);
            Common.PosPublic.PosPub.keybd_event((byte)e.KeyData, 0, Common.PosPublic.PosPub.KEYEVENTF_KEYUP, 0);

            if (_sign == 0)
                txtCode.SelectionStart = txtCode.Text.Length;
            else if (_sign == 1)
                txtnum.SelectionStart = txtnum.Text.Length;

        }

        /// <summary>
        /// 确认输入处理
        /// </summary>
        private void UserLogin()
        {
            // From the price box, Enter only checks that the price is filled and moves to the
            // quantity box; validation and saving run only when _sign isn't 0.
            if (_sign == 0)
            {
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    alert("请输入进货价");
                    txtCode.Focus();
                    return;
                }
                else
                {
                    txtnum.Focus();
                    return;
                }
            }

            if (string.IsNullOrEmpty(txtCode.Text))
            {
                alert("请输入进货价");
                txtCode.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtnum.Text))
            {
                alert("请输入进货数量");
                txtnum.Focus();
                return;
            }

            decimal num=0;
            decimal code = 0;
            // Both texts must parse. The price is then bounded to 0..9999 and the quantity to
            // 0.01..9999, limits inclusive; for example, a quantity of 0.005 is rejected as too
            // small.
            if (decimal.TryParse(txtnum.Text, out num)
                &&decimal.TryParse(txtCode.Text, out code))
            {
                if (code < 0)
                {
                    alert("进货价不能为负值");
                    return;
                }


                if (num < 0.01M)
                {
                    alert("输入的进货或退货数量太小");
                    return;
                }

                if (code>9999)
                {
                    alert("输入的进价超限");
                    return;
                }

                if (num > 9999)
                {
                    alert("输入的进货或退货数量超限");
                    return;
                }
                // Quantity is stored through PosConvert.ToFixed with 3 places and price with 2;
                // setting DialogResult then closes the modal form.
                _goodTemp.Amount = PosConvert.ToFixed(num, 3);
                _goodTemp.Takeoutprice = PosConvert.ToFixed(code, 2);
                DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                alert("请检查输入的数字格式");
                return;
            } 
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="messageList"></param>
        private void alert(string messageList)
        {
            string info = messageList;
            // Each alert blocks in its own modal dialog; the callers return afterwards, so this
            // form stays open for correction.
            FrmConfirmDialog ctform = new FrmConfirmDialog();
            ctform.SetInit(info, false);
            ctform.ShowDialog();
        }

        private void txtCode_Enter(object sender, EventArgs e)
        {
            _sign = 0;
        }

        private void txtpwd_Enter(object sender, EventArgs e)
        {
            _sign = 1;
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either box confirms through the same UserLogin path.
            if (e.KeyCode == Keys.Enter)
            {
                UserLogin();
                return;
            }
        }

        private void txtpwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UserLogin();
                return;
            }
        }
        #endregion

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Unlike the other branches, any _sign other than 0 selects the quantity box.
            if (_sign == 0)
                txtCode.Focus();
            else
                txtnum.Focus();
        }
    }
}
