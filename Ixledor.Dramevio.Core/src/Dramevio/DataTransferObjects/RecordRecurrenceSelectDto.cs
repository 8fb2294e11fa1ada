/*
 * Adds only the IRecordRecurrenceSelectDto interface to RecordRecurrenceDto, with no members.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordRecurrenceSelectDto : RecordRecurrenceDto, IRecordRecurrenceSelectDto
    {
    }
}
