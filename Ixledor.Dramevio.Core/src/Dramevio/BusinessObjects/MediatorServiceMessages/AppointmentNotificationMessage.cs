/*
 * Mediator message that wraps a single appointment together with the business-object event that
 * happened to it, plus an optional table and record id.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Diary.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    /// <summary>
    /// Mediator Message relating to appointments
    /// </summary>
    public class AppointmentNotificationMessage : BaseMediatorMessage
    {
        public AppointmentNotificationMessage(IAppointment appointment, BusinessObjectEvent actionType)
        {
            Appointment = appointment;
            ActionType = actionType;
        }

        public IAppointment Appointment { get; }

	    public DramevioTableId TableId { get; set; }

	    public int RecordId { get; set; }

		public BusinessObjectEvent ActionType { get; }

		/// <summary>
		/// True only for Deleted, Merged and PendingDeletion; every other event gives false. For
		/// example, a message built with BusinessObjectEvent.Merged reports true.
		/// </summary>
		public bool IsForRemoval => ActionType == BusinessObjectEvent.Deleted || ActionType == BusinessObjectEvent.Merged || ActionType == BusinessObjectEvent.PendingDeletion;
	}
}
