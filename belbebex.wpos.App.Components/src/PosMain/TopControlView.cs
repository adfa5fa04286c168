using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 点击用户名弹出的菜单：修改密码、最小化
    /// </summary>
    public partial class TopControlView : Form
    {
        public TopControlView()
        {
            InitializeComponent();
        }
    }
}
