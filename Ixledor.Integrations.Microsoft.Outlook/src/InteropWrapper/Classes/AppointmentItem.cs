/*
 * Wraps an appointment object passed in at construction and exposes it through IAppointmentItem,
 * forwarding every property read and write straight to the wrapped object held by the base class.
 * Enum-typed properties are cast to and from the integers the wrapped object stores. Copy,
 * GetRecurrencePattern and Move wrap the object the underlying call returns in a new wrapper that
 * shares this item's Application, or return null when that call returns null.
 */
#region using

using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class AppointmentItem : BaseExtendedEntryItem, IAppointmentItem
    {
        #region constructor

        #region using

        #endregion

        /// <summary>
        /// Internal, so only code in this assembly creates these wrappers; both arguments go
        /// unchanged to the base class.
        /// </summary>
        internal AppointmentItem(object comObject, IApplication application) :
            base(comObject, application)
        {
        }

        #endregion

        #region IAppointmentItem members

        #region using

        #endregion

        public bool AllDayEvent
        {
            get { return ComObject.AllDayEvent; }
            set { ComObject.AllDayEvent = value; }
        }

        public OlBusyStatus BusyStatus
        {
            // A plain cast, so an integer with no named OlBusyStatus member comes back as an
            // unnamed enum value instead of failing; the setter casts back the same way.
            get { return (OlBusyStatus) ComObject.BusyStatus; }
            set { ComObject.BusyStatus = (int) value; }
        }

        public int Duration
        {
            get { return ComObject.Duration; }
            set { ComObject.Duration = value; }
        }

        public DateTime End
        {
            get { return ComObject.End; }
            set { ComObject.End = value; }
        }

        public bool IsRecurring
        {
            get { return ComObject.IsRecurring; }
        }

        public string Location
        {
            get { return ComObject.Location; }
            set { ComObject.Location = value; }
        }

        public OlMeetingStatus MeetingStatus
        {
            get { return (OlMeetingStatus) ComObject.MeetingStatus; }
            set { ComObject.MeetingStatus = (int) value; }
        }

        public string OptionalAttendees
        {
            get { return ComObject.OptionalAttendees; }
            set { ComObject.OptionalAttendees = value; }
        }

        public string Organizer
        {
            get { return ComObject.Organizer; }
        }

        public OlRecurrenceState RecurrenceState
        {
            get { return (OlRecurrenceState) ComObject.RecurrenceState; }
        }

        public int ReminderMinutesBeforeStart
        {
            get { return ComObject.ReminderMinutesBeforeStart; }
            set { ComObject.ReminderMinutesBeforeStart = value; }
        }

        public DateTime ReplyTime
        {
            get { return ComObject.ReplyTime; }
            set { ComObject.ReplyTime = value; }
        }

        public string RequiredAttendees
        {
            get { return ComObject.RequiredAttendees; }
            set { ComObject.RequiredAttendees = value; }
        }

        public DateTime Start
        {
            get { return ComObject.Start; }
            set { ComObject.Start = value; }
        }

        public void ClearRecurrencePattern()
        {
            ComObject.ClearRecurrencePattern();
        }

        public IAppointmentItem Copy()
        {
            #region using

            #endregion

            var appointmentItem = ComObject.Copy();
            // A null result is passed on as null rather than wrapped, so callers must check for
            // it.
            if (appointmentItem == null)
                return null;
            return new AppointmentItem(appointmentItem, Application);
        }

        public IRecurrencePattern GetRecurrencePattern()
        {
            #region using

            #endregion

            var recurrencePattern = ComObject.GetRecurrencePattern();
            if (recurrencePattern == null)
                return null;
            // The pattern wrapper gets this item's Application, keeping related wrappers tied to
            // one application.
            return new RecurrencePattern(recurrencePattern, Application);
        }

        public IAppointmentItem Move(IFolder destinationFolder)
        {
            #region using

            #endregion

            // The interface is cast to the concrete Folder to reach its ComObject, so an IFolder
            // of any other class throws InvalidCastException and a null folder throws
            // NullReferenceException.
            var movedAppointmentItem = ComObject.Move(((Folder) destinationFolder).ComObject);
            if (movedAppointmentItem == null)
                return null;
            // The new wrapper holds the object the move returned; this instance keeps the object
            // it was created with.
            return new AppointmentItem(movedAppointmentItem, Application);
        }

        #endregion
    }
}
