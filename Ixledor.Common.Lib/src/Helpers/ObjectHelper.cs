using System;

namespace Ixledor.Common.Lib.Helpers
{
    public static class ObjectHelper
    {
        /// <summary>
        /// In case you do not know the type of an object..here is a helper for you ;)
        /// </summary>
        public static bool IsNumber(object value)
        {
            // Only boxed numeric types match; null, char, enums and numeric strings give false.
            return value is sbyte
                   || value is byte
                   || value is short
                   || value is ushort
                   || value is int
                   || value is uint
                   || value is long
                   || value is ulong
                   || value is float
                   || value is double
                   || value is decimal;
        }

        /// <summary>
        /// Determines whether a variable is number and its value is greater than 0
        /// </summary>
        public static bool IsNumericObjectPositive(object value)
        {
            if(!IsNumber(value))
                return false;

            // Goes through the string form so every numeric type compares as a double; a NaN float
            // or double gives false.
            return Double.Parse(value.ToString()) > 0;
        }


    }
}
