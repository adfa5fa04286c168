using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 找零信息：结账后显示总计、已收、找零，返回按钮关闭
    /// </summary>
    public class ChangeStr : UserControl
    {
        public MetroLabel labZongji;
        public MetroLabel labYiShou;
        public MetroLabel labZhaoling;
        public MetroButton btnReturn;

        public ChangeStr()
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, RowCount = 3, Dock = DockStyle.Fill };
            labZongji = PayOutInforView.AddRow(table, 0, "总计：", "labZongji");
            labYiShou = PayOutInforView.AddRow(table, 1, "已收：", "labYiShou");
            labZhaoling = PayOutInforView.AddRow(table, 2, "找零：", "labZhaoling");
            btnReturn = new MetroButton { Name = "btnReturn", Text = "返回", Dock = DockStyle.Bottom, Height = 45 };
            Controls.Add(table);
            Controls.Add(btnReturn);
            BackColor = Color.White;
            Name = "ChangeStr";
            Size = new Size(350, 268);
        }
    }
}
