namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.Lib.Attributes;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;
    using System.Collections.Generic;
    using System.Linq;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

    /// <summary>
    /// Class dato for job data
    /// </summary>
    public class JobData : IJobData
    {
        #region IJobData

        /// <summary>
        /// Gets or sets the Company Id
        /// </summary>
        public int? CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the Id of the job this job was copied from
        /// </summary>
        public int? DuplicateJobId { get; set; }

        /// <summary>
        /// Gets or sets the Company
        /// </summary>
        public ICompany Company { get; set; }

        /// <summary>
        /// Gets or sets the addresses.
        /// </summary>
        public List<IAddressLink> Addresses { get; set; }

        /// <summary>
        /// Gets or sets the the CompanyDepartments 
        /// </summary>
        public List<ICompanyDepartment> CompanyDepartments { get; set; }

        /// <summary>
        /// Gets or sets the the Contacts 
        /// </summary>
        public List<ICompanyContact> Contacts { get; set; }

        /// <summary>
        /// Gets or sets the the UserFields 
        /// </summary>
        public List<IUserField> UserFields { get; set; }

        /// <summary>
        /// Gets or sets the existing Job
        /// </summary>
        public IJob Job { get; set; }

        /// <summary>
        /// Gets or sets the JobDescriptions
        /// </summary>
        public List<IJobDescription> JobDescriptions { get; set; }

        /// <summary>
        /// Gets or sets the the WorkShifts 
        /// </summary>
        public List<IWorkShift> WorkShifts { get; set; }

        /// <summary>
        /// Gets or sets the BookingRates
        /// </summary>
        public List<IBookingRate> BookingRates { get; set; }

        /// <summary>
        /// Gets or sets the Job's keywords
        /// </summary>
        public List<IKeywordRecordLink> Keywords { get; set; }

        /// <summary>
        /// Gets or sets the Job's user field values
        /// </summary>
        public List<IUserFieldValue> UserFieldValues { get; set; }

        /// <summary>
        /// Gets or sets the RebateStages
        /// </summary>
        public List<IRebateStage> RebateStages { get; set; }

        /// <summary>
        /// Gets or sets the BusinessTerms
        /// </summary>
        public IBusinessTerms BusinessTerms { get; set; }

        /// <summary>
        /// Gets or sets the PlacementFees
        /// </summary>
        public List<IPlacementFee> PlacementFees { get; set; }

        /// <summary>
        /// Gets or sets the flag to signify if the data is only half loaded
        /// </summary>
        public bool IsFullLoaded { get; set; }

        /// <summary>
        /// Gets or sets the RecordImagePermissionGroup.
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Ger or set the JobDescriptionIds
        /// </summary>
        public List<int> JobDescriptionIds { get; set; }

        /// <summary>
        /// Gets or sets the RetainedJobFees
        /// </summary>
        public List<IRetainedJobFee> RetainedJobFees { get; set; }

        /// <summary>
        /// Gets the job description
        /// </summary>
        /// <returns>The job description</returns>
        public string GetFirstStandardJobDescription()
        {
            // Null and empty lists both mean there is no description, so the caller gets null
            // rather than an exception.
            if (JobDescriptions == null || JobDescriptions.Count == 0)
            {
                return null;
            }

            // The "first standard" description is simply the one at index 0; the list order
            // decides which description is returned, and its HTML text may itself be null.
            return JobDescriptions[0].TextHtml;
        }

        /// <summary>
        /// Gets the default work type for this job based on the job, the specified user and the specified contact (if any)
        /// </summary>
        /// <param name="usersDefaultWorkType">The user's default work type</param>
        /// <param name="contactId">The Id of the contact specified for this job</param>
        /// <returns>The default work type</returns>
        public WorkType GetDefaultWorkType(WorkType usersDefaultWorkType, int? contactId)
        {
            // Try contact's default submission type 
            if (contactId > 0 && this.Contacts != null)
            {
                // Only the contact whose Id matches is considered; the contacts in this.Contacts
                // are not searched any further once that one is found.
                foreach (var contact in this.Contacts)
                {
                    // contactId is already known to be above zero here, so a null contactId never
                    // gets this far.
                    if (contact.Id == contactId)
                    {
                        // WorkType.None means the contact has no default of its own, so the search
                        // falls through to the company.
                        if (contact.DefaultJobWorkType != WorkType.None)
                        {
                            return contact.DefaultJobWorkType;
                        }

                        // Stop at the matching contact even when it has no default; a later
                        // contact with the same Id is never consulted.
                        break;
                    }
                }
            }

            // Try company's default work type
            if (this.Company != null && this.Company.DefaultJobWorkType != WorkType.None)
            {
                // The company default is used when no contact default applies, and the user's
                // default is used only when neither the contact nor the company has one.
                return this.Company.DefaultJobWorkType;
            }

            // Otherwise use user's default work type
            return usersDefaultWorkType;
        }

        /// <summary>
        /// Returns the first standard rate on the job
        /// </summary>
        /// <returns>The first standard rate</returns>
        public IBookingRate GetFirstStandardRate()
        {
            // BookingRateType.None is passed as the rate type, so only rates whose RecordType is
            // None are considered.
            return this.GetFirstStandardRateOfType(Ixledor.Dramevio.Lib.Placements.BookingRateType.None);
        }

        /// <summary>
        /// Sets the rates, submission level and recruitment fees for retained jobs.
        /// </summary>
        public void SetForRetained()
        {
            // BookingRates must not be null here, since there is no null check; with an empty list
            // nothing changes.
            if (this.BookingRates.Count > 0)
            {
                // Sorts non-standard rates first (false before true), then by start date, treating
                // a missing start date as the earliest.
                var ratesToConvert = this.BookingRates.OrderBy(rate => rate.IsStandard).ThenBy(rate => rate.StartDate.HasValue ? rate.StartDate.Value : System.DateTime.MinValue).ToList();

                // Walks the snapshot backwards and removes every non-standard rate from the live
                // list; the snapshot still holds the original count.
                for (int i = ratesToConvert.Count - 1; i >= 0; i--)
                {
                    IBookingRate rateToConvert = ratesToConvert[i];

                    if (!rateToConvert.IsStandard)
                    {
                        this.BookingRates.Remove(rateToConvert);
                    }
                }

                // This tests the snapshot count, not the live list. For example, with 3 rates (1
                // standard, 2 not), the live list now holds 1 and this loop removes nothing.
                if (ratesToConvert.Count > 1)
                {
                    // Keeps only index 0 of the live list, which is the earliest remaining rate in
                    // its existing order, not in sorted order.
                    for (int i = this.BookingRates.Count - 1; i > 0; i--)
                    {
                        this.BookingRates.RemoveAt(i);
                    }
                }

                // Nothing is left to update if every rate was non-standard, because the live list is then empty.
                // Clearing the dates leaves the single remaining rate open-ended.
                if (this.BookingRates.Count > 0)
                {
                    this.BookingRates[0].StartDate = null;
                    this.BookingRates[0].EndDate = null;
                }
            }
        }

        /// <summary>
        /// Returns the first standard rate of the specified type on the job
        /// </summary>
        /// <param name="rateType">The type of rate to return</param>
        /// <returns>The first standard rate of the specified type</returns>
        private IBookingRate GetFirstStandardRateOfType(Ixledor.Dramevio.Lib.Placements.BookingRateType rateType)
        {
            // When no rates are loaded the result is null, the same as when no rate matches.
            if (this.BookingRates == null)
            {
                return null;
            }

            foreach (var rate in this.BookingRates)
            {
                if (rate.RecordType == rateType)
                {
                    // A standard rate only qualifies when it has no start date, so a dated
                    // standard rate is skipped.
                    if (!rate.StartDate.HasValue && rate.IsStandard)
                    {
                        return rate;
                    }
                }
            }

            // Null when no rate of the type is both standard and undated.
            return null;
        }

        #endregion IJobData
    }
}
