using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.UserDefined.Controls;

namespace belbebex.wpos.App.POS.PosLogin
{
    /// <summary>
    /// 收银员登录：以工号和密码经 loginController.crBack 验证，通过后把权限交给 cr，
    /// 记下当前收银员并登记上班 (CashierLoginInfo)。未登录就关闭时 DialogResult 为 Cancel。
    /// </summary>
    public class FrmLogin : MetroForm
    {
        /// <summary>
        /// 登录成功的收银员权限；未登录时为 null。
        /// </summary>
        public CashierRight cr;

        private readonly loginController _loginController = new loginController();
        private MetroTextBox txtUserCode;
        private MetroTextBox txtPassword;
        private MetroLabel labUserCode;
        private MetroLabel labPassword;
        private MetroLabel labMessage;
        private MetroButton btnLogin;
        private MetroButton btnCancel;

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string message;
            CashierRight right = _loginController.crBack(txtUserCode.Text.Trim(), txtPassword.Text, out message);
            if (right == null)
            {
                labMessage.Text = LoginMessage(message);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            // crBack sets the login time and reserve of a shift that is still open (nState 2); a new shift starts now.
            if (_loginController.nState == 0 || ServiceLocator.CurrentUser == null)
            {
                ServiceLocator.CurrentUser = new UserInfo();
                ServiceLocator.CurrentUser.LoginTime = CurrentDateTime.Now;
            }
            ServiceLocator.CurrentUser.LoginName = right.CashierCode;
            ServiceLocator.CurrentUser.UserName = right.CashierName;
            ServiceLocator.CurrentUser.Password = right.CashierPwd;
            _loginController._loginBC.CashierLoginInfo();
            cr = right;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The text for crBack's message codes (its comments say what each means); other messages are shown as they are.
        /// </summary>
        private static string LoginMessage(string message)
        {
            switch (message)
            {
                case "1": return "工号或密码错误！";
                case "2": return "找不到该用户！";
                case "3": return "该员工不能登录！";
                case "4": return "已经有人交过班，请先交班！";
                default: return message;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.labUserCode = new MetroLabel();
            this.labPassword = new MetroLabel();
            this.txtUserCode = new MetroTextBox();
            this.txtPassword = new MetroTextBox();
            this.labMessage = new MetroLabel();
            this.btnLogin = new MetroButton();
            this.btnCancel = new MetroButton();
            this.SuspendLayout();
            // 
            // labUserCode
            // 
            this.labUserCode.Location = new Point(23, 72);
            this.labUserCode.Name = "labUserCode";
            this.labUserCode.Size = new Size(70, 25);
            this.labUserCode.Text = "工号";
            // 
            // txtUserCode
            // 
            this.txtUserCode.FontSize = MetroFramework.MetroTextBoxSize.Px18;
            this.txtUserCode.IsShowBorder = true;
            this.txtUserCode.Location = new Point(100, 70);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new Size(257, 36);
            this.txtUserCode.TabIndex = 0;
            // 
            // labPassword
            // 
            this.labPassword.Location = new Point(23, 122);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new Size(70, 25);
            this.labPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.FontSize = MetroFramework.MetroTextBoxSize.Px18;
            this.txtPassword.IsShowBorder = true;
            this.txtPassword.Location = new Point(100, 120);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(257, 36);
            this.txtPassword.TabIndex = 1;
            // 
            // labMessage
            // 
            this.labMessage.ForeColor = Color.Red;
            this.labMessage.Location = new Point(23, 165);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new Size(334, 30);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Color.FromArgb(54, 183, 111);
            this.btnLogin.ForeColor = Color.White;
            this.btnLogin.Location = new Point(100, 200);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(120, 40);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseCustomBackColor = true;
            this.btnLogin.UseCustomForeColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(237, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 260);
            this.Controls.Add(this.labUserCode);
            this.Controls.Add(this.txtUserCode);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收银员登录";
            this.ResumeLayout(false);
        }
    }
}
