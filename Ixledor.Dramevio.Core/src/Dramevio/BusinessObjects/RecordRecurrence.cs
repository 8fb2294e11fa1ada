/*
 * Holds the stored settings of one recurrence pattern for a record in the table given by TableId,
 * and works nothing out itself. Start and end are kept as separate nullable dates and times, and
 * seven day flags sit beside a single SpecificDayOfWeek.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Fields stay set together; IntervalType and the option values decide which of the day, week and
  /// month fields apply.
  /// </summary>
  public class RecordRecurrence : CommonBusinessObject, IRecordRecurrence
  {
    public int RecordId { get; set; }
    public RecordRecurrenceIntervalType IntervalType { get; set; }
    public RecordRecurrenceDailyOption DailyOption { get; set; }
    public RecordRecurrenceMonthlyOption MonthlyOption { get; set; }
    public RecordRecurrenceRelativeMonthDayOfWeek RelativeMonthDayOfWeek { get; set; }
    public DramevioDayOfWeek SpecificDayOfWeek { get; set; }
    public RecordRecurrenceAnnualOption AnnualOption { get; set; }
    /// <summary>
    /// A plain int with no range check here, so zero or negative values are kept as set.
    /// </summary>
    public int Interval { get; set; }
    /// <summary>
    /// WeekNumber, DayNumber and MonthNumber are bytes, so each holds 0 to 255 with no further
    /// check.
    /// </summary>
    public byte WeekNumber { get; set; }
    public byte DayNumber { get; set; }
    public byte MonthNumber { get; set; }
    public DateTime? StartDate { get; set; }
    public TimeSpan? StartTime { get; set; }
    public DateTime? EndDate { get; set; }
    public TimeSpan? EndTime { get; set; }
    public bool IsMonday { get; set; }
    public bool IsTuesday { get; set; }
    public bool IsWednesday { get; set; }
    public bool IsThursday { get; set; }
    public bool IsFriday { get; set; }
    public bool IsSaturday { get; set; }
    public bool IsSunday { get; set; }
    public DramevioTableId TableId { get; set; }
    /// <summary>
    /// Null means no end count.
    /// </summary>
    public int? EndCount { get; set; }
  }
}
