/*
 * Returns each value of enum type T, cast to T, via Enum.GetValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Common.Lib.Helpers
{
  public static class EnumHelpers
  {
    public static IEnumerable<T> GetAllItems<T>() where T : struct
    {
      return Enum.GetValues(typeof(T)).Cast<T>();
    }
  }
}
