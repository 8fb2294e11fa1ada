using System;
using System.Linq;
using Ixledor.Common.Lib.Constants;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Types;

namespace Ixledor.Common.Lib.Helpers
{
  /// <summary>
  /// Very basic helper class for date and time use.
  /// </summary>
  public static class DateTimeHelper
  {
    /// <summary>
    /// The default time format value
    /// Example eg 12:20
    /// </summary>
    public static readonly string DefaultTimeFormat = @"HH:mm";

    /// <summary>
    /// The default Short Date format value
    /// Example eg: 12-Dec-2012
    /// </summary>
    public static readonly string DefaultShortDateFormat = @"dd-MMM-yyyy";

    /// <summary>
    /// The default Short Date No Year format value
    /// Example eg: 12-Dec
    /// </summary>
    public static readonly string DefaultShortDateFormatNoTear = @"dd-MMM";

    /// <summary>
    /// The default Long Date Time format value
    /// Example eg: Wednesday, 12 December 2012 - 12:20 PM
    /// </summary>
    public static readonly string DefaultLongDateTimeFormat = @"dddd, dd MMMM yyy - h:mm tt";

    public static readonly string SqlDateFormat = @"yyyy-MM-dd";
    public static readonly string SqlDateTimeFormat = @"yyyy-MM-dd HH:mm:ss.fff";

    public static double MinutesInDay
    {
      // 24 hours times 60 minutes gives 1440, as a double so divisions by it stay fractional.
      get { return 24d * 60d; }
    }

    /// <summary>
    /// MinDate is the same moment as MinSqlSmallDateTime. MaxDate is the last millisecond of
    /// 9999-12-31, not DateTime.MaxValue.
    /// </summary>
    public static readonly System.DateTime MinDate = new System.DateTime(1900, 1, 1);
    public static readonly System.DateTime MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
    
    /// <summary>
    /// Min small datetime = 1900-01-01 00:00:00
    /// </summary>
    public static readonly System.DateTime MinSqlSmallDateTime = new System.DateTime(1900, 1, 1);

    /// <summary>
    /// Max small datetime = 2079-06-06
    /// </summary>
    public static readonly System.DateTime MaxSqlSmallDateTime = new System.DateTime(2079, 6, 6);

    public static bool CanDisplayYearOfBirth = true;

    /// <summary>
    /// Use small date type for convert
    /// </summary>
    public enum SqlDateType 
    {
      ShortDate=1,
      NormalDate=2
    }

    /// <summary>
    /// The Days Of The Week for SQL work with Tigger Correlated Days columns
    /// </summary>
    [Flags]
    public enum SqlDaysOfWeek : byte
    {
      /// <summary>
      /// The values run 1 to 7 in sequence, not powers of two, so combining them with | gives
      /// another member. For example, Monday | Tuesday = 3, which is Wednesday. Compare them as
      /// whole values.
      /// </summary>
      Monday = 1,
      Tuesday = 2,
      Wednesday = 3,
      Thursday = 4,
      Friday = 5,
      Saturday = 6,
      Sunday = 7
    }

    /// <summary>
    /// Used to flag if a date is greater, the same as or less than another
    /// </summary>
    public enum DateComparison
    {
      Earlier = -1,
      Later = 1,
      TheSame = 0
    }

