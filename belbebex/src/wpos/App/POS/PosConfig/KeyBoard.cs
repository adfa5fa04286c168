using System;
using System.Diagnostics;
using System.IO;
using belbebex.wpos.App.Configuration;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 系统键盘：普通屏幕键盘（程序目录下的 ScreenKeyboard.exe）和 Windows 触摸键盘（TabTip.exe）。
    /// 已在运行或不存在时不再启动。
    /// </summary>
    public static class KeyBoard
    {
        public static class ScreenKeyBoard
        {
            public static void ShowInputPanel() { Start(Path.Combine(SystemFilePath.DirRoot, "ScreenKeyboard.exe")); }
        }

        public static class TouchKeyBoard
        {
            public static void ShowInputPanel()
            {
                Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "microsoft shared", "ink", "TabTip.exe"));
            }
        }

        static void Start(string exe)
        {
            if (File.Exists(exe) && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exe)).Length == 0)
                Process.Start(exe);
        }
    }
}
