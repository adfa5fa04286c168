/*
 * Toolbar strip whose search box, buttons and count label are created by InitializeComponent and
 * exposed as public fields.
 */
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosInventory.View
{
    public partial class TopControlView : UserControl
    {
        public TopControlView()
        {
            InitializeComponent();
        }
    }
}
