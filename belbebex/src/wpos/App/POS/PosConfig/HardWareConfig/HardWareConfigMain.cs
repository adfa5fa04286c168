using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    /// <summary>
    /// 外设设置：列出各外设的设置页（直连秤），点一项打开它。
    /// </summary>
    public class HardWareConfigMain : Form
    {
        readonly FlowLayoutPanel pnlItems = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };

        public HardWareConfigMain()
        {
            Text = "外设设置";
            Font = new Font("微软雅黑", 12F);
            Controls.Add(pnlItems);
        }

        public void SetInit()
        {
            // 1024x768 centred, as the other settings pages
            Rectangle rect = Screen.GetBounds(this);
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.Manual;
            Location = new Point((rect.Width - Width) / 2, (rect.Height - Height) / 2);
            pnlItems.Controls.Clear();
            AddItem("直连秤设置", () => { var frm = new ElectronicWeigherConfig(); frm.setpostion(); frm.ShowDialog(); frm.Dispose(); });
            AddItem("返回", Close);
        }

        void AddItem(string text, System.Action open)
        {
            var button = new Button { Text = text, Size = new Size(200, 80) };
            button.Click += (s, e) => open();
            pnlItems.Controls.Add(button);
        }
    }
}
