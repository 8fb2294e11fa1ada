/*
 * Adds display data to a delete request: the requesting and deleting users' names, the reason
 * name, a table and record key to go to, the record's current byte status, and a total record
 * count.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordDeleteRequestSelectDto : RecordDeleteRequestDto, IRecordDeleteRequestSelectDto
    {
        public string RequestedUserFirstName { get; set; }

        public string RequestedUserLastName { get; set; }

        public string DeletedUserFirstName { get; set; }

        public string DeletedUserLastName { get; set; }

        public string ReasonName { get; set; }

        public int GoToTableId { get; set; }

        public int GoToRecordId { get; set; }

        public byte CurrentRecordStatus { get; set; }

        public int TotalRecordCount { get; set; }
    }
}
