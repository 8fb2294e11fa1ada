/*
 * Adds an optional document key and a document name to a retention policy as read back.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordRetentionPolicySelectDto : RecordRetentionPolicyDto, IRecordRetentionPolicySelectDto
    {
        public int? DocumentId { get; set; }

        public string DocumentName { get; set; }
    }
}
