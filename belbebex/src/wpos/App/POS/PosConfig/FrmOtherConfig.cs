using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 其他设置：选择要打开的系统键盘。返回 OK 为普通屏幕键盘，Yes 为触摸键盘，Cancel 为不打开。
    /// </summary>
    public class FrmOtherConfig : Form
    {
        public FrmOtherConfig()
        {
            Text = "其他设置";
            Font = new Font("微软雅黑", 12F);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            foreach (var item in new[] { new { Text = "屏幕键盘", Result = DialogResult.OK }, new { Text = "触摸键盘", Result = DialogResult.Yes }, new { Text = "返回", Result = DialogResult.Cancel } })
                panel.Controls.Add(new Button { Text = item.Text, DialogResult = item.Result, Size = new Size(200, 80) });
            Controls.Add(panel);
        }

        public void setpostion()
        {
            Rectangle rect = Screen.GetBounds(this);
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.Manual;
            Location = new Point((rect.Width - Width) / 2, (rect.Height - Height) / 2);
        }
    }
}
