using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ICompliancePersonComplianceScenarioSelectDto
    {
        int? SourceTableId { get; set; }
        int? JobId { get; set; }
        int? OwnerUserId { get; set; }
        string OwnerUserFirstName { get; set; }
        string OwnerUserLastName { get; set; }
        int? ManagingUserId { get; set; }
        string ManagingUserFirstName { get; set; }
        string ManagingUserLastName { get; set; }
        string JobTitle { get; set; }
        DateTime? InitiatedDateTime { get; set; }
        /// <summary>
        /// Not nullable, unlike ComplianceTriggerLevel, so a missing value reads as zero rather
        /// than null.
        /// </summary>
        byte HighestSubmissionLevel { get; set; }
        byte? ComplianceTriggerLevel { get; set; }
    }
}
