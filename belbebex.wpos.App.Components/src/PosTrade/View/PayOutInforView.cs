using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 结账信息：消费金额、优惠、应收、找零（由结账界面填写）
    /// </summary>
    public class PayOutInforView : UserControl
    {
        public MetroLabel lblTotal;
        public MetroLabel lblyouhui;
        public MetroLabel lblGet;
        public MetroLabel lblZengsong;

        public PayOutInforView()
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, RowCount = 4, Dock = DockStyle.Fill };
            lblTotal = AddRow(table, 0, "消费金额：", "lblTotal");
            lblyouhui = AddRow(table, 1, "优惠金额：", "lblyouhui");
            lblGet = AddRow(table, 2, "应收金额：", "lblGet");
            lblZengsong = AddRow(table, 3, "找零金额：", "lblZengsong");
            Controls.Add(table);
            Name = "PayOutInforView";
            Size = new Size(322, 113);
        }

        private static MetroLabel AddRow(TableLayoutPanel table, int row, string title, string name)
        {
            table.Controls.Add(new MetroLabel { Text = title, AutoSize = true }, 0, row);
            MetroLabel value = new MetroLabel { Name = name, Text = "0.00", AutoSize = true };
            table.Controls.Add(value, 1, row);
            return value;
        }
    }
}
