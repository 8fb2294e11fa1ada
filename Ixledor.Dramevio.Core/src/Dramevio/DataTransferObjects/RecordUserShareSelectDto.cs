/*
 * Adds a person key and first and last names to a share as read back.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class RecordUserShareSelectDto : RecordUserShareDto, IRecordUserShareSelectDto
    {
        public int PersonId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
