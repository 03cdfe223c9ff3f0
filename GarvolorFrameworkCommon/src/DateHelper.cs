using System;

namespace Garvolor.Framework.Common
{
    public static class DateHelper
    {
        private static readonly DateTime UnixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 时间转为 Unix 时间戳（秒）
        /// </summary>
        public static long DateTimeToUnix(DateTime time)
        {
            return (long)(time.ToUniversalTime() - UnixStart).TotalSeconds;
        }
    }
}
