#region Imports

using System.Collections.Generic;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class defines the operations for a person's submission to an dramevio Job.
    /// </summary>
    public class PersonSubmission : PersonSubmissionShared, IPersonSubmission
    {
        #region Accessors (Public)

        /// <summary>
        /// Stores the CV Marketing Event Id.
        /// </summary>
        public int? CvMarketingEventId { get; set; }

        /// <summary>
        /// Gets or sets the record type.
        /// </summary>
        public PersonSubmissionLevelRecordType RecordType { get; set; }

        /// <summary>
        /// Gets or sets the original record type.
        /// </summary>
        public PersonSubmissionLevelRecordType OriginalRecordType { get; set; }

        /// <summary>
        /// The method of posting this submission.
        /// </summary>
        public PersonSubmissionLevelMethod Method { get; set; }

        /// <summary>
        /// Gets or sets the company contact's job title.
        /// </summary>
        public string CompanyContactJobTitle { get; set; }

        /// <summary>
        /// Gets or sets a value to determine if the person has responded (taken some action) to their submission.
        /// </summary>
        public bool HasResponded { get; set; }

        /// <summary>
        /// Gets or sets the count of Actual JobOffers
        /// </summary>
        public int JobOfferCount { get; set; }

        /// <summary>
        /// Gets or sets the count of Actual Interviews
        /// </summary>
        public int InterviewCount { get; set; }

        /// <summary>
        /// Holds an indication of whether the person has been retained (or registered) for the job; once retained, 
        /// no other person can be retained on the same job.
        /// </summary>
        public bool IsRetained { get; set; }

        /// <summary>
        /// Gets or sets the warning count.
        /// </summary>
        public int WarningCount { get; set; }

        /// <summary>
        /// Gets or sets the restriction count.
        /// </summary>
        public int RestrictionCount { get; set; }

        /// <summary>
        /// Stores the Status of the Applicant at this stage of the Process Chain.
        /// </summary>
        public PersonSubmissionLevelStatus Status { get; set; }

        /// <summary>
        /// Stores the Source of the Process Chain Agreement/Permission
        /// </summary>
        public PersonSubmissionAgreementSource? AgreementSource { get; set; }

        /// <summary>
        /// Stores the Comment relating to the Agreement
        /// </summary>
        public string AgreementComment { get; set; }

        /// <summary>
        /// Stores the Status of the Process Chain Agreement/Permission
        /// </summary>
        public PersonSubmissionAgreementStatus? AgreementStatus { get; set; }

        /// <summary>
        /// Stores an ID to any Verbal Posting authority files.
        /// </summary>
        public int? AgreementDocumentFileId { get; set; }

        /// <summary>
        /// Stores the count of submissions for this person, for this job. Only used in search result queries. 
        /// </summary>
        public int SubmissionCount { get; set; }

        /// <summary>
        /// Determines if this submission has warnings.
        /// </summary>
        public bool WarningsExist => WarningCount > 0;

        /// <summary>
        /// Determines if this has restrictions placed upon it .
        /// </summary>
        public bool RestrictionsExist => RestrictionCount > 0;

        /// <summary>
        /// Gets a FullName string, made from the UserFirstName and UserLastName
        /// </summary>
        public string CvSubmittedUsersName => PersonNameHelper.FullName(CvSubmittedUserFirstName, CvSubmittedUserLastName);

        /// <summary>
        /// Gets a FullName string, made from the ContactFirstName and ContactLastName
        /// </summary>
        public string CompanyContactName => PersonNameHelper.FullName(ContactFirstName, ContactLastName);

        /// <summary>
        /// Gets/sets the latest interview date and time for a submission.
        /// </summary>
        public System.DateTime? LatestInterviewDateTime { get; set; }

        /// <summary>
        /// Gets or sets the company contact's default telephone.
        /// </summary>
        public string CompanyContactDefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the company contact's default email.
        /// </summary>
        public string CompanyContactDefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the person's default telephone.
        /// </summary>
        public string DefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the person's default email.
        /// </summary>
        public string DefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the company contact's status list item Id.
        /// </summary>
        public int? CompanyContactStatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the company contact's status name.
        /// </summary>
        public string CompanyContactStatusName { get; set; }
        
        /// <summary>
        /// Gets or sets the company contact's status colour.
        /// </summary>
        public int? CompanyContactStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the job's status list item id.
        /// </summary>
        public int? JobStatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the job's status name.
        /// </summary>
        public string JobStatusName { get; set; }

        /// <summary>
        /// Gets or sets the job's status colour.
        /// </summary>
        public int? JobStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the person's status list item Id.
        /// </summary>
        public int? PersonStatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the person's status name.
        /// </summary>
        public string PersonStatusName { get; set; }

        /// <summary>
        /// Gets or sets the submission levels for this submission.
        /// </summary>
        public List<IPersonSubmissionLevel> SubmissionLevels { get; set; }

        /// <summary>
        /// Gets or sets the person submission's posted documents.
        /// </summary>
        public List<IDocument> PostedDocuments { get; set; }

        #endregion

        /// <summary>
        /// Copy base business object properties to a new submission object.
        /// </summary>
        public void CopyBaseProperties(IPersonSubmission submission)
        {
            // Copies identity, audit, names and source fields onto the given submission. Level
            // data is not copied: RecordType, Status, Method, the agreement fields, counts,
            // SubmissionLevels and PostedDocuments all keep the target's own values.
            submission.Id = this.Id;
            submission.RecordStatus = this.RecordStatus;
            submission.CreatedUserId = this.CreatedUserId;
            submission.CreatedDateTime = this.CreatedDateTime;
            submission.ModifiedUserId = this.ModifiedUserId;
            submission.ModifiedDateTime = this.ModifiedDateTime;
            submission.JobId = this.JobId;
            submission.PersonId = this.PersonId;
            submission.CompanyContactId = this.CompanyContactId;
            submission.Notes = this.Notes;
            submission.Payment = this.Payment;
            submission.PaymentInterval = this.PaymentInterval;
            submission.JobTitle = this.JobTitle;
            // OriginalRecordType is copied, but the current RecordType is left for the caller to
            // set on the target.
            submission.OriginalRecordType = this.OriginalRecordType;
            submission.Likelihood = this.Likelihood;
            submission.StartDate = this.StartDate;
            submission.EndDate = this.EndDate;
            submission.IsActive = this.IsActive;
            submission.RespondedUserId = this.RespondedUserId;
            submission.RespondedDateTime = this.RespondedDateTime;
            submission.SourceTableId = this.SourceTableId;
            submission.SourceRecordId = this.SourceRecordId;
            submission.CvMarketingEventId = this.CvMarketingEventId;
            submission.SuppliedByTableId = this.SuppliedByTableId;
            submission.SuppliedByRecordId = this.SuppliedByRecordId;
            submission.SuppliedDateTime = this.SuppliedDateTime;
            submission.IsInterviewRequested = this.IsInterviewRequested;
            submission.SourceName1 = this.SourceName1;
            submission.SourceName2 = this.SourceName2;
            submission.PersonTitle = this.PersonTitle;
            submission.PersonFirstName = this.PersonFirstName;
            submission.PersonMiddleName = this.PersonMiddleName;
            submission.PersonLastName = this.PersonLastName;
            submission.CompanyName = this.CompanyName;
            // JobTitle was already assigned above; this second assignment writes the same value
            // again.
            submission.JobTitle = this.JobTitle;
            submission.ContactTitle = this.ContactTitle;
            submission.ContactFirstName = this.ContactFirstName;
            submission.ContactMiddleName = this.ContactMiddleName;
            submission.ContactLastName = this.ContactLastName;
            submission.StatusListItemId = this.StatusListItemId;
        }

        /// <summary>
        /// Add a submission level.
        /// </summary>
        public void AddLevel(IPersonSubmissionLevel submissionLevel)
        {
            // Created on first use, so a submission read without levels can still take one.
            if (this.SubmissionLevels == null)
                this.SubmissionLevels = new List<IPersonSubmissionLevel>();

            // At most one level per RecordType. A second level of a type that is already present
            // is silently dropped and not merged, so the first one added wins.
            foreach (IPersonSubmissionLevel existingLevel in this.SubmissionLevels)
            {
                if (existingLevel.RecordType == submissionLevel.RecordType) return; // If level already exists, just return
            }

            this.SubmissionLevels.Add(submissionLevel);
        }
    }
}
