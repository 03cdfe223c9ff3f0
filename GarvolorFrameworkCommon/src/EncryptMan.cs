using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Garvolor.Framework.Common
{
    /// <summary>
    /// DES 加解密（密码、邮箱密码等），密文为 Base64
    /// </summary>
    public static class EncryptMan
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("Gv7#Ds2k");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("k2sD#7vG");

        public static string DESEncrypt(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string DESDecrypt(string cipher)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(Key, IV), CryptoStreamMode.Write))
                {
                    byte[] data = Convert.FromBase64String(cipher ?? string.Empty);
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
