using System;

namespace Ixledor.Common.Interfaces.DataTransferObjects
{
    /// <summary>
    /// The columns every record's data transfer object carries: its id, status and audit fields.
    /// </summary>
    public interface ICommonDataTransferObject
    {
        Int32 Id { get; set; }
        Int32? CreatedUserId { get; set; }
        Int32? ApiIntegrationId { get; set; }
        DateTime? CreatedDateTime { get; set; }
        DateTimeOffset? CreatedDateTimeOffset { get; set; }
        Int32? ModifiedUserId { get; set; }
        DateTime? ModifiedDateTime { get; set; }
        DateTimeOffset? ModifiedDateTimeOffset { get; set; }
        Byte RecordStatus { get; set; }

        String CreatedUserFirstName { get; set; }
        String CreatedUserLastName { get; set; }
        String ModifiedUserFirstName { get; set; }
        String ModifiedUserLastName { get; set; }
    }
}
