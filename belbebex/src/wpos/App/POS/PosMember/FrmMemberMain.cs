using System.Windows.Forms;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosMember.Controller;

namespace belbebex.wpos.App.POS.PosMember
{
    /// <summary>
    /// 会员管理：云端的会员列表（MemberListView），由 FrmMemberListViewController 分页读出，按卡号或手机号查询，新增、修改、补卡。
    /// </summary>
    public class FrmMemberMain : ConfigGridForm
    {
        readonly MemberListView memberListView = new MemberListView { Dock = DockStyle.Fill };

        public FrmMemberMain()
            : base("会员管理", new string[0])
        {
            Controls.Remove(Grid);
            Controls.Add(memberListView);
            memberListView.BringToFront();
        }

        protected override void Reload()
        {
            new FrmMemberListViewController(memberListView, null, new PosMemberBC()).SetOnClick();
        }
    }
}
