using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IComplianceAssignmentScenarioSelectDto : IComplianceAssignmentScenarioDto
    {
        /// <summary>
        /// The select form adds display names and image data to the base scenario fields, for use
        /// in lists.
        /// </summary>
        string AssignedUserFirstName { get; set; }
        string AssignedUserLastName { get; set; }
        string RequestedUserFirstName { get; set; }
        string RequestedUserLastName { get; set; }
        string JobTitle { get; set; }
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        DateTime? RequestedDateTime { get; set; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// The image fields describe the person's picture document; all of them are null when there
        /// is no picture.
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        DateTime? CompanyImageDateTime { get; set; }
        /// <summary>
        /// The same set of picture fields, taken from the company record instead of the person.
        /// </summary>
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        int? TargetUserId { get; set; }
        string TargetUserFirstName { get; set; }
        string TargetUserLastName { get; set; }
        /// <summary>
        /// Dates of the linked target; null when there is no target or it has no dates.
        /// </summary>
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
    }
}
