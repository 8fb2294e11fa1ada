using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IComplianceAssignmentScenarioSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Person being assessed; required, unlike the optional placement, job and request links.
        /// </summary>
        int PersonId { get; set; }
        int AssignedUserId { get; set; }
        /// <summary>
        /// Null when the scenario is not tied to a placement.
        /// </summary>
        int? PlacementId { get; set; }
        int? JobId { get; set; }
        int? JobFunctionListItemId { get; set; }
        int? ComplianceRequestId { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Null while the scenario is still open.
        /// </summary>
        DateTime? CompletedDateTime { get; set; }
        /// <summary>
        /// A byte field, so valid values run from 0 to 255.
        /// </summary>
        byte Priority { get; set; }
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
