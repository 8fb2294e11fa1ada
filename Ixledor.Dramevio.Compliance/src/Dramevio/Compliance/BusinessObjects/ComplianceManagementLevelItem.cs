using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary>
    /// Represents a person's compliance item for a certian record.
    /// </summary>
    public class ComplianceManagementLevelItem
    {
        /// <summary>
        /// Gets or sets whether or not a person submission has progressed past
        /// person submissions.
        /// </summary>
        public bool IsProgressed = false;

        /// <summary>
        /// IsProgressed and IsHighestLevelCurrent in this class are public fields rather than
        /// properties, so code that reads only properties skips them.
        /// </summary>
        public DramevioTableId TableId { get; set; }

        /// <summary>
        /// Gets or sets the person job record Id.
        /// </summary>
        public int? PersonSubmissionId { get; set; }
        
        /// <summary>
        /// Gets or sets the first name of the person.
        /// </summary>
        public string FirstName { get; set; }
        
        /// <summary>
        /// Gets or sets the last name of the person.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the creation date time of the record.
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }

        public int PersonId { get; set; }

        public int JobId { get; set; }

        public int? PlacementId { get; set; }

        public PersonSubmissionLevelRecordType RecordType { get; set; }

        public bool IsActive { get; set; }

        public int? EntityNumber { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }
  
        /// <summary>
        /// StartDate is required while EndDate is nullable, so a record may have no end date.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string JobTitle { get; set; }
        
        public string ContactFirstName { get; set; }
        
        public string ContactLastName { get; set; }
        
        public string WorkingForContactFirstName { get; set; }
        
        public string WorkingForContactLastName { get; set; }
        
        public WorkType WorkType { get; set; }

        public BusinessSector BusinessSector { get; set; }
        
        public string OwnerFirstName { get; set; }
        
        public string OwnerLastName { get; set; }

        public string JobFunctionName { get; set; }

        public WorkCapacity WorkCapacity { get; set; }

        public decimal? Probability { get; set; }

        public string IndustryName { get; set; }

        public string BusinessTypeName { get; set; }

        public BusinessTermsStatus? TermsStatus { get; set; }

        public DateTime? TermsDateTime { get; set; }
        /// <summary>
        ///     Gets or sets the name of the terms status.
        /// </summary>
        public string TermsStatusName { get; set; }

        public string PersonsName
        {
            // All four name properties are composed by PersonNameHelper, which decides how a
            // missing first or last name is shown.
            get { return PersonNameHelper.FullName(FirstName, LastName); }
        }
        
        public string OwnersName
        {
            get { return PersonNameHelper.FullName(OwnerFirstName, OwnerLastName); }
        }

        public string MainContactName
        {
            get { return PersonNameHelper.FullName(ContactFirstName, ContactLastName); }
        }

        public string WorkingForContactName
        {
            get { return PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName); }
        }

        public bool IsCompliant { get; set; }
        
        public RecordImagePermissionGroup PersonRecordImagePermissionGroup { get; set; }
        
        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Gets if the entity is an additional entity.
        /// </summary>
        public bool IsEntityAdditional
        {
            // A null EntityNumber compares false, and so does 1. Only 2 or more counts as
            // additional.
            get { return this.EntityNumber > 1; }
        }
        /// <summary>
        ///     Gets or sets the AssociatedRecordId
        ///     This will be null except the job status record type has the
        ///     SubmissionLevel = true and the PersonSubmissionLevelRecordType = StageChange
        ///     - Associated record id = new status history item
        /// </summary>
        public int? AssociatedRecordId { get; set; }

        /// <summary>
        /// Gets or sets the StatusMenuListItemName
        /// </summary>
        public string StatusName{ get; set; }

        /// <summary>
        /// Gets or sets a value showing if this Send history item is a draft or not.
        /// </summary>
        public bool IsDraft { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the current posting status of a job person
        /// submission.
        /// </summary>
        public SubmissionPostingStatus? SendStatus { get; set; }
        /// <summary>
        /// Gets whether or not the Status has been superseded by another status. Always returns false for the
        /// Compliance manager and overrides its usage in the Applicant manager.
        /// </summary>
        public bool HasBeenSuperseded
        {
            // Constant, so code reading this object always sees the status as not superseded.
            get { return false; }
        }

        public PersonSubmissionLevelRecordType CurrentPersonSubmissionLevelType
        {
            get
            {
                // Both this and ThisSubmissionLevel return RecordType, so the two levels never
                // differ on this object.
                return this.RecordType;
            }
        }
        /// <summary>
        ///     Gets the this submission level.
        /// </summary>
        public PersonSubmissionLevelRecordType ThisSubmissionLevel
        {
            get
            {
                return this.RecordType;
            }
        }

        public bool IsAssociatedJobOpen { get; set; }

        /// <summary>
        /// Gets or sets the associations charge type.
        /// </summary>
        public ComplianceChargeType ChargeType { get; set; }

        /// <summary>
        /// Gets the status type of the compliance item relative to what is currently in the
        /// compliance person data and what type of item this is.
        /// </summary>
        public ComplianceItemStatusType StatusType
        {
            get
            {
                // Checked before IsDraft, so an item whose SendStatus is New or LinkOut reports
                // Sending even when it is also a draft. A null SendStatus matches neither value
                // and falls through.
                if (
                    (this.SendStatus == SubmissionPostingStatus.New) ||
                    (this.SendStatus == SubmissionPostingStatus.LinkOut))
                {
                    return ComplianceItemStatusType.Sending;
                }

                if (this.IsDraft)
                    return ComplianceItemStatusType.Draft;

                // Every other posting status that is not a draft reports Status.
                return ComplianceItemStatusType.Status;
            }
        }

        /// <summary>
        ///     Gets or sets the variable to determine if the item is actually high.
        ///     Required to cater for sorting async for current level status
        /// </summary>
        public bool IsHighestLevelCurrent = true;
    }
}
