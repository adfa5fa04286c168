/*
 * Produces hex strings from MD5 hashes, in a short 16-character form and a full 32-character form.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace belbebex.wpos.App.Components.PosWeb
{
    public static class UseMD5
    {
        public static string GetMd5Str(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Hashes the text in the system's default encoding and keeps only hash bytes 4 to 11
            // as upper-case hex. Removing the dashes leaves 16 characters.
            string hash = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            hash = hash.Replace("-", "");
            return hash;

        }
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str">需要加密的字符串</param>
        /// <returns></returns>
        public static string UserMd5(string str)
        {
            MD5 myMd5 = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            bytes = myMd5.ComputeHash(bytes);
            myMd5.Clear();
            string resultStr = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte becomes two lower-case hex digits, so the 16-byte hash always gives 32
                // characters and the final PadLeft adds nothing.
                resultStr += Convert.ToString(bytes[i], 16).PadLeft(2, '0');
            }
            return resultStr.PadLeft(32, '0');
        }
    }
}
