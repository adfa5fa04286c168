using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace belbebex.wpos.App.DAO.Send
{
    /// <summary>
    /// Windows API
    /// </summary>
    static class SDK
    {
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool User32SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 把窗口置于前台；没有user32的系统（Mono）上把窗口提到最前
        /// </summary>
        internal static bool SetForegroundWindow(IntPtr hWnd)
        {
            try
            {
                return User32SetForegroundWindow(hWnd);
            }
            catch (DllNotFoundException)
            {
                Control control = Control.FromHandle(hWnd);
                if (control == null) { return false; }
                control.BringToFront();
                return true;
            }
        }
    }
}
