/*
 * Declares the calendar-entry contract on top of IBaseExtendedEntryItem, adding time, attendee,
 * reminder and recurrence members. IsRecurring, Organizer and RecurrenceState are read-only.
 * Start, End and Duration are each settable on their own, and nothing here says how they are kept
 * consistent.
 */
using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IAppointmentItem : IBaseExtendedEntryItem
    {
        bool AllDayEvent { get; set; }
        OlBusyStatus BusyStatus { get; set; }
        int Duration { get; set; }
        DateTime End { get; set; }
        bool IsRecurring { get; }
        string Location { get; set; }
        OlMeetingStatus MeetingStatus { get; set; }
        string OptionalAttendees { get; set; }
        string Organizer { get; }
        OlRecurrenceState RecurrenceState { get; }
        int ReminderMinutesBeforeStart { get; set; }
        DateTime ReplyTime { get; set; }
        string RequiredAttendees { get; set; }
        DateTime Start { get; set; }

        /// <summary>
        /// ClearRecurrencePattern and GetRecurrencePattern work as a pair. The pattern object has
        /// its own setters and a GetOccurrence lookup.
        /// </summary>
        void ClearRecurrencePattern();
        IAppointmentItem Copy();
        IRecurrencePattern GetRecurrencePattern();
        /// <summary>
        /// Returns an IAppointmentItem rather than void, so the caller receives a wrapper from the
        /// move itself.
        /// </summary>
        IAppointmentItem Move(IFolder destinationFolder);
    }
}
