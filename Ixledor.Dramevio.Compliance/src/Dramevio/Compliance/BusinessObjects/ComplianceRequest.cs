using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary> a business object implementing the IComplianceRequest interface </summary>
    public class ComplianceRequest: CommonBusinessObject, IComplianceRequest
    {
        /// <summary>
        /// Gets or sets the value of the SourceType field.
        /// </summary>
        public DramevioTableId SourceTableId
        {
            // SourceTableId pairs with SourceRecordId, and TargetTableId with TargetRecordId.
            // Neither record id identifies a record without its table.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the SourceRecordId field.
        /// </summary>
        public int SourceRecordId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the TargetTableId field.
        /// </summary>
        public DramevioTableId TargetTableId
        {
            get;
            set;
        }

        /// <summary>Gets or sets the value of the TargetRecordId field.</summary>
        public int TargetRecordId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RequestedUserId field.
        /// </summary>
        public int RequestedUserId
        {
            // RequestedUserId is required while AssignedUserId and AssignedDateTime are nullable,
            // so a request can exist with no one assigned.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RequiredByDateTime field.
        /// </summary>
        public DateTime? RequiredByDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the CompletedDateTime field.
        /// </summary>
        public DateTime? CompletedDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the JobFunctionListItemId field.
        /// </summary>
        public int? JobFunctionListItemId
        {
            // The id and JobFunctionName are stored separately, so changing one does not update
            // the other.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the JobFunctionName field.
        /// </summary>
        public string JobFunctionName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the Notes field.
        /// </summary>
        public string Notes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the AssignedUserId field.
        /// </summary>
        public int? AssignedUserId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the AssignedDateTime field.
        /// </summary>
        public DateTime? AssignedDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the Priority field.
        /// </summary>
        public Priority Priority
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the PersonId field.
        /// </summary>
        public int PersonId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RecordName field.
        /// </summary>
        public string RecordName
        {
            // A stored value, independent of TargetTypeRecordName, which is derived from
            // TargetTableId on each read.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RequestedUserFirstName field.
        /// </summary>
        public string RequestedUserFirstName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RequestedUserLastName field.
        /// </summary>
        public string RequestedUserLastName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the AssignedUserFirstName field.
        /// </summary>
        public string AssignedUserFirstName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the AssignedUserLastName field.
        /// </summary>
        public string AssignedUserLastName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the CompanyId field.
        /// </summary>
        public int? CompanyId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the CompanyName field.
        /// </summary>
        public string CompanyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the PlacementId field.
        /// </summary>
        public int? PlacementId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the JobId field.
        /// </summary>
        public int? JobId
        {
            // JobId, PlacementId and CompanyId are nullable, so the job and company fields on a
            // request may all be empty.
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
        /// Gets or sets the value of the JobStartDate field.
        /// </summary>
        public DateTime? JobStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the JobEndDate field.
        /// </summary>
        public DateTime? JobEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the WorkType field.
        /// </summary>
        public WorkType? WorkType
        {
            // Nullable, while JobFunctionWorkType below is not and holds the enum's zero value
            // when unset.
            get;
            set;
        }

        /// <summary>
        /// Gets the requested users name
        /// </summary>
        public string RequestedUserFullName
        {
            // Both full names come from PersonNameHelper, which decides how missing name parts are
            // shown.
            get { return PersonNameHelper.FullName(RequestedUserFirstName, RequestedUserLastName); }
        }
        /// <summary>
        /// Gets the assigned users name
        /// </summary>
        public string AssignedUserFullName
        {
            get { return PersonNameHelper.FullName(AssignedUserFirstName, AssignedUserLastName); }
        }
        /// <summary>
        /// Gets the name of the compliance targeted record
        /// </summary>
        public string TargetTypeRecordName
        {
            get
            {
                // Person targets yield an empty string, and PersonsName gives the person instead.
                // Company and Job return the stored name, which is null if never set. Any other
                // table also gives an empty string.
                switch (this.TargetTableId)
                {
                    case DramevioTableId.Person:
                        return string.Empty;
                    case DramevioTableId.Company :
                        return this.CompanyName;
                    case DramevioTableId.Job:
                        return this.JobTitle;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the at value of the first name of the person this request relates to.
        /// </summary>
        public string PersonFirstName { get; set; }
        /// <summary>
        ///     Gets or sets the at value of the last name of the person this request relates to.
        /// </summary>
        public string PersonLastName { get; set; }
        /// <summary>
        ///     Gets the name of the person this request relates to.
        /// </summary>
        public string PersonsName
        {
            get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); }
        }
        /// <summary>
        /// Gets or sets the Compliance request's record image permission group
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Gets or sets the Compliance request's company record image permission group
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible), Prefix = "Company")]
        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }

        /// <summary>
        ///     Gets or sets the global compliance group identifier.
        /// </summary>
        public int? GlobalComplianceGroupId { get; set; }

        /// <summary>
        /// Gets or sets the value of the JobFunctionWorkType field.
        /// </summary>
        public WorkType JobFunctionWorkType { get; set; }

        /// <summary>
        /// Gets or sets the value of the IsCancelled field.
        /// </summary>
        public bool IsCancelled { get; set; }
    }
}
