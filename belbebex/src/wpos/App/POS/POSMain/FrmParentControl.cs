using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// 主控窗体：SingletonEnvironment.Monitor，由 Program 以 Application.Run 运行。自身不显示，
    /// 读入本班的工作数据 (ReadAllOpt.InitParam：选项、商品、菜牌、桌台、员工等)，打开主选择界面 FrmMainChoose (先 SetInit 建好其界面)；主选择界面关闭时随之关闭，结束消息循环。
    /// </summary>
    public class FrmParentControl : Form
    {
        private FrmMainChoose frmMainChoose;

        public FrmParentControl()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmParentControl";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.Size = new Size(1, 1);
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "示例云收银";
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ReadAllOpt.InitParam();
            frmMainChoose = new FrmMainChoose();
            frmMainChoose.FormClosed += (sender, args) => Close();
            frmMainChoose.SetInit();
            frmMainChoose.Show();
        }
    }
}
