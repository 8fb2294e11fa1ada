using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IComplianceRequestSelectDto : ICommonDataTransferObject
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
        /// <summary>
        /// CompletedDateTime is null while the request is still open.
        /// </summary>
        DateTime? CompletedDateTime { get; set; }
        string Notes { get; set; }
        int? AssignedUserId { get; set; }
        DateTime? AssignedDateTime { get; set; }
        byte Priority { get; set; }
        int? JobFunctionListItemId { get; set; }
        string JobFunctionName { get; set; }
        string RecordName { get; set; }
        string RequestedUserFirstName { get; set; }
        string RequestedUserLastName { get; set; }
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        /// <summary>
        /// WorkType is a nullable byte code and is not mapped to an enum here.
        /// </summary>
        byte? WorkType { get; set; }
        int? PlacementId { get; set; }
        int? JobId { get; set; }
        string JobTitle { get; set; }
        DateTime? JobStartDate { get; set; }
        DateTime? JobEndDate { get; set; }
        /// <summary>
        /// The Image fields describe the person's image document and the CompanyImage fields
        /// describe the company's. The two sets are independent, and either set may be entirely
        /// null.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        DateTime? CompanyImageDateTime { get; set; }
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        /// <summary>
        /// Both group links are nullable, so a request may name neither of them.
        /// </summary>
        int? GlobalComplianceGroupId { get; set; }
        bool IsCancelled { get; set; }
    }
}
