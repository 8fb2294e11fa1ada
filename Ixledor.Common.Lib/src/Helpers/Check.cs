using System;
using System.Collections;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Guard clauses for method arguments; each check throws the matching ArgumentException.
    /// </summary>
    public static class Check
    {
        public static class Argument
        {
            public static void IsNotNull(object argument, string argumentName)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(argumentName);
                }
            }

            public static void IsNotEmpty(string argument, string argumentName)
            {
                if (string.IsNullOrEmpty(argument))
                {
                    throw new ArgumentException($"\"{argumentName}\" cannot be null or empty.", argumentName);
                }
            }

            public static void IsNotEmpty(ICollection argument, string argumentName)
            {
                IsNotNull(argument, argumentName);

                if (argument.Count == 0)
                {
                    throw new ArgumentException($"\"{argumentName}\" cannot be empty.", argumentName);
                }
            }

            public static void IsNotNegative(long argument, string argumentName)
            {
                if (argument < 0)
                {
                    throw new ArgumentOutOfRangeException(argumentName);
                }
            }

            public static void IsNotNegativeOrZero(long argument, string argumentName)
            {
                if (argument <= 0)
                {
                    throw new ArgumentOutOfRangeException(argumentName);
                }
            }

            public static void IsNotOutOfRange(long argument, long min, long max, string argumentName)
            {
                if (argument < min || argument > max)
                {
                    throw new ArgumentOutOfRangeException(argumentName, $"\"{argumentName}\" must be between \"{min}\"-\"{max}\".");
                }
            }
        }
    }
}
