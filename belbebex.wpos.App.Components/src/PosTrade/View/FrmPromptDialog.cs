/*
 * A bare prompt form with no controls of its own; because KeyPreview is on, pressing Escape
 * anywhere in it closes the form.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    /// <summary>
    /// 购物车提示窗体（购物结束时）
    /// </summary>
    public partial class FrmPromptDialog : MetroFramework.Forms.MetroForm
    {
        public FrmPromptDialog()
        {
            InitializeComponent();
        }

        private void FrmPromptDialog_KeyDown(object sender, KeyEventArgs e)
        {
            //按下ESC关闭窗体
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
