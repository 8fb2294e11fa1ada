using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IComplianceForPersonSelectDto
    {
        /// <summary>
        /// The result is stored as an int, not as a compliance status enum.
        /// </summary>
        int ComplianceResult { get; set; }
        int MaxCompliantLevel { get; set; }
        int PersonId { get; set; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        /// <summary>
        /// Stored as a raw int, not a typed table id.
        /// </summary>
        int SourceTableId { get; set; }
        int? ComplianceRequestId { get; set; }
        int? JobId { get; set; }
        /// <summary>
        /// The level reached for this person, which can be compared against MaxCompliantLevel.
        /// </summary>
        int? SubmissionLevel { get; set; }
        int? TargetUserId { get; set; }
        DateTime? TargetStartDate { get; set; }
        DateTime? TargetEndDate { get; set; }
        int? CompanyId { get; set; }
        int? PlacementId { get; set; }
        string TargetUserFirstName { get; set; }
        string TargetUserLastName { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
        int? JobFunctionListItemId { get; set; }
    }
}
