using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    /// <summary>
    /// 各画面顶部栏：返回按钮、标题、消息通知（条数）、当前用户名
    /// </summary>
    public partial class PosTopView : UserControl
    {
        public PosTopView()
        {
            InitializeComponent();
        }
    }
}