    /// <summary>
    /// Get the day name given its system day name
    /// </summary>
    public static string GetDayName(DayOfWeek day, bool abbreviated)
    {
      // Names come from the library's Globalisation format info, so the text follows that culture,
      // not the fixed English names in MonthName.
      return !abbreviated
               ? Ixledor.Common.Lib.Constants.Globalisation.CurrentDateTimeFormatInfo.GetDayName(day)
               : Ixledor.Common.Lib.Constants.Globalisation.CurrentDateTimeFormatInfo.GetAbbreviatedDayName(day);
    }
    public static string GetMonthName(int month, bool abbreviated)
    {
      
      // DateTimeFormatInfo takes months 1 to 13. Other values throw ArgumentOutOfRangeException.
      return !abbreviated
                ? Ixledor.Common.Lib.Constants.Globalisation.CurrentDateTimeFormatInfo.GetMonthName(month)
                : Ixledor.Common.Lib.Constants.Globalisation.CurrentDateTimeFormatInfo.GetAbbreviatedMonthName(month);
    }
    /// <summary>
    /// Give a start and end date returns the number of actual work days
    /// </summary>
    public static int WorkingDaysInRange(DateTime dateFrom, DateTime dateTo)
    {
      int result = 0;

      // Both ends are inclusive, and the time of day is carried along. Monday to Friday gives 5.
      // If dateTo's time is earlier than dateFrom's, the last day is not counted. dateFrom after
      // dateTo gives 0.
      for (; dateFrom <= dateTo; dateFrom = dateFrom.AddDays(1.0))
      {
        //1 == monday, 2 = tuesday etc
        if (dateFrom.DayOfWeek != DayOfWeek.Saturday &&
            dateFrom.DayOfWeek != DayOfWeek.Sunday)
          result++;
      }

      return result;
    }

    /// <summary>
    /// Get the start of the month for a given date
    /// </summary>
    public static DateTime StartOfMonth(this DateTime date)
    {
      // The time of day is kept, unlike EndOfMonth and GetFirstDayOfMonth, which return midnight.
      return date.AddDays(-date.Day + 1);
    }

    /// <summary>
    /// Get the start of the next month for the given date
    /// </summary>
    public static DateTime StartOfNextMonth(DateTime date)
    {
      // EndOfMonth has no time part, so this is midnight on the 1st. For December it rolls into
      // January of the next year.
      return EndOfMonth(date).AddDays(1);
    }

    /// <summary>
    /// Get the end of the month for a given date
    /// </summary>
    public static DateTime EndOfMonth(DateTime date)
    {
      // The last day is taken from the calendar, so February 2024 gives the 29th at midnight.
      return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
    }

    /// <summary>
    /// Get the date of the start of the previous month (for the passed date)
    /// </summary>
    public static DateTime StartOfPreviousMonth(DateTime date)
    {
      // One day before the 1st always lands in the previous month. January therefore gives 1
      // December of the prior year.
      return StartOfMonth(StartOfMonth(date).AddDays(-1.0));
    }

    /// <summary>
    /// Get the start of the quarter for a given date
    /// </summary>
    public static DateTime StartOfQuarter(DateTime date)
    {
      // AddMonths may clamp the day (31 May becomes 30 Apr). StartOfMonth resets the day
      // afterwards, so this does not change the result.
      while ((date.Month != 1) && (date.Month != 4) && (date.Month != 7) && (date.Month != 10))
      {
        date = date.AddMonths(-1);
      }
      return StartOfMonth(date);
    }

    /// <summary>
    /// Get the end of the quarter for a given date
    /// </summary>
    public static DateTime EndOfQuarter(DateTime date)
    {
      // The day clamps the same way when stepping forward. EndOfMonth then sets the real last day
      // at midnight.
      while ((date.Month != 3) && (date.Month != 6) && (date.Month != 9) && (date.Month != 12))
      {
        date = date.AddMonths(1);
      }
      return EndOfMonth(date);
    }

    public static string RelativeDateTimeString(DateTime? datetime)
    {
      // Allow nullable datetime objects, as a null datetime will only ever return an empty string
      if (!datetime.HasValue) return "";

      // Build some figures to be used later
      int days = (System.DateTime.Now - datetime.Value).Days;
      // Hours and Minutes are the components within the day (0 to 23, 0 to 59), not totals. Each
      // line reads Now again, so the three values may come from slightly different instants.
      int hours = (System.DateTime.Now - datetime.Value).Hours;
      int minutes = (System.DateTime.Now - datetime.Value).Minutes;

      // Build up a string to return later on
      // Build up the string in a format that lets us control the formatting and ordering to represent age
      // eg 5d, 12h, 2m
      string s = "";
      if (days > 0) s += (string.IsNullOrEmpty(s) ? "" : ", ") + days.ToString() + "d";
      if (hours > 0) s += (string.IsNullOrEmpty(s) ? "" : ", ") + hours.ToString() + "h";
      // Minutes are added whenever they are zero or more, so any past time shows them. For
      // example, exactly 1 day ago gives "1d, 0m". A future time makes all parts negative and
      // returns "".
      if (minutes >= 0) s += (string.IsNullOrEmpty(s) ? "" : ", ") + minutes.ToString() + "m";

      // Return dodgy string constructed in old-skool way
      return s;
    }

