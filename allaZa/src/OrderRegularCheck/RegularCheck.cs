/*
 * Static regex checks for mobile numbers, IPv4 addresses, email addresses and plain alphanumeric
 * strings. Each method takes one string and returns whether the whole string matches, with no
 * shared state.
 */
using System.Text.RegularExpressions;

namespace OrderRegularCheck
{
    /// <summary>
    /// 验证的正则表达式
    /// </summary>
    public static class RegularCheck
    {
        #region 方法
        /// <summary>
        /// 是否是手机号码
        /// </summary>
        /// <param name="str_handset"></param>
        /// <returns></returns>
        public static bool IsHandset(string str_handset)
        {
            // The three patterns are tried in turn. The third accepts any 11-digit string that
            // starts with 1 and then 3, 4, 5, 7 or 8, for example "15012345678". Regex.IsMatch
            // throws on a null input.
            if (Regex.IsMatch(str_handset, @"^1[34578][013579]\d{8}$"))
            {
                return true;
            }
            else if (Regex.IsMatch(str_handset, @"^1[34578][012568]\d{8}$"))
            {
                return true;
            }
            else if (Regex.IsMatch(str_handset, @"^(134[012345678]\d{7}|1[34578][0123456789]\d{8})$"))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 验证IP格式
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsIPAddress(string ip)
        {
            if (string.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15) return false;

            // Each octet allows 0–255. Because of \d{1,2}, an octet with a leading zero such as
            // "01" also passes.
            string pattern = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase);
            return reg.IsMatch(ip);
        }
        /// <summary>
        /// 验证Email是否合法
        /// </summary>
        /// <param name="str_Email"></param>
        /// <returns></returns>
        public static bool IsEmail(string str_Email)
        {
            return Regex.IsMatch(str_Email, @"^([a-zA-Z0-9_\.\-])+\@(([a-zA-Z0-9\-])+\.)+([a-zA-Z0-9]{2,5})+$");
        }
        /// <summary>
        /// 用于验证应用名称或应用密钥格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsContainByNumOrChar(string str)
        {
            // The * quantifier lets an empty string return true.
            return Regex.IsMatch(str, @"^[A-Za-z0-9]*$");
        }

        #endregion
    }
}
