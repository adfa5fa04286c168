using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.PosMember.View;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace belbebex.wpos.App.Components.PosMember
{
    /// <summary>
    /// 会员列表视图: the search box and its buttons on top, the member grid (code in "NO", id last), the
    /// pager and the total under it. FrmMemberListViewController fills it and wires its events.
    /// </summary>
    public class MemberListView : UserControl
    {
        public MetroGrid metroGrid1 = MemberGradeListView.NewGrid(new[] { "NO", "会员编号" }, new[] { "name", "会员姓名" }, new[] { "birthday", "生日" },
            new[] { "grade", "会员等级" }, new[] { "phone", "手机号" }, new[] { "store", "储值余额" }, new[] { "storetotal", "累计储值" }, new[] { "id", "id" });
        public TextBox txtnum = new TextBox { Width = 240, Font = new Font("宋体", 14F) };
        public MetroButton btnSearch = new MetroButton { Text = "查询" }, metroButton2 = new MetroButton { Text = "全部" },
            BtnRefresh = new MetroButton { Text = "刷新" }, btnAdd = new MetroButton { Text = "新增" },
            btnEdit = new MetroButton { Text = "修改" }, btnRepair = new MetroButton { Text = "补卡" };
        public Paging paging1 = new Paging { Dock = DockStyle.Bottom };
        public MetroLabel labTotal = new MetroLabel { Dock = DockStyle.Bottom, Height = 28 };

        public MemberListView()
        {
            metroGrid1.Columns["id"].Visible = false;
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 48, Padding = new Padding(4) };
            top.Controls.Add(txtnum);
            foreach (var b in new[] { btnSearch, metroButton2, BtnRefresh, btnAdd, btnEdit, btnRepair })
            {
                b.Size = new Size(90, 36);
                top.Controls.Add(b);
            }
            Controls.Add(metroGrid1);
            Controls.Add(labTotal);
            Controls.Add(paging1);
            Controls.Add(top);
        }
    }
}
