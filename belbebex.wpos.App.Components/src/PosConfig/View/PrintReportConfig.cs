/*
 * User control that only lays out public report checkboxes for callers to read.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class PrintReportConfig : UserControl
    {
        public PrintReportConfig()
        {
            InitializeComponent();
        }
    }
}
