using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.UserDefined.MessageBox;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 授权窗体：收银员没有某项权限时，由有该权限的员工输入工号和密码授权
    /// </summary>
    public class FrmGrant : MetroFramework.Forms.MetroForm
    {
        private readonly string _rightCode;
        private readonly FrmGrantController _frmGrantController = new FrmGrantController(new FrmGrantBc());
        private UserDefined.Controls.MetroTextBox txtCode;
        private UserDefined.Controls.MetroTextBox txtPwd;
        private MetroButton btnOk;
        private MetroButton btnCancel;

        /// <summary>
        /// 授权成功的员工工号
        /// </summary>
        public string txtCodeText
        {
            get { return txtCode.Text.Trim(); }
        }

        public FrmGrant(string rightCode)
        {
            _rightCode = rightCode;
            InitializeComponent();
        }

        public void setInit()
        {
            txtCode.Text = "";
            txtPwd.Text = "";
            ActiveControl = txtCode;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_frmGrantController.GetGrant(txtCode.Text.Trim(), txtPwd.Text, _rightCode))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MetroMessageBox.Show(this, "工号或密码错误，或该员工没有此权限", 150);
            txtPwd.Text = "";
            txtPwd.Focus();
        }

        private void InitializeComponent()
        {
            this.txtCode = new UserDefined.Controls.MetroTextBox();
            this.txtPwd = new UserDefined.Controls.MetroTextBox();
            this.btnOk = new MetroButton();
            this.btnCancel = new MetroButton();
            this.SuspendLayout();
            this.Controls.Add(new MetroLabel { Text = "工号：", Location = new Point(30, 80), AutoSize = true });
            this.txtCode.Location = new Point(110, 75);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(220, 30);
            this.Controls.Add(new MetroLabel { Text = "密码：", Location = new Point(30, 130), AutoSize = true });
            this.txtPwd.Location = new Point(110, 125);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(220, 30);
            this.btnOk.Location = new Point(80, 185);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 40);
            this.btnOk.Text = "授权";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(210, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 40);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 250);
            this.ControlBox = false;
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmGrant";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "授权";
            this.ResumeLayout(false);
        }
    }
}
