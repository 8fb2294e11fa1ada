using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordRetentionPolicySelectDto : ICommonDataTransferObject, IRecordRetentionPolicyDto
    {
        int? DocumentId { get; set; }
        string DocumentName { get; set; }
}
}
