using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordRetentionPolicyDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        byte RetentionPolicy { get; set; }
        byte PolicySource { get; set; }
        DateTime PolicyStartDate { get; set; }
        string Details { get; set; }
}
}
