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
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 1, RowCount = 3, Dock = DockStyle.Fill };
            labZongji = AddRow(table, 0, "总计：", "labZongji");
            labYiShou = AddRow(table, 1, "已收：", "labYiShou");
            labZhaoling = AddRow(table, 2, "找零：", "labZhaoling");
            btnReturn = new MetroButton { Name = "btnReturn", Text = "返回", Dock = DockStyle.Bottom, Height = 45 };
            Controls.Add(table);
            Controls.Add(btnReturn);
            BackColor = Color.White;
            Name = "ChangeStr";
            Size = new Size(350, 268);
        }

        /// <summary>One line; the callers write its caption with the amount (总计：51.00元).</summary>
        private static MetroLabel AddRow(TableLayoutPanel table, int row, string title, string name)
        {
            MetroLabel value = new MetroLabel { Name = name, Text = title, AutoSize = true };
            table.Controls.Add(value, 0, row);
            return value;
        }
    }
}
