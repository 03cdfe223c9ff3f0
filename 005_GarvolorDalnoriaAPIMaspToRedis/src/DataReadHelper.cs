/*
 * Converts between database column values and .NET values. GetValue and GetEnumValue read a named
 * column from a DbDataReader and return default(T) when it holds DBNull. GetStringColumeValue and
 * GetValueFromObj go the other way, mapping empty strings, nulls and DateTime.MinValue or MaxValue
 * to DBNull.Value.
 */
using System;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public static class DataReadHelper
    {
        public static T GetValue<T>(string sColumnName, object theDbDataReader)
        {
            // The argument must be a DbDataReader: any other type makes this as-cast null, and the
            // indexer below then throws.
            var theSqlDataReader = theDbDataReader as System.Data.Common.DbDataReader;

            if (Convert.IsDBNull(theSqlDataReader[sColumnName]))
            {
                return default(T);
            }
            else
            {
                // Convert.ChangeType converts between IConvertible types, so a decimal 2.5 read as
                // int becomes 2 by banker's rounding.
                return (T)Convert.ChangeType(theSqlDataReader[sColumnName], typeof(T));
            }
        }
        public static T GetEnumValue<T>(string sColumnName, object theDbDataReader)
        {
            var theSqlDataReader = theDbDataReader as System.Data.Common.DbDataReader;

            if (Convert.IsDBNull(theSqlDataReader[sColumnName]))
            {
                return default(T);
            }
            else
            {
                // Enum.Parse works on the column's text, so a stored number such as 3 parses to
                // that underlying value, and a stored name must match case-sensitively.
                return (T)Enum.Parse(typeof(T), theSqlDataReader[sColumnName].ToString());
            }
        }

        public static object GetStringColumeValue(string sColumnValue)
        {
            if (string.IsNullOrEmpty(sColumnValue))
            {
                return DBNull.Value;
            }
            else
            {
                return sColumnValue;
            }
        }

        public static object GetValueFromObj<T>(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            else
            {
                if (typeof(T) == typeof(DateTime))
                {
                    // For DateTime only, MinValue and MaxValue map to DBNull just as null does.
                    if (value.Equals(DateTime.MinValue) || value.Equals(DateTime.MaxValue))
                    {
                        return DBNull.Value;
                    }
                }

                // This unboxes, so value must already be exactly T: a boxed int with T as long
                // throws InvalidCastException.
                return (T)value;
            }
        }
    }
}
