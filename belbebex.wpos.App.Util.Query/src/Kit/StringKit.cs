/*
 * Splits a string on a literal separator of any length, keeping empty pieces, so "a,,b" split on
 * "," gives "a", "", "b".
 */
using System.Collections.Generic;
namespace belbebex.wpos.App.Util.Query.Kit
{
    public class StringKit
    {
        public static string[] split(string strWord, string strKey)
        {
            if (null == strWord)
            {
                return null;
            }
            // An empty separator would match at index 0 forever, so the whole string is returned
            // as one element.
            if (string.IsNullOrEmpty(strKey))
            {
                return new string[] { strWord };
            }

            int n = strWord.IndexOf(strKey);
            List<string> strList = new List<string>();

            while (n >= 0)
            {
                string result = strWord.Substring(0, n);
                strWord = strWord.Substring(n + strKey.Length);
                n = strWord.IndexOf(strKey);
                strList.Add(result);
            }

            // Whatever follows the last separator is added, so a trailing separator yields a final
            // empty string.
            strList.Add(strWord);

            return strList.ToArray();
        }
    }
}