    /// <summary>
    /// Return whether or not two date ranges overlap each other
    /// </summary>
    public static bool DateRagesOverlap(DateTime? startDate1, DateTime? endDate1, DateTime? startDate2, DateTime? endDate2)
    {
      // A null start or end counts as open-ended. The ends are inclusive, so ranges that only
      // touch at one instant count as overlapping.
      return (startDate1 ?? DateTime.MinValue) <= (endDate2 ?? DateTime.MaxValue) && 
          (endDate1 ?? DateTime.MaxValue) >= (startDate2 ?? DateTime.MinValue);
    }


    /// <summary>
    /// Calculates someones age and returns an integer value based on their date of birth
    /// </summary>
    /// <param name="date">The date of birth to calculate age on</param>
    public static int Age(DateTime? date)
    {
      if (!date.HasValue) return 0;
      DateTime today = DateTime.Today;
      DateTime dob = (DateTime)date;

      //  Save the current year as an integer
      int age = today.Year - date.Value.Year;

      //  Subtract another year if we're before the
      //  birth day in the current year
      if (age < 0) return 0; //Counldn't have been born yet, birthdate is in the future

      // A birth date in the current year gives 0 whatever the month.
      if (age == 0) return 0; //Only a baby, can't say how old

      // Month and day are compared directly, so a 29 Feb birthday counts as reached on 1 Mar in
      // non-leap years.
      if (dob.Month > today.Month || (dob.Month == today.Month && dob.Day > today.Day))
      {
        //Haven't had this years birthday yet
        return age - 1;
      }
      else
      {
        return age;
      }
    }

    /// <summary>
    /// Get the name of a month from the month number given
    /// </summary>
    /// <param name="useShort">If true then the three letter abbreviation of the month name is returned</param>
    public static string MonthName(int month, bool useShort)
    {
      string result;

      switch (month)
      {
        case 1: result = "January"; break;
        case 2: result = "February"; break;
        case 3: result = "March"; break;
        case 4: result = "April"; break;
        case 5: result = "May"; break;
        case 6: result = "June"; break;
        case 7: result = "July"; break;
        case 8: result = "August"; break;
        case 9: result = "September"; break;
        case 10: result = "October"; break;
        case 11: result = "November"; break;
        case 12: result = "December"; break;
        // Months outside 1 to 12 return an empty string rather than throwing.
        default: return "";
      }

      //return the short version so that we don't have to use a switch again to get that
      return !useShort ? result : result.Substring(0, 3);
    }

    /// <summary>
    /// Given a date and day of the week, will return the intervening date whose day of the week = weekDay parameter.
    /// Since DayOfWeek is 0 mapped, Sunday = 0, so you may need to send in 1 to get the actual day of the week.
    /// </summary>
    public static DateTime GetPreviousDayOfWeek(DateTime date, DayOfWeek weekDay)
    {
      // If date already falls on weekDay it is returned unchanged. Otherwise at most 6 steps back
      // are taken, and the time of day is kept.
      while (date.DayOfWeek != weekDay)
      {
        date = date.AddDays(-1);
      }

      return date;
    }

    /// <summary>
    /// Given a date and day of the week, will return the next date whose Day of the Week = weekday parameter.
    /// Since DayOfWeek is 0 mapped, Sunday = 0, so you may need to send in 1 to get the actual day of the week.
    /// </summary>
    public static DateTime GetNextDayOfWeek(DateTime date, DayOfWeek weekDay)
    {
      // This is inclusive like the previous-day search: the same date is returned if it already
      // matches. At most 6 steps forward.
      while ((date.DayOfWeek != weekDay))
      {
        date = date.AddDays(1);
      }
      return date;
    }

