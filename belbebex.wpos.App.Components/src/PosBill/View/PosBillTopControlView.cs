/*
 * Hosts a toolbar of search, date and bill-action controls built by InitializeComponent.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosBill.View
{
    public partial class PosBillTopControlView : UserControl
    {
        public PosBillTopControlView()
        {
            InitializeComponent();
        }
    }
}
