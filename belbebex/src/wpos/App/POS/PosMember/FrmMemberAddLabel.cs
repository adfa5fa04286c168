using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.POS.PosMember
{
    /// <summary>
    /// 添加会员标签: asks for the new label's name; OK hands it back in Tag.
    /// </summary>
    public class FrmMemberAddLabel : MetroFramework.Forms.MetroForm
    {
        private readonly TextBox txtName = new TextBox { Location = new Point(110, 70), Width = 240, MaxLength = 20, Font = new Font("宋体", 14F) };

        public FrmMemberAddLabel()
        {
            Text = "添加标签";
            ClientSize = new Size(400, 200);
            StartPosition = FormStartPosition.CenterScreen;
            var btnOk = new MetroButton { Text = "确定", Location = new Point(90, 130), Size = new Size(100, 40) };
            var btnCancel = new MetroButton { Text = "取消", Location = new Point(210, 130), Size = new Size(100, 40), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOkClick;
            Controls.Add(new MetroLabel { Text = "标签名称：", Location = new Point(20, 74), AutoSize = true });
            Controls.Add(txtName);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length == 0) return;
            Tag = txtName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
