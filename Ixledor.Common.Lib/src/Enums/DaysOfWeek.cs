/*
 * Day bit flags in a byte: WeekDays, 31, is Monday to Friday (1+2+4+8+16), and Weekend, 96, is
 * 32+64.
 */
using System;

namespace Ixledor.Common.Lib.Enums
{
  [Flags]
  public enum DaysOfWeek : byte
  {
    Unused = 0,
    Monday = 1,
    Tuesday = 2,
    Wednesday = 4,
    Thursday = 8,
    Friday = 16,
    Saturday = 32,
    Sunday = 64,
    WeekDays = 31,
    Weekend = 96,
    /// <summary>
    /// AllWeek, 127, is WeekDays plus Weekend.
    /// </summary>
    AllWeek = 127
  }
}
