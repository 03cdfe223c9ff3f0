using System;
using System.Security.Cryptography;
using System.Text;

namespace Garvolor.Framework.Common
{
    public static class RandomCharacters
    {
        /// <summary>
        /// 生成随机字符串
        /// </summary>
        /// <param name="length">长度</param>
        /// <param name="useNum">含数字</param>
        /// <param name="useLow">含小写字母</param>
        /// <param name="useUpp">含大写字母</param>
        /// <param name="useSpe">含特殊字符</param>
        /// <param name="custom">另加的字符</param>
        public static string GetRnd(int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
        {
            string pool = (useNum ? "0123456789" : "") + (useLow ? "abcdefghijklmnopqrstuvwxyz" : "")
                + (useUpp ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "") + (useSpe ? "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~" : "") + (custom ?? "");
            if (pool.Length == 0) throw new ArgumentException("no characters to choose from");
            byte[] bytes = new byte[4];
            StringBuilder sb = new StringBuilder(length);
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    rng.GetBytes(bytes);
                    sb.Append(pool[(int)(BitConverter.ToUInt32(bytes, 0) % (uint)pool.Length)]);
                }
            }
            return sb.ToString();
        }
    }
}
