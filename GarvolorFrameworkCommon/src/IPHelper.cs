using System.Text.RegularExpressions;
using System.Web;

namespace Garvolor.Framework.Common
{
    public static class IPHelper
    {
        /// <summary>
        /// 当前 Web 请求的客户端地址；不在请求中时为空串
        /// </summary>
        public static string ClientIP
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null || context.Request == null) return string.Empty;
                return context.Request.UserHostAddress ?? string.Empty;
            }
        }

        /// <summary>
        /// 是否为 IPv4 地址
        /// </summary>
        public static bool IsIPAddress(string ip)
        {
            return ip != null && Regex.IsMatch(ip, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }
    }
}
