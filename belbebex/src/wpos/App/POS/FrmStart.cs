using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace belbebex.wpos.App.POS
{
    /// <summary>
    /// 欢迎页面：启动时显示，直到检查完版本才由 Program 关闭。
    /// </summary>
    public class FrmStart : MetroForm
    {
        private MetroLabel labWait;

        public FrmStart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Program shows this window and goes on with the start without a message loop, so it paints itself at once.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                Refresh();
            }
        }

        private void InitializeComponent()
        {
            this.labWait = new MetroLabel();
            this.SuspendLayout();
            // 
            // labWait
            // 
            this.labWait.Dock = DockStyle.Fill;
            this.labWait.Font = new Font("宋体", 14F);
            this.labWait.Name = "labWait";
            this.labWait.Text = "正在启动，请稍候……";
            this.labWait.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmStart
            // 
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.labWait);
            this.Movable = false;
            this.Name = "FrmStart";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "示例云收银";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
