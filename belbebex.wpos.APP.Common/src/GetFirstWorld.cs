using System.Text;

namespace belbebex.wpos.App.Common
{
    /// <summary>
    /// 取汉字拼音首字母（助记码）
    /// </summary>
    public static class GetFirstWorld
    {
        private static readonly int[] areaCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };
        private const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 一个字符的拼音首字母：汉字按GB2312区位取首字母，其他字符原样返回
        /// </summary>
        public static string GetOneIndex(string oneChar)
        {
            byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(oneChar);
            if (bytes.Length < 2)
            {
                return oneChar;
            }
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < 26; i++)
            {
                if (code >= areaCodes[i] && code < areaCodes[i + 1])
                {
                    return letters[i].ToString();
                }
            }
            return oneChar;
        }
    }
}
