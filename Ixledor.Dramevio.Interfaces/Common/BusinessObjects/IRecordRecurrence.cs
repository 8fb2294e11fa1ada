using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Accounting;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordRecurrence : ICommonBusinessObject
    {
            RecordRecurrenceIntervalType IntervalType { get; set; }
        bool IsMonday { get; set; }
        bool IsTuesday { get; set; }
        bool IsWednesday { get; set; }
        bool IsThursday { get; set; }
        bool IsFriday { get; set; }
        byte MonthNumber { get; set; }
        byte WeekNumber { get; set; }
        byte DayNumber { get; set; }
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Null means no end count.
        /// </summary>
        int? EndCount { get; set; }
        int Interval { get; set; }
        int RecordId { get; set; }
        DateTime? StartDate { get; set; }
        TimeSpan? StartTime { get; set; }
        TimeSpan? EndTime { get; set; }
        bool IsSaturday { get; set; }
        bool IsSunday { get; set; }
        DramevioTableId TableId { get; set; }
        DramevioDayOfWeek SpecificDayOfWeek { get; set; }
        RecordRecurrenceMonthlyOption MonthlyOption { get; set; }
        RecordRecurrenceRelativeMonthDayOfWeek RelativeMonthDayOfWeek { get; set; }
        RecordRecurrenceAnnualOption AnnualOption { get; set; }
        RecordRecurrenceDailyOption DailyOption { get; set; }
}
}
