/*
 * Decimal percentage helpers, and rounding down to a given number of decimal places.
 */
using System;

namespace Ixledor.Common.Lib.Helpers
{
    public static class FloatHelper
    {
        /// <summary>
        /// Calculates what percentage the part is of the whole.
        /// </summary>
        /// <example>
        /// whole: $100
        /// part: $20
        /// percentage: 20%
        /// </example>
        public static decimal PercentageOf(decimal whole, decimal part)
        {
            if (part != 0)
            {
                // A part of 20 out of 100 gives 100/(100/20) = 20. A zero whole with a nonzero
                // part throws DivideByZeroException.
                return 100/(whole/part);
            }

            return 0;
        }

        public static decimal PercentageOfValue(decimal value, decimal percentage)
        {
            // 15 percent of 200 gives (200/100)*15 = 30.
            return (value/100)*percentage;
        }

        public static decimal RoundDown(decimal number, int decimalPlaces)
        {
            int multiplier = (int)Math.Pow(10, decimalPlaces);
            // Floor rounds toward negative infinity: 3.14159 at 2 places gives floor(314.159)/100
            // = 3.14, and -1.234 gives -1.24.
            return Math.Floor(number * multiplier) / multiplier;
        }
    }
}
