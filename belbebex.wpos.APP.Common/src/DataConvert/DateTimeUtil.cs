/*
 * Formats dates as compact yyyyMMddHHmmss or readable yyyy-MM-dd HH:mm:ss text and parses both
 * forms back; both formats drop fractions of a second.
 */
using System;
using System.Windows.Forms;

namespace belbebex.wpos.App.Common.DataConvert
{
    public class DateTimeUtil
    {
        public static string GetDateTimeDefaultFormat(DateTime dt)
        {
            return dt.ToString("yyyyMMddHHmmss");
        }

        public static string ConvertToNormalString(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static DateTime ConvertToDateTime(string strDateTime)
        {
            // On a parse failure the error is logged and the local clock time is returned, not
            // CurrentDateTime.Now.
            DateTime dt = DateTime.Now;
            try
            {
                dt = DateTime.ParseExact(strDateTime, "yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                WXLog.Error("ConvertToDateTime失败：", ex);
            }
            return dt;
        }

        public static DateTime NormalStringConvertToDateTime(string strdt)
        {
            // Unlike ConvertToDateTime, bad text throws here.
            return Convert.ToDateTime(strdt);
        }
    }
}
