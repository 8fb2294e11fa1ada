/*
 * Holds one placement record as a data-contract business object. It carries the placement's own
 * stored columns, columns joined in from related company, contact, person, user, rate and currency
 * rows, and values worked out from them. Computed members such as DaysToEnd, IsOutOfDate,
 * RemainingRebateDays and ActiveDays are recalculated on every read from the current property
 * values and DateTime.Today, so nothing is cached and results can change from one day to the next.
 * Several members read state from BaseMainRecord, such as JobTitle, PrimaryAddress, Addresses and
 * the communication lookup. GetXElementRow turns a fixed subset of the stored columns into a
 * single XML Row element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Because the class is marked DataContract, only members with a DataMember attribute are
    /// written or read by DataContract serialization, under the Name given in each attribute.
    /// Members without one, such as RecordSourceId, NotificationDate, Status and the calculated
    /// properties, are left out of that payload and keep whatever the receiving side gives them.
    /// </summary>
    [DataContract]
    public class Placement : BaseMainRecord, IPlacement
    {
        #region Fields
        /// <summary>
        /// Backing field for JobDescription, so that its setter can also raise
        /// IsJobDescriptionLoaded as a side effect.
        /// </summary>
        private string _jobDescription;

        #endregion

        /// <summary>
        /// New placements start as full-time, with the CV included and an Active status. Every
        /// other value-type property starts at its default: zero, false, or the enum member whose
        /// value is zero.
        /// </summary>
        public Placement()
        {
            WorkCapacity = WorkCapacity.FullTime;
            IsIncludeCv = true;
            Status = PlacementStatus.Active;
        }

        #region Properties
        [DataMember(Name = "CompanyId")]    public int? CompanyId { get; set; }
        [DataMember(Name = "CompanyContactId")]     public int? CompanyContactId { get; set; }
        /// <summary>
        /// PersonId is a plain int rather than nullable, so an unset placement reads 0 here.
        /// ApplicantDefaultMobile uses this value with no HasValue check.
        /// </summary>
        [DataMember(Name = "PersonId")]     public int PersonId { get; set; }
        [DataMember(Name = "JobId")]     public int? JobId { get; set; }
        [DataMember(Name = "FilledByUserId")]     public int? FilledByUserId { get; set; }
        [DataMember(Name = "WorkingForCompanyContactId")]     public int? WorkingForCompanyContactId { get; set; }
        [DataMember(Name = "InvoiceCompanyContactId")]     public int? InvoiceCompanyContactId { get; set; }
        [DataMember(Name = "PurchaseOrderNumber")]     public string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// Only the first and last names are passed to the helper; InvoiceContactMiddleName is
        /// never used in this computed value.
        /// </summary>
        public string InvoiceContactName => PersonNameHelper.FullName(InvoiceContactFirstName, InvoiceContactLastName);

        [DataMember(Name = "NoticePeriod")]     public int NoticePeriod { get; set; }
        [DataMember(Name = "NoticeInterval")]     public NoticeType NoticeInterval { get; set; }
        [DataMember(Name = "DefaultChargeInterval")]   public ChargePaymentInterval DefaultChargeInterval { get; set; }
        /// <summary>
        /// RecordSourceId and SourceRecordId have no DataMember attribute, so they are not carried
        /// through DataContract serialization.
        /// </summary>
        public int? RecordSourceId { get; set; }
        public int? SourceRecordId { get; set; }

        [DataMember(Name = "DepartmentUserGroupId")]     public int? DepartmentUserGroupId { get; set; }
        [DataMember(Name = "DivisionUserGroupId")]     public int? DivisionUserGroupId { get; set; }
        [DataMember(Name = "StartDate")]     public DateTime? StartDate { get; set; }
        [DataMember(Name = "EndDate")]     public DateTime? EndDate { get; set; }
        public DateTime? LastTimesheetDate { get; set; }
        [DataMember(Name = "LocationName")]     public string LocationName { get; set; }
        [DataMember(Name = "ExpectedDuration")]     public string ExpectedDuration { get; set; }
        public DateTime? NotificationDate { get; set; }
        [DataMember(Name = "ReasonForLeaving")]     public string ReasonForLeaving { get; set; }
        [DataMember(Name = "PayrollReferenceId")]     public int? PayrollReferenceId { get; set; }
        public DateTime? InvoicedDate { get; set; }
        [DataMember(Name = "AgencyCompanyId")]     public int? AgencyCompanyId { get; set; }
        [DataMember(Name = "CostCentreId")]     public int? CostCentreId { get; set; }
        /// <summary>
        /// EmploymentType is serialized, but its companion table, record id and record name are
        /// not. EmploymentTypeTableId and EmploymentTypeRecordId are written by GetXElementRow,
        /// while EmploymentTypeRecordName is not.
        /// </summary>
        [DataMember(Name = "EmploymentType")]     public BusinessType? EmploymentType { get; set; }
        public DramevioTableId? EmploymentTypeTableId { get; set; }
        public int? EmploymentTypeRecordId { get; set; }
        public string EmploymentTypeRecordName { get; set; }

        [DataMember(Name = "WantsToLeave")]     public bool WantsToLeave { get; set; }
        [DataMember(Name = "OnlineTimesheetStartDate")]     public DateTime? OnlineTimesheetStartDate { get; set; }
        [DataMember(Name = "OnlineTimesheetAuthorisation")]     public OnlineTimesheetAuthorisation OnlineTimesheetAuthorisation { get; set; }
        [DataMember(Name = "IsIncludeCv")]     public bool IsIncludeCv { get; set; }
        [DataMember(Name = "IsTimesheetsRequired")]     public bool IsTimesheetsRequired { get; set; }
        [DataMember(Name = "HasExpenses")]     public bool HasExpenses { get; set; }
        [DataMember(Name = "WorkType")]     public WorkType WorkType { get; set; }
        [DataMember(Name = "CheckInOption")]     public PlacementCheckInOption CheckInOption { get; set; }
        [DataMember(Name = "PoNumberChecked")]     public bool PoNumberChecked { get; set; }

        [DataMember(Name = "CompanyName")]     public string CompanyName { get; set; }
        [DataMember(Name = "CompanyContactFirstName")]     public string CompanyContactFirstName { get; set; }
        [DataMember(Name = "CompanyContactLastName")]     public string CompanyContactLastName { get; set; }
        [DataMember(Name = "CompanyContactJobTitle")]     public string CompanyContactJobTitle { get; set; }
        [DataMember(Name = "JobDescription")]
        public string JobDescription
        {
            get { return _jobDescription; }
            // Setting a non-empty description marks the description as loaded. Setting null or an
            // empty string stores the value but leaves IsJobDescriptionLoaded as it was, so the
            // flag never goes back to false through this setter.
            set
            {
                _jobDescription = value;
                if (!string.IsNullOrEmpty(_jobDescription))
                {
                    IsJobDescriptionLoaded = true;
                }
            }
        }

        [DataMember(Name = "JobDescriptionHtml")] public string JobDescriptionHtml { get; set; }
        /// <summary>
        /// Callers can set this flag directly. Once JobDescription has been given a non-empty
        /// value, the flag stays true until something assigns false here.
        /// </summary>
        public bool IsJobDescriptionLoaded { get; set; }
        [DataMember(Name = "AwrWeeks")]     public int? AwrWeeks { get; set; }
        [DataMember(Name = "ParentPlacementId")]     public int? ParentPlacementId { get; set; }
        [DataMember(Name = "CompanyDepartmentId")]     public int? CompanyDepartmentId { get; set; }
        [DataMember(Name = "IsAvailable")]     public bool IsAvailable { get; set; }
        [DataMember(Name = "RecordType")]     public PlacementSource RecordType { get; set; }
        [DataMember(Name = "WorkCapacity")]     public WorkCapacity WorkCapacity { get; set; }

        [DataMember(Name = "IndustryListItemId")]     public int? IndustryListItemId { get; set; }
        [DataMember(Name = "BusinessTypeListItemId")]     public int? BusinessTypeListItemId { get; set; }
        [DataMember(Name = "AwrNotifiedDate")]     public DateTime? AwrNotifiedDate { get; set; }
        [DataMember(Name = "HasBookingRates")]     public bool HasBookingRates { get; set; }
        [DataMember(Name = "StartTime")]    public TimeSpan? StartTime { get; set; }
        [DataMember(Name = "EndTime")]      public TimeSpan? EndTime { get; set; }
        [DataMember(Name = "IsCompliant")]  public bool? IsCompliant { get; set; }
        [DataMember(Name = "BrandUserGroupId")]     public int BrandUserGroupId { get; set; }
        /// <summary>
        /// The initializer runs before the constructor body, so every new instance starts as
        /// Unknown. The property is nullable and can still be set to null later. It is not a
        /// DataMember, but GetXElementRow does write it.
        /// </summary>
        public WorkLocationArrangement? WorkLocationArrangement { get; set; } = Lib.Common.WorkLocationArrangement.Unknown;


        #region Joined row fields
        [DataMember(Name = "CostCentreName")]     public string CostCentreName { get; set; }
        [DataMember(Name = "ContactTitle")]     public string ContactTitle { get; set; }
        [DataMember(Name = "ContactFirstName")]     public string ContactFirstName { get; set; }
        [DataMember(Name = "ContactMiddleName")]     public string ContactMiddleName { get; set; }
        [DataMember(Name = "ContactLastName")]     public string ContactLastName { get; set; }
        [DataMember(Name = "ContactDefaultEmail")]     public string ContactDefaultEmail { get; set; }
        [DataMember(Name = "ContactDefaultTelephone")]     public string ContactDefaultTelephone { get; set; }
        public string WorkingForContactDefaultTelephone { get; set; }
        [DataMember(Name = "ContactJobTitle")]     public string ContactJobTitle { get; set; }
        [DataMember(Name = "WorkingForContactTitle")]     public string WorkingForContactTitle { get; set; }
        [DataMember(Name = "WorkingForContactFirstName")]     public string WorkingForContactFirstName { get; set; }
        [DataMember(Name = "WorkingForContactMiddleName")]     public string WorkingForContactMiddleName { get; set; }
        [DataMember(Name = "WorkingForContactLastName")]     public string WorkingForContactLastName { get; set; }
        [DataMember(Name = "WorkingForContactJobTitle")]     public string WorkingForContactJobTitle { get; set; }
        [DataMember(Name = "InvoiceContactTitle")]    public string InvoiceContactTitle { get; set; }
        [DataMember(Name = "InvoiceContactFirstName")]    public string InvoiceContactFirstName { get; set; }
        [DataMember(Name = "InvoiceContactMiddleName")]    public string InvoiceContactMiddleName { get; set; }
        [DataMember(Name = "InvoiceContactLastName")]    public string InvoiceContactLastName { get; set; }
        [DataMember(Name = "InvoiceCompanyAddressId")]     public int? InvoiceCompanyAddressId { get; set; }
        [DataMember(Name = "InvoiceAddress")]     public string InvoiceAddress { get; set; }
        [DataMember(Name = "InvoicePostCode")]     public string InvoicePostCode { get; set; }
        [DataMember(Name = "InvoiceLocation")]     public string InvoiceLocation { get; set; }
        /// <summary>
        /// Joins the invoice address and post code into one comma-separated line, using the address
        /// helper.
        /// </summary>
        public string InvoiceAddressPostCodeLine => AddressBlockHelper.ToCommaSeparatedLine(InvoiceAddress, InvoicePostCode);
        /// <summary>
        /// Unlike InvoiceCompanyAddressId, the working address id is non-nullable, so a placement
        /// with no working address reads 0.
        /// </summary>
        [DataMember(Name = "WorkingCompanyAddressId")]     public int WorkingCompanyAddressId { get; set; }
        [DataMember(Name = "WorkAddress")]     public string WorkAddress { get; set; }
        [DataMember(Name = "WorkPostCode")]     public string WorkPostCode { get; set; }
        [DataMember(Name = "WorkLocation")]     public string WorkLocation { get; set; }
        [DataMember(Name = "BookingRateId")]     public int? BookingRateId { get; set; }
        /// <summary>
        /// Current payment and charge default to 0. Whether they count as usable also depends on
        /// the currency and interval checks in IsPaymentValid and IsChargeValid.
        /// </summary>
        [DataMember(Name = "CurrentPayment")]    public decimal CurrentPayment { get; set; }
        [DataMember(Name = "CurrentCharge")]     public decimal CurrentCharge { get; set; }
        [DataMember(Name = "PaymentInterval")]     public ChargePaymentInterval PaymentInterval { get; set; }
        [DataMember(Name = "ChargeInterval")]     public ChargePaymentInterval ChargeInterval { get; set; }
        [DataMember(Name = "PaymentCurrencyId")]     public int? PaymentCurrencyId { get; set; }
        [DataMember(Name = "ChargeCurrencyId")]    public int? ChargeCurrencyId { get; set; }
        public string ValueCurrency { get; set; }
        public string ValueCurrencyCode { get; set; }
        public int? ValueCurrencyId { get; set; }
        [DataMember(Name = "PaymentCurrency")]     public string PaymentCurrency { get; set; }
        [DataMember(Name = "ChargeCurrency")]     public string ChargeCurrency { get; set; }
        [DataMember(Name = "DepartmentUserGroupName")]     public string DepartmentUserGroupName { get; set; }
        [DataMember(Name = "DivisionUserGroupName")]     public string DivisionUserGroupName { get; set; }
        [DataMember(Name = "BrandUserGroupName")]   public string BrandUserGroupName { get; set; }
        [DataMember(Name = "AgencyCompanyName")]     public string AgencyCompanyName { get; set; }
        [DataMember(Name = "PersonTitle")]     public string PersonTitle { get; set; }
        [DataMember(Name = "PersonFirstName")]     public string PersonFirstName { get; set; }
        [DataMember(Name = "PersonMiddleName")]     public string PersonMiddleName { get; set; }
        [DataMember(Name = "PersonLastName")]     public string PersonLastName { get; set; }
        /// <summary>
        /// CommissionCount is not a DataMember, whereas CommissionPercentage is, so only the
        /// percentage survives DataContract serialization.
        /// </summary>
        public int CommissionCount { get; set; }
        [DataMember(Name = "CommissionPercentage")]     public decimal CommissionPercentage { get; set; }
        /// <summary>
        /// Both week-ending dates are non-nullable, so a placement with no timesheets reads
        /// DateTime.MinValue here rather than null.
        /// </summary>
        [DataMember(Name = "WeekEndingDate")]     public DateTime WeekEndingDate { get; set; }
        [DataMember(Name = "LastTimesheetWeekEndingDate")]    public DateTime LastTimesheetWeekEndingDate { get; set; }
        [DataMember(Name = "JobReference")]  public string JobReference { get; set; }
        [DataMember(Name = "CustomerReference")]     public string CustomerReference { get; set; }
        [DataMember(Name = "WorkingForCompanyDepartmentName")]     public string WorkingForCompanyDepartmentName { get; set; }
        [DataMember(Name = "ParentPersonTitle")]     public string ParentPersonTitle { get; set; }
        [DataMember(Name = "ParentPersonFirstName")]     public string ParentPersonFirstName { get; set; }
        [DataMember(Name = "ParentPersonMiddleName")]     public string ParentPersonMiddleName { get; set; }
        [DataMember(Name = "ParentPersonLastName")]     public string ParentPersonLastName { get; set; }
        [DataMember(Name = "FilledByUserFirstName")]     public string FilledByUserFirstName { get; set; }
        [DataMember(Name = "FilledByUserLastName")]     public string FilledByUserLastName { get; set; }
        [DataMember(Name = "IndustryName")]     public string IndustryName { get; set; }
        [DataMember(Name = "BusinessTypeName")]    public string BusinessTypeName { get; set; }
        [DataMember(Name = "MaxRows")]     public int MaxRows { get; set; }
        [DataMember(Name = "JobFunctionListItemId")] public int? JobFunctionListItemId { get; set; }
        [DataMember(Name = "JobFunctionName")] public string JobFunctionName { get; set; }
        /// <summary>
        /// Worker name built from the person's first and last names only. RecordName returns this
        /// value, and WorkersNameAndJobTitle builds on it.
        /// </summary>
        public string WorkersName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);

        public string FilledByUsersName => PersonNameHelper.FullName(FilledByUserFirstName, FilledByUserLastName);
        public string WorkingForContactName => PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName);
        /// <summary>
        /// Built from the generic SourceName1 and SourceName2 fields, whatever source row they were
        /// filled from.
        /// </summary>
        public string ApplicantSourceName  => PersonNameHelper.FullName(SourceName1, SourceName2);
        public string JobSourceName { get; set; }
        public string AdvertisementName { get; set; }
        /// <summary>
        /// The day count comes entirely from PlacementHelper, based on the start and end dates.
        /// DaysToEnd falls back to this value once the end date has passed.
        /// </summary>
        public int DaysInPlacement => PlacementHelper.DaysInPlacement(StartDate, EndDate);

        /// <summary>
        /// Days left until the end date, counted from today's date. With no end date it returns 0.
        /// </summary>
        public int DaysToEnd
        {
            get
            {
                if (!EndDate.HasValue)
                {
                    return 0;
                }

                //in past
                if (EndDate <= DateTime.Today)
                {
                    return DaysInPlacement;
                }

                // Counts whole days only. For example, an end date 10 days and 6 hours after
                // today's midnight returns 10, because TimeSpan.Days drops the partial day.
                return (EndDate.Value - DateTime.Today).Days;
            }
        }

        public int DaysCompleted => PlacementHelper.DaysCompleted(StartDate, EndDate);
        #endregion

        #region Settable calculated fields
        public int? JobCategoryListItemId { get; set; }
        public string JobCategoryName { get; set; }
        public int? JobCategoryColour { get; set; }
        public int? JobStatusListItemId { get; set; }
        public string JobStatusName { get; set; }
        public int? JobReasonListItemId { get; set; }
        public string JobReasonName { get; set; }
        public int? JobStatusColour { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Gives the same result as FilledByUsersName above; both pass the same two names to the
        /// same helper.
        /// </summary>
        public string FilledByUserFullName => PersonNameHelper.FullName(FilledByUserFirstName, FilledByUserLastName);
        /// <summary>
        /// The base record's name and description shown for this placement are the worker's name
        /// and the job title held in BaseMainRecord.
        /// </summary>
        public override string RecordName => WorkersName;
        public override string RecordDescription => JobTitle;

        /// <summary>
        /// Combines StartDate and StartTime into one value. A start date with a 09:00 start time
        /// gives that day at 09:00. A date alone gives the date unchanged, usually at midnight. A
        /// time alone is added to the fixed base date in the code so it can still be sorted or
        /// shown as a DateTime. If neither is set, the result is null.
        /// </summary>
        public DateTime? StartDateTime
        {
            get
            {
                if (StartDate.HasValue && StartTime.HasValue)
                {
                    // Adding a nullable TimeSpan to a nullable DateTime is a lifted operation;
                    // both are known to have values here, so the sum is non-null.
                    return StartDate + StartTime;
                }
                if (StartDate.HasValue)
                {
                    return StartDate;
                }
                return StartTime.HasValue ? new DateTime(1900, 1, 1) + StartTime : null;
            }
        }

        /// <summary>
        /// Built the same way as StartDateTime, but from EndDate and EndTime, including the fixed
        /// base date when only a time is set.
        /// </summary>
        public DateTime? EndDateTime
        {
            get
            {
                if (EndDate.HasValue && EndTime.HasValue)
                {
                    return EndDate + EndTime;
                }
                if (EndDate.HasValue)
                {
                    return EndDate;
                }
                return EndTime.HasValue ? new DateTime(1900, 1, 1) + EndTime : null;
            }
        }

        /// <summary>
        /// Unpacking the negation, this is true only when all of the following hold: JobId has a
        /// value, RecordType is Job, WorkType is Temporary or Contract, EndDate is before today,
        /// and Status is not Completed. A null EndDate makes the lifted comparison false, so an
        /// open-ended placement is never out of date. Because &amp;&amp; binds tighter than ||, the
        /// two WorkType tests form one term.
        /// </summary>
        public bool IsOutOfDate => !(!JobId.HasValue || RecordType != PlacementSource.Job || WorkType != WorkType.Temporary && WorkType != WorkType.Contract) && EndDate < DateTime.Today && !IsCompleted;
        public bool IsCompleted => Status == PlacementStatus.Completed;
        /// <summary>
        /// Status is the stored placement state. It is not a DataMember, but GetXElementRow writes
        /// it, and IsCompleted and IsOutOfDate read it.
        /// </summary>
        public PlacementStatus Status { get; set; }
        public string PersonFullName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);
        public string PersonsInitials => PersonNameHelper.Initials(PersonFirstName, PersonLastName);
        public string CompanyContactFullName => PersonNameHelper.FullName(CompanyContactFirstName, CompanyContactLastName);
        /// <summary>
        /// True as soon as any AWR notified date is recorded, whatever that date is.
        /// </summary>
        public bool IsAwrNotified => AwrNotifiedDate.HasValue;
        public bool IsPermanent => WorkType == WorkType.Permanent;
        public int? PersonStatusListItemId { get; set; }
        public string PersonStatusName { get; set; }
        public int? PersonStatusColour { get; set; }
        public string ContactFullName => PersonNameHelper.FullName(ContactFirstName, ContactLastName);
        /// <summary>
        /// Rebates are offered only when the current ChargeInterval, not DefaultChargeInterval, is
        /// the staged-rebate interval.
        /// </summary>
        public bool IsRebateAvailable => ChargeInterval == ChargePaymentInterval.StageRebate;

        /// <summary>
        /// Both rebate stage counters are fixed at 0 and ignore RebateStages.
        /// </summary>
        public int RebateStageCount => 0;
        public int RebateStageCurrent => 0;
        public string Initials => PersonNameHelper.Initials(PersonFirstName, PersonLastName);
        /// <summary>
        /// The first character of the company name, or null when the name is null or empty.
        /// </summary>
        public string CompanyInitials => string.IsNullOrEmpty(CompanyName) ? null : CompanyName[0].ToString();
        /// <summary>
        /// The DataAdaptor attribute links this group to RecordImageDtoConvertible with the Company
        /// prefix. The attribute's handling is not defined in this class.
        /// </summary>
        [DataAdaptor(DtoType = typeof (RecordImageDtoConvertible), Prefix = "Company")]
        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        public IRecordSourceItem RecordSource { get; set; }
        public List<IRebateStage> RebateStages { get; set; }

        /// <summary>
        /// Days left until the latest end date among the rebate stages. It returns 0 when there are
        /// no stages or when the latest end date is today or earlier.
        /// </summary>
        public int RemainingRebateDays
        {
            get
            {
                var days = 0;
                if (RebateStages != null && RebateStages.Count > 0)
                {
                    // Starts from the first stage's end date and keeps the largest one found while
                    // scanning the others.
                    var endDate = RebateStages[0].EndDate;
                    //Get final end date
                    for (var i = 1; i < RebateStages.Count; i++)
                    {
                        // The nullable comparison is false whenever either side is null, so a
                        // later stage with no end date never replaces the running maximum.
                        if (endDate < RebateStages[i].EndDate)
                        {
                            endDate = RebateStages[i].EndDate;
                        }
                    }

                    if (endDate.HasValue && endDate > DateTime.Today)
                    {
                        // Truncates fractional days. For example, an end date 3 days and 21 hours
                        // after today's midnight gives 3.
                        days = Convert.ToInt32(Math.Truncate((endDate.Value - DateTime.Today).TotalDays));
                    }
                }
                return days;
            }
        }

        #region IXLEDOR312 FV_11718 Replacing a person when creating a placement
        public string ReplacingPersonTitle { get; set; }
        public string ReplacingPersonFirstName { get; set; }
        public string ReplacingPersonMiddleName { get; set; }
        public string ReplacingPersonLastName { get; set; }
        /// <summary>
        /// Name of the person being replaced, built from first and last names only; the title and
        /// middle name are kept but not used here.
        /// </summary>
        public string ReplacingPersonsName => PersonNameHelper.FullName(ReplacingPersonFirstName, ReplacingPersonLastName);
        #endregion

        [DataMember(Name = "CareerLevelListItemId")]    public int? CareerLevelListItemId { get; set; }
        [DataMember(Name = "LocationId")]               public int? LocationId { get; set; }
        [DataMember(Name = "CountryId")]                public int? CountryId { get; set; }
        public string CareerLevelName { get; set; }
        public string CountryName { get; set; }
        public string PayrollReference { get; set; }
        public bool IsFixedTermContract { get; set; }
        /// <summary>
        /// Payment counts as valid only when a currency id greater than 0 is set, the amount is
        /// zero or more, and the interval is not the zero-valued enum member. A null
        /// PaymentCurrencyId makes the lifted comparison false. IsChargeValid applies the same
        /// three rules to the charge fields.
        /// </summary>
        public bool IsPaymentValid => PaymentCurrencyId > 0 && CurrentPayment >= 0 && PaymentInterval != 0;
        public bool IsChargeValid => ChargeCurrencyId > 0 && CurrentCharge >= 0 && ChargeInterval != 0;
        public BusinessSector BusinessSector { get; set; }
        public string CompanyDepartmentName { get; set; }
        public string UnlinkedAddress { get; set; }
        public decimal? UnlinkedPayment { get; set; }
        public ChargePaymentInterval? UnlinkedPaymentInterval { get; set; }
        public int? EmploymentTypeListItemId { get; set; }
        public string EmploymentTypeName { get; set; }
        #endregion
        #region Calculated Properties
        /// <summary>
        /// Uses the base record's PrimaryAddress when it is not null, and otherwise the free-text
        /// UnlinkedAddress.
        /// </summary>
        public string ExternalAddress => PrimaryAddress ?? UnlinkedAddress;
        /// <summary>
        /// Falls back one name part at a time. If CompanyContactFirstName is null but
        /// CompanyContactLastName is set, the result mixes ContactFirstName with
        /// CompanyContactLastName.
        /// </summary>
        public string CompanyContactName => PersonNameHelper.FullName(CompanyContactFirstName ?? ContactFirstName, CompanyContactLastName ?? ContactLastName);
        public int? CompanyStatusListItemId { get; set; }
        public int? CompanyStatusColour { get; set; }
        public string CompanyStatusName { get; set; }
        public int? PersonSubmissionId { get; set; }

        #region Source Fields
        public DramevioTableId? SuppliedByTableId { get; set; }
        public int? SuppliedByRecordId { get; set; }
        public string SuppliedByPersonFirstName { get; set; }
        public string SuppliedByPersonLastName { get; set; }
        public string SuppliedByPersonsName => PersonNameHelper.FullName(SuppliedByPersonFirstName, SuppliedByPersonLastName);
        #endregion
        /// <summary>
        /// PlacementValue must be set before reading EstimatedValueAfterRefund, HasRefund or
        /// RefundValue. Those three dereference it directly and throw a NullReferenceException when
        /// it is null. PlacementValueData is a separate property and is not read by any of them.
        /// </summary>
        public IEstimatedValueData PlacementValue { get; set; }
        public decimal EstimatedValueAfterRefund => PlacementValue.EstimatedValueAfterRefund;
        public bool HasRefund => PlacementValue.HasRefund;
        public decimal? RefundValue => PlacementValue.RefundValue;
        /// <summary>
        /// EstimatedValue is a plain settable amount and is not taken from PlacementValue.
        /// </summary>
        public decimal EstimatedValue { get; set; }
        public string WorkingForContactDefaultEmail { get; set; }
        public int ExtensionCount { get; set; }
        public bool MostRelevant { get; set; }

        public List<IReference> References { get; set; }
        /// <summary>
        /// The null-conditional access turns a null list into a null count, and the lifted
        /// comparison with null is false, so a missing list reads as no references.
        /// </summary>
        public bool HasReferences => (References?.Count > 0);
        /// <summary>
        /// Despite the name, this is CurrentCharge treated as a percentage of CurrentPayment. For
        /// example, a payment of 500 and a charge of 20 gives 500 × 0.20 = 100. Dividing the charge
        /// first keeps the calculation in decimal.
        /// </summary>
        public decimal ChargeAsPercentageOfPayment => CurrentPayment * (CurrentCharge / 100);

        public CompanyPoNumberOption PoNumberOption { get; set; }
        public int? PlacementCoverOptionId { get; set; }
        public List<ITimesheet> Timesheets { get; set; }
        public List<IContractPeriod> ContractPeriods { get; set; }
        public BusinessTermsStatus? TermsStatus { get; set; }
        public DateTime? TermsDate { get; set; }
        public string TermsStatusName { get; set; }
        public int TotalRows { get; set; }
        public string SourceName1 { get; set; }
        public string SourceName2 { get; set; }
        public DramevioTableId? SourceTableId { get; set; }
        public string JobJobTitle { get; set; }
        public int? InheritedAccessUserGroupId { get; set; }
        /// <summary>
        /// Worked out by PlacementHelper from this whole object on each read, so it reflects any
        /// property changed since the last read.
        /// </summary>
        public PlacementCalculatedStatus PlacementCurrentStatus => PlacementHelper.WorkOutCurrentStatus(this);
        /// <summary>
        /// The first address link flagged as an invoicing address in the base Addresses list. It is
        /// null when that list is null or has no such link.
        /// </summary>
        public IAddressLink InvoiceAddressLink => Addresses?.FirstOrDefault(x => x.IsInvoicing);
        public List<IWorkShift> WorkShifts { get; set; }
        public List<IBookingRate> BookingRates { get; set; }
        /// <summary>
        /// The contact's mobile number, looked up through the base communication helper by table
        /// and record id. It is null when the contact id is unset or no mobile entry comes back.
        /// The working-for contact and company versions below follow the same pattern.
        /// </summary>
        public string ContactDefaultMobile => CompanyContactId.HasValue ? GetFirstOrDefaultCommunicationIfType(DramevioTableId.CompanyContacts, CompanyContactId.Value, CommunicationMethodRecordType.MobileTelephone)?.Content : null;
        public string WorkingForContactDefaultMobile => WorkingForCompanyContactId.HasValue ? GetFirstOrDefaultCommunicationIfType(DramevioTableId.CompanyContacts, WorkingForCompanyContactId.Value, CommunicationMethodRecordType.MobileTelephone)?.Content : null;
        public string CompanyDefaultMobile => CompanyId.HasValue ? GetFirstOrDefaultCommunicationIfType(DramevioTableId.Companies, CompanyId.Value, CommunicationMethodRecordType.MobileTelephone)?.Content : null;
        /// <summary>
        /// Always performs the lookup, because PersonId is non-nullable, and it is the only one of
        /// these lookups that passes the extra true argument.
        /// </summary>
        public string ApplicantDefaultMobile => GetFirstOrDefaultCommunicationIfType(DramevioTableId.Applicants, PersonId, CommunicationMethodRecordType.MobileTelephone, true)?.Content;

        /// <summary>
        /// Builds a display label from the worker's name and the job title.
        /// </summary>
        public string WorkersNameAndJobTitle
        {
            get
            {
                // With both parts present the result is in the form "Name (Title)". With only a
                // name it is the name alone. Otherwise JobTitle is returned as it stands, which
                // may be null or empty.
                if (!string.IsNullOrEmpty(WorkersName) && !string.IsNullOrEmpty(JobTitle))
                {
                    return $"{WorkersName} ({JobTitle})";
                }
                if (!string.IsNullOrEmpty(WorkersName) && string.IsNullOrEmpty(JobTitle))
                {
                    return WorkersName;
                }
                return JobTitle;
            }
        }

        public int? PlacementTimesheetConfigId { get; set; }

        /// <summary>
        /// The placement is timesheet-oriented only when a timesheet config id greater than 0 is
        /// set and timesheets are either required or already exist. A null config id makes the
        /// lifted comparison false.
        /// </summary>
        public bool IsTimesheetOrientated => PlacementTimesheetConfigId > 0 && (IsTimesheetsRequired || HasTimesheets);

        public bool HasTimesheets { get; set; }

        public JobType PlacementType { get; set; }

        /// <summary>
        /// Each of these seven day flags asks the work shifts whether the next occurrence of that
        /// weekday is a working day. They are false when WorkShifts is null.
        /// </summary>
        public bool IsWorkingMonday => IsWorkingOnNextDayOfWeek(DayOfWeek.Monday);

        public bool IsWorkingTuesday => IsWorkingOnNextDayOfWeek(DayOfWeek.Tuesday);

        public bool IsWorkingWednesday => IsWorkingOnNextDayOfWeek(DayOfWeek.Wednesday);

        public bool IsWorkingThursday => IsWorkingOnNextDayOfWeek(DayOfWeek.Thursday);

        public bool IsWorkingFriday => IsWorkingOnNextDayOfWeek(DayOfWeek.Friday);

        public bool IsWorkingSaturday => IsWorkingOnNextDayOfWeek(DayOfWeek.Saturday);

        public bool IsWorkingSunday => IsWorkingOnNextDayOfWeek(DayOfWeek.Sunday);

        /// <summary>
        /// True for permanent work of any kind, and also for any placement marked as a fixed-term
        /// contract, whatever its WorkType is.
        /// </summary>
        public bool IsFixedTermOrPermanent => WorkType == WorkType.Permanent || IsFixedTermContract;

        public IEstimatedValueData PlacementValueData { get; set; }

        public JobPlacementBaseType BaseType { get; set; }

        /// <summary>
        /// Seven working-day flags for the next week, starting from today. If today is Wednesday,
        /// the list runs Wednesday, Thursday, Friday, Saturday, Sunday, Monday, Tuesday. The order
        /// depends on the day the property is read, not on a fixed Monday-first layout.
        /// </summary>
        public List<bool> ActiveDays
        {
            get
            {
                var weekDay = new List<bool>();
                var curDay = DateTime.Today.DayOfWeek;
                // Each pass adds the flag for curDay and then moves curDay forward one day. The
                // continue inside the switch jumps to the next loop pass. After seven passes the
                // list holds exactly one entry per weekday.
                for (var i = 1; i <= 7; i++)
                {
                    switch (curDay)
                    {
                        case DayOfWeek.Sunday:
                            weekDay.Add(IsWorkingSunday);
                            curDay = DayOfWeek.Monday;
                            continue;
                        case DayOfWeek.Monday:
                            weekDay.Add(IsWorkingMonday);
                            curDay = DayOfWeek.Tuesday;
                            continue;
                        case DayOfWeek.Tuesday:
                            weekDay.Add(IsWorkingTuesday);
                            curDay = DayOfWeek.Wednesday;
                            continue;
                        case DayOfWeek.Wednesday:
                            weekDay.Add(IsWorkingWednesday);
                            curDay = DayOfWeek.Thursday;
                            continue;
                        case DayOfWeek.Thursday:
                            weekDay.Add(IsWorkingThursday);
                            curDay = DayOfWeek.Friday;
                            continue;
                        case DayOfWeek.Friday:
                            weekDay.Add(IsWorkingFriday);
                            curDay = DayOfWeek.Saturday;
                            continue;
                        case DayOfWeek.Saturday:
                            weekDay.Add(IsWorkingSaturday);
                            curDay = DayOfWeek.Sunday;
                            continue;
                    }
                }
                return weekDay;
            }
        }

        /// <summary>
        /// For regression only.  This allows exports in placement / job grids to work.
        /// This is always null.
        /// </summary>
        public string WorkShiftExportValue => null;

        /// <summary>
        /// Same initials as FilledByUsersName would give, built from the filled-by user's first and
        /// last names.
        /// </summary>
        public string FilledByUserInitials => PersonNameHelper.Initials(FilledByUserFirstName, FilledByUserLastName);

        /// <summary>
        /// Explicit interface implementation that just forwards the shared interface's
        /// RecordSourceName to the base record's property, so both names read and write the same
        /// value.
        /// </summary>
        string IJobPlacementShared.RecordSourceName
        {
            get { return base.RecordSourceName; }
            set { base.RecordSourceName = value; }
        }

        #endregion
        #endregion

        /// <summary>
        /// Builds the XML row for this placement.
        /// </summary>
        /// <returns>An XML snippet in the core Dramevio XML format.</returns>
        public XElement GetXElementRow()
        {
            // Each attribute is built by XmlParameterHelper from its name and the current property
            // value. Only the members listed here go into the row: stored ids, flags and dates
            // plus a few names. Joined display fields such as contact names, currencies and rates
            // are not included, so a property missing from this list does not appear in the row.
            return new XElement("Row",
                XmlParameterHelper.GetXAttribute("Id", Id),
                XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                XmlParameterHelper.GetXAttribute("CompanyId", CompanyId),
                XmlParameterHelper.GetXAttribute("CompanyContactId", CompanyContactId),
                XmlParameterHelper.GetXAttribute("PersonId", PersonId),
                XmlParameterHelper.GetXAttribute("JobId", JobId),
                XmlParameterHelper.GetXAttribute("FilledByUserId", FilledByUserId),
                XmlParameterHelper.GetXAttribute("JobTitle", JobTitle),
                XmlParameterHelper.GetXAttribute("WorkingForCompanyContactId", WorkingForCompanyContactId),
                XmlParameterHelper.GetXAttribute("InvoiceCompanyContactId", InvoiceCompanyContactId),
                XmlParameterHelper.GetXAttribute("PurchaseOrderNumber", PurchaseOrderNumber),
                XmlParameterHelper.GetXAttribute("NoticePeriod", NoticePeriod),
                XmlParameterHelper.GetXAttribute("NoticeInterval", NoticeInterval),
                XmlParameterHelper.GetXAttribute("DepartmentUserGroupId", DepartmentUserGroupId),
                XmlParameterHelper.GetXAttribute("DivisionUserGroupId", DivisionUserGroupId),
                XmlParameterHelper.GetXAttribute("StartDate", StartDate),
                XmlParameterHelper.GetXAttribute("EndDate", EndDate),
                XmlParameterHelper.GetXAttribute("LocationName", LocationName),
                XmlParameterHelper.GetXAttribute("ExpectedDuration", ExpectedDuration),
                XmlParameterHelper.GetXAttribute("ReasonForLeaving", ReasonForLeaving),
                XmlParameterHelper.GetXAttribute("PayrollReferenceId", PayrollReferenceId),
                XmlParameterHelper.GetXAttribute("InvoicedDate", InvoicedDate),
                XmlParameterHelper.GetXAttribute("AgencyCompanyId", AgencyCompanyId),
                XmlParameterHelper.GetXAttribute("OnlineTimesheetStartDate", OnlineTimesheetStartDate),
                XmlParameterHelper.GetXAttribute("CostCentreId", CostCentreId),
                XmlParameterHelper.GetXAttribute("EmploymentType", EmploymentType),
                XmlParameterHelper.GetXAttribute("WantsToLeave", WantsToLeave),
                XmlParameterHelper.GetXAttribute("IsIncludeCv", IsIncludeCv),
                XmlParameterHelper.GetXAttribute("IsTimesheetsRequired", IsTimesheetsRequired),
                XmlParameterHelper.GetXAttribute("HasExpenses", HasExpenses),
                XmlParameterHelper.GetXAttribute("WorkType", WorkType),
                XmlParameterHelper.GetXAttribute("CheckInOption", CheckInOption),
                XmlParameterHelper.GetXAttribute("PoNumberChecked", PoNumberChecked),
                XmlParameterHelper.GetXAttribute("CompanyName", CompanyName),
                XmlParameterHelper.GetXAttribute("CompanyContactFirstName", CompanyContactFirstName),
                XmlParameterHelper.GetXAttribute("CompanyContactLastName", CompanyContactLastName),
                XmlParameterHelper.GetXAttribute("CompanyContactJobTitle", CompanyContactJobTitle),
                XmlParameterHelper.GetXAttribute("JobDescription", JobDescription),
                XmlParameterHelper.GetXAttribute("ParentPlacementId", ParentPlacementId),
                XmlParameterHelper.GetXAttribute("CompanyDepartmentId", CompanyDepartmentId),
                XmlParameterHelper.GetXAttribute("CompanyDepartmentName", CompanyDepartmentName),
                XmlParameterHelper.GetXAttribute("IsAvailable", IsAvailable),
                XmlParameterHelper.GetXAttribute("RecordType", RecordType),
                XmlParameterHelper.GetXAttribute("OnlineTimesheetAuthorisation", OnlineTimesheetAuthorisation),
                XmlParameterHelper.GetXAttribute("WorkCapacity", WorkCapacity),
                XmlParameterHelper.GetXAttribute("WorkLocationArrangement", WorkLocationArrangement),
                XmlParameterHelper.GetXAttribute("IndustryListItemId", IndustryListItemId),
                XmlParameterHelper.GetXAttribute("BusinessTypeListItemId", BusinessTypeListItemId),
                XmlParameterHelper.GetXAttribute("PaymentCurrencyId", PaymentCurrencyId),
                XmlParameterHelper.GetXAttribute("ChargeCurrencyId", ChargeCurrencyId),
                XmlParameterHelper.GetXAttribute("JobReasonListItemId", JobReasonListItemId),
                XmlParameterHelper.GetXAttribute("JobFunctionListItemId", JobFunctionListItemId),
                XmlParameterHelper.GetXAttribute("CareerLevelListItemId", CareerLevelListItemId),
                XmlParameterHelper.GetXAttribute("LocationId", LocationId),
                XmlParameterHelper.GetXAttribute("CountryId", CountryId),
                XmlParameterHelper.GetXAttribute("BusinessSector", BusinessSector),
                XmlParameterHelper.GetXAttribute("IsFixedTermContract", IsFixedTermContract),
                XmlParameterHelper.GetXAttribute("UnlinkedAddress", UnlinkedAddress),
                XmlParameterHelper.GetXAttribute("UnlinkedPayment", UnlinkedPayment),
                XmlParameterHelper.GetXAttribute("UnlinkedPaymentInterval", UnlinkedPaymentInterval),
                XmlParameterHelper.GetXAttribute("Status", Status),
                XmlParameterHelper.GetXAttribute("DefaultChargeInterval", DefaultChargeInterval),
                XmlParameterHelper.GetXAttribute("EmploymentTypeTableId", EmploymentTypeTableId),
                XmlParameterHelper.GetXAttribute("EmploymentTypeRecordId", EmploymentTypeRecordId)
            );
        }

        /// <summary>
        /// Shared check behind the IsWorkingMonday to IsWorkingSunday flags. It returns false when
        /// WorkShifts is null or empty, and true as soon as any shift reports that it works on the
        /// next occurrence of the given weekday.
        /// </summary>
        private bool IsWorkingOnNextDayOfWeek(DayOfWeek dayOfWeek)
        {
            return WorkShifts != null && WorkShifts.Any(workShift => workShift.IsWorkingOnDayOfWeekNext(dayOfWeek));
        }
    }
}
