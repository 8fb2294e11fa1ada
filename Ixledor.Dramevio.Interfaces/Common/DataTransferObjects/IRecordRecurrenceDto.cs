using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordRecurrenceDto : ICommonDataTransferObject
    {
            int RecordId { get; set; }
        byte IntervalType { get; set; }
        int Interval { get; set; }
        byte WeekNumber { get; set; }
        byte DayNumber { get; set; }
        byte MonthNumber { get; set; }
        DateTime? StartDate { get; set; }
        TimeSpan? StartTime { get; set; }
        DateTime? EndDate { get; set; }
        TimeSpan? EndTime { get; set; }
        bool IsMonday { get; set; }
        bool IsTuesday { get; set; }
        bool IsWednesday { get; set; }
        bool IsThursday { get; set; }
        bool IsFriday { get; set; }
        bool IsSaturday { get; set; }
        bool IsSunday { get; set; }
        int TableId { get; set; }
        int? EndCount { get; set; }
        byte SpecificDayOfWeek { get; set; }
        byte MonthlyOption { get; set; }
        byte RelativeDayOfWeek { get; set; }
        byte AnnualOption { get; set; }
        byte DailyOption { get; set; }
}
}
