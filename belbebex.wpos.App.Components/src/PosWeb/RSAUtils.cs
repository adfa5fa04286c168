/*
 * Performs RSA operations on keys given either as a decimal exponent and modulus or as a .NET XML
 * private key. RSAEncrypt and RSAPrivateKeyCrypto.Decrypt both turn the decimal numbers into hex
 * with the BouncyCastle BigInteger, then into bytes with a local FromHex, and use them as the
 * public key. RSAEncrypt encrypts with RSACryptoServiceProvider. Decrypt splits Base64 input into
 * 128-byte blocks, runs each through modPow and strips unwanted characters from the ASCII result.
 * RSADecrypt decrypts with an XML private key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Crypto.Parameters;

namespace belbebex.wpos.App.Components.PosWeb
{
    public class RSAUtils
    {
        #region Convert

        /// <summary>
        /// Convert hex to a byte array
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        static byte[] FromHex(string hex)
        {
            // Each byte is read from a two-character pair, so odd-length input is rejected; for
            // example, "010001" gives the bytes 0x01, 0x00, 0x01.
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
            {
                throw new ArgumentException("not a hexidecimal string");
            }

            List<byte> bytes = new List<byte>();
            for (int i = 0; i < hex.Length; i += 2)
            {
                bytes.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return bytes.ToArray();
        }


        #endregion

        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="content"></param>
        /// <param name="exponent"></param>
        /// <param name="modulus"></param>
        /// <returns></returns>
        public static string RSAEncrypt(string content, string exponent, string modulus)
        {
            try
            {
                string publicKeyExponent;
                // The exponent 65537 becomes "10001", which has five digits, so a leading zero
                // turns it into "010001" for FromHex. Any other odd-length hex for the exponent or
                // modulus makes FromHex throw, and that exception is caught below.
                publicKeyExponent = new Org.BouncyCastle.Math.BigInteger(exponent).ToString(16);
                if (publicKeyExponent.Length == 5)
                {
                    publicKeyExponent = "0" + publicKeyExponent;
                }
                string publicKeyModulus;
                publicKeyModulus = new Org.BouncyCastle.Math.BigInteger(modulus).ToString(16);

                var RSAParam = new RSAParameters
                {
                    Exponent = FromHex(publicKeyExponent),
                    Modulus = FromHex(publicKeyModulus)
                };
                // The 1024 only sizes the initial key, which ImportParameters then replaces with
                // the given public key.
                var rsa = new RSACryptoServiceProvider(1024);
                rsa.ImportParameters(RSAParam);
                ASCIIEncoding ByteConverter = new ASCIIEncoding();
                byte[] DataToEncrypt = ByteConverter.GetBytes(content);
                // Passing false selects PKCS#1 v1.5 padding. The content was ASCII-encoded, so any
                // non-ASCII character was already turned into '?'.
                var encryptdata = rsa.Encrypt(DataToEncrypt, false);
                return Convert.ToBase64String(encryptdata);
            }
            catch (Exception)
            {
                // Any failure, including a bad number string or data too long for the key, returns
                // an empty string instead of throwing.
                return "";
            }
        }

        /// <summary>
        /// RSA解密
        /// </summary>
        /// <param name="content"></param>
        /// <param name="privatekey"></param>
        /// <returns></returns>
        public static string RSADecrypt(byte[] content, string privatekey)
        {
            // The XML must hold the private parameters, and padding is PKCS#1 v1.5. The plaintext
            // is read as UTF-8, and any failure propagates to the caller.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privatekey);
            byte[] bt = rsa.Decrypt(content, false);
            return System.Text.Encoding.UTF8.GetString(bt);
        }
    }

    //密钥 加密服务提供程序 (CSP)，用于提供 RSA 算法加密的实现
    public static class RSAPrivateKeyCrypto
    {
        /// <summary>
        /// This static field is overwritten on each Decrypt call and holds the exponent and modulus
        /// bytes only until the BigInteger values are built.
        /// </summary>
        private static RSAParameters paramsters;

        /// <summary>
        /// 字符串16进制转字节数组
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static byte[] FromHex(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
            {
                throw new ArgumentException("not a hexidecimal string");
            }

            var bytes = new List<byte>();

            for (var i = 0; i < hex.Length; i += 2)
            {
                bytes.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Decrypt a base 64 encoded cipher text with the given exponent and modulus
        /// </summary>
        /// <param name="secretKey"></param>
        /// <param name="exponent"></param>
        /// <param name="modulus"></param>
        /// <returns></returns>
        public static string Decrypt(string secretKey, string exponent, string modulus)
        {
            string publicKeyExponent;


            //将格式为"180000"的整数转换为16进制
            publicKeyExponent = new Org.BouncyCastle.Math.BigInteger(exponent).ToString(16);
            if (publicKeyExponent.Length == 5)
            {
                publicKeyExponent = "0" + publicKeyExponent;
            }
            string publicKeyModulus;
            publicKeyModulus = new Org.BouncyCastle.Math.BigInteger(modulus).ToString(16);


            paramsters.Exponent = FromHex(publicKeyExponent);
            paramsters.Modulus = FromHex(publicKeyModulus);

            BigInteger Exponent = new BigInteger(paramsters.Exponent);
            BigInteger Modulus = new BigInteger(paramsters.Modulus);


            byte[] dataToDecrypt = Convert.FromBase64String(secretKey);

            // The block count rounds up, so 300 bytes give 3 blocks of 128, 128 and 44 bytes; the
            // last block's length comes from what remains in totalLength.
            int chunkSize = 128;
            int totalLength = dataToDecrypt.Length;
            int chunkTotal = 0;

            if (totalLength % chunkSize == 0)
            {
                chunkTotal = totalLength / chunkSize;
            }
            else
            {
                chunkTotal = totalLength / chunkSize + 1;
            }


            ArrayList list = new ArrayList();
            int length = 0;

            for (int i = 0; i < chunkTotal; i++)
            {
                if (totalLength >= chunkSize)
                {
                    length = chunkSize;
                }
                else
                {
                    length = totalLength;
                }
                byte[] temp = new byte[length];
                int startindex = i * chunkSize;
                Array.Copy(dataToDecrypt, startindex, temp, 0, length);



                // Each block is raised to the exponent modulo the modulus with modPow, and the
                // resulting bytes are appended in block order.
                BigInteger msg = new BigInteger(temp);
                BigInteger res = msg.modPow(Exponent, Modulus);
                byte[] bytes = res.getBytes();
                list.AddRange(bytes);
                totalLength = totalLength - length;
            }
            // ASCII decoding turns bytes above 127 into '?'; those, along with NUL and 0x01
            // characters, are removed before the final trim.
            string str = Encoding.ASCII.GetString((byte[])list.ToArray(typeof(byte))).Trim();
            str = str.Replace("?", "");
            str = str.Replace("\0", "");
            str = str.Replace("\x0001", "");

            return str.Trim();
        }
    }
}
