/*
 * Event data carrying the wrapped appointment item that a reminder event refers to. It is
 * read-only and created only inside this assembly.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args
{
    public class ReminderEventArgs : EventArgs
    {
        internal ReminderEventArgs(IAppointmentItem appointmentItem)
        {
            this.AppointmentItem = appointmentItem;
        }

        public IAppointmentItem AppointmentItem { get; }
    }
}
