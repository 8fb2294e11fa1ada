namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    using System;
    using Ixledor.Dramevio.Lib.Common;

    using Ixledor.Common.BusinessObjects;

    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Compliance;
	using Ixledor.Dramevio.Compliance.DataTransferObjects;
	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Common.Lib.Helpers;
    using Ixledor.Common.Lib.Attributes;
	
	/// <summary>
    /// Represents the ComplianceAssignmentScenario business object class.
    /// </summary>
    public class ComplianceAssignmentScenario : CommonBusinessObject, IComplianceAssignmentScenario
    {
        #region public properties

        /// <summary>
        /// Gets or sets the PersonId.
        /// </summary>
        public int PersonId { get; set; }
        /// <summary>
        /// Gets or sets the AssignedUserId.
        /// </summary>
        public int AssignedUserId { get; set; }
        /// <summary>
        /// Gets or sets the PlacementId.
        /// </summary>
        public int? PlacementId { get; set; }
        /// <summary>
        /// Gets or sets the JobId.
        /// </summary>
        public int? JobId { get; set; }
        /// <summary>
        /// Gets or sets the JobFunctionListItemId.
        /// </summary>
        public int? JobFunctionListItemId { get; set; }
        /// <summary>
        /// Gets or sets the ComplianceRequestId.
        /// </summary>
        public int? ComplianceRequestId { get; set; }
        /// <summary>
        /// Gets or sets the Notes.
        /// </summary>
        public string Notes { get; set; }
        /// <summary>
        /// Gets or sets the CompletedDateTime.
        /// </summary>
        public DateTime? CompletedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the Priority.
        /// </summary>
        public Priority Priority { get; set; }
        /// <summary>
        /// Gets or sets the AssignedUserFirstName.
        /// </summary>
        public string AssignedUserFirstName { get; set; }
        /// <summary>
        /// Gets or sets the AssignedUserLastName.
        /// </summary>
        public string AssignedUserLastName { get; set; }
        /// <summary>
        /// Gets or sets the RequestedUserFirstName.
        /// </summary>
        public string RequestedUserFirstName { get; set; }
        /// <summary>
        /// Gets or sets the RequestedUserLastName.
        /// </summary>
        public string RequestedUserLastName { get; set; }
        /// <summary>
        /// Gets the RequestedUsersName
        /// </summary>
        public string RequestedUsersName => PersonNameHelper.FullName(this.RequestedUserFirstName, this.RequestedUserLastName);
        /// <summary>
        /// Gets or sets the TargetUserId.
        /// </summary>
        public int? TargetUserId { get; set; }
        /// <summary>
        /// Gets or sets the TargetUserFirstName.
        /// </summary>
        public string TargetUserFirstName { get; set; }
        /// <summary>
        /// Gets or sets the TargetUserLastName.
        /// </summary>
        public string TargetUserLastName { get; set; }
        /// <summary>
        /// Gets the TargetUsersName.
        /// </summary>
        public string TargetUsersName => PersonNameHelper.FullName(this.TargetUserFirstName, this.TargetUserLastName);
        /// <summary>
        /// Gets or sets the JobTitle.
        /// </summary>
        public string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the StartDate.
        /// </summary>
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the EndDate.
        /// </summary>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the CompanyId.
        /// </summary>
        public int? CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the CompanyName.
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the RequestedDateTime.
        /// </summary>
        public DateTime? RequestedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the PersonFirstName.
        /// </summary>
        public string PersonFirstName { get; set; }
        /// <summary>
        /// Gets or sets the PersonLastName.
        /// </summary>
        public string PersonLastName { get; set; }
        /// <summary>
        /// Gets the PersonsName.
        /// </summary>
        public string PersonsName => PersonNameHelper.FullName(this.PersonFirstName, this.PersonLastName);
        /// <summary>
        /// Gets the AssignedUserName.
        /// </summary>
        public string AssignedUserName => PersonNameHelper.FullName(this.AssignedUserFirstName, this.AssignedUserLastName);
        /// <summary>
        /// Gets the ScenarioType.
        /// </summary>
        public ComplianceScenarioType ScenarioType
        {
            get
                {
                    // The checks run in a fixed order and the first positive id wins, so one
                    // scenario can hide another. For example, with ComplianceRequestId null, JobId
                    // 5 and CompanyId 3 the result is Placement, not ListOfAttributes. Reordering
                    // these branches changes the type reported for records that carry several ids.
                    // With the lifted nullable comparison, a null id compares false against 0,
                    // just as 0 and negative values do, so all three count as absent.
                    if(this.ComplianceRequestId > 0)
                    {
                        return ComplianceScenarioType.ComplianceRequest;
                    }
                    else if (this.JobId > 0)
                    {
                        // JobId, not PlacementId, selects the Placement scenario. PlacementId is
                        // never consulted when working out the type.
                        return ComplianceScenarioType.Placement;
                    }
                    else if(this.CompanyId > 0)
                    {
                        // A company id only decides the type when there is neither a positive
                        // request id nor a positive job id.
                        return ComplianceScenarioType.ListOfAttributes;
                    }
                    else if (this.JobFunctionListItemId > 0)
                    {
                        // A job function applies only when none of the request, job or company ids
                        // is positive.
                        return ComplianceScenarioType.JobFunction;
                    }
                    else
                    {
                        // This is reached when all four ids are null, zero or negative, for
                        // example on a newly constructed instance.
                        return ComplianceScenarioType.Undefined;
                    }
                }
            }
        

        /// <summary>
        /// Gets or sets the CompanyRecordImagePermissionGroup.
        /// </summary>
        [DataAdaptor(DtoType = typeof (RecordImageDtoConvertible), Prefix = "Company")]
        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Gets or sets the RecordImagePermissionGroups.
        /// </summary>
        [DataAdaptor(DtoType = typeof (RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        /// <summary>
        /// Gets or sets the PersonStatusColour.
        /// </summary>
        public int? PersonStatusColour { get; set; }
        /// <summary>
        /// Gets the Initials.
        /// </summary>
        public string Initials
        {
            get
            {
                // Initials come from the person's own names, not from the assigned, requested or
                // target user's names.
                return PersonNameHelper.Initials(this.PersonFirstName, this.PersonLastName);
            }
        }
        #endregion

        #region constructor.

        /// <summary>
        /// Initializes a new instance of the ComplianceAssignmentScenario class.
        /// </summary>
        public ComplianceAssignmentScenario() : base()
        {
        }


        #endregion
    }
}
