/*
 * Marks a date range of a recurrence, found by its key, as an exception; both dates are
 * non-nullable and default to DateTime.MinValue when unset.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordRecurrenceExceptionDto : CommonDataTransferObject, IRecordRecurrenceExceptionDto
    {
        public int RecordRecurrenceId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
