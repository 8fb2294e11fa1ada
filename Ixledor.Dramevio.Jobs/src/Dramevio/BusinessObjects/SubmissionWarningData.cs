using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// SubmissionWarningData is a container for sharing 
	/// object detail cached during screen processing.
	/// </summary>
    public class SubmissionWarningData : ISubmissionWarningData
    {
        private int? _checkJobId;
        private int? _checkPersonId;

        /// <summary>
        /// A null gracePeriodMonths turns off the grace-period warning:
        /// PlacementsInGracePeriodCount then always returns 0.
        /// </summary>
        public SubmissionWarningData(int? gracePeriodMonths, PersonSubmissionLevelRecordType submissionLevel)
        {
            GracePeriodMonths = gracePeriodMonths;
            SubmissionLevel = submissionLevel;
        }

        #region ISubmissionWarningData Members

        public int? GracePeriodMonths { get; }

        public PersonSubmissionLevelRecordType SubmissionLevel { get; }

        public int PersonId { get; set; }

        public int JobId { get; set; }

        public int CompanyId { get; set; }

        public int CompanyContactId { get; set; }

        public int? WorkingForCompanyContactId { get; set; }

        public bool HasBirthDate { get; set; }
        
        public bool HasBankAccount { get; set; }

        public IPerson Person { get; set; }

        public List<IPersonExclusion> Exclusions { get; set; }

        public List<IPersonExclusion> HardExclusions
        {
            get
            {
                var retVal = new List<IPersonExclusion>();
                if (Exclusions != null)
                {
                    foreach (var exclusion in Exclusions)
                    {
                        // A hard exclusion needs a real company (CompanyId > 0). Soft exclusions
                        // have no such test, so with CompanyId 0 an exclusion whose CompanyId is
                        // also 0 is counted as soft.
                        if (exclusion.ExclusionType == Dramevio.Lib.People.PersonExclusionType.Hard
						    && CompanyId > 0
						    && exclusion.CompanyId == CompanyId)	// this is a company submission/placement
						{
							// An exclusion tied to one contact only applies when that contact is
							// linked to this submission. An exclusion with no contact applies to
							// the whole company.
							if (exclusion.CompanyContactId != null && !IsInContactList((int)exclusion.CompanyContactId))
								continue;

							retVal.Add(exclusion);
                        }
                    }
                }

                return retVal;
            }
        }

        public List<IPersonExclusion> SoftExclusions
        {
            get
            {
                var retVal = new List<IPersonExclusion>();
                if (Exclusions != null)
                {
                    foreach (var exclusion in Exclusions)
                    {
						// if the exclusion is soft and it belongs to the job's company
						if (exclusion.ExclusionType == Dramevio.Lib.People.PersonExclusionType.Soft
							&& exclusion.CompanyId == CompanyId)	// this is a company submission/placement
						{
							// Same contact rule as for hard exclusions.
							if (exclusion.CompanyContactId != null && !IsInContactList((int)exclusion.CompanyContactId))
								continue;
							 
							retVal.Add(exclusion);
                        }
                    }
                }

                return retVal;
            }
        }

        public List<IReference> References { get; set; }

        public List<IUserField> CustomFields { get; set; }

        public List<IDocument> CustomFieldDocuments { get; set; }

        public List<IComplianceItem> ComplianceItems { get; set; }

        public List<IComplianceItem> GlobalComplianceItems { get; set; }

        public List<IUserFieldValue> CustomFieldValues { get; set; }

        /// <summary>
        /// A list of the associated (linked) contacts for the company submission.
        /// In the use within the DRAMEVIO jobs screen this would be essentially all the contacts
        /// </summary>
        private List<int> AssociatedContactIdList { get; set; }

        /// <summary>
        /// A list of the contacts retrieved during the "Check" process. This is used to 
        /// show the set of contacts that the current checked data represents. It is
        /// kept separate from the main contact list so that when looking at an existing
        /// submission, the system doesn't assume all the contacts for the job are in place
        /// and load and consider them (even though the submission only uses one contact)
        /// </summary>
        private List<int> CheckedAssociatedContactIdList { get; set; }

        /// <summary>
        /// A null list means no contact is linked.
        /// </summary>
        private bool IsInContactList(int contactId)
        {
            if (AssociatedContactIdList == null)
                return false;

            foreach (int id in AssociatedContactIdList)
            {
                if (contactId == id)
                    return true;
            }

            return false;
        }

        public List<IPersonVisa> PersonVisas { get; set; }

        /// <summary>
        /// This property is now mostly obsolete, as the system unpicks all rows 
        /// in the AssignedPersonPlacements table, not just ones linked to the Jobs table.
		/// This property is a list of all placements for the person - not necessarily just the "warning" ones
        /// </summary>
        public List<IPlacement> Placements { get; set; }

		/// <summary>
		/// Returns a list of placements for a person that describe potential warnings
		/// </summary>
		public List<IPlacement> WarningPlacements
		{
			get
			{
				List<IPlacement> placements = new List<IPlacement>();
				
				if (this.Placements != null)
				{
					foreach (IPlacement placement in this.Placements)
					{
						// Placements held for other people are ignored.
						if (placement.PersonId == PersonId)
						{
							bool isWarning = false;

							// only consider placements that aren't ended
							if (placement.RecordType == PlacementSource.Placement)
							{
								// EndDate is compared as a nullable value, so a placement with no
								// end date gives false here and is not listed.
								if (placement.EndDate > DateTime.Today)
								{
									isWarning = true;
								}
							}
							else // it's a submission which is technically always in place
							{
								// only consider submissions for the same company as the current job
								if (placement.CompanyId == this.CompanyId)
								{
									isWarning = true;
								}
							}

							if (isWarning)
							{
								placements.Add(placement);
							}
						}
					}
				}

				return placements;
			}
		}

        public List<IRebateStage> RebateStages { get; set; }

        /// <summary>
        /// This property is now mostly obsolete, as the system unpicks all rows 
        /// in the EventInvitations table, not just ones linked to the Jobs table.
        /// </summary>
        public List<IInterview> Interviews { get; set; }

        /// <summary>
        /// This property is now mostly obsolete, as the system unpicks all rows 
        /// in the JobOffers table, not just ones linked to the Jobs table.
        /// </summary>
        public List<IJobOffer> JobOffers { get; set; }

        /// <summary>
        /// This log contains an override verification of the Compliance levels
        /// </summary>
        public IPermissionOverrideLog PermissionOverrideLog { get; set; }

		public int? MaximumNumberOfCvsToSend { get; set; }

		public DateTime? CvSendDeadlineDateTime { get; set; }

        public RecordStatus ApplicantRecordStatus { get; set; }

        public RecordStatus JobRecordStatus { get; set; }

        public RecordStatus CompanyRecordStatus { get; set; }

        public RecordStatus ContactRecordStatus { get; set; }

        public int? JobCountryId { get; set; }
        public int? PrimaryNationalityId { get; set; }
        public int? SecondaryNationalityId { get; set; }

        public List<IUserFieldValue> GetNonCompliantItems(PersonSubmissionLevelRecordType submissionLevel)
        {
            return new List<IUserFieldValue>();
        }

        #endregion

        #region ISubmissionWarningData Calculated Properties

        public bool IsVisaOk => true;


        public PersonExclusionType ExclusionLevel => PersonExclusionType.None;

        public bool PublicSector { get; set; }

        public bool PrivateSector { get; set; }

        public bool NotForProfitSector { get; set; }

        public bool ContractWorkRequired { get; set; }

        public bool TemporaryWorkRequired { get; set; }

        public bool PermanentWorkRequired { get; set; }

        public WorkType? WorkType { get; set; }

        public JobType? JobType { get; set; }

        public BusinessSector? CompanySector { get; set; }

        public string CompanyWarningNote { get; set; }

        public string ContactWarningNote { get; set; }

        public string WorkingForContactWarningNote { get; set; }

        public string ApplicantWarningNote { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactLastName { get; set; }

        public string WorkingForContactFirstName { get; set; }

        public string WorkingForContactLastName { get; set; }

        public DateTime? InactiveStartDate { get; set; }

        public DateTime? InactiveEndDate { get; set; }

        public string InactiveStatusNotes { get; set; }

        public RecruitmentExclusionStatus RecruitmentExclusionStatus { get; set; }

        public bool IsInactive
        {
            get
            {
                // The inactive window includes both end dates, and a missing date leaves that end
                // open. For example, a null start with an end of today is inactive today and
                // active again tomorrow.
                if (RecruitmentExclusionStatus != RecruitmentExclusionStatus.None &&
                    (InactiveStartDate ?? DateTime.MinValue) <= DateTime.Today &&
                    (InactiveEndDate ?? DateTime.MaxValue) >= DateTime.Today)
                {
                    return true;
                }

                return false;
            }
        }

        public bool HasCvDeadlineReached
        {
            get
            {
                // CV deadline and limit warnings only apply to a real job at the JobAndCompany
                // level.
                if (JobId > 0 && SubmissionLevel == PersonSubmissionLevelRecordType.JobAndCompany)
                {
                    // This compares against DateTime.Now, so the time of day counts. A deadline of
                    // today at 17:00 is not reached at 16:59.
                    if (CvSendDeadlineDateTime != null
                        && CvSendDeadlineDateTime <= DateTime.Now)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool HasCvLimitReached
        {
            get
            {
                if (JobId > 0 && SubmissionLevel == PersonSubmissionLevelRecordType.JobAndCompany)
                {
                    // Reached once the count equals the maximum. For example, a maximum of 3 with
                    // 3 sent gives true. A null maximum means no limit.
                    if (MaximumNumberOfCvsToSend != null
                        && CvSubmissionCount >= MaximumNumberOfCvsToSend)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public int CvSubmissionCount { get; set; }

        public string CompanyName { get; set; }

        public string CountryName { get; set; }

        public bool HasItems => Count > 0;

        public bool MatchesCountry
        {
            get
            {
                // A job with no country never raises a country mismatch.
                if (JobCountryId == null)
                    return true;

                // A null nationality never equals a non-null JobCountryId.
                if (JobCountryId == PrimaryNationalityId || JobCountryId == SecondaryNationalityId)
                    return true;

                if (this.PersonVisas != null)
                {
                    foreach (var visa in this.PersonVisas)
                    {
                        // Inactive visas are ignored even when their destination matches.
                        if(visa.IsActive)
                            if (visa.DestinationCountryId == JobCountryId)
                                return true;
                    }
                }

                return false;
            }
        }

        public bool IsWorkTypeMatch
        {
            get
            {
                // if none of the work types are checked, then it must be a mistake so always return false
                if (!ContractWorkRequired && !PermanentWorkRequired && !TemporaryWorkRequired)
                    return false;

                // if the single work type on the job matches one of the true ones
                switch (WorkType)
                {
                    case Dramevio.Lib.Jobs.WorkType.Contract:
                        return ContractWorkRequired;

                    case Dramevio.Lib.Jobs.WorkType.Permanent:
                        return PermanentWorkRequired;

                    case Dramevio.Lib.Jobs.WorkType.Temporary:
                        return TemporaryWorkRequired;
                }

                // otherwise if the job is a type that this object isn't concerned with, return true as nothing matters
                return true;
            }
        }

        public bool IsSectorMatch
        {
            get
            {
                // With no sector chosen this is false; a null or other company sector matches.
                if (!PublicSector && !PrivateSector && !NotForProfitSector)
                    return false;

                switch (CompanySector)
                {
                    case BusinessSector.Public:
                        return PublicSector;

                    case BusinessSector.Private:
                        return PrivateSector;

                    case BusinessSector.NotForProfit:
                        return NotForProfitSector;
                }

                return true;
            }
        }

        public List<IPersonExclusion> CurrentExclusions
        {
            get
            {
                var list = new List<IPersonExclusion>();

                if (Exclusions != null)
                {
                    foreach (var exclusion in Exclusions)
                    {
                        // An exclusion is kept if it is for this company or its contact is linked.
                        // A null contact id is tested as 0, so it matches only when contact 0 was
                        // added.
                        if(exclusion.CompanyId != CompanyId && !IsInContactList(exclusion.CompanyContactId ?? 0))
                        {
                            continue;
                        }
                        
                        list.Add(exclusion);
                    }
                }

                return list;
            }
        }

        public bool HasCurrentExclusions => CurrentExclusions.Count > 0;

        public bool HasImpassableWarnings
        {
            get
            {
                // Inactivity, a hard exclusion or a filled retained placement makes this true. The
                // other warnings never do.
                if(!(IsInactive || HardExclusions?.Count > 0 || IsRetainedPlacementFilled))
                    return false;

                return true;
            }
        }

        public JobStatus JobStatus { get; set; }

        /// <summary>
        /// JobId 0 means no job, so it is never closed.
        /// </summary>
        public bool IsJobClosed { get { return JobId > 0 && JobStatus != JobStatus.Open; } }

        public bool HasBeenChecked
        {
            get
            {
                // This is true only while JobId, PersonId and the associated contact set all still
                // match what was recorded at the last assignment. Changing the job, person or
                // contacts makes the data need checking again.
                return _checkJobId == JobId && _checkPersonId == PersonId && this.IsContactsChecked();
            }
            // The assigned value is ignored. Any assignment records the current JobId and PersonId
            // and takes a snapshot of the associated contacts, so the data counts as checked until
            // one of these changes.
            set
            {
                _checkJobId = JobId;
                _checkPersonId = PersonId;
                AssignCheckedContacts();
            }
        }

        /// <summary>
        /// The number of non-zero warnings
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;

                if (HasCvDeadlineReached)
                    ++count;

                if (HasCvLimitReached)
                    ++count;

                if (this.ApplicantRecordStatus == RecordStatus.Inactive)
                    ++count;

                if (this.ApplicantRecordStatus == RecordStatus.Restricted)
                    ++count;

                if (IsJobClosed)
                    ++count;

                // Inactivity is counted through HardExclusionCount, which adds 1 when IsInactive
                // is true.
                count += PlacementInRebateCount + PlacementsInGracePeriodCount +
                         PreviouslyWorkedAtCompanyCount +
                         InterviewsScheduledCount + JobOffersCount + SoftExclusionsCount + HardExclusionCount +
                         (HasComplianceWarning ? 1 : 0) + (IsRetainedPlacementFilled ? 1 : 0) +
                         (!string.IsNullOrEmpty(ApplicantWarningNote) ? 1 : 0) +
                         (!string.IsNullOrEmpty(CompanyWarningNote) ? 1 : 0) +
                         (!string.IsNullOrEmpty(ContactWarningNote) ? 1 : 0) +
                         (!string.IsNullOrEmpty(WorkingForContactWarningNote) ? 1 : 0);

                // if we're only using the main contact then we only want one warning
                if (!string.IsNullOrEmpty(ContactWarningNote) && !string.IsNullOrEmpty(WorkingForContactWarningNote) && CompanyContactId == WorkingForCompanyContactId)
                {
                    --count;
                }

                return count;
            }
        }

        public int PlacementInRebateCount
        {
            get
            {
                if (Placements == null) return 0;

                int count = 0;

                foreach (var placement in Placements)
                {
                    // Each placement for this person adds at most one to the count, however many
                    // of its stages match.
                    if (placement.PersonId == PersonId && GetCurrentRebateForPlacement(placement) != null)
                        ++count;
                }

                return count;
            }
        }

        public bool HasCompliance => ComplianceItems?.Count > 0;

        public bool HasComplianceWarning { get; set; }

        /// <summary>
        /// This applies only at the JobWithRetainedPlacement level.
        /// </summary>
        public bool IsRetainedPlacementFilled => SubmissionLevel == PersonSubmissionLevelRecordType.JobWithRetainedPlacement &&
                                      FirstRetainedPlacement != null;

        /// <summary>
        /// Only a permanent placement on this same job that is not deleted counts. A null
        /// Placements list gives null.
        /// </summary>
        public IPlacement FirstRetainedPlacement => Placements?.FirstOrDefault(obj =>
                                                        obj.JobId == JobId &&
                                                        obj.PlacementType == Dramevio.Lib.Jobs.JobType.Perm &&
                                                        obj.Status != Dramevio.Lib.Placements.PlacementStatus.Deleted);


        /// <summary>
		/// Primary contact name, based on data in relevant fields
		/// </summary>
		public string MainContactName => PersonNameHelper.FullName(ContactFirstName, ContactLastName);

		/// <summary>
		/// "Working for" contact's name, based on data in relevant fields
		/// </summary>
		public string WorkingForContactName => PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName);

        public void ClearAll()
        {
            RecruitmentExclusionStatus = RecruitmentExclusionStatus.None;
            InactiveStartDate = null;
            InactiveEndDate = null;

            CvSendDeadlineDateTime = null;
            CvSendDeadlineDateTime = null;
            MaximumNumberOfCvsToSend = null;
            CvSubmissionCount = 0;

            this.ApplicantRecordStatus = RecordStatus.Normal;
            this.ApplicantRecordStatus = RecordStatus.Normal;

            this.JobStatus = Dramevio.Lib.Common.JobStatus.Open;

            // Lists that are null stay null; only existing lists are emptied.
            Placements?.Clear();
            Interviews?.Clear();
            JobOffers?.Clear();

            Exclusions?.Clear();
            HardExclusions?.Clear();
            SoftExclusions?.Clear();
        }

        public bool IsInRebate(IPlacement placement)
        {
            return GetCurrentRebateForPlacement(placement) != null;
        }

        public int PlacementsInGracePeriodCount
        {
            get
            {
                if (Placements == null || !GracePeriodMonths.HasValue)
                    return 0;

                int count = 0;

                foreach (var placement in Placements)
                {
                    // only consider placements of the same person, assumingly the same job, and are permanent and placements (and not submissions)
                    if (placement.PersonId == PersonId &&
                        placement.WorkType == Dramevio.Lib.Jobs.WorkType.Permanent &&
                        placement.RecordType == PlacementSource.Placement &&
                        placement.EndDate == null &&
                        !this.IsInRebate(placement))
                    {
                        // A missing start date counts as today, so with GracePeriodMonths above 0
                        // it is always inside the grace period.
                        var spanDate = placement.StartDate ?? DateTime.Today;

                        // AddMonths clamps to the month end. For example, a start of 31 January
                        // plus 3 months gives 30 April, and the placement counts until the day
                        // before that. Zero months never counts.
                        if (spanDate.AddMonths((int)GracePeriodMonths) > DateTime.Today)
                        {
                            ++count;
                        }
                    }
                }

                return count;
            }
        }

        public int PreviouslyWorkedAtCompanyCount
        {
            get
            {
                if (Placements == null)
                    return 0;

                int count = 0;

                foreach (var placement in Placements)
                {
                    // only consider placements of the same person,
                    if (placement.PersonId == PersonId && placement.CompanyId == CompanyId)
                    {
                        ++count;
                    }
                }

                // as we only want this to be a warning bubble, just return a 1 or a 0
                return count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// The override level as specified in the permission override log form, if given
        /// </summary>
        public PersonSubmissionLevelRecordType OverrideComplianceLevel => PermissionOverrideLog?.OverrideSubmissionLevel != null && PermissionOverrideLog.IsAgreed ? (PersonSubmissionLevelRecordType)PermissionOverrideLog.OverrideSubmissionLevel : default(PersonSubmissionLevelRecordType);

        public int InterviewsScheduledCount => Interviews?.Count ?? 0;

        public int JobOffersCount => JobOffers?.Count ?? 0;

        public int HardExclusionCount
        {
            get
            {
                int count = 0;

                if (IsInactive)
                    count++;

                if (HardExclusions?.Count > 0)
                    count += HardExclusions.Count;

                return count;
            }
        }

        public int SoftExclusionsCount => SoftExclusions?.Count ?? 0;

        #endregion

        #region Support Functions

        public IRebateStage GetCurrentRebateForPlacement(IPlacement placement)
        {
            if (RebateStages != null)
            {
                foreach (IRebateStage rebateStage in RebateStages)
                {
                    // A stage is matched to a placement by RecordId against the placement Id. The
                    // first stage found to be in rebate is returned.
                    if (rebateStage.RecordId == placement.Id)
                    {
                        // Each stage is tested on its own, using today when the placement has no
                        // start date.
                        if (RebateStageHelper.IsInRebate(placement.Id, placement.StartDate ?? DateTime.Today, new[] { rebateStage }))
                        {
                            return rebateStage;
                        }
                    }
                }
            }

            return null;
        }

		public void AddAssociatedContactId(int contactId)
		{
			if (this.AssociatedContactIdList == null)
			{
				AssociatedContactIdList = new List<int>();
			}

			// Duplicates are skipped so the list stays a set; IsContactsChecked relies on this
			// when it compares the lists by count and membership.
			if (AssociatedContactIdList.Contains(contactId))
				return;

			this.AssociatedContactIdList.Add(contactId);
		}

        public void ClearAssociatedContacts()
        {
            // Null rather than empty, so IsInContactList returns false for every contact and
            // IsContactsChecked treats it as "no contacts".
            this.AssociatedContactIdList = null;
        }

		private void AssignCheckedContacts()
		{
			if (this.AssociatedContactIdList == null)
			{
				CheckedAssociatedContactIdList = null;
				return;
			}

			// The list is copied so that later AddAssociatedContactId calls change only the live
			// list, which lets IsContactsChecked notice the difference.
			CheckedAssociatedContactIdList = new List<int>(AssociatedContactIdList);
		}

		private bool IsContactsChecked()
		{
			// No contacts now and none when checked counts as unchanged.
			if (this.AssociatedContactIdList == null && CheckedAssociatedContactIdList == null)
				return true;

			// compare if the contents are the same
			if (AssociatedContactIdList?.Count != CheckedAssociatedContactIdList?.Count)
				return false;

			// Because AddAssociatedContactId never stores duplicates, equal counts plus every live
			// id being in the snapshot means both lists hold the same set.
			foreach (var id in this.AssociatedContactIdList)
			{
				if (CheckedAssociatedContactIdList.IndexOf(id) < 0)
					return false;
			}

			return true;
		}

        #endregion
    }
}
