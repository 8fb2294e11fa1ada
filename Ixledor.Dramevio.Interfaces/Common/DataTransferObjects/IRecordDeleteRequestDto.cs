using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordDeleteRequestDto : ICommonDataTransferObject
    {
            int UserId { get; set; }
        int? DeleteReasonListItemId { get; set; }
        string RequestedMachineName { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        string RecordName { get; set; }
        string RecordDetails { get; set; }
        string Comment { get; set; }
        bool IsDeleted { get; set; }
        int? DeletedByUserId { get; set; }
        string DeletedMachineName { get; set; }
}
}
