/*
 * Search strip whose start and end date buttons, search box and total label are created by
 * InitializeComponent and exposed as public fields.
 */
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosInventory.View
{
    public partial class TopDateTimeViewInventory : UserControl
    {
        public TopDateTimeViewInventory()
        {
            InitializeComponent();
        }
    }
}
