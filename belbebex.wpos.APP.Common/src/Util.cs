using System.Diagnostics;
using System.Windows.Forms;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// 公共小工具：启动进程、显示联系方式。
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 启动程序
        /// </summary>
        public static Process StartProcess(string filePath)
        {
            return StartProcess(filePath, string.Empty);
        }

        /// <summary>
        /// 以参数启动程序（工作目录为程序所在目录）
        /// </summary>
        public static Process StartProcess(string filePath, string arguments)
        {
            WXLog.Info("启动进程：" + filePath + " " + arguments);
            ProcessStartInfo info = new ProcessStartInfo(filePath, arguments);
            info.WorkingDirectory = System.IO.Path.GetDirectoryName(filePath);
            info.UseShellExecute = false;
            return Process.Start(info);
        }

        /// <summary>
        /// 发生无法处理的错误时，显示联系方式
        /// </summary>
        public static void ShowContact()
        {
            AppManagement.SystemInfo system = Locator.ServiceLocator.CurrentSystemInfo;
            string copyRight = system == null ? null : system.CopyRight;
            MessageBox.Show("如果问题仍然存在，请联系系统管理员或客服。" + (string.IsNullOrEmpty(copyRight) ? "" : "\r\n" + copyRight),
                "尚米云收银", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
