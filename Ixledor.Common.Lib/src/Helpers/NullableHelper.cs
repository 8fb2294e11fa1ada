/*
 * Converts between database-style values, where DBNull or null means absent, and CLR types,
 * including nullable ones. Reads go through GetValueOrNull, which hands real conversions to
 * ChangeType. SetValueOrNull turns empty values back into DBNull for writing.
 */
using System;
using System.ComponentModel;

namespace Ixledor.Common.Lib.Helpers
{
    public static class NullableHelper
    {
        public static T GetValueOrNull<T>(object value)
        {
            // Null or DBNull gives default(T): null for reference and nullable types, and a zeroed
            // value for other value types.
            if (value == DBNull.Value || value == null)
                return default(T);
            return (T)ChangeType(value, typeof(T));
        }

        public static object GetValueOrNull(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
            {
                // Reference types get null; value types get a new default instance, such as 0 for
                // int.
                if (type == typeof(string) || !type.IsValueType)
                    return null;
                return Activator.CreateInstance(type);
            }
            return ChangeType(value, type);
        }

        public static object SetValueOrNull(object value)
        {
            // Null, an empty string and DateTime.MinValue all become DBNull.Value. Any other
            // value, including numeric zero, passes through unchanged.
            if (value == null)
                return DBNull.Value;

            if (value is string)
            {
                if (string.IsNullOrEmpty((string)value))
                    return DBNull.Value;
                return value;
            }

            if (value is DateTime)
            {
                if ((DateTime)value == DateTime.MinValue)
                    return DBNull.Value;
                return value;
            }

            return value;
        }

        public static object ChangeType(object value, Type conversion)
        {
            // A Nullable<T> target is converted as its underlying type, since Convert.ChangeType
            // cannot target Nullable<T>; a null value stays null.
            if (conversion.IsGenericType &&
                conversion.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                if (value == null)
                {
                    return null;
                }
                conversion = Nullable.GetUnderlyingType(conversion);
            }

            // Types with TypeCode.Object, such as Guid, go through their TypeConverter, and an
            // invalid value returns null instead of throwing. Other types use Convert.ChangeType,
            // so "42" to int? ends as Convert.ChangeType("42", typeof(int)) = 42.
            if (Type.GetTypeCode(conversion) == TypeCode.Object)
            {
                TypeConverter converter = TypeDescriptor.GetConverter(conversion);
                if (!converter.IsValid(value))
                {
                    return null;
                }
                return converter.ConvertFrom(value);
            }

            return Convert.ChangeType(value, conversion);
        }
    }
}
