using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IComplianceRequest : ICommonBusinessObject
    {
        /// <summary>
        /// Gets or sets the value of the SourceType field.
        /// </summary>
        DramevioTableId SourceTableId { get; set; }
        /// <summary>
        /// Gets or sets the value of the SourceRecordId field.
        /// </summary>
        int SourceRecordId { get; set; }
        /// <summary>
        /// Gets or sets the value of the TargetTableId field.
        /// </summary>
        DramevioTableId TargetTableId { get; set; }
        /// <summary>Gets or sets the value of the TargetRecordId field.</summary>
        int TargetRecordId { get; set; }
        /// <summary>
        /// Gets or sets the value of the RequestedUserId field.
        /// </summary>
        int RequestedUserId { get; set; }
        /// <summary>
        /// Gets or sets the value of the RequiredByDateTime field.
        /// </summary>
        DateTime? RequiredByDateTime { get; set; }
        /// <summary>
        /// Gets or sets the value of the Notes field.
        /// </summary>
        string Notes { get; set; }
        /// <summary>
        /// Gets or sets the value of the Priority field.
        /// </summary>
        Priority Priority { get; set; }
        /// <summary>
        /// Gets or sets the value of the IsCancelled field.
        /// </summary>
        bool IsCancelled { get; set; }
        /// <summary>
        /// Gets or sets the value of the CompletedDateTime field.
        /// </summary>
        DateTime? CompletedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the value of the JobFunctionListItemId field.
        /// </summary>
        int? JobFunctionListItemId { get; set; }
        /// <summary>
        /// Gets or sets the value of the JobId field.
        /// </summary>
        int? JobId { get; set; }
        /// <summary>
        /// Gets or sets the value of the CompanyId field.
        /// </summary>
        int? CompanyId { get; set; }
    }
}
