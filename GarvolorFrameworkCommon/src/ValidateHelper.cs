using System.Text.RegularExpressions;

namespace Garvolor.Framework.Common
{
    public static class ValidateHelper
    {
        /// <summary>
        /// 是否为数字（可带符号与小数）
        /// </summary>
        public static bool IsNumeric(string value)
        {
            return value != null && Regex.IsMatch(value, @"^[+-]?\d+(\.\d+)?$");
        }
    }
}
