/*
 * Holds one row of a person's compliance scenario: source and job ids, owner and managing user
 * names, job title, initiation time and submission and trigger levels, all plain settable
 * properties with no logic.
 */
using System;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
    public class CompliancePersonComplianceScenarioSelectDto : ICompliancePersonComplianceScenarioSelectDto
    {
        public int? SourceTableId
        {
            get;
            set;
        }

        public int? JobId
        {
            get;
            set;
        }

        public int? OwnerUserId { get; set; }

        public string OwnerUserFirstName { get; set; }

        public string OwnerUserLastName { get; set; }

        public int? ManagingUserId { get; set; }

        public string ManagingUserFirstName { get; set; }

        public string ManagingUserLastName { get; set; }

        public string JobTitle { get; set; }

        public DateTime? InitiatedDateTime { get; set; }

        /// <summary>
        /// Non-nullable, so an unset instance reads 0, unlike ComplianceTriggerLevel, which can be
        /// null.
        /// </summary>
        public byte HighestSubmissionLevel { get; set; }

        public byte? ComplianceTriggerLevel { get; set; }
    }
}
