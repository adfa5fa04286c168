using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// 修改当前收银员的本地登录密码：验证原密码后经 loginController.ChangePass 写入本地库 (密码以 MD5 存放)。
    /// </summary>
    public class FrmChangePwd : MetroForm
    {
        private readonly loginController _loginController = new loginController();
        private MetroLabel labUser;
        private MetroTextBox txtOldPwd;
        private MetroTextBox txtNewPwd;
        private MetroTextBox txtConfirmPwd;
        private MetroLabel labMessage;
        private MetroButton btnOk;
        private MetroButton btnCancel;

        public FrmChangePwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示当前收银员，清空输入框。
        /// </summary>
        public void setInit()
        {
            labUser.Text = CurrUserLogin.CurrentUserRight.CashierCode + "  " + CurrUserLogin.CurrentUserRight.CashierName;
            txtOldPwd.Text = txtNewPwd.Text = txtConfirmPwd.Text = labMessage.Text = "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtNewPwd.Text == "")
            {
                labMessage.Text = "新密码不能为空！";
                return;
            }
            if (txtNewPwd.Text != txtConfirmPwd.Text)
            {
                labMessage.Text = "两次输入的新密码不一致！";
                return;
            }
            string message;
            string newPwd = UseMD5.UserMd5(txtNewPwd.Text);
            using (IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
            using (BasicInfor mybasicMsg = new BasicInfor(conn))
            {
                if (!_loginController.ChangePass(CurrUserLogin.CurrentUserRight.CashierCode, UseMD5.UserMd5(txtOldPwd.Text), newPwd, out message, mybasicMsg))
                {
                    labMessage.Text = message;
                    return;
                }
            }
            CurrUserLogin.CurrentUserRight.CashierPwd = newPwd;
            DialogResult = DialogResult.OK;
        }

        private MetroTextBox AddField(string caption, int top)
        {
            MetroLabel label = new MetroLabel();
            label.Location = new Point(23, top + 6);
            label.Size = new Size(90, 25);
            label.Text = caption;
            MetroTextBox box = new MetroTextBox();
            box.FontSize = MetroFramework.MetroTextBoxSize.Px18;
            box.IsShowBorder = true;
            box.Location = new Point(120, top);
            box.PasswordChar = '*';
            box.Size = new Size(237, 36);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labUser = new MetroLabel();
            this.labUser.Location = new Point(23, 66);
            this.labUser.Size = new Size(334, 25);
            this.Controls.Add(this.labUser);
            this.txtOldPwd = AddField("原密码", 100);
            this.txtNewPwd = AddField("新密码", 145);
            this.txtConfirmPwd = AddField("确认新密码", 190);
            this.labMessage = new MetroLabel();
            this.labMessage.ForeColor = Color.Red;
            this.labMessage.Location = new Point(23, 235);
            this.labMessage.Size = new Size(334, 30);
            this.btnOk = new MetroButton();
            this.btnOk.BackColor = Color.FromArgb(54, 183, 111);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(120, 270);
            this.btnOk.Size = new Size(110, 40);
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel = new MetroButton();
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(247, 270);
            this.btnCancel.Size = new Size(110, 40);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 330);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmChangePwd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
        }
    }
}
