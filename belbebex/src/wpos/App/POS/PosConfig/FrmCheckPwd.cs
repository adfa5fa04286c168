using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 密码确认：输入当前收银员的登录密码，对了以 OK 关闭，取消以 Cancel 关闭。
    /// </summary>
    public class FrmCheckPwd : Form
    {
        readonly TextBox txtPwd = new TextBox { PasswordChar = '*', Width = 260 };

        public FrmCheckPwd()
        {
            Text = "请输入登录密码";
            Font = new Font("微软雅黑", 12F);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 130);
            var btnOk = new Button { Text = "确定", Size = new Size(120, 44), Location = new Point(20, 70) };
            var btnCancel = new Button { Text = "取消", Size = new Size(120, 44), Location = new Point(160, 70), DialogResult = DialogResult.Cancel };
            txtPwd.Location = new Point(20, 20);
            btnOk.Click += (s, e) =>
            {
                if (Components.PosWeb.UseMD5.UserMd5(txtPwd.Text) == CurrUserLogin.CurrentUserRight.CashierPwd) DialogResult = DialogResult.OK; // CashierPwd is the MD5 the login compares
                else WindowsControl.ShowTextWindows("密码错误！");
            };
            Controls.AddRange(new Control[] { txtPwd, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
