/*
 * Collects one value through an on-screen keypad for a table operation and hands it back to the
 * caller through DialogResult and Tag. The caller builds it with a mode, fills Code, TableName and
 * nNum, calls SetInit, then shows it modally. Keypad number buttons are turned into synthesized
 * key presses that land in the focused text box. Enter, seen at form level through KeyPreview,
 * runs UserLogin, which checks the input for the mode. Escape or the keypad's cancel button closes
 * the dialog with Cancel. In mode 2 the typed code is looked up in the table list reached through
 * CurrUserLogin.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosTableView
{
    /// <summary>
    /// Dialog with three modes chosen by the constructor's sign: 0 opens a table and orders, 1
    /// edits the guest count, 2 moves the party to another table. On OK, Tag holds the guest count
    /// as an int in modes 0 and 1, and the target PosTableControl in mode 2.
    /// </summary>
    public class PosTableInfoChange : MetroForm
    {

        /// <summary>
        /// Mode read by SetInit and UserLogin; any value other than 0, 1 or 2 keeps the designer
        /// title, and Enter then does nothing.
        /// </summary>
        private int _sign = 0;
        public string Code;

        public String TableName;

        /// <summary>
        /// Initial text for the input box, copied in by SetInit.
        /// </summary>
        public String nNum;

        private System.ComponentModel.IContainer components = null;
        private KeyCodeSaleNewView keyCodeSaleNewView1;
        /// <summary>
        /// IsNumonly starts true from the designer, and only mode 2 in SetInit turns it off.
        /// </summary>
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtTableAmount;
        private MetroPanel metroPanel1;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel1;
        private MetroLabel labName;
        private MetroLabel labCode;

        public PosTableInfoChange(int sign)
        {
            InitializeComponent();
            // Stored after InitializeComponent, so the mode changes nothing until SetInit runs.
            _sign = sign;
        }
        /// <summary>
        /// Set Code, TableName and nNum first, then call this before showing the dialog; otherwise
        /// the labels keep their designer text.
        /// </summary>
        public void  SetInit()
        {
            labCode.Text = Code;
            labName.Text = TableName;
            txtTableAmount.Text = nNum;
            if (_sign == 0)
            {
                this.Text = "开台—点餐";
            }
            else if (_sign == 1)
            {
                this.Text = "开台—修改";
            }
            else if (_sign == 2)
            {
                this.Text = "转台";
                metroLabel3.Text = "新台号";
                txtTableAmount.IsNumonly = false; // table codes may hold letters (A01)
            }
            // Focus goes to the box so typed keys and keypad presses reach it at once.
            txtTableAmount.Focus();
        }

        /// <summary>
        /// Only MetroButton senders are handled. Their Tag must parse as an int, or Convert.ToInt32
        /// throws, and the (byte) cast keeps only the low 8 bits of larger values.
        /// </summary>
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is MetroButton))
            {
                return;
            }

            // Focus must come first so the synthesized key press lands in the text box.
            txtTableAmount.Focus();
            // The button's Tag is sent as a key code: one press, then a release (flag 0x0002).
            int num = Convert.ToInt32((obj as MetroButton).Tag.ToString());
            Common.PosPublic.PosPub.keybd_event((byte)num, 0, 0, 0);
            Common.PosPublic.PosPub.keybd_event((byte)num, 0, 0x0002, 0);
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Close is called as well as setting DialogResult, so the form also closes when it is
            // not shown modally.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // Focus comes before clearing so the next keypad press types into the empty box.
            txtTableAmount.Focus();
            txtTableAmount.Text = "";
        }

        /// <summary>
        /// The two key checks are independent ifs, and because KeyPreview is true they run before
        /// the text box handles the key.
        /// </summary>
        private void FrmGrant_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UserLogin();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Results leave only through Tag and DialogResult; on any rejection both stay unchanged
        /// and the dialog remains open.
        /// </summary>
        private void UserLogin()
        {
            if (_sign == 0 || _sign == 1)
            {
                if (string.IsNullOrEmpty(txtTableAmount.Text))
                {
                    alert("请输入人数");
                    txtTableAmount.Focus();
                    return;
                }
                try
                {
                    // Non-numeric or overflowing text throws here and is reported as a missing
                    // count; only 1 to 99 is accepted.
                    int amount = Convert.ToInt32(txtTableAmount.Text);
                    // For example, "150" gives 150 and is rejected here, "0" or "-3" falls to the
                    // next branch, and "12" passes, so Tag becomes 12.
                    if (amount > 99)
                    {
                        alert("人数超上限");
                        txtTableAmount.Focus();
                        return;
                    }
                    else if (amount <= 0)
                    {
                        alert("人数不能为0");
                        txtTableAmount.Focus();
                        return;
                    }

                    this.Tag = amount;
                    // Setting DialogResult closes the modal dialog; on any failed check above it
                    // stays open.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    // The dialog stays open, but focus is not moved back to the box on this path.
                    alert("请输入人数");
                }
            }
            else if (_sign == 2)
            {
                if (string.IsNullOrEmpty(txtTableAmount.Text))
                {
                    alert("请输入新的桌台号");
                    txtTableAmount.Focus();
                    return;
                }
                // Exact string match on Code, so "05" does not find table "5"; the first match
                // wins.
                PosTableControl posTableControl = CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.Find(
                    (PosTableControl p) => p.Code == txtTableAmount.Text);
                // A null result means no table has exactly this code.
                if (posTableControl != null)
                {
                    // Only status 1 asks for confirmation; any other status is accepted at once.
                    if (posTableControl.TableStatus == 1)
                    {

                        var confrimDialog = new Components.PosTrade.View.FrmConfirmDialog();
                        confrimDialog.SetInit("该桌台已开台，是否继续？");
                        // This confirmation is a second modal dialog on top of this one, and its
                        // result decides this dialog's result.
                        DialogResult result = confrimDialog.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            this.Tag = posTableControl;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Declining closes the whole dialog rather than returning to entry.
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        this.Tag = posTableControl;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Focus stays in the box, so the next entry can be typed right away.
                    alert("当前录入的桌台不存在，请重新输入");
                    // Unknown table: input is cleared and the dialog stays open.
                    txtTableAmount.Text = "";
                }
            }
           
        }

        //弹出提示信息
        private void alert(string messageList)
        {
            string strMessageList = messageList;

            // Shows a modal message box and blocks until the user closes it, so the caller's Focus
            // call runs only afterwards.
            Components.PosTrade.View.FrmConfirmDialog confrimDialog = new Components.PosTrade.View.FrmConfirmDialog();
            confrimDialog.SetInit(strMessageList, false);
            confrimDialog.ShowDialog();
        }

        private void txtpwd_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Return focus to the text box so later keypad presses reach it.
            txtTableAmount.Focus();

        }

        /// <summary>
        /// Frees the designer container if one exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The keypad is docked to the bottom (290 high) and the panel fills the rest (149 high) of
        /// the 519-high client area. labCode and labName start with designer text that SetInit
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.keyCodeSaleNewView1 = new KeyCodeSaleNewView();
            this.txtTableAmount = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroPanel1 = new MetroPanel();
            this.labName = new MetroLabel();
            this.labCode = new MetroLabel();
            this.metroLabel1 = new MetroLabel();
            this.metroLabel3 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.White;
            this.keyCodeSaleNewView1.Dock = DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 209);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(399, 290);
            this.keyCodeSaleNewView1.TabIndex = 10;
            this.keyCodeSaleNewView1.Btn0Click += new Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // txtTableAmount
            // 
            this.txtTableAmount.BackColor = System.Drawing.Color.White;
            this.txtTableAmount.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtTableAmount.IsNumonly = true;
            this.txtTableAmount.IsShowBorder = true;
            this.txtTableAmount.Lines = new string[0];
            this.txtTableAmount.Location = new System.Drawing.Point(105, 93);
            this.txtTableAmount.MaxLength = 32767;
            this.txtTableAmount.Name = "txtTableAmount";
            this.txtTableAmount.PasswordChar = '\0';
            this.txtTableAmount.ScrollBars = ScrollBars.None;
            this.txtTableAmount.SelectedText = "";
            this.txtTableAmount.SelectionLength = 0;
            this.txtTableAmount.SelectionStart = 0;
            this.txtTableAmount.Size = new System.Drawing.Size(294, 40);
            this.txtTableAmount.TabIndex = 0;
            this.txtTableAmount.TextAlign = HorizontalAlignment.Center;
            this.txtTableAmount.UseCustomBackColor = true;
            this.txtTableAmount.UseCustomForeColor = true;
            this.txtTableAmount.UseSelectable = true;
            this.txtTableAmount.KeyDown += new KeyEventHandler(this.txtpwd_KeyDown);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.labName);
            this.metroPanel1.Controls.Add(this.labCode);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.txtTableAmount);
            this.metroPanel1.Dock = DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new Padding(0, 0, 0, 10);
            this.metroPanel1.Size = new System.Drawing.Size(399, 149);
            this.metroPanel1.TabIndex = 4;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // labName
            // 
            this.labName.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labName.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labName.Location = new System.Drawing.Point(105, 59);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(294, 24);
            this.labName.TabIndex = 12;
            this.labName.Text = "101";
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labCode
            // 
            this.labCode.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labCode.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labCode.Location = new System.Drawing.Point(105, 20);
            this.labCode.Name = "labCode";
            this.labCode.Size = new System.Drawing.Size(294, 24);
            this.labCode.TabIndex = 11;
            this.labCode.Text = "101";
            this.labCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(0, 20);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(111, 24);
            this.metroLabel1.TabIndex = 10;
            this.metroLabel1.Text = "台 号：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(0, 99);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(69, 24);
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "人 数：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(0, 58);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(69, 24);
            this.metroLabel2.TabIndex = 7;
            this.metroLabel2.Text = "名 称：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PosTableInfoChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 519);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.KeyPreview = true;
            this.Name = "PosTableInfoChange";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "台号";
            this.KeyDown += new KeyEventHandler(this.FrmGrant_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
