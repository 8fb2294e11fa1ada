/*
 * Mediator message that reports appointment activity. It holds a fixed source and notification
 * type, plus an optional date, a target table and record id, and a list of appointments. The list
 * is created on first add, and the constructor adds its appointment only when that argument is
 * non-null. So a message built with a null appointment has a null list, not an empty one.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Diary.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Diary;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    /// <summary>
    /// Mediator Message relating to appointments
    /// </summary>
    public class AppointmentMediatorMessage : BaseMediatorMessage
    {
        public AppointmentMediatorMessage(AppointmentMessageSource source, AppointmentNotificationType notificationType, IAppointment appointment)
        {
            MessageSource = source;
            NotificationType = notificationType;
            if (appointment != null)
            {
                AddAppointment(appointment);
            }
        }

        public AppointmentNotificationType NotificationType { get; }

        public AppointmentMessageSource MessageSource { get; }

        public DateTime? Date { get; set; }

        /// <summary>
        /// This stays null until the first AddAppointment call, so readers must check for null
        /// before they enumerate it.
        /// </summary>
        public List<IAppointment> Appointments { get; private set; }

        public DramevioTableId TargetTableId { get; set; }
        public int TargetRecordId { get; set; }

        /// <summary>
        /// Creates the list on first use and then appends. No check is made, so duplicate or null
        /// appointments passed here are stored as given.
        /// </summary>
        public void AddAppointment(IAppointment appointment)
        {
            if (Appointments == null)
            {
                Appointments = new List<IAppointment>();
            }

            Appointments.Add(appointment);
        }

    }
}
