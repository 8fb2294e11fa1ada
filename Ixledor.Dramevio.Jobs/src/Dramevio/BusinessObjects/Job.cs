/*
 * Holds a job opening's stored values and computes display text, fill state, day counts and
 * estimated values from them. The constructor's defaults (one required, starting today, open) feed
 * those computed properties. PlacementCount set against NumberRequired drives the fill status,
 * remaining count and lost value. Date properties measure against the local DateTime.Today at the
 * moment they are read, so results shift from day to day. Contact mobile numbers and the invoice
 * address are looked up on demand through inherited helpers and collections rather than stored.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Communications;
    using Ixledor.Dramevio.Lib.Companies;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Lib.People;
    using Ixledor.Dramevio.Lib.Placements;
    using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

    using Interfaces.Common;

    /// <summary>
    /// Implements three interfaces; RecordSourceName is implemented explicitly for
    /// IJobPlacementShared and forwards to the inherited member.
    /// </summary>
    public class Job : BaseMainRecord, IJob, IJobRecordCard, IJobPlacementShared
    {
        /// <summary>
        /// Defaults: NumberRequired of 1, StartDate at today's local date with no time part, and
        /// the job marked open. Any loaded values replace these afterwards.
        /// </summary>
        public Job()
        {
            NumberRequired = 1;
            StartDate = DateTime.Today;
            IsOpen = true;
        }

        public int CompanyId { get; set; }

        public int? CompanyContactId { get; set; }

        public int? OwnerUserId { get; set; }

        public int? WorkingForCompanyContactId { get; set; }

        public int? InvoiceCompanyContactId { get; set; }

        public int? JobReasonListItemId { get; set; }

        public int? CostCentreId { get; set; }

        public int? BrandUserGroupId { get; set; }

        /// <summary>
        /// Nullable despite the constructor default, so every date-based property below checks for
        /// a value before subtracting.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? ClosedDate { get; set; }

        public string JobReference { get; set; }

        public string CustomerReference { get; set; }

        public decimal? PrePlacementCharges { get; set; }

        /// <summary>
        /// Compared against PlacementCount by FilledStatus, EstimatedLostValue and
        /// PlacementsRemainingCount, so changing its meaning affects all three.
        /// </summary>
        public int NumberRequired { get; set; }

        public string WorkLocation { get; set; }

        public string WorkingDetails { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public int? MaximumNumberOfCvsToSend { get; set; }

        public DateTime? CvSendDeadlineDateTime { get; set; }

        public DateTime? CvSendExpiryAlertSentDateTime { get; set; }

        public bool IsHotJob { get; set; }

        public WorkType WorkType { get; set; }

        public PlacementCheckInOption CheckInOption { get; set; }

        public bool PoNumberRequired { get; set; }

        public int? LeadId { get; set; }

        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Built from the first and last name only; the invoice contact's title and middle name are
        /// not included.
        /// </summary>
        public string InvoiceContactName => PersonNameHelper.FullName(this.InvoiceContactFirstName, this.InvoiceContactLastName);

        public int? JobProjectId { get; set; }

        public decimal? YearsExperience { get; set; }

        public int? CountryId { get; set; }

        public int? ReferenceMonths { get; set; }

        public int? ReferenceNumber { get; set; }

        public WorkCapacity WorkCapacity { get; set; }

        public int? CareerLevelListItemId { get; set; }

        public int? JobFunctionListItemId { get; set; }

        public string JobFunctionName { get; set; }

        public string OwnerFirstName { get; set; }

        public string OwnerLastName { get; set; }

        public bool IncludeJobFunctionCompliance { get; set; }

        public string CostCentreName { get; set; }

        public string CountryName { get; set; }

        public string FilledByCompanyName { get; set; }

        public string FilledByCompanyContactTitle { get; set; }

        public string FilledByCompanyContactFirstName { get; set; }

        public string FilledByCompanyContactMiddleName { get; set; }

        public string FilledByCompanyContactLastName { get; set; }

        public string CompanyName { get; set; }

        public int? CompanyStatusColour { get; set; }

        public string ContactTitle { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactMiddleName { get; set; }

        public string ContactLastName { get; set; }

        public string ContactJobTitle { get; set; }

        /// <summary>
        /// Gets the current payment cost.
        /// </summary>
        /// <value>
        /// The current payment.
        /// </value>
        public decimal CurrentPayment { get; set; }

        /// <summary>
        /// Gets the upper level range payment cost.
        /// </summary>
        /// <value>
        /// The upper level range payment.
        /// </value>
        public decimal? UpperPayment { get; set; }

        public decimal CurrentCharge { get; set; }

        public decimal? UpperCharge { get; set; }

        public ChargePaymentInterval PaymentInterval { get; set; }

        public ChargePaymentInterval ChargeInterval { get; set; }

        public int? PaymentCurrencyId { get; set; }

        public int? ChargeCurrencyId { get; set; }

        public string ValueCurrency { get; set; }

        public string ValueCurrencyCode { get; set; }

        public int? ValueCurrencyId { get; set; }

        public string PaymentCurrency { get; set; }

        public string ChargeCurrency { get; set; }

        public string WorkingForContactTitle { get; set; }

        public string WorkingForContactFirstName { get; set; }

        public string WorkingForContactMiddleName { get; set; }

        public string WorkingForContactLastName { get; set; }

        public string WorkingForCompanyDepartmentName { get; set; }

        public int? InvoiceCompanyAddressId { get; set; }

        public string InvoiceAddress { get; set; }

        public string InvoiceAddressName { get; set; }

        public string InvoicePostCode { get; set; }

        public string InvoiceLocation { get; set; }

        public string InvoiceContactTitle { get; set; }

        public string InvoiceContactFirstName { get; set; }

        public string InvoiceContactMiddleName { get; set; }

        public string InvoiceContactLastName { get; set; }

        /// <summary>
        /// A null status is counted as active by IsStatusActive.
        /// </summary>
        public JobStatus? StatusSystemType { get; set; }

        public string JobReasonName { get; set; }

        public int AppliedCount { get; set; }

        public int LonglistCount { get; set; }

        public int ShortlistCount { get; set; }

        public int CvSubmissionCount { get; set; }

        public int MarketedCvConvertedCount { get; set; }

        public int PrePlacementCount { get; set; }

        /// <summary>
        /// Drives fill status and value estimates together with NumberRequired.
        /// </summary>
        public int PlacementCount { get; set; }

        public int PlacementLiveCount { get; set; }

        public int JobOfferCount { get; set; }

        public int InterviewCount { get; set; }

        public int CvScanCount { get; set; }

        public string BrandUserGroupName { get; set; }

        public string JobProjectName { get; set; }

        public bool HasBeenPostedToBroadbean { get; set; }

        public bool HasBeenPostedToLogicMelon { get; set; }

        public string CareerLevelName { get; set; }

        public bool IsOpen { get; set; }

        public decimal? Probability { get; set; }

        public string LocationName { get; set; }

        public int TimeSlotCount { get; set; }

        public CompanyPoNumberOption PoNumberOption { get; set; }

        public int? BookingRateId { get; set; }

        public int? UpperBookingRateId { get; set; }

        public bool IsNegotiable { get; set; }

        public int? LocationId { get; set; }

        public PersonSubmissionLevelRecordType? ComplianceTriggerLevel { get; set; }

        public int? AccountingEntityId { get; set; }

        public DateTime? FirstPlacementDateTime { get; set; }

        public DateTime? FirstInterviewDateTime { get; set; }

        public int? InheritedAccessUserGroupId { get; set; }

        public BusinessTermsStatus? TermsStatus { get; set; }

        public WorkLocationArrangement? WorkLocationArrangement { get; set; }

        public DateTime? TermsDate { get; set; }

        public string TermsStatusName { get; set; }

        /// <summary>
        /// Zero placements is always Unfilled, even when NumberRequired is 0. For example, with 3
        /// required, 0 placed gives Unfilled, 2 gives PartiallyFilled, and 3 or 4 gives Filled.
        /// </summary>
        public JobFilledStatus FilledStatus
        {
            get
            {
                if (PlacementCount == 0)
                    return JobFilledStatus.Unfilled;
                if (NumberRequired > PlacementCount)
                    return JobFilledStatus.PartiallyFilled;

                return JobFilledStatus.Filled;
            }
        }

        public override string RecordName => this.JobTitle;

        public override string RecordDescription => this.CompanyName;

        /// <summary>
        /// True for an Active status and also when no status is set.
        /// </summary>
        public bool IsStatusActive => this.StatusSystemType == JobStatus.Active || this.StatusSystemType == null;

        /// <summary>
        /// Initials come from the company name alone, with an empty second part.
        /// </summary>
        public string Initials => PersonNameHelper.Initials(this.CompanyName, string.Empty);

        /// <summary>
        /// Counts both ends, so a start and end on the same day gives 1, and the 1st to the 3rd
        /// gives 3. TimeSpan.Days truncates, so any time-of-day parts can reduce the count.
        /// </summary>
        public int? DaysDuration
        {
            get
            {
                if (this.StartDate.HasValue && this.EndDate.HasValue)
                    return (this.EndDate - this.StartDate).Value.Days + 1;
                return null;
            }
        }

        /// <summary>
        /// Negative once the start date has passed. Because Days truncates toward zero, a start
        /// later today at a non-midnight time gives 0.
        /// </summary>
        public int? DaysToStart
        {
            get
            {
                if (this.StartDate == null)
                    return null;
                return (this.StartDate.Value - DateTime.Today).Days;
            }
        }

        /// <summary>
        /// Same calculation as DaysToStart, applied to EndDate.
        /// </summary>
        public int? DaysToEnd
        {
            get
            {
                if (this.EndDate == null)
                    return null;
                return (this.EndDate.Value - DateTime.Today).Days;
            }
        }

        /// <summary>
        /// Same calculation against ExpiryDate. Today gives 0 and yesterday gives -1.
        /// </summary>
        public int? ExpiryDays
        {
            get
            {
                if (!this.ExpiryDate.HasValue)
                    return null;
                return (this.ExpiryDate.Value - DateTime.Today).Days;
            }
        }

        /// <summary>
        /// The lifted comparison is false when ExpiryDate is null, so a job with no expiry date
        /// never counts as expired. A job expiring today is also not yet expired.
        /// </summary>
        public bool HasExpired => this.ExpiryDate < DateTime.Today;

        public string WorkingForContactName => PersonNameHelper.FullName(this.WorkingForContactFirstName, this.WorkingForContactLastName);

        public string ContactName => PersonNameHelper.FullName(this.ContactFirstName, this.ContactLastName);

        /// <summary>
        /// The " | " separator appears only when both parts are non-empty. Company "Acme" with
        /// title "Driver" gives "Acme | Driver"; if one is missing, the other stands alone, since
        /// concatenating null yields an empty string.
        /// </summary>
        public string CompanyNameAndJobTitle => this.CompanyName + ((string.IsNullOrEmpty(this.CompanyName) || string.IsNullOrEmpty(this.JobTitle)) ? "" : " | ") + this.JobTitle;

        /// <summary>
        /// string.Format renders null parts as empty text, e.g. "Driver - Acme (42)" or " - Acme
        /// (42)" with no title.
        /// </summary>
        public string JobTitleCompanyNameAndId => string.Format("{0} - {1} ({2})", this.JobTitle, this.CompanyName, this.Id);

        public string OwnerName => PersonNameHelper.FullName(this.OwnerFirstName, this.OwnerLastName);

        public string ObtainedByUserInitials => PersonNameHelper.Initials(this.OwnerFirstName, this.OwnerLastName);

        public string LeadName { get; set; }

        public bool HasSearchLinks { get; set; }

        public string BusinessTypeName { get; set; }

        public string IndustryName { get; set; }

        public decimal EstimatedRoleValue { get; set; }

        /// <summary>
        /// Value if every required role is filled, e.g. 1000 × 3 = 3000.
        /// </summary>
        public decimal EstimatedTotalValue => this.EstimatedRoleValue * this.NumberRequired;

        /// <summary>
        /// Non-zero only for a closed job with fewer placements than required. For example, closed
        /// with 3 required, 1 placed and a role value of 1000 gives 1000 × 2 = 2000; an open job
        /// always gives 0.
        /// </summary>
        public decimal EstimatedLostValue => (this.IsOpen || this.NumberRequired <= this.PlacementCount) ? 0 : this.EstimatedRoleValue * (this.NumberRequired - this.PlacementCount);

        /// <summary>
        /// Uses actual placements, so it can exceed EstimatedTotalValue when more were placed than
        /// required.
        /// </summary>
        public decimal EstimatedTotalPlacementValue => this.EstimatedRoleValue * this.PlacementCount;

        /// <summary>
        /// Clamped at zero, so over-placement does not produce a negative count.
        /// </summary>
        public int PlacementsRemainingCount => this.PlacementCount >= this.NumberRequired ? 0 : this.NumberRequired - this.PlacementCount;

        public string WorkingForContactDefaultEmail { get; set; }

        public bool IsFixedTermContract { get; set; }

        /// <summary>
        /// A null currency id makes the lifted comparison false. A payment of zero still counts as
        /// valid, but an Unknown interval does not.
        /// </summary>
        public bool IsPaymentValid => this.PaymentCurrencyId > 0 && this.CurrentPayment >= 0M && this.PaymentInterval != ChargePaymentInterval.Unknown;

        /// <summary>
        /// Same rules as IsPaymentValid, applied to the charge fields.
        /// </summary>
        public bool IsChargeValid => this.ChargeCurrencyId > 0 && this.CurrentCharge >= 0M && this.ChargeInterval != ChargePaymentInterval.Unknown;

        public int NoticePeriod { get; set; }

        public NoticeType NoticeInterval { get; set; }

        public ChargePaymentInterval DefaultChargeInterval { get; set; }

        /// <summary>
        /// The identifier for a particular record source. (e.g. an feed id).
        /// </summary>
        public int? RecordSourceId { get; set; }

        public DramevioTableId? SourceTableId { get; set; }

        public int? SourceRecordId { get; set; }

        /// <summary>
        /// Gets or sets the business sector used for searches.
        /// </summary>
        /// <value>
        /// The business sector.
        /// </value>
        public BusinessSector? BusinessSector { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is permanent.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is permanent; otherwise, <c>false</c>.
        /// </value>
        public bool IsPermanent => this.WorkType == WorkType.Permanent;

        public int JobDescriptionCount { get; set; }

        public string RecruitmentProcess { get; set; }

        /// <summary>
        /// The new modifier hides an inherited TotalRows. Code reading through a base-type
        /// reference gets the base member, not this one.
        /// </summary>
        public new int TotalRows { get; set; }

        /// <summary>
        /// Same source as Initials but passes null rather than an empty string as the second part.
        /// </summary>
        public string CompanyInitials => PersonNameHelper.Initials(CompanyName, null);

        /// <summary>
        /// Returns null when no contact is linked. Otherwise it asks the inherited lookup for a
        /// MobilePhone entry under CompanyContacts for that contact; the null-conditional gives
        /// null when nothing matches.
        /// </summary>
        public string ContactDefaultMobile
        {
            get
            {
                if (this.CompanyContactId.HasValue)
                    return GetFirstOrDefaultCommunicationIfType(DramevioTableId.CompanyContacts, this.CompanyContactId.Value, CommunicationMethodRecordType.MobilePhone)?.Content;

                return null;
            }
        }

        /// <summary>
        /// Same lookup as ContactDefaultMobile, keyed on the working-for contact instead.
        /// </summary>
        public string WorkingForContactDefaultMobile
        {
            get
            {
                if (this.WorkingForCompanyContactId.HasValue)
                    return GetFirstOrDefaultCommunicationIfType(DramevioTableId.CompanyContacts, this.WorkingForCompanyContactId.Value, CommunicationMethodRecordType.MobilePhone)?.Content;

                return null;
            }
        }

        /// <summary>
        /// No id guard is needed because CompanyId is not nullable. This is the only mobile lookup
        /// that passes the extra true argument.
        /// </summary>
        public string CompanyDefaultMobile => GetFirstOrDefaultCommunicationIfType(DramevioTableId.Companies, this.CompanyId, CommunicationMethodRecordType.MobilePhone, true)?.Content;

        /// <summary>
        /// Matches on AddressId within the inherited Addresses collection. It returns null when no
        /// invoice address id is set, the collection is null or nothing matches, and takes the
        /// first entry if several share the id.
        /// </summary>
        public IAddressLink InvoiceAddressLink
        {
            get
            {
                if (this.InvoiceCompanyAddressId.HasValue == false || this.Addresses == null)
                    return null;

                return this.Addresses.FirstOrDefault(x => x.AddressId == this.InvoiceCompanyAddressId.Value);
            }
        }

        public List<IWorkShift> WorkShifts { get; set; }

        public IJobConfigurationOptions ConfigOptions { get; set; }

        public List<IBookingRate> BookingRates { get; set; }

        /// <summary>
        /// True for permanent work, or for any work type flagged as a fixed-term contract.
        /// </summary>
        public bool IsFixedTermOrPermanent => this.WorkType == WorkType.Permanent || this.IsFixedTermContract;

        public IEstimatedValueData PlacementValueData { get; set; }

        /// <summary>
        /// Reading or writing through the interface changes the same inherited value that
        /// class-typed callers see.
        /// </summary>
        string IJobPlacementShared.RecordSourceName
        {
            get { return this.RecordSourceName; }
            set { this.RecordSourceName = value; }
        }

        public JobPlacementBaseType BaseType { get; set; }

        /// <summary>
        /// Treats CurrentCharge as a percentage of CurrentPayment. For example, a payment of 500
        /// with a charge of 20 gives 500 × 0.2 = 100. Decimal division keeps the fraction.
        /// </summary>
        public decimal ChargeAsPercentageOfPayment => CurrentPayment * (CurrentCharge / 100);
    }
}
