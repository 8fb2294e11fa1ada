/*
 * Describes how a record, given by table and record keys, repeats. It holds byte codes for the
 * interval type and the daily, monthly and annual options, an interval count, week, day and month
 * numbers, relative and specific weekdays, an optional start and end date and time, and seven
 * weekday flags.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordRecurrenceDto : CommonDataTransferObject, IRecordRecurrenceDto
    {
        public int RecordId { get; set; }

        public byte IntervalType { get; set; }

        public byte DailyOption { get; set; }

        public byte MonthlyOption { get; set; }

        public byte RelativeDayOfWeek { get; set; }

        public byte SpecificDayOfWeek { get; set; }

        public byte AnnualOption { get; set; }

        public int Interval { get; set; }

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

        public int TableId { get; set; }

        /// <summary>
        /// EndCount and EndDate are both nullable, so either bound, both or neither can be set.
        /// </summary>
        public int? EndCount { get; set; }
    }
}
