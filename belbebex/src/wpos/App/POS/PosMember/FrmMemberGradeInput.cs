using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosMember
{
    /// <summary>
    /// 会员等级录入: edits the grade handed in through Tag (save gives DialogResult.Yes) or fills a new one
    /// (save gives DialogResult.OK with the new grade in Tag).
    /// </summary>
    public class FrmMemberGradeInput : MetroFramework.Forms.MetroForm
    {
        private readonly TextBox txtCode = new TextBox { MaxLength = 4 }, txtName = new TextBox { MaxLength = 30 }, txtDiscount = new TextBox(), txtScore = new TextBox();
        private readonly ComboBox cbPolicy = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, cbVipPrice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkSavePoints = new CheckBox { Text = "储值积分" }, chkPromotion = new CheckBox { Text = "促销折上折" };

        public FrmMemberGradeInput()
        {
            Text = "会员等级";
            ClientSize = new Size(420, 420);
            StartPosition = FormStartPosition.CenterScreen;
            cbPolicy.Items.AddRange(new object[] { "无优惠", "消费积分", "会员价", "固定折扣", "折扣方案" });
            cbVipPrice.Items.AddRange(new object[] { "会员价1", "会员价2" });
            var rows = new[] { "等级编号：", "等级名称：", "优惠方式：", "会员价：", "折扣率：", "积分比例：" };
            var inputs = new Control[] { txtCode, txtName, cbPolicy, cbVipPrice, txtDiscount, txtScore, chkSavePoints, chkPromotion };
            for (int i = 0; i < inputs.Length; i++)
            {
                if (i < rows.Length) Controls.Add(new MetroLabel { Text = rows[i], Location = new Point(30, 70 + i * 40), AutoSize = true });
                inputs[i].Location = new Point(140, 66 + i * 40);
                inputs[i].Width = 220;
                Controls.Add(inputs[i]);
            }
            var btnOk = new MetroButton { Text = "保存", Location = new Point(100, 370), Size = new Size(100, 36) };
            var btnCancel = new MetroButton { Text = "取消", Location = new Point(220, 370), Size = new Size(100, 36), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOkClick;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Load += (s, e) => ShowGrade(Tag as PosMemberGrade);
        }

        private void ShowGrade(PosMemberGrade g)
        {
            cbPolicy.SelectedIndex = 0;
            cbVipPrice.SelectedIndex = 0;
            if (g == null) return;
            txtCode.Text = g.gradecode;
            txtName.Text = g.gradename;
            cbPolicy.SelectedIndex = g.preferentialpolicy >= 0 && g.preferentialpolicy <= 4 ? g.preferentialpolicy.Value : 0;
            cbVipPrice.SelectedIndex = g.usevipprice == 2 ? 1 : 0;
            txtDiscount.Text = g.discountrate.ToString();
            txtScore.Text = g.scorerate.ToString();
            chkSavePoints.Checked = g.tosavepoints == 1;
            chkPromotion.Checked = g.ispromotiondisc == 1;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            decimal discount = 0, score = 0;
            if (txtName.Text.Trim().Length == 0 || txtCode.Text.Trim().Length == 0
                || (txtDiscount.Text.Trim().Length > 0 && !decimal.TryParse(txtDiscount.Text.Trim(), out discount))
                || (txtScore.Text.Trim().Length > 0 && !decimal.TryParse(txtScore.Text.Trim(), out score)))
                return;
            PosMemberGrade g = Tag as PosMemberGrade;
            bool isNew = g == null;
            if (isNew) g = new PosMemberGrade { localid = Guid.NewGuid().ToString(), createat = CurrentDateTime.Now };
            g.gradecode = txtCode.Text.Trim();
            g.gradename = txtName.Text.Trim();
            g.preferentialpolicy = cbPolicy.SelectedIndex;
            g.usevipprice = cbVipPrice.SelectedIndex + 1;
            g.discountrate = discount;
            g.scorerate = score;
            g.tosavepoints = chkSavePoints.Checked ? 1 : 0;
            g.ispromotiondisc = chkPromotion.Checked ? 1 : 0;
            g.lastupdateat = CurrentDateTime.Now;
            Tag = g;
            DialogResult = isNew ? DialogResult.OK : DialogResult.Yes;
        }
    }
}
