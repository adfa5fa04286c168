/*
 * Encrypts a string with AES in ECB mode under a Base64-encoded key and returns the ciphertext as
 * Base64.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace belbebex.wpos.App.Components.PosWeb
{
    public class AESUtils
    {
        public static string AesEncrypt(string str, string key)
        {
            // Null or empty input returns null rather than throwing.
            if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(key))
            {
                return null;
            }

            Byte[] toEncryptArray = Encoding.Default.GetBytes(str);

            // The decoded key must be 16, 24 or 32 bytes, or setting Key throws.
            RijndaelManaged rDel = new RijndaelManaged
            {
                Key = Convert.FromBase64String(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7,
                BlockSize = 128
            };

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            // PKCS7 padding rounds the output up to whole 16-byte blocks: 5 input bytes give 16,
            // and 16 give 32.
            Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
    }
}
