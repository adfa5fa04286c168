/*
 * Hosts a borderless, maximized window that embeds an InventoryControl in one of three modes,
 * chosen by the sign passed to SetInit, and wires the top bar's return button and the control's
 * completion event. SetInit must run after construction and before any return click or key
 * handling, since it creates the control those handlers read. With KeyPreview on, the form sees
 * keystrokes first and, while the control's _isKeyOpen is 1 or 2, sends paging and arrow keys to
 * the product list, runs code entry on Return, and types digits, decimal points, backspace and
 * optional letters into the code box.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosInventory
{
    /// <summary>
    /// 采购进货
    /// </summary>
    public partial class FrmPurChase : Form
    {
        private InventoryControl _inventory;

        public FrmPurChase()
        {
            InitializeComponent();
        }

        public void SetInit(int sign)
        {
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.btnReturn.BackgroundImage = POS.Properties.Resources.结账返回normal;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.结账返回down;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.结账返回normal;
            // Sign 0 and 1 pick their own titles; any other value falls to the third title, and
            // the same sign is passed on to the control.
            if (sign == 0)
            {
                posTopView1.toptitle.Text = "采购进货";
            }
            else if (sign == 1)
            {
                posTopView1.toptitle.Text = "采购退货";
            }
            else
            {
                posTopView1.toptitle.Text = "库存盘点";
            }
            _inventory = new InventoryControl(sign); 
            pnlFill.Controls.Add(_inventory);
            _inventory.Dock=DockStyle.Fill;
            _inventory.CloseAnOK += CLoseFrm;

        }

        /// <summary>
        /// Setting DialogResult closes the form when it was shown modally, so the control's
        /// completion event ends the dialog with OK.
        /// </summary>
        private void CLoseFrm(object obj)
        {
            DialogResult = DialogResult.OK;
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            // Any entered product lines trigger a confirmation; if the user declines, the form
            // stays open with its data.
            if (_inventory._retailProdInfo.Count > 0)
            {
                Components.PosTrade.View.FrmConfirmDialog fc = new Components.PosTrade.View.FrmConfirmDialog();
                fc.SetInit("返回操作将无法保存已录入的内容，是否继续？");
                DialogResult dr = fc.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    this.Close();
                    return;
                }

            }
            else
            {
                this.Close();
                return;
            }
        }

        private void FrmPurChase_KeyDown(object sender, KeyEventArgs e)
        {
            if (_inventory._isKeyOpen==1 || _inventory._isKeyOpen==2)
            {
                // Letter keys (A–Z, 65–90) count only when the IsAidSale option is on; 190 and 110
                // are the main and numpad periods, 8 is backspace, and 48–57 and 96–105 are the
                // main and numpad digits.
                bool flag = e.KeyValue >= 65 && e.KeyValue <= 90 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsAidSale;
                flag = flag || e.KeyValue == 190 || e.KeyValue == 110 || e.KeyValue == 8 || e.KeyValue >= 48 && e.KeyValue <= 57 || e.KeyValue >= 96 && e.KeyValue <= 105;
                if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    _inventory.myretailListProdView.Focus();
                    return;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Return with an empty code box does nothing.
                    if (_inventory.keyCodeSaleView1.metroTextBox1.Text != "")
                    {
                        _inventory._frmMainController.CodeSaleClick();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (flag)
                {
                    int num = e.KeyValue;
                    if (e.KeyValue >= 96 && e.KeyValue <= 105)
                    {
                        // Numpad digits are shifted down to their character codes, for example
                        // NumPad5 is 101, becomes 53, and yields '5'.
                        num -= 48;
                    }
                    char c = Convert.ToChar(num);
                    // If the box already has focus it receives the key itself, so text is only
                    // added here to avoid typing it twice.
                    if (!_inventory.keyCodeSaleView1.metroTextBox1.Focused)
                    {
                        if (e.KeyValue == 190 || e.KeyValue == 110)
                        {
                            _inventory.keyCodeSaleView1.metroTextBox1.Text = _inventory.keyCodeSaleView1.metroTextBox1.Text + ".";
                        }
                        else if (e.KeyValue == 8)
                        {
                            if (!string.IsNullOrEmpty(_inventory.keyCodeSaleView1.metroTextBox1.Text))
                            {
                                string t = _inventory.keyCodeSaleView1.metroTextBox1.Text;
                                _inventory.keyCodeSaleView1.metroTextBox1.Text = t.Substring(0, t.Length - 1);
                            }
                                
                        }
                        else
                        {
                            _inventory.keyCodeSaleView1.metroTextBox1.Text = _inventory.keyCodeSaleView1.metroTextBox1.Text + c.ToString();
                        }
                        // Focusing the box and moving the caret to the end lets later keys
                        // continue the entry directly.
                        _inventory.keyCodeSaleView1.metroTextBox1.Focus();
                        _inventory.keyCodeSaleView1.metroTextBox1.SelectionStart = _inventory.keyCodeSaleView1.metroTextBox1.Text.Length;
                    }
                }
            }

        }
    }
}
