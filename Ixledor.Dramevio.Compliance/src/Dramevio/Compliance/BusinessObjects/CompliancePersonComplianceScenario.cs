using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;


namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary> a business object implementing the ICompliancePersonComplianceScenario interface </summary>
    public class CompliancePersonComplianceScenario : ICompliancePersonComplianceScenario
    {

        /// <summary>
        /// Gets or sets the value of the SourceTableId field.
        /// </summary>
        public DramevioTableId? SourceTableId
        {
            // Nullable here, unlike ComplianceForPerson.SourceTableId.
            // HasReachedComplianceTriggerLevel treats null as not PersonJob.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the JobId field.
        /// </summary>
        public int? JobId
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the OwnerUserId field.
        /// </summary>
        public int? OwnerUserId
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the OwnerUserFirstName field.
        /// </summary>
        public string OwnerUserFirstName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the OwnerUserLastName field.
        /// </summary>
        public string OwnerUserLastName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the ManagingUserId field.
        /// </summary>
        public int? ManagingUserId
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the ManagingUserFirstName field.
        /// </summary>
        public string ManagingUserFirstName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the ManagingUserLastName field.
        /// </summary>
        public string ManagingUserLastName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the JobTitle field.
        /// </summary>
        public string JobTitle
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the InitiatedDateTime field.
        /// </summary>
        public DateTime? InitiatedDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the HighestSubmissionLevel field.
        /// </summary>
        public PersonSubmissionLevelRecordType? HighestSubmissionLevel
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value of the ComplianceTriggerLevel field.
        /// </summary>
        public PersonSubmissionLevelRecordType? ComplianceTriggerLevel
        {
            get;
            set;
        }
        /// <summary>
        ///     Gets a value indicating whether this scenario has reached its compliance trigger level.
        /// </summary>
        public bool HasReachedComplianceTriggerLevel
        {
            get
            {
                // Only PersonJob scenarios can reach the trigger, and both levels must be set. The
                // comparison follows the declared order of PersonSubmissionLevelRecordType, so
                // reordering that enum changes the result. Equal levels count as reached.
                return (this.SourceTableId == DramevioTableId.PersonJob) &&
                       this.ComplianceTriggerLevel.HasValue && 
                       this.HighestSubmissionLevel.HasValue && 
                       this.HighestSubmissionLevel >= this.ComplianceTriggerLevel;
            }
        }
        /// <summary>
        /// Gets the owner users name
        /// </summary>
        public string OwnerUsersName
        {
            // Composed by PersonNameHelper from the two owner name parts.
            get { return PersonNameHelper.FullName(OwnerUserFirstName, OwnerUserLastName); }
        }
    }
}
