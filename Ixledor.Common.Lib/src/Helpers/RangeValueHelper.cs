/*
 * Clamps a number to a single lower or upper bound, and tests whether an int, double, decimal or
 * DateTime lies within an inclusive range. NotLessThan(3, 5) gives 5, and NotGreaterThan(7, 5)
 * gives 5.
 */
using System;

namespace Ixledor.Common.Lib.Helpers
{
    public static class RangeValueHelper
    {
        public static int NotLessThan(int value, int minimumValue)
        {
            return value >= minimumValue ? value : minimumValue;
        }

        public static int NotGreaterThan(int value, int maximumValue)
        {
            return value <= maximumValue ? value : maximumValue;
        }

        public static double NotLessThan(double value, double minimumValue)
        {
            // Written as a negated comparison, so a NaN value is returned unchanged rather than
            // replaced by the bound, because every comparison with NaN is false.
            return !(value < minimumValue) ? value : minimumValue;
        }

        public static double NotGreaterThan(double value, double maximumValue)
        {
            return !(value > maximumValue) ? value : maximumValue;
        }

        public static decimal NotLessThan(decimal value, decimal minimumValue)
        {
            return value >= minimumValue ? value : minimumValue;
        }

        public static decimal NotGreaterThan(decimal value, decimal maximumValue)
        {
            return value <= maximumValue ? value : maximumValue;
        }

        public static bool IsBetween(int value, int lowerValue, int upperValue)
        {
            // Both ends are inclusive, so IsBetween(5, 5, 10) is true. If lowerValue is greater
            // than upperValue, no value passes.
            return value >= lowerValue && value <= upperValue;
        }

        public static bool IsBetween(double value, double lowerValue, double upperValue)
        {
            return value >= lowerValue && value <= upperValue;
        }

        public static bool IsBetween(decimal value, decimal lowerValue, decimal upperValue)
        {
            return value >= lowerValue && value <= upperValue;
        }

        public static bool IsBetween(DateTime value, DateTime lowerValue, DateTime upperValue)
        {
            return value >= lowerValue && value <= upperValue;
        }
    }
}
