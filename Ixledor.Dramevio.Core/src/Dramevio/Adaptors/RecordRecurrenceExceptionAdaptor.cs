/*
 * Copies a recurrence exception, which is a recurrence id with a start and end date, between
 * select row, DTO and business object. Every direction copies the fields one for one with no
 * conversion.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class RecordRecurrenceExceptionAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IRecordRecurrenceException, IRecordRecurrenceExceptionSelectDto, IRecordRecurrenceExceptionDto>
    {
        /// <summary>
        /// The dates are taken as stored, with no check that EndDate falls after StartDate, and a
        /// null item throws.
        /// </summary>
        public override IRecordRecurrenceException CreateBusinessObject(IRecordRecurrenceExceptionSelectDto item)
        {
            return new Ixledor.Dramevio.BusinessObjects.RecordRecurrenceException
            {
                RecordRecurrenceId = item.RecordRecurrenceId,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        /// <summary>
        /// Uses the same three fields as the select-row path, so an object built from a DTO matches
        /// one read from storage.
        /// </summary>
        public override IRecordRecurrenceException CreateBusinessObjectFromDto(IRecordRecurrenceExceptionDto item)
        {
            return new Ixledor.Dramevio.BusinessObjects.RecordRecurrenceException
            {
                RecordRecurrenceId = item.RecordRecurrenceId,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }

        /// <summary>
        /// No null check here, so a null item throws on the first member access.
        /// </summary>
        public override IRecordRecurrenceExceptionDto CreateDataTransferObject(IRecordRecurrenceException item)
        {
            // The DTO carries the same three fields, so converting back and forth loses nothing.
            return new Ixledor.Dramevio.DataTransferObjects.RecordRecurrenceExceptionDto
            {
                RecordRecurrenceId = item.RecordRecurrenceId,
                StartDate = item.StartDate,
                EndDate = item.EndDate
            };
        }
    }
}
