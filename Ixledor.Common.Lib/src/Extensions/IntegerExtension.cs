using System.Text;
using System;	

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// An Integer Specific extension kit
    /// </summary>
    public static class IntegerExtension
    {
        /// <summary>
        /// A shortcut method that checks if the value contains the bit flag specified.
        /// </summary>
        /// <param name="target">
        /// Specifies the target value being tested.
        /// </param>
        /// <param name="flag">
        /// The bit flag being checked for.
        /// </param>
        public static bool HasFlag(this int target, int flag)
        {
            // A zero flag always returns true, and a multi-bit flag needs all of its bits set.
            return (target & flag) == flag;
        }

        /// <summary>
        /// An shortcut method that trasnlates the default value to a nullable of the same type.
        /// </summary>
        /// <param name="target">
        /// The value being translated to its nullabe represenation.
        /// </param>
        /// <param name="nullValue">
        /// The value that depicts a null value. 
        /// </param>
        /// <returns>
        /// Returns the nullable representation of the same value.
        /// </returns>
        public static int? ToNullable(this int target, int nullValue = 0)
        {
            // Only the value equal to nullValue maps to null; 0 is the default sentinel.
            if (target == nullValue)
                return null;

            return target;
        }

        /// <summary>
        /// Returns an Ordinal representation of an int. (1st, 2nd, 5th)
        /// </summary>
        /// <param name="targetNumber">The number.</param>
        /// <returns>string.</returns>
        public static string ToOrdinal(this int targetNumber)
        {
            string ordinal;
            var remainder = targetNumber % 10;

            // The tens digit 1 forces "th", so 11, 12 and 13 give "11th", "12th", "13th" while 21
            // gives "21st". Negative input gives remainders below zero and always ends in "th".
            if (Math.Floor((double)targetNumber / 10) % 10 == 1)
            {
                ordinal = "th";
            }
            else
            {
                switch (remainder)
                {
                    case 1:
                        ordinal = "st";
                        break;
                    case 2:
                        ordinal = "nd";
                        break;
                    case 3:
                        ordinal = "rd";
                        break;
                    default:
                        ordinal = "th";
                        break;
                }
            }

            return $"{targetNumber}{ordinal}";
        }

        /// <summary>
        /// Returns the number of digits in an integer.  For example.. "43".Length() == 2. "5003"6.Length() == 4.
        /// </summary>
        /// <param name="target">
        /// The target int value.
        /// </param>
        /// <returns>
        /// Returns the number of digits in an integer.
        /// </returns>
        public static int Length(this int target)
        {
            if (target < 0)
                throw new ArgumentOutOfRangeException(nameof(target), "must be a positive integer");

            if (target == 0)
                return 1;

            // Log10 of 999 is 2.9996, floor 2, plus 1 gives 3 digits. Zero is handled above
            // because Log10(0) is negative infinity.
            return (int)Math.Floor(Math.Log10(target)) + 1;
        }

        /// <summary>
        /// Conversts any decimal value to a base36 character array.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="totalWidth"></param>
        public static string ToBase36(this int target, int totalWidth = 6)
        {
            // Negative values are rejected because the cast to ulong would wrap them to huge
            // numbers.
            if (target < 0)
                throw new ArgumentOutOfRangeException(nameof(target), "must be a positive integer");

            return ToBase36((ulong)target, totalWidth);
        }

        /// <summary>
        /// Conversts any decimal value to a base36 character array.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="totalWidth"></param>
        public static string ToBase36(this uint target, int totalWidth = 6)
        {
            return ToBase36((ulong)target, totalWidth);
        }

        /// <summary>
        /// Conversts any decimal value to a base36 character array.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="totalWidth"></param>
        public static string ToBase36(this long target, int totalWidth = 13)
        {
            if (target < 0)
                throw new ArgumentOutOfRangeException(nameof(target), "must be a positive integer");

            return ToBase36((ulong)target, totalWidth);
        }

        /// <summary>
        /// Conversts any decimal value to a base36 character array.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="totalWidth"></param>
        public static string ToBase36(this ulong target, int totalWidth = 13)
        {
            const string base36 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var sb = new StringBuilder();
            do
            {
                // Digits are produced least significant first, so each is inserted at the front,
                // e.g. 71 gives "1Z" and pads to "00001Z" at width 6.
                sb.Insert(0, base36[(int)(target % 36)]);
                target /= 36;
            }
            while (target != 0);

            // PadLeft only widens the result; a value needing more digits than totalWidth is never
            // cut.
            return sb.ToString().PadLeft(totalWidth, '0');
        }
    }
}
