using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.POS.POSMain
{
    /// <summary>
    /// 全局键盘钩子 (WH_KEYBOARD_LL)：SetHook 挂上，UnHook 摘下；钩子过程把按键原样交给下一个钩子。
    /// 只有 Windows 有这种钩子，别的系统上两者都不做事。
    /// </summary>
    public class KeyboardHook
    {
        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        private const int WH_KEYBOARD_LL = 13;
        private IntPtr _hook = IntPtr.Zero;
        // Kept in a field so the collector does not free the delegate while Windows still calls it.
        private HookProc _proc;

        public void SetHook()
        {
            if (_hook != IntPtr.Zero || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            _proc = (nCode, wParam, lParam) => CallNextHookEx(_hook, nCode, wParam, lParam);
            _hook = SetWindowsHookEx(WH_KEYBOARD_LL, _proc, GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName), 0);
        }

        public void UnHook()
        {
            if (_hook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(_hook);
                _hook = IntPtr.Zero;
            }
        }
    }
}
