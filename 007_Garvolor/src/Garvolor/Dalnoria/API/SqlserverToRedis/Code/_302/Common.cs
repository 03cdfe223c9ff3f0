/*
 * Builds request signatures and small helpers for this API. Sign reads an object's public instance
 * properties, except one named Sign, into a dictionary of lowercase name to string value.
 * getSignature sorts those pairs by key, joins them as key=value with no separators, appends the
 * secret, and returns the MD5 hash as lowercase hex. DateTimeToUnix delegates to DateHelper, and
 * ApiUrl returns a base URL that always ends in a slash.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code._302
{
    public class Common
    {
        /// <summary>
        /// 生成签名
        /// </summary>
        /// <param name="parameters">参数</param>
        /// <param name="secret">sSecretKey</param>
        /// <returns></returns>
        public static string getSignature(IDictionary<string, string> parameters, string secret)
        {
            // SortedDictionary orders keys with the default string comparer, so the concatenation
            // does not depend on the caller's dictionary order.
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();
            StringBuilder query = new StringBuilder();

            while (dem.MoveNext())
            {
                string key = dem.Current.Key;

                string value = sortedParams[key];

                // Pairs with an empty value are left out entirely. For example, {b:"2", a:"1",
                // c:""} with secret "s" hashes the string "a=1b=2s".
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key).Append("=").Append(value);

                }
            }
            // The secret is appended last with no key or separator.
            query.Append(secret);



            MD5 md5 = MD5.Create();
            byte[] bs = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));

            var sb = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                // Formatting with "x" gives one digit for bytes below 16, so the padding turns
                // 0x0A into "0a" and the result is always 32 hex characters.
                string s = b.ToString("x");
                if (s.Length == 1)
                    sb.Append("0");
                sb.Append(s);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 将DateTime时间格式转换为Unix时间戳格式
        /// </summary>
        /// <param name="time"> DateTime时间格式</param>
        /// <returns>Unix时间戳格式</returns>
        public static long DateTimeToUnix(DateTime time)
        {
            return Garvolor.Framework.Common.DateHelper.DateTimeToUnix(time);
        }

        /// <summary>
        /// 取出URL
        /// </summary>
        public static string ApiUrl
        {
            get
            {
                string apiurl = "a";
                // Appends a slash if the last character is not one, so the literal "a" becomes
                // "a/". An empty literal would throw in Substring.
                if (apiurl.Substring(apiurl.Length - 1, 1) != "/")
                {
                    apiurl += "/";
                }
                return apiurl;
            }
        }

        /// <summary>
        /// 获取签名
        /// </summary>
        /// <typeparam name="T">泛型对象</typeparam>
        /// <param name="t">泛型对象</param>
        /// <param name="sSecretKey">sSecretKey</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public static string Sign<T>(T t, string sSecretKey, out Dictionary<string, string> parameters)
        {
            string result = string.Empty;
            parameters = new Dictionary<string, string>();
            // A null t throws here. Only public instance properties are read, so fields and static
            // members never enter the signature.
            PropertyInfo[] infos = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string strValue = string.Empty;
            foreach (var info in infos)
            {
                // Skips a property named Sign, so the object's own signature value is not hashed
                // into itself.
                if (info != null && info.Name != "Sign")
                {
                    if (info.GetValue(t, null) != null)
                    {
                        strValue = info.GetValue(t, null).ToString();
                    }
                    // A null property value becomes an empty string, which getSignature then
                    // skips. Two properties whose names differ only in case make Add throw.
                    parameters.Add(info.Name.ToLower(), strValue);
                    strValue = string.Empty;
                }
            }
            result = getSignature(parameters, sSecretKey);
            return result;
        }

        /// <summary>
        /// 获取签名
        /// </summary>
        /// <typeparam name="T">泛型对象</typeparam>
        /// <param name="t">泛型对象</param>
        /// <param name="sSecretKey">sSecretKey</param>
        /// <returns></returns>
        public static string Sign<T>(T t, string sSecretKey)
        {
            // Same steps as the overload above, but the parameter dictionary is not returned to
            // the caller.
            string result = string.Empty;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            PropertyInfo[] infos = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            string strValue = string.Empty;
            foreach (var info in infos)
            {
                if (info != null && info.Name != "Sign")
                {
                    if (info.GetValue(t, null) != null)
                    {
                        strValue = info.GetValue(t, null).ToString();
                    }
                    parameters.Add(info.Name.ToLower(), strValue);
                    strValue = string.Empty;
                }
            }
            result = getSignature(parameters, sSecretKey);
            return result;
        }
    }
}
