using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// Win32 calls on the system clock.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// Sets the local time of this machine; needs the right to change the system time.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);
    }
}
