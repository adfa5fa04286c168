using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosLogin;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosLogin
{
    /// <summary>
    /// 本机POS注册：以商户、门店、POS号和云服务发给本机的 client_id/client_secret 关联云服务，
    /// 取到令牌后下载门店数据，再把注册信息写入本地库 (LinkItemBC.InsertPosBase)。
    /// 启动时 (isStart) 本机已注册则不显示，直接 HaveSet。
    /// </summary>
    public class FrmLinkItem : MetroForm
    {
        private readonly bool isStart;
        private readonly LinkItemBC linkItemBC = new LinkItemBC();
        private MetroTextBox txtTenant;
        private MetroTextBox txtBranch;
        private MetroTextBox txtPosCode;
        private MetroTextBox txtClientId;
        private MetroTextBox txtClientSecret;
        private MetroLabel labMessage;
        private MetroButton btnOk;
        private MetroButton btnCancel;

        /// <summary>
        /// 本机是否已完成注册。
        /// </summary>
        public bool HaveSet { get; private set; }

        public FrmLinkItem(bool isStart)
        {
            this.isStart = isStart;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string message;
            if (isStart && linkItemBC.FindLink(out message))
            {
                HaveSet = true;
                DialogResult = DialogResult.OK;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string tenant = txtTenant.Text.Trim(), branch = txtBranch.Text.Trim(), posCode = txtPosCode.Text.Trim();
            string clientId = txtClientId.Text.Trim(), clientSecret = txtClientSecret.Text.Trim();
            if (tenant == "" || branch == "" || posCode == "" || clientId == "" || clientSecret == "")
            {
                labMessage.Text = "请填写全部注册信息！";
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                PosRegister register = new PosRegister { client_id = clientId, client_secret = clientSecret };
                TakenInfo.PosRegisterEd = register;
                PosService.GetTaken();
                if (TakenInfo.TakenEd == null)
                {
                    TakenInfo.PosRegisterEd = null;
                    labMessage.Text = "注册失败：云服务不认可该 client_id/client_secret！";
                    return;
                }
                DowloadBaseDate.DoCheckData(register);
                DowloadBaseDate.CommitData();
                Branch shop = new loginController().GetBranchByCode(branch);
                if (shop == null)
                {
                    labMessage.Text = "注册失败：门店 " + branch + " 不存在！";
                    return;
                }
                string message;
                using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0))
                using (BasicInfor mybasicMsg = new BasicInfor(conn))
                {
                    if (!linkItemBC.InsertPosBase(tenant, branch, posCode, "", Environment.MachineName, clientId, clientSecret, shop.business, mybasicMsg, out message))
                    {
                        labMessage.Text = "注册失败：" + message;
                        return;
                    }
                }
                CurrUserLogin.CurrReadAllOpt.ReadParam();
                HaveSet = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                WXLog.Error("POS注册时发生错误。", ex);
                labMessage.Text = "注册失败：" + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private MetroTextBox AddField(string caption, int top)
        {
            MetroLabel label = new MetroLabel();
            label.Location = new Point(23, top + 2);
            label.Size = new Size(110, 25);
            label.Text = caption;
            MetroTextBox box = new MetroTextBox();
            box.FontSize = MetroFramework.MetroTextBoxSize.Px18;
            box.IsShowBorder = true;
            box.Location = new Point(140, top);
            box.Size = new Size(257, 36);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtTenant = AddField("商户号", 70);
            this.txtBranch = AddField("门店编号", 115);
            this.txtPosCode = AddField("POS号", 160);
            this.txtClientId = AddField("client_id", 205);
            this.txtClientSecret = AddField("client_secret", 250);
            this.labMessage = new MetroLabel();
            this.btnOk = new MetroButton();
            this.btnCancel = new MetroButton();
            // 
            // labMessage
            // 
            this.labMessage.ForeColor = Color.Red;
            this.labMessage.Location = new Point(23, 295);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new Size(374, 40);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.FromArgb(54, 183, 111);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(140, 340);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(120, 40);
            this.btnOk.Text = "注册";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(277, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 40);
            this.btnCancel.Text = "退出";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmLinkItem
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 400);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmLinkItem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "POS注册";
            this.ResumeLayout(false);
        }
    }
}
