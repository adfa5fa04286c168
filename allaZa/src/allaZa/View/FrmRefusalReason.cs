/*
 * Collects a free-text refusal reason in a topmost dialog. Submit puts the text in Tag and returns
 * OK. Close returns Cancel and leaves Tag unset, so callers read Tag only after OK.
 */
using System;
using System.Windows.Forms;
using allaZa.Properties;
using MetroFramework.Forms;
using System.Runtime.InteropServices;

namespace allaZa.View
{
    public partial class FrmRefusalReason : MetroForm
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();
        public FrmRefusalReason()
        {
            InitializeComponent();
        }

        //确定
        private void metroBtnCommit_Click(object sender, EventArgs e)
        {
            // Text is capped at 20 characters by the box, and empty text passes through as an
            // empty reason.
            this.Tag = metroTbReason.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FrmRefusalReason_Load(object sender, EventArgs e)
        {
            // HWND_TOPMOST with SWP_NOSIZE|SWP_NOMOVE changes only the z-order.
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 3);
        }

        private void metroBtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
