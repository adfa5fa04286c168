using System;
using System.Diagnostics;
using System.Globalization;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// 提供当前时间和常用日期
    /// </summary>
    public sealed class CurrentDateTime
    {
        /// <summary>
        /// 默认日期格式 yyyy-MM-dd
        /// </summary>
        public static string DefaultDateFormat = "yyyy-MM-dd";

        /// <summary>
        /// 默认日期时间格式提供者（当前区域）
        /// </summary>
        public static IFormatProvider DefaultDateTimeFormat = new CultureInfo(CultureInfo.CurrentCulture.LCID);

        #region Now TimeDifference
        /// <summary>
        /// Now returns the server time set here plus the time elapsed since it was set,
        /// or the local clock if no server time has been set.
        /// </summary>
        private static DateTime serverTime = DateTime.Now;
        /// <summary>
        /// 交由其它程序设置服务器当前时间
        /// </summary>
        public static DateTime Now
        {
            get { return sw.IsRunning ? serverTime.Add(sw.Elapsed) : DateTime.Now; }
            set { serverTime = value; sw.Reset(); sw.Start(); }
        }
        private static Stopwatch sw = new Stopwatch();
        #endregion

        #region 常用日期
        /// <summary>
        /// Captured once when the class loads and not refreshed.
        /// </summary>
        static DateTime now = DateTime.Now;
        public static DateTime ZeroTime
        {
            get
            {
                return DateTime.MinValue;
            }
        }
        public static DateTime MaxTime
        {
            get
            {
                return DateTime.MaxValue;
            }
        }
        #endregion
    }
}
