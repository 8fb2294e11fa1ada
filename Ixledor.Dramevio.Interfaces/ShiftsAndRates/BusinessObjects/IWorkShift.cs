using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IWorkShift : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        string Name { get; set; }
        TimeSpan StartTime { get; set; }
        TimeSpan EndTime { get; set; }
        bool IsMonday { get; set; }
        bool IsTuesday { get; set; }
        bool IsWednesday { get; set; }
        bool IsThursday { get; set; }
        bool IsFriday { get; set; }
        bool IsSaturday { get; set; }
        bool IsSunday { get; set; }

        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        /// <summary>
        /// A shift that ends the day after it starts.
        /// </summary>
        bool IsOvernight { get; }
        bool OccursOnDate(DateTime date);
        bool IsWorkingOnDayOfWeekNext(DayOfWeek dayOfWeek);
    }
}
