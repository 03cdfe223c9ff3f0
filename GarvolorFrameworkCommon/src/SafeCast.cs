using System;

namespace Garvolor.Framework.Common
{
    /// <summary>
    /// 安全类型转换：转换失败时返回默认值，不抛异常
    /// </summary>
    public static class SafeCast
    {
        public static int SafeCastInt(this object value)
        {
            return SafeCastInt(value, 0);
        }

        public static int SafeCastInt(this object value, int defaultValue)
        {
            int result;
            if (value == null || value == DBNull.Value) return defaultValue;
            if (value is Enum) return Convert.ToInt32(value);
            return int.TryParse(value.ToString().Trim(), out result) ? result : defaultValue;
        }

        public static long SafeCastLong(this object value)
        {
            long result;
            if (value == null || value == DBNull.Value) return 0;
            return long.TryParse(value.ToString().Trim(), out result) ? result : 0;
        }

        public static float SafeCastFloat(this object value)
        {
            float result;
            if (value == null || value == DBNull.Value) return 0;
            return float.TryParse(value.ToString().Trim().TrimEnd('%'), out result) ? result : 0;
        }

        public static decimal SafeCastDecimal(this object value, decimal defaultValue)
        {
            decimal result;
            if (value == null || value == DBNull.Value) return defaultValue;
            return decimal.TryParse(value.ToString().Trim(), out result) ? result : defaultValue;
        }

        public static DateTime SafeCastDateTime(this object value)
        {
            return SafeCastDateTime(value, DateTime.MinValue);
        }

        public static DateTime SafeCastDateTime(this object value, DateTime defaultValue)
        {
            DateTime result;
            if (value == null || value == DBNull.Value) return defaultValue;
            if (value is DateTime) return (DateTime)value;
            return DateTime.TryParse(value.ToString().Trim(), out result) ? result : defaultValue;
        }

        /// <summary>
        /// 枚举转为其整数值
        /// </summary>
        public static int SafeCastIntForEnum(Enum value)
        {
            return value == null ? 0 : Convert.ToInt32(value);
        }
    }
}
