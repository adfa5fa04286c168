using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosConfig;

namespace belbebex.wpos.App.POS.PosMember
{
    /// <summary>
    /// 会员管理：按卡号或手机号查本地会员（空则全部），列出卡号、姓名、手机、等级、储值与积分。
    /// </summary>
    public class FrmMemberMain : ConfigGridForm
    {
        readonly TextBox txtSearch = new TextBox { Width = 240 };

        public FrmMemberMain()
            : base("会员管理", new string[0],
                   "vipcode", "卡号", "vipname", "姓名", "phone1", "手机", "gradeid", "等级", "vipstore", "储值", "remainingscore", "积分")
        {
            AddButton("查询", (s, e) => Reload());
            Bar.Controls.Add(txtSearch);
            setpostion();
        }

        protected override void Reload()
        {
            Grid.DataSource = new PosMemberBC().GetPosMembers(txtSearch.Text.Trim() == "" ? null : txtSearch.Text.Trim());
        }
    }
}
