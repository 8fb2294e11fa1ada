/*
 * Attaches a retention policy to a record by table and record keys: byte codes for its source and
 * its policy, a non-nullable start date and free-text details.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordRetentionPolicyDto : CommonDataTransferObject, IRecordRetentionPolicyDto
    {
        public int TableId { get; set; }

        public int RecordId { get; set; }

        public byte PolicySource { get; set; }

        public byte RetentionPolicy { get; set; }

        public DateTime PolicyStartDate { get; set; }

        public string Details { get; set; }
    }
}
