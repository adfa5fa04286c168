using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// Pager bar under a list: first/previous/next/last page, the page number box, the rows-per-page
    /// drop-down and the "showing a to b of n" label. The list's controller wires its events.
    /// </summary>
    public class Paging : UserControl
    {
        public MetroButton btnFirstPage = new MetroButton { Text = "首页" };
        public MetroButton btnPrePage = new MetroButton { Text = "上一页" };
        public TextBox tbCurrPageNum = new TextBox { Text = "1", TextAlign = HorizontalAlignment.Center };
        public MetroButton btnNextPage = new MetroButton { Text = "下一页" };
        public MetroButton btnEndPage = new MetroButton { Text = "尾页" };
        public ComboBox cobCurrPageCount = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public Label LabInfo = new Label { AutoSize = true };

        public Paging()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(4) };
            foreach (Control c in new Control[] { btnFirstPage, btnPrePage, tbCurrPageNum, btnNextPage, btnEndPage, cobCurrPageCount, LabInfo })
            {
                c.Size = new Size(c is Label ? 300 : 66, 30);
                c.Margin = new Padding(3, 3, 3, 3);
                flow.Controls.Add(c);
            }
            tbCurrPageNum.Width = 40;
            LabInfo.Padding = new Padding(0, 8, 0, 0);
            Controls.Add(flow);
            Size = new Size(800, 42);
        }
    }
}
