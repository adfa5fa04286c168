/*
 * Code-behind for the paging and totals bar; all its layout is built in InitializeComponent.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosInventory.View
{
    public partial class BottomControlView : UserControl
    {
        public BottomControlView()
        {
            InitializeComponent();
        }
    }
}
