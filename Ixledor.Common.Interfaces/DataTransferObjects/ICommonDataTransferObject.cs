using System;

namespace Ixledor.Common.Interfaces.DataTransferObjects
{
    public interface ICommonDataTransferObject
    {
        Int32? ApiIntegrationId { get; set; }

        DateTime? CreatedDateTime { get; set; }

        DateTimeOffset? CreatedDateTimeOffset { get; set; }

        String CreatedUserFirstName { get; set; }

        Int32? CreatedUserId { get; set; }

        String CreatedUserLastName { get; set; }

        Int32 Id { get; set; }

        DateTime? ModifiedDateTime { get; set; }

        DateTimeOffset? ModifiedDateTimeOffset { get; set; }

        String ModifiedUserFirstName { get; set; }

        Int32? ModifiedUserId { get; set; }

        String ModifiedUserLastName { get; set; }

        Byte RecordStatus { get; set; }
    }
}