    /// <summary>
    /// Pass a date and get the the first day of that month back
    /// </summary>
    /// <param name="date">Date pased</param>
    /// <returns>Same month and year but 1st day of the month</returns>
    public static DateTime GetFirstDayOfMonth(DateTime date)
    {
      return new DateTime(date.Year, date.Month, 1);
    }

    /// <summary>
    /// Pass a date and return it trimmed so that no time part exists
    /// </summary>
    /// <param name="date">Date pased</param>
    /// <returns>The same date trimmed so that no time part exists</returns>
    public static DateTime RoundDate(DateTime date)
    {
      return new DateTime(date.Year, date.Month, date.Day);
    }


    /// <summary>
    /// Given a date and time return the time part trimmed
    /// </summary>
    /// <param name="dateTime">The date time to trim from</param>
    /// <returns>The same date trimmed so that only time part exists</returns>
    public static DateTime TimeFromDate(DateTime dateTime)
    {
      // The date becomes 0001-01-01, and milliseconds are dropped.
      return new DateTime(1, 1, 1, dateTime.Hour, dateTime.Minute, dateTime.Second);
    }

    /// <summary>
    /// Get the number of days between the current date and the date passed in
    /// </summary>
    public static int? DaysSinceDate(DateTime? date)
    {
      // Whole days are truncated toward zero against midnight today. A future date gives a
      // negative number.
      return date.HasValue ? (System.DateTime.Today - date.Value).Days : null;
    }
    
    
    
    /// <summary>
    /// Get a percentage value from a given start time as a fraction of a day (so eg 1PM would siginfy 13/24ths => 54.16% )
    /// </summary>
    public static double PercentageOfDayFromTime(System.TimeSpan startTime)
    {
      //Get timespan info as minutes
      double totalTimeMinutes = startTime.Minutes + (startTime.Hours * 60); 

      // How many of the fractions are there in a day
      double minutesInADay = DateTimeHelper.MinutesInDay;
      
      // How many would there be given the totalTimeMinutes, eg 55
      double numOfTimespanInDay = minutesInADay / totalTimeMinutes; 

      // Invert the result to get the expected result around 100
      return (100 / numOfTimespanInDay); 
    }

    /// <summary>
    /// A function to determine the amount of hours two times are overlapping
    /// </summary>
    public static double GetOverlappingHours(DateTime aStartTime, DateTime aEndTime, DateTime bStartTime, DateTime bEndTime)
    {
      DateTime start = bStartTime;
      if (aStartTime > bStartTime) start = aStartTime;
      DateTime end = bEndTime;
      if (aEndTime < bEndTime) end = aEndTime;
      // Ranges that don't overlap give a negative number of hours, not zero.
      return (end - start).TotalHours;
    }

    /// <summary>
    /// Convert a TimeSpan to a DateTime (i.e. it throws the date away, and sets the timespan as the time part)
    /// </summary>
    public static DateTime? TimeSpanToDateTime(TimeSpan? timeSpan)
    {
      if (timeSpan != null)
      {
        // The default DateTime is 0001-01-01 midnight. A span of a day or more moves the date
        // forward, and a negative span throws.
        DateTime result = new DateTime();

        return result.Add(timeSpan.Value);
      }

      return null;
    }

    /// <summary>
    /// Returns a boolean indicating if a given date is a weekday or not
    /// </summary>
    public static bool IsWeekDay(this DateTime date)
    {
      DayOfWeek dayOfWeek = date.DayOfWeek;
      return (dayOfWeek != DayOfWeek.Saturday && dayOfWeek != DayOfWeek.Sunday);
    }

    /// <summary>
    /// Returns a boolean if the givens date persons age is within the allowed range
    /// </summary>
    public static bool IsAgeBetween(DateTime date, int minimum, int maximum)
    {
      // This converts to DateTime? and calls Age, so anyone born in the current calendar year
      // counts as 0.
      int age = Age(date);
      
      return (age >= minimum && age <= maximum);
    }

