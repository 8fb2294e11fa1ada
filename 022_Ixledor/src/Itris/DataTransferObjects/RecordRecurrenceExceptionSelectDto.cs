namespace Ixledor.Itris.DataTransferObjects
{
    using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Adds no fields; kept so reads have a type of their own.
    /// </summary>
    public class RecordRecurrenceExceptionSelectDto : RecordRecurrenceExceptionDto, IRecordRecurrenceExceptionSelectDto
    {
    }
}
