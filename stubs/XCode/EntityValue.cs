// Part of the XCode ORM stand-in: converts column values to property types and compares values
// across number types (Int32/Int64/Decimal/Boolean/enums), as the entity list finders need.
using System;
using System.Globalization;

namespace XCode
{
    internal static class EntityValue
    {
        public static Object ConvertTo(Object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (t == typeof(Boolean))
            {
                var s = value as String;
                if (s != null) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
            }
            if (t == typeof(DateTime) && value is String) return DateTime.Parse((String)value, CultureInfo.InvariantCulture);
            if (t == typeof(Guid)) return value is Byte[] ? new Guid((Byte[])value) : new Guid(value.ToString());
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (t == typeof(String)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        static Boolean IsNumber(Object v)
        {
            return v is Byte || v is SByte || v is Int16 || v is UInt16 || v is Int32 || v is UInt32 || v is Int64 || v is UInt64
                || v is Decimal || v is Double || v is Single || v is Boolean || v is Enum;
        }

        static Decimal Number(Object v)
        {
            if (v is Boolean) return (Boolean)v ? 1 : 0;
            if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        /// <summary>Equal as numbers when both are numbers (or booleans/enums), as text ignoring case when either is text.</summary>
        public static Boolean Same(Object a, Object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (IsNumber(a) && IsNumber(b)) return Number(a) == Number(b);
            if (a is String || b is String)
            {
                if (IsNumber(a) || IsNumber(b))
                {
                    Decimal d;
                    var s = (a as String) ?? (String)b;
                    return Decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d == Number(IsNumber(a) ? a : b);
                }
                return String.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            }
            return Equals(a, b);
        }

        public static Int32 Compare(Object a, Object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (IsNumber(a) && IsNumber(b)) return Number(a).CompareTo(Number(b));
            if (a is String || b is String) return String.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            var ca = a as IComparable;
            return ca != null ? ca.CompareTo(b) : 0;
        }
    }
}
