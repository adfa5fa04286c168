/*
 * Modal chooser whose buttons return distinct DialogResult values (OK, Yes, Ignore, Cancel) to the
 * caller.
 */
using System.Windows.Forms;
using MetroFramework.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
   public partial class PrintTypeChoose : MetroForm
    {
        public PrintTypeChoose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches here even when a button has focus.
        /// </summary>
        private void PrintTypeChoose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
