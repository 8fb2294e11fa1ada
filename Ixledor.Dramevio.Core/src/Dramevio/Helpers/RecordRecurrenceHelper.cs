/*
 * Expands a recurrence rule into the dates on which it occurs inside a window.
 * GetOccurrencesForPeriod takes the rule's start date, or defaultStartDate when the rule has none,
 * and dispatches on the interval type to a daily, weekly, monthly or yearly generator; an unknown
 * type yields an empty list. Each generator steps forward from the start date while the current
 * date is not past toDate and keeps only dates inside fromDate..toDate. The monthly and yearly
 * generators share GetSpecificDateInMonth, which pins a day number clamped to the month length,
 * and GetRelativeDateInMonth, which finds the first to fourth or last given weekday of a month.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Helpers
{
	public static class RecordRecurrenceHelper
	{
		public static List<DateTime> GetOccurrencesForPeriod(IRecordRecurrence recordRecurrence, DateTime startDate, DateTime endDate, DateTime defaultStartDate)
		{
			// The rule's StartDate is used when it has a value; otherwise defaultStartDate is
			// used.
			var actualStartDate = recordRecurrence.StartDate.GetValueOrDefault(defaultStartDate);
			
			switch (recordRecurrence.IntervalType)
			{
				case Lib.Common.RecordRecurrenceIntervalType.Daily:
					return GetDailyOccurrencesForPeriod(recordRecurrence, startDate, endDate, actualStartDate);

				case Lib.Common.RecordRecurrenceIntervalType.Weekly:
					return GetWeeklyOccurrencesForPeriod(recordRecurrence, startDate, endDate, actualStartDate);

				case Lib.Common.RecordRecurrenceIntervalType.Monthly:
					return GetMonthlyOccurrencesForPeriod(recordRecurrence, startDate, endDate, actualStartDate);

				case Lib.Common.RecordRecurrenceIntervalType.Yearly:
					return GetYearlyOccurrencesForPeriod(recordRecurrence, startDate, endDate, actualStartDate);

				default:
					return new List<DateTime>();
			}
		}

		private static List<DateTime> GetDailyOccurrencesForPeriod(IRecordRecurrence recordRecurrence, DateTime fromDate, DateTime toDate, DateTime actualStartDate)
		{
			var occurrences = new List<DateTime>();

			var currentDate = actualStartDate;

			// The loop below advances before it tests, so the start date is checked here on its
			// own. Under WeekDays it counts only if IsWeekDay accepts it.
			if (currentDate >= fromDate && currentDate <= toDate && (recordRecurrence.DailyOption == Lib.Common.RecordRecurrenceDailyOption.EveryDay || currentDate.IsWeekDay()))
			{
				occurrences.Add(currentDate);
			}

			while (currentDate <= toDate)
			{
				switch (recordRecurrence.DailyOption)
				{
					case Lib.Common.RecordRecurrenceDailyOption.EveryDay:
						// Steps Interval days at a time. For example, a start on the 1st with
						// Interval 3 gives the 1st, 4th, 7th and so on.
						currentDate = currentDate.AddDays(recordRecurrence.Interval);
						break;
					// WeekDays ignores Interval: it moves one day, then keeps moving until
					// IsWeekDay accepts the date.
					case Lib.Common.RecordRecurrenceDailyOption.WeekDays:
						currentDate = currentDate.AddDays(1);
						while (!currentDate.IsWeekDay())
						{
							currentDate = currentDate.AddDays(1);
						}
						break;
				}

				// The last step can overshoot toDate, and this check keeps that date out.
				if (currentDate >= fromDate && currentDate <= toDate)
				{
					occurrences.Add(currentDate);
				}
			}

			return occurrences;
		}

		/// <summary>
		/// Walks day by day and adds each day whose weekday flag is set. When Interval is above 1,
		/// reaching a Monday other than the start jumps ahead (Interval − 1) weeks. For example,
		/// with Interval 2 and a start on Wednesday the 3rd, days 3–7 are scanned, Monday the 8th
		/// jumps to the 15th, days 15–21 are scanned, and the 22nd jumps to the 29th.
		/// </summary>
		private static List<DateTime> GetWeeklyOccurrencesForPeriod(IRecordRecurrence recordRecurrence, DateTime fromDate, DateTime toDate, DateTime actualStartDate)
		{
			var occurrences = new List<DateTime>();

			for (var currentDate = actualStartDate; currentDate <= toDate; currentDate = currentDate.AddDays(1))
			{
				if (recordRecurrence.Interval > 1 && currentDate != actualStartDate && IsStartDayOfWeek(currentDate.DayOfWeek))
				{
					currentDate = currentDate.AddDays((recordRecurrence.Interval - 1) * 7);

					// A jump that lands past toDate ends the walk.
					if (currentDate > toDate)
					{
						break;
					}
				}

				// Days before fromDate are skipped, so the list stays within fromDate..toDate.
				if (currentDate >= actualStartDate && currentDate >= fromDate)
				{
					// Each weekday maps to its own flag on the rule.
					switch (currentDate.DayOfWeek)
					{
						case DayOfWeek.Sunday:
							if (recordRecurrence.IsSunday)
							{
								occurrences.Add(currentDate);
							}
							break;
						case DayOfWeek.Monday:
							if (recordRecurrence.IsMonday)
							{
								occurrences.Add(currentDate);
							}
							break;
						case DayOfWeek.Tuesday:
							if (recordRecurrence.IsTuesday)
							{
								occurrences.Add(currentDate);
							}
							break;
						case DayOfWeek.Wednesday:
							if (recordRecurrence.IsWednesday)
							{
								occurrences.Add(currentDate);
							}
							break;
						case DayOfWeek.Thursday:
							if (recordRecurrence.IsThursday)
							{
								occurrences.Add(currentDate);
							}
							break;
						case DayOfWeek.Friday:
							if (recordRecurrence.IsFriday)
							{
								occurrences.Add(currentDate);
							}
							break;
						case DayOfWeek.Saturday:
							if (recordRecurrence.IsSaturday)
							{
								occurrences.Add(currentDate);
							}
							break;
					}
				}
			}

			return occurrences;
		}

		private static List<DateTime> GetMonthlyOccurrencesForPeriod(IRecordRecurrence recordRecurrence, DateTime fromDate, DateTime toDate, DateTime actualStartDate)
		{
			var occurrences = new List<DateTime>();

			var currentDate = actualStartDate;

			// The first occurrence is found here. The loop below then steps Interval months at a
			// time.
			if (recordRecurrence.MonthlyOption == Lib.Common.RecordRecurrenceMonthlyOption.SpecificDate)
			{
				// When the start day is past DayNumber it moves to next month, e.g. start on the 20th
				// with DayNumber 15; the day is then set to DayNumber, or the month's last day.
				if (currentDate.Day > recordRecurrence.DayNumber)
				{
					currentDate = currentDate.AddMonths(1);
				}

				currentDate = GetSpecificDateInMonth(recordRecurrence, currentDate);
			}
			else
			{
				// Any option other than SpecificDate is treated as relative. The weekday
				// occurrence in the start month is used if it falls on or after the start's date;
				// otherwise the occurrence in the next month is used.
				var startOfMonth = new DateTime(currentDate.Year, currentDate.Month, 1);

				startOfMonth = GetRelativeDateInMonth(recordRecurrence, startOfMonth);

				if (startOfMonth >= currentDate.Date)
				{
					currentDate = startOfMonth;
				}
				else
				{
					// GetRelativeDateInMonth moves any day after the 1st back to the 1st. The
					// DayNumber offset therefore only affects which month is searched.
					currentDate = currentDate.AddMonths(1).StartOfMonth().AddDays(recordRecurrence.DayNumber);
					currentDate = GetRelativeDateInMonth(recordRecurrence, currentDate);
				}
			}

			while (currentDate <= toDate)
			{
				if (currentDate >= fromDate && currentDate <= toDate)
				{
					occurrences.Add(currentDate);
				}

				switch (recordRecurrence.MonthlyOption)
				{
					case Lib.Common.RecordRecurrenceMonthlyOption.SpecificDate:
						// AddMonths clamps to the month's last day, so the day is set back to
						// DayNumber wherever the month allows it.
						currentDate = currentDate.AddMonths(recordRecurrence.Interval);
						currentDate = GetSpecificDateInMonth(recordRecurrence, currentDate);
						break;
					case Lib.Common.RecordRecurrenceMonthlyOption.RelativeDate:
						// The same month-selection step as above, repeated Interval months on.
						currentDate = currentDate.AddMonths(recordRecurrence.Interval).StartOfMonth().AddDays(recordRecurrence.DayNumber);
						currentDate = GetRelativeDateInMonth(recordRecurrence, currentDate);
						break;
				}
			}

			return occurrences;
		}

		private static List<DateTime> GetYearlyOccurrencesForPeriod(IRecordRecurrence recordRecurrence, DateTime fromDate, DateTime toDate, DateTime actualStartDate)
		{
			var occurrences = new List<DateTime>();

			var currentDate = actualStartDate;

			var monthChanged = false;

			// Moves forward to MonthNumber. Starting in October with MonthNumber 3 adds 3 + (12 −
			// 10) = 5 months, giving March of the next year; starting in January adds 2 months.
			// For MonthNumber 1–12, one step reaches the target month, and AddMonths clamps the
			// day to the month's length.
			while (currentDate.Month != recordRecurrence.MonthNumber)
			{
				if (currentDate.Month < recordRecurrence.MonthNumber)
				{
					currentDate = currentDate.AddMonths(recordRecurrence.MonthNumber - currentDate.Month);
				}
				else
				{
					currentDate = currentDate.AddMonths(recordRecurrence.MonthNumber + (12 - currentDate.Month));
				}

				monthChanged = true;
			}

			// A specific date is always set to DayNumber; a relative date is found when the month was moved.
			if (monthChanged || recordRecurrence.AnnualOption == Lib.Common.RecordRecurrenceAnnualOption.SpecificDate)
			{
				switch (recordRecurrence.AnnualOption)
				{
					case Lib.Common.RecordRecurrenceAnnualOption.SpecificDate:
						currentDate = GetSpecificDateInMonth(recordRecurrence, currentDate);
						break;
					case Lib.Common.RecordRecurrenceAnnualOption.RelativeDate:
						currentDate = GetRelativeDateInMonth(recordRecurrence, currentDate);
						break;
				}
			}

			// The first candidate must also not precede the start and must pass
			// DateIsOnYearlyInterval. For example, an unmoved relative-date start counts only if
			// it is itself the required weekday occurrence.
			if (currentDate >= actualStartDate && currentDate >= fromDate && currentDate <= toDate && DateIsOnYearlyInterval(recordRecurrence, currentDate))
			{
				occurrences.Add(currentDate);
			}

			while (currentDate <= toDate)
			{
				// For SpecificDate the day carries over from the previous date. RelativeDate is
				// recomputed because the weekday falls on a different day each year.
				currentDate = currentDate.AddYears(1);

				if (recordRecurrence.AnnualOption == Lib.Common.RecordRecurrenceAnnualOption.RelativeDate)
				{
					currentDate = GetRelativeDateInMonth(recordRecurrence, currentDate);
				}

				if (currentDate >= fromDate && currentDate <= toDate)
				{
					occurrences.Add(currentDate);
				}
			}

			return occurrences;
		}

		/// <summary>
		/// Returns the DayNumber day of the month of the given date, or the month's last day when it is shorter.
		/// </summary>
		private static DateTime GetSpecificDateInMonth(IRecordRecurrence recordRecurrence, DateTime date)
		{
			// Keeps the time of day. For example, DayNumber 31 and April 10th give Math.Min(31,
			// 30) − 10 = 20 days, which lands on April 30th.
			return date.AddDays(Math.Min(recordRecurrence.DayNumber, DateTime.DaysInMonth(date.Year, date.Month)) - date.Day);
		}

		/// <summary>
		/// Resets to the 1st and finds the first SpecificDayOfWeek through
		/// DateTimeHelper.GetNextDayOfWeek. The second, third and fourth occurrences add 1, 2 and 3
		/// weeks, and any other value returns the first.
		/// </summary>
		private static DateTime GetRelativeDateInMonth(IRecordRecurrence recordRecurrence, DateTime date)
		{
			if (date.Day > 1)
			{
				date = new DateTime(date.Year, date.Month, 1);
			}

			date = DateTimeHelper.GetNextDayOfWeek(date, recordRecurrence.SpecificDayOfWeek.DramevioDayOfWeekToDayOfWeek());

			switch (recordRecurrence.RelativeMonthDayOfWeek)
			{
				case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.First:
					return date;
				case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Second:
					return date.AddDays(7);
				case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Third:
					return date.AddDays(14);
				case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Fourth:
					return date.AddDays(21);
				case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Last:
					// Last starts from the fourth occurrence and takes the fifth if it still fits
					// in the month. In a 31-day month, a fourth on the 24th gives 24 + 7 = 31, so
					// the result is the 31st; a fourth on the 25th gives 32, so the result stays
					// the 25th.
					date = date.AddDays(21);
					if (date.Day + 7 > DateTime.DaysInMonth(date.Year, date.Month))
					{
						return date;
					}
					else
					{
						return date.AddDays(7);
					}
			}

			return date;
		}

		/// <summary>
		/// Tests whether a date matches the rule's month and day pattern. It is used only for the
		/// first yearly candidate.
		/// </summary>
		private static bool DateIsOnYearlyInterval(IRecordRecurrence recordRecurrence, DateTime date)
		{
			if (date.Month != recordRecurrence.MonthNumber)
			{
				return false;
			}
			
			switch (recordRecurrence.AnnualOption)
			{
				case Lib.Common.RecordRecurrenceAnnualOption.SpecificDate:
					return date.Day == recordRecurrence.DayNumber;
				
				case Lib.Common.RecordRecurrenceAnnualOption.RelativeDate:
					if (date.DayOfWeek != recordRecurrence.SpecificDayOfWeek.DramevioDayOfWeekToDayOfWeek())
					{
						return false;
					}

					switch (recordRecurrence.RelativeMonthDayOfWeek)
					{
						case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.First:
							// The Nth occurrence of a weekday always lies in days 7N−6..7N, and
							// the last one lies in the final 7 days. In a 30-day month that means
							// day > 23.
							return date.Day <= 7;

						case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Second:
							return date.Day > 7 && date.Day <= 14;

						case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Third:
							return date.Day > 14 && date.Day <= 21;

						case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Fourth:
							return date.Day > 21 && date.Day <= 28;

						case Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek.Last:
							return date.Day > DateTime.DaysInMonth(date.Year, date.Month) - 7;
					}
					break;
			}

			// Annual options other than the two handled, and relative values outside the inner
			// switch, are accepted.
			return true;
		}

		private static bool IsStartDayOfWeek(DayOfWeek dayOfWeek)
		{
			// Monday marks the start of a week for the weekly Interval jump.
			return dayOfWeek == DayOfWeek.Monday;
		}
	}
}
