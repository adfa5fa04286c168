using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;

namespace belbebex.wpos.App.POS.PosTrade
{
    /// <summary>
    /// 暂离 (锁屏)：盖满屏幕，收银员输入自己的登录密码才解锁关闭。
    /// </summary>
    public class FrmTLeave : Form
    {
        private bool _unlocked;
        private MetroLabel labInfo;
        private MetroTextBox txtPassword;
        private MetroLabel labMessage;
        private MetroButton btnUnlock;

        public FrmTLeave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示当前收银员，清空密码框。
        /// </summary>
        public void SetInit()
        {
            labInfo.Text = "收银员 " + CurrUserLogin.CurrentUserRight.CashierName + "（" + CurrUserLogin.CurrentUserRight.CashierCode + "）暂离中，输入密码解锁";
            txtPassword.Text = labMessage.Text = "";
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (UseMD5.UserMd5(txtPassword.Text) != CurrUserLogin.CurrentUserRight.CashierPwd)
            {
                labMessage.Text = "密码错误！";
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            _unlocked = true;
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only the password closes the lock; a shutdown or the program's own exit still do.
            if (!_unlocked && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.labInfo = new MetroLabel();
            this.txtPassword = new MetroTextBox();
            this.labMessage = new MetroLabel();
            this.btnUnlock = new MetroButton();
            this.SuspendLayout();
            this.labInfo.Font = new Font("宋体", 16F);
            this.labInfo.ForeColor = Color.White;
            this.labInfo.Size = new Size(600, 40);
            this.labInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.txtPassword.FontSize = MetroFramework.MetroTextBoxSize.Px18;
            this.txtPassword.IsShowBorder = true;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(260, 36);
            this.labMessage.ForeColor = Color.Red;
            this.labMessage.Size = new Size(260, 30);
            this.btnUnlock.BackColor = Color.FromArgb(54, 183, 111);
            this.btnUnlock.ForeColor = Color.White;
            this.btnUnlock.Size = new Size(260, 45);
            this.btnUnlock.Text = "解锁";
            this.btnUnlock.UseCustomBackColor = true;
            this.btnUnlock.UseCustomForeColor = true;
            this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
            this.AcceptButton = this.btnUnlock;
            this.BackColor = Color.FromArgb(152, 72, 7);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnUnlock);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmTLeave";
            this.ShowInTaskbar = false;
            this.Text = "暂离";
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Resize += (s, e) => CenterControls();
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 提示、密码框、信息和按钮在屏幕中央上下排列。
        /// </summary>
        private void CenterControls()
        {
            int top = ClientSize.Height / 2 - 100;
            foreach (Control c in new Control[] { labInfo, txtPassword, labMessage, btnUnlock })
            {
                c.Location = new Point((ClientSize.Width - c.Width) / 2, top);
                top += c.Height + 15;
            }
        }
    }
}
