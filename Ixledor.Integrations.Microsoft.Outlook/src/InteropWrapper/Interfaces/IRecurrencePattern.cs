/*
 * Settable description of how an appointment repeats. GetOccurrence returns the instance that
 * starts at a given time.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IRecurrencePattern : IBaseObject
    {
        int DayOfMonth { get; set; }
        /// <summary>
        /// OlDaysOfWeek is used here as a mask, so it can carry several days at once.
        /// </summary>
        OlDaysOfWeek DayOfWeekMask { get; set; }
        int Duration { get; set; }
        DateTime EndTime { get; set; }
        int Instance { get; set; }
        int Interval { get; set; }
        int MonthOfYear { get; set; }
        /// <summary>
        /// NoEndDate, Occurrences and PatternEndDate are separate settable members, and the
        /// interface does not say which one wins.
        /// </summary>
        bool NoEndDate { get; set; }
        int Occurrences { get; set; }
        DateTime PatternEndDate { get; set; }
        DateTime PatternStartDate { get; set; }
        OlRecurrenceType RecurrenceType { get; set; }
        bool Regenerate { get; set; }
        DateTime StartTime { get; set; }

        /// <summary>
        /// Returns an IAppointmentItem for the occurrence at startDate.
        /// </summary>
        IAppointmentItem GetOccurrence(DateTime startDate);
    }
}
