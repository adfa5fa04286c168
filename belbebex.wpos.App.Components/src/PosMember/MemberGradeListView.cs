using System.Drawing;
using System.Windows.Forms;
using MetroGrid = belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid;

namespace belbebex.wpos.App.Components.PosMember
{
    /// <summary>
    /// 会员等级列表视图: one grid of the grades (code, name, policy, score rate, price or discount, saves points,
    /// promotion discount, in use, id last), filled by FrmMemberGradeListViewController.
    /// </summary>
    public class MemberGradeListView : UserControl
    {
        public MetroGrid metroGrid1 = NewGrid(new[] { "code", "等级编号" }, new[] { "name", "等级名称" }, new[] { "policy", "优惠方式" }, new[] { "scorerate", "积分比例" },
            new[] { "price", "会员价/折扣" }, new[] { "tosavepoints", "储值积分" }, new[] { "promotiondisc", "促销折上折" }, new[] { "inuse", "启用" }, new[] { "id", "id" });

        public MemberGradeListView()
        {
            metroGrid1.Columns["id"].Visible = false;
            Controls.Add(metroGrid1);
        }

        /// <summary>A read-only, full-row grid with the given (name, caption) columns.</summary>
        internal static MetroGrid NewGrid(params string[][] columns)
        {
            var grid = new MetroGrid
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White
            };
            foreach (var c in columns)
                grid.Columns.Add(c[0], c[1]);
            return grid;
        }
    }
}