    /// <summary>
    /// Returns a boolean if a start date is earlier than an end date
    /// </summary>
    public static bool IsStartDateBeforeEndDate(DateTime? startDate, DateTime? endDate)
    {
      if (startDate == null || endDate == null)
      {
        // A missing date on either side is treated as a valid order.
        return true;
      }
      // Equal dates also pass.
      return (startDate <= endDate);
    }

    /// <summary>
    /// Return the duration between 2 dates in a more natural language way
    /// </summary>
    public static string Duration(DateTime fromDate, DateTime toDate)
    {
      var range = new RangeDates { Start = fromDate, End = toDate };
      return range.ToFriendyDurationString();
    }

    public static DateTime? ConvertStringToDate(string dateStr)
    {
      if (string.IsNullOrEmpty(dateStr))
      {
        return null;
      }

      // The letter check is done once, on the trimmed input, before separators are rewritten.
      dateStr = dateStr.Trim();
      bool dateHasAlphaLetters = HasAlphaLetters(dateStr);
      if (dateStr.Contains(@"/"))
      {
        // Slash, backslash and dash are all turned into spaces so that one split handles every
        // separator style.
        dateStr = dateStr.Replace("/", " ");
      }

      if (dateStr.Contains(@"\"))
      {
        dateStr = dateStr.Replace(@"\", " ");
      }

      if (dateStr.Contains(@"-"))
      {
        dateStr = dateStr.Replace("-", " ");
      }

      string[] parts = StringHelper.Split(dateStr, " ");

      // A single token, such as "2012" on its own, is rejected.
      if (parts.Length < 2)
      {
        return null;
      }

      int day = 1;
      int month = 0;
      int year = 0;

      if (dateHasAlphaLetters)
      {

        if (HasAlphaLetters(dateStr))
        {
          if (parts.Length == 2)
          {
            // just MONTH i.e Feb or February
            month = GetMonthFromName(parts[0].Trim());
          }

          // With letters, three parts are read as day, month name, year ("12 Dec 2012" gives 12
          // December 2012). Two parts are read as month name, year, with day 1.
          if (month == 0 && parts.Length == 3)
          {
            day = int.Parse(parts[0].Trim());
            month = GetMonthFromName(parts[1].Trim());
            year = int.Parse(parts[2].Trim());
          }
          else
          {
            month = GetMonthFromName(parts[0].Trim());
            year = int.Parse(parts[1].Trim());
          }
        }
      }
      else
      {
        // Numeric input is month, year when there are two parts, otherwise day, month, year. For
        // example, "05/03/2012" gives 5 March. Extra parts are ignored.
        if (parts.Length == 2)
        {
          month = int.Parse(parts[0].Trim());
          year = int.Parse(parts[1].Trim());
        }
        else
        {
          // int.Parse throws FormatException on a non-numeric part. It is not turned into null.
          day = int.Parse(parts[0].Trim());
          month = int.Parse(parts[1].Trim());
          year = int.Parse(parts[2].Trim());
        }
      }

      // Two-digit years from 41 to 99 become 1941 to 1999. Years 0 to 40 are left as they are.
      if (year > 0 && year > 40 && year < 100)
      {
        year += 1900;
      }

      // An unknown month name gives month 0, which returns null. A day outside the month still
      // throws from the DateTime constructor.
      if (year <= 0 || month <= 0)
      {
        return null;
      }
      return new DateTime(year, month, day);
    }

    public static string FormatDateOfBirth(int? birthDay, int? birthMonth, int? birthYear, bool monthAsWord = true, bool monthAsShortWord = false)
    {
      if (birthDay == null || birthMonth == null)
      {
        return null;
      }

      var birthDayStr = birthDay.ToString();
      // A month of zero or less is left out, and so is the year when it is not positive or
      // CanDisplayYearOfBirth is false.
      var birthMonthStr = monthAsWord ? birthMonth > 0 ? GetMonthName(birthMonth.Value, monthAsShortWord) : null : birthMonth > 0 ? birthMonth.ToString() : null;
      var birthYearStr = birthYear > 0 && CanDisplayYearOfBirth ? birthYear.ToString() : null;

      // Left-out parts still keep their separating spaces, so day and month alone give "12
      // December ".
      return string.Format("{0} {1} {2}", birthDayStr, birthMonthStr, birthYearStr);
    }

    public static bool IsDatePartsValid(short? day, short? month, int? year, bool isDateRequired = false, bool requiresYear = false)
    {
      // Null parts are treated as 0, meaning not supplied.
      day = day ?? 0;
      month = month ?? 0;
      year = year ?? 0;

      // A year needs both day and month, and a month needs a day. Day and month without a year are
      // allowed unless requiresYear is set.
      if ((year > 0 && (day == 0 || month == 0)))
      {
        return false;
      }
      if ((month > 0 && day == 0))
      {
        return false;
      }
      if (isDateRequired && (month == 0))
      {
        return false;
      }
      if (day > 0 && requiresYear && year == 0)
      {
        return false;
      }

      if (day == 0)
      {
        return true;
      }
      // Without a year, February allows 29, so 29/02 passes until a year is known.
      int maxDays = year > 0 ? DateTime.DaysInMonth(year.Value, month.Value) : GetMaxDaysForMonth(month.Value);
      return day <= maxDays;
    }

    public static int GetMaxDaysForMonth(int month)
    {
      switch (month)
      {
        case 2:
          // 29 is used so a leap-day birthday with no year still validates.
          return 29;
        case 1:
        case 3:
        case 5:
        case 7:
        case 8:
        case 10:
        case 12:
          return 31;
        case 4:
        case 6:
        case 9:
        case 11:
          return 30;
        default:
          // Unknown months give 0, so any positive day fails.
          return 0;
      }
    }

    public static bool IsBetween(this DateTime dateTime, DateTime startDateTime, DateTime endDateTime)
    {
      // Both ends are inclusive.
      return (dateTime >= startDateTime && dateTime <= endDateTime);
    }

    public static DayOfWeek GetNextDayOfWeek(DayOfWeek dayOfWeek)
    {
      switch (dayOfWeek)
      {
        case DayOfWeek.Sunday:
          return DayOfWeek.Monday;
        
        case DayOfWeek.Monday:
          return DayOfWeek.Tuesday;
        
        case DayOfWeek.Tuesday:
          return DayOfWeek.Wednesday;
        
        case DayOfWeek.Wednesday:
          return DayOfWeek.Thursday;
        
        case DayOfWeek.Thursday:
          return DayOfWeek.Friday;
        
        case DayOfWeek.Friday:
          return DayOfWeek.Saturday;
        
        case DayOfWeek.Saturday:
          return DayOfWeek.Sunday;

        default:
          throw new ArgumentOutOfRangeException("dayOfWeek", dayOfWeek, null);
      }
    }

    public static DayOfWeek GetPreviousDayOfWeek(DayOfWeek dayOfWeek)
    {
      switch (dayOfWeek)
      {
        case DayOfWeek.Sunday:
          return DayOfWeek.Saturday;

        case DayOfWeek.Monday:
          return DayOfWeek.Sunday;

        case DayOfWeek.Tuesday:
          return DayOfWeek.Monday;

        case DayOfWeek.Wednesday:
          return DayOfWeek.Tuesday;

        case DayOfWeek.Thursday:
          return DayOfWeek.Wednesday;

        case DayOfWeek.Friday:
          return DayOfWeek.Thursday;

        case DayOfWeek.Saturday:
          return DayOfWeek.Friday;

        default:
          throw new ArgumentOutOfRangeException("dayOfWeek", dayOfWeek, null);
      }
    }

    /// <summary>
    /// Pass a list of date, to get the max date
    /// Usefull to pass, calculatd dates list and return max date
    /// </summary>
    /// <param name="dateTimes">Parameterized array of dates</param>
    /// <returns>The heighest date from passed array</returns>
    public static DateTime? HighestDateTime(params DateTime?[] dateTimes)
    {
      // An empty array throws IndexOutOfRangeException. Nulls are passed over once a value is
      // held, so the result is null only when every entry is null.
      DateTime? result = dateTimes[0];

      foreach (var d in dateTimes)
      {
        if (result != null && !(d > result)) continue;
        result = d;
      }
      return result;
    }

    /// <summary>
    /// Pass a list of date, to get the min date
    /// Usefull to pass, calculatd dates list and return min date
    /// </summary>
    /// <param name="dateTimes">Parameterized array of dates</param>
    /// <returns>The lowest date from passed array</returns>
    public static DateTime? LowestDateTime(params DateTime?[] dateTimes)
    {
      // The same null rules as HighestDateTime: the result is null only when every entry is null.
      DateTime? result = dateTimes[0];

      foreach (var d in dateTimes)
      {
        if (result != null && !(d < result)) continue;
        result = d;
      }
      return result;
    }

    public static bool DatePartIsEqual(DateTime? date1, DateTime? date2)
    {
      if (date1==null && date2==null) return true;
      if (date1 != null && date2 == null) return false;
      if (date1==null) return false;

      // Only the calendar day is compared, so times on the same date count as equal.
      return date1.Value.Date == date2.Value.Date;
    }

    public static double? GetDiffBetweenDateTimes(DatePartType datePartType, DateTime? firstDateTime, DateTime? secondDateTime)
    {
      if (!firstDateTime.HasValue || !secondDateTime.HasValue) return null;

      switch (datePartType)
      {
        case DatePartType.Second:
          return (secondDateTime.Value - firstDateTime.Value).TotalSeconds;
        
        case DatePartType.Minute:
          return (secondDateTime.Value - firstDateTime.Value).TotalMinutes;
        
        case DatePartType.Hour:
          return (secondDateTime.Value - firstDateTime.Value).TotalHours;
        
        case DatePartType.Day:
          return (secondDateTime.Value - firstDateTime.Value).TotalDays;
        
        case DatePartType.Week:
          // Weeks are exact, but months use a fixed 31 days and years a fixed 365. For example,
          // 365 days gives about 11.77 months.
          return (secondDateTime.Value - firstDateTime.Value).TotalDays / 7;
        
        case DatePartType.Month:
          return (secondDateTime.Value - firstDateTime.Value).TotalDays / 31;
        
        case DatePartType.Year:
          return (secondDateTime.Value - firstDateTime.Value).TotalDays / 365;

        default:
          throw new ArgumentOutOfRangeException("datePartType", datePartType, null);
      }
    }

    private static bool HasAlphaLetters(string text)
    {
      foreach (char c in text)
      {
        // Only ASCII a to z count, so accented letters do not mark text as a month name.
        if (char.ToLower(c) >= 'a' && char.ToLower(c) <= 'z')
        {
          return true;
        }
      }
      return false;
    }

    private static int GetMonthFromName(string name)
    {
      int nameLen = name.Length;

      string[] months = new string[]{
      "January",
      "February",
      "March",
      "April",
      "May",
      "June",
      "July",
      "August",
      "September",
      "October",
      "November",
      "December"};

      for (int i = 1; i <= 12; i++)
      {
        string monthName;
        // Three-letter input matches the abbreviation, and any other length must be the full name.
        // "Sept" therefore gives 0.
        if (nameLen == 3)
        {
          monthName = months[i- 1].Substring(0, 3);
        }
        else
        {
          monthName = months[i - 1];
        }

        // The match ignores case using the current culture.
        if (string.Equals(monthName, name, StringComparison.CurrentCultureIgnoreCase))
        { return i; }
      }

      return 0;
    }

    public static bool IsValidTimeFormat(string timeString, bool is24Hour = true)
    {
      // Only the exact form HH:mm is accepted, with a leading zero. "9:30" fails.
      if ((string.IsNullOrEmpty(timeString)) || (timeString.Length != 5))
        return false;

      if (timeString[2] != ':')
        return false;

      if (!char.IsDigit(timeString[0]) ||
          !char.IsDigit(timeString[1]) ||
          !char.IsDigit(timeString[3]) ||
          !char.IsDigit(timeString[4]))
        return false;

      int hours = int.Parse(timeString.Substring(0, 2));

      int minutes = int.Parse(timeString.Substring(3, 2));
      if (minutes > 59)
        return false;

      // The 12-hour mode accepts hours 00 to 12.
      return is24Hour ? hours < 24 : hours <= 12;
    }
  }
}
