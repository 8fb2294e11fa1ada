using System;
using System.Collections.Generic;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// An appointment read from or saved to the Outlook calendar.
    /// </summary>
    public interface IOutlookAppointment : IBaseOutlookObject
    {
        IAppointmentItem AppointmentItem { get; set; }
        bool Display { get; set; }
        DateTime EndDateTime { get; set; }
        bool IsAllDayEvent { get; set; }
        string Location { get; set; }
        string Notes { get; set; }
        IList<IOutlookRecipient> Recipients { get; set; }
        DateTime StartDateTime { get; set; }
    }
}
