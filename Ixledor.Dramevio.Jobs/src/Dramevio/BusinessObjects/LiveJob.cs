#region Imports

using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// An dramevio Live Job (a Job that is live, something which relates to the way a Job is Placed/Searched for).
    /// </summary>
    public class LiveJob : Job, ILiveJob
    {
        /// <summary>
        /// Set and return the row number of the record.
        /// </summary>
        public long RowNumber { get; set; }

        /// <summary>
        /// Set and return the Contact Job Title.
        /// </summary>
        public string WorkingForContactJobTitle { get; set; }

        /// <summary>
        /// Set and return the Contacts DefaultTelephone.
        /// </summary>
        public string WorkingForContactDefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the count of live applicants (NOT Archived).
        /// </summary>
        public int? AppliedLiveCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live applicants on any level of the longlist (NOT Archived).
        /// </summary>
        public int? LonglistLiveCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live applicants on any level of the shortlist (NOT Archived).
        /// </summary>
        public int? ShortlistLiveCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live, submitted applicants (NOT Draft or Archived).
        /// </summary>
        public int? CvSubmissionLiveCount { get; set; }

        /// <summary>
        /// Gets or sets the count of draft applicant submissions.
        /// </summary>
        public int CvSubmissionDraftCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live interviews (NOT Draft or Archived).
        /// </summary>
        public int? InterviewLiveCount { get; set; }

        /// <summary>
        /// Gets or sets the count of draft interviews.
        /// </summary>
        public int InterviewDraftCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live, final job offers (NOT Draft or Archived).
        /// </summary>
        public int? JobOfferLiveCount { get; set; }
        
        /// <summary>
        /// Gets the contact's full name.
        /// </summary>
        public string ContactFullName
        {
            get { return PersonNameHelper.FullName(ContactFirstName, ContactLastName); }
        }

        /// <summary>
        /// Gets the working-for contact's full name.
        /// </summary>
        public string WorkingForContactFullName
        {
            get { return PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName); }
        }

        /// <summary>
        /// Gets or sets the payment currency code.
        /// </summary>
        public string PaymentCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the charge currency code.
        /// </summary>
        public string ChargeCurrencyCode { get; set; }

        /// <summary>
        /// Whole days left until ExpiryDate, truncated toward zero by TimeSpan.Days, so 36 hours
        /// ahead gives 1 and 12 hours past gives 0. A null ExpiryDate also gives 0, so 0 cannot
        /// tell "no expiry" apart from "expires today".
        /// </summary>
        public int DaysToExpiry => ExpiryDate?.Subtract(DateTime.Now).Days ?? 0;

        /// <summary>
        /// Same rule as DaysToExpiry: whole days truncated toward zero, and 0 when
        /// CvSendDeadlineDateTime is null. DateTime.Now is local time, so the deadline must be
        /// stored in local time for the count to be right.
        /// </summary>
        public int DaysToCvSendDeadline => CvSendDeadlineDateTime?.Subtract(DateTime.Now).Days ?? 0;

        /// <summary>
        /// Gets whether the job is a QPR (like a Job Advert or VJ), based on the BaseType.
        /// </summary>
        public bool IsQuickPlacement => BaseType == JobPlacementBaseType.QprType;

        /// <summary>
        /// Sets the job counts (actual values), based on a passed ILiveJob 
        /// </summary>
        public void SetJobCounts(ILiveJob counts)
        {
            // Copies the total and live figures from the passed object. CvSubmissionDraftCount,
            // InterviewDraftCount and LonglistLiveCount are not copied, so they keep whatever
            // value this object already had.
            AppliedCount = counts.AppliedCount;
            ShortlistCount = counts.ShortlistCount;
            LonglistCount = counts.LonglistCount;
            CvSubmissionCount = counts.CvSubmissionCount;
            AppliedLiveCount = counts.AppliedLiveCount;
            ShortlistLiveCount = counts.ShortlistLiveCount;
            CvSubmissionLiveCount = counts.CvSubmissionLiveCount;
            InterviewCount = counts.InterviewCount;
            InterviewLiveCount = counts.InterviewLiveCount;
            JobOfferCount = counts.JobOfferCount;
            JobOfferLiveCount = counts.JobOfferLiveCount;
            PlacementCount = counts.PlacementCount;
        }

        /// <summary>
        /// Explicit implementation that routes the shared interface's RecordSourceName to the base
        /// class property, so both views read and write one value.
        /// </summary>
        string IJobPlacementShared.RecordSourceName
        {
            get { return base.RecordSourceName; }
            set { base.RecordSourceName = value; }
        }
    }
}
