/*
 * Carries an Outlook appointment's start and end times, all-day flag, location, notes, recipients
 * and a display flag on top of the shared item properties, plus the interop appointment item it
 * may be tied to.
 */
using System;
using System.Collections.Generic;

using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    public class OutlookAppointment : BaseOutlookObject, IOutlookAppointment
    {
        public bool Display { get; set; }

        public DateTime EndDateTime { get; set; }

        public bool IsAllDayEvent { get; set; }

        public string Location { get; set; }

        public string Notes { get; set; }

        public IList<IOutlookRecipient> Recipients { get; set; }

        public DateTime StartDateTime { get; set; }

        public IAppointmentItem AppointmentItem { get; set; }
    }
}
