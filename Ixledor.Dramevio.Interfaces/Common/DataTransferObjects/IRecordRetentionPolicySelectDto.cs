using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordRetentionPolicySelectDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        byte RetentionPolicy { get; set; }
        byte PolicySource { get; set; }
        DateTime PolicyStartDate { get; set; }
        string Details { get; set; }
        int? DocumentId { get; set; }
        string DocumentName { get; set; }
}
}
