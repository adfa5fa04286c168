/*
 * Collects a six-digit member consumption password on an on-screen keypad, either setting a new
 * one or checking an entry against a given code. The constructor picks the mode. Keypad presses
 * and the Enter key go through one handler, which sends digit keys to the focused text box as
 * simulated keystrokes and treats the confirm button as submit. In set mode the first valid entry
 * is held in firtPwd and the box is cleared for a second entry; a match stores it in the static
 * vipPwd and closes with OK, and a mismatch restarts from the first entry.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


using MetroFramework.Forms;
using belbebex.wpos.App.Common.PosPublic;

namespace belbebex.wpos.App.POS.PosMember
{
	/// <summary>
    /// 会员消费密码设置
	/// </summary>
	public class FrmMemberSetPwd : MetroForm
    {
        /// <summary>
        /// Counts text changes since the last reset: while it is 0 a change only increments it, so
        /// masking with '*' starts from the following change.
        /// </summary>
        int i = 0;
        int j = 0;
        public string firtPwd = string.Empty;
        /// <summary>
        /// True while waiting for the first of the two entries in set mode; false once a six-digit
        /// entry is held, and true again after a failed confirmation.
        /// </summary>
        private bool firstFlag = true;
        /// <summary>
        /// Static, so the confirmed password stays readable from the class after the form is closed
        /// and disposed.
        /// </summary>
        public static string vipPwd;
        bool enterKey = false;
        bool isCheck = false;
        string _code;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 消费密码输入
        /// </summary>
        /// <param name="value">true表示安密码验证，false表示输入密码</param>
        /// <param name="code">比对密码才会传入</param>
        public FrmMemberSetPwd(bool value, string code = null)
		{
			InitializeComponent();
            txtShowPwd.FontSize = MetroFramework.MetroTextBoxSize.Px18;
            // true selects check mode, where the title asks for the password and submissions are
            // compared with code.
            isCheck = value;
            if (isCheck)
            {
                this.Text = "请输入消费密码";
            }
            _code = code;
        }

        private System.Windows.Forms.Timer timer1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtShowPwd;

        private void txtShowPwd_TextChanged(object sender, EventArgs e)
        {
            if (i == 0)
            {
                i++;
            }
            else
            {
                txtShowPwd.PasswordChar = Convert.ToChar("*");
            }
        }

        belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView keyCodeSaleNewView1;
        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            // Only keypad buttons, or null, get past this check; any other sender is ignored.
            if (!(obj is MetroFramework.Controls.MetroButton) && obj != null)
            {
                return;
            }

            // A button's ToString includes its text, so a button captioned 确定, whether real or
            // built by the Enter handler, submits instead of typing.
            if (enterKey || (obj.ToString().Contains("确定")))
            {
                if (!isCheck)
                {
                    enterKey = false;
                    // First stage: an entry such as "123456" is stored, and the box is cleared and
                    // unmasked with i reset so the confirmation entry starts fresh.
                    if (this.firstFlag && this.txtShowPwd.Text.Trim() != "" && System.Text.RegularExpressions.Regex.Match(this.txtShowPwd.Text.Trim(), @"^\d{6}$").Success)
                    {
                        this.firstFlag = false;
                        this.firtPwd = this.txtShowPwd.Text.Trim();
                        this.txtShowPwd.PasswordChar = '\0';
                        i = 0;
                        this.txtShowPwd.Text = "";
                        this.txtShowPwd.PromptText = "请用户再输入一次密码进行确认！";
                        return;
                    }

                    // The second stage succeeds only when the confirmation equals the stored entry
                    // and is six digits.
                    if (!this.firstFlag && this.firtPwd.Equals(this.txtShowPwd.Text.Trim()) && System.Text.RegularExpressions.Regex.Match(this.txtShowPwd.Text.Trim(), @"^\d{6}$").Success)
                    {

                        vipPwd = this.firtPwd;

                        this.DialogResult = DialogResult.OK;

                        Dispose();
                        this.Close();
                        return;

                    }

                    // Reaching this point means neither stage accepted the text; the checks below
                    // choose the message, with empty input checked first.
                    if (this.txtShowPwd.Text.Trim() == "")
                    {

                        belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog confirmDialog = new Components.PosTrade.View.FrmConfirmDialog();
                        confirmDialog.SetInit("密码不能为空！", false);
                        confirmDialog.ShowDialog();

                        return;
                    }

                    // A mismatch such as "123456" then "654321" drops the stored entry and
                    // restarts at the first stage.
                    if (!this.firstFlag && this.firtPwd != this.txtShowPwd.Text.Trim())
                    {
                        belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog confirmDialog = new Components.PosTrade.View.FrmConfirmDialog();
                        confirmDialog.SetInit("两次输入的密码不一致，请新输入！", false);
                        confirmDialog.ShowDialog();
                        this.txtShowPwd.PromptText = "\u007F请输入六位数字密码！";
                        this.txtShowPwd.Text = "";
                        this.txtShowPwd.PasswordChar = '\0';
                        i = 0;
                        this.firstFlag = true;

                        return;
                    }

                    // Only reached in the first stage, for input such as "12345" or "12a456"; the
                    // text is cleared but the stage is kept.
                    if (!System.Text.RegularExpressions.Regex.Match(this.txtShowPwd.Text.Trim(), @"^\d{6}$").Success)
                    {

                        belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog confirmDialog = new Components.PosTrade.View.FrmConfirmDialog();
                        confirmDialog.SetInit("密码必须为六位数字！", false);
                        confirmDialog.ShowDialog();
                        this.txtShowPwd.Text = "";
                        return;
                    }

                }
                else
                {
                    enterKey = false;
                    string inputPwd = this.txtShowPwd.Text.Trim();
                    // Check mode compares the trimmed input with the code given to the
                    // constructor; a wrong entry clears the box for another try.
                    if (_code.Equals(inputPwd))
                    {
                        this.DialogResult = DialogResult.OK;

                        Dispose();
                        this.Close();
                        return;
                    }
                    else
                    {
                        belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog confirmDialog = new Components.PosTrade.View.FrmConfirmDialog();
                        confirmDialog.SetInit("密码错误，请新输入！", false);
                        confirmDialog.ShowDialog();
                        this.txtShowPwd.Text = "";
                        return;
                    }



                }
            }
            else
            {
                this.txtShowPwd.Focus();
                // Other keypad buttons carry a virtual key code in Tag. It is sent as a key press
                // and release, which reaches the text box because it was just focused.
                int keyCode = Convert.ToInt32((obj as MetroFramework.Controls.MetroButton).Tag.ToString());
                PosPub.keybd_event((byte)keyCode, 0, 0, 0);
                PosPub.keybd_event((byte)keyCode, 0, PosPub.KEYEVENTF_KEYUP, 0);
            }
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            txtShowPwd.Text = "";
        }

        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Keeps focus on the text box so later simulated keystrokes land in it.
            this.txtShowPwd.Focus();
        }

        /// <summary>
        /// Shows text in a confirm dialog, in the same way as the inline dialogs in the submit
        /// handler.
        /// </summary>
        private void ShowDialog(string text)
        {
            string content = text;
            belbebex.wpos.App.Components.PosTrade.View.FrmConfirmDialog confirmDialog = new Components.PosTrade.View.FrmConfirmDialog();
            confirmDialog.SetInit(content, false);
            confirmDialog.ShowDialog();
        }

        //响应回车键  
        private void FrmMemberSetPwd_KeyDown_1(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape and Enter before the text box. Enter is
            // wrapped in a button captioned 确定 so it runs the same submit path as the keypad.
            MetroFramework.Controls.MetroButton enterButton = new MetroFramework.Controls.MetroButton();
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                enterButton.Text = "确定";
                keyCodeSaleNewView1_Btn0Click(enterButton);
            }




        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns timer1 and is released only on an explicit dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtShowPwd = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewView();
            this.SuspendLayout();
            // 
            // txtShowPwd
            // 
            this.txtShowPwd.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtShowPwd.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txtShowPwd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtShowPwd.IsShowBorder = true;
            this.txtShowPwd.Lines = new string[0];
            this.txtShowPwd.Location = new System.Drawing.Point(20, 65);
            this.txtShowPwd.MaxLength = 32767;
            this.txtShowPwd.Name = "txtShowPwd";
            this.txtShowPwd.PasswordChar = '\0';
            this.txtShowPwd.PromptText = "\u007F请输入六位数字密码！";
            this.txtShowPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtShowPwd.SelectedText = "";
            this.txtShowPwd.SelectionLength = 0;
            this.txtShowPwd.SelectionStart = 0;
            this.txtShowPwd.Size = new System.Drawing.Size(328, 44);
            this.txtShowPwd.TabIndex = 7;
            this.txtShowPwd.UseCustomBackColor = true;
            this.txtShowPwd.UseCustomForeColor = true;
            this.txtShowPwd.UseSelectable = true;
            this.txtShowPwd.TextChanged += new System.EventHandler(this.txtShowPwd_TextChanged);
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.FromArgb(252, 127, 0);
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 120);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(328, 285);
            this.keyCodeSaleNewView1.TabIndex = 8;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // FrmMemberSetPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 431);
            this.ControlBox = false;
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.Controls.Add(this.txtShowPwd);
            this.KeyPreview = true;
            this.Name = "FrmMemberSetPwd";
            this.Padding = new System.Windows.Forms.Padding(30, 60, 30, 20);
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "设置消费密码";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberSetPwd_KeyDown_1);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
