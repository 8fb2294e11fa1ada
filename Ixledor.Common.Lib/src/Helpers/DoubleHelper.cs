using System;
using System.Linq;

namespace Ixledor.Common.Lib.Helpers
{
  /// <summary>
  /// Very basic double helper class for percentage calc and other double functions.
  /// </summary>
  public static class DoubleHelper
  {
    /// <summary>
    /// Calculate the percentage of a portion of a value.
    /// </summary>
    /// <param name="whole">The whole.</param>
    /// <param name="part">The part.</param>
    /// <param name="isRounded">Round the result?</param>
    public static double PercentageOf(double whole, double part, bool isRounded = false)
    {
      // A zero whole or zero part gives 0. Otherwise the result is part/whole×100, so 50 of 200
      // gives 25. Signs are kept.
      var result = ((Math.Abs(whole) <= 0.0 || Math.Abs(part) <= 0.0) ? 0.0 : (Math.Abs(part) < 0.0) ? 0.0 : 100 / (whole / part));
      // Truncate cuts toward zero, so 33.9 gives 33 and -33.9 gives -33.
      if (isRounded) result = Math.Truncate(result);

      return result;
    }

    /// <summary>
    /// Calculate the percentage of a portion of a value.
    /// </summary>
    /// <param name="whole">The whole.</param>
    /// <param name="part">The part.</param>
    /// <param name="isRounded">Round the result?</param>
    public static double? PercentageOfNull(double whole, double part, bool isRounded = false)
    {
      // A zero whole returns null rather than 0, so "no base" can be told apart from "none of it".
      if (Math.Abs(whole) <= 0.0) return null;

      var result = ((Math.Abs(whole) <= 0.0 || Math.Abs(part) <= 0.0) ? 0.0 : (Math.Abs(part) < 0.0) ? 0.0 : 100 / (whole / part));
      if (isRounded) result = Math.Truncate(result);

      return result;

    }


    /// <summary>
    /// Given a certain value work out a proportion of that value
    /// </summary>
    public static double PercentageOfValue(double value, double percentage)
    {
      // 15 percent of 200 is 200/100×15 = 30.
      return (value / 100) * percentage;
    }

    /// <summary>
    /// Get a percentage proportion from a total size, eg. if a size is 8000, and a percentage is 30 it will return a result of 2400 which is 30% of 8000
    /// </summary>
    public static double SizeFromPercentage(double size, double percentage)
    {
      return size * (percentage / 100.00);
    }

    public static double GetLowerValue(double value1, double value2)
    {
      // If either value is NaN the comparison is false, so value2 is returned.
      return (value1 < value2) ? value1 : value2;
    }

    public static double GetHigherValue(double value1, double value2)
    {
      return (value1 > value2) ? value1 : value2;
    }
  }
}
