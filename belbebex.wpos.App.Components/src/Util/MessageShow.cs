using System.Windows.Forms;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.Util
{
    /// <summary>
    /// 短暂显示的提示窗口（WindowsControl.ShowTextWindows：显示3秒后关闭）
    /// </summary>
    public class MessageShow : Form
    {
        public MetroLabel metroLabel1;

        public MessageShow()
        {
            this.metroLabel1 = new MetroLabel();
            this.metroLabel1.Dock = DockStyle.Fill;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.metroLabel1);
            this.ClientSize = new System.Drawing.Size(360, 100);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
