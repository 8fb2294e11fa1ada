using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IComplianceRequestDto : ICommonDataTransferObject
    {
        int SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        int TargetTableId { get; set; }
        int TargetRecordId { get; set; }
        int RequestedUserId { get; set; }
        /// <summary>
        /// Null means no deadline.
        /// </summary>
        DateTime? RequiredByDateTime { get; set; }
        string Notes { get; set; }
        byte Priority { get; set; }
        bool IsCancelled { get; set; }
        /// <summary>
        /// Both group links are nullable, so a request may name neither of them.
        /// </summary>
        int? GlobalComplianceGroupId { get; set; }
        int? JobFunctionListItemId { get; set; }
    }
}
