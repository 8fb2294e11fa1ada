/*
 * Holds one placement row from a search result as settable properties over BaseSearchResultItem,
 * plus computed members for names, validity checks, day counts and trading details. Names and the
 * invoice address line are rebuilt on each read from their first/last-name and address fields.
 * Several pairs give identical strings: PersonsName and WorkersName, ContactsName and
 * ContactFullName, FilledByUsersName and FilledByUserFullName. The trading-company members read
 * through PlacementTradeDetails, and EstimatedValueAfterRefund through PlacementValueData, without
 * null checks, so both must be assigned first. Day counts use PlacementHelper and today's local
 * date, so they change from one day to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    /// <summary>
    /// Adds fields and computed members to BaseSearchResultItem, which supplies Addresses and
    /// RecordSourceName. The auto-properties here raise no change notification themselves.
    /// </summary>
    public class SearchResultPlacement : BaseSearchResultItem, ISearchResultPlacement, IBaseSearchResultItem, IBaseMainRecord, Ixledor.Common.Interfaces.BusinessObjects.ICommonBusinessObject, System.ComponentModel.INotifyPropertyChanged, IMainRecordExistenceStatistics, IPlacementRecordCard, IJobPlacementShared, IPaymentChargeData
    {
        public PlacementSource RecordType { get; set; }

        public WorkCapacity WorkCapacity { get; set; }

        public WorkType WorkType { get; set; }

        /// <summary>
        /// Unlike the job result, CompanyId, BusinessSector and BusinessType are nullable here, so
        /// a placement row can carry no company at all.
        /// </summary>
        public int? CompanyId { get; set; }

        public int? PersonStatusColour { get; set; }

        public RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }

        public string CompanyName { get; set; }

        public int? CompanyStatusColour { get; set; }

        public int? JobFunctionListItemId { get; set; }

        public string JobFunctionName { get; set; }

        public int? CareerLevelListItemId { get; set; }

        public int? LocationId { get; set; }

        public int? CountryId { get; set; }

        public string CareerLevelName { get; set; }

        public string CountryName { get; set; }

        public int? CompanyContactId { get; set; }

        /// <summary>
        /// An interval equal to 0 counts as unset, and it makes IsPaymentValid or IsChargeValid
        /// false.
        /// </summary>
        public ChargePaymentInterval PaymentInterval { get; set; }

        public ChargePaymentInterval ChargeInterval { get; set; }

        public int? PaymentCurrencyId { get; set; }

        public int? ChargeCurrencyId { get; set; }

        public string ValueCurrency { get; set; }

        public string ValueCurrencyCode { get; set; }

        public int? ValueCurrencyId { get; set; }

        public string PaymentCurrency { get; set; }

        public string ChargeCurrency { get; set; }

        public decimal CurrentCharge { get; set; }

        public decimal CurrentPayment { get; set; }

        public string ContactTitle { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactMiddleName { get; set; }

        public string ContactLastName { get; set; }

        public string ContactDefaultEmail { get; set; }

        public string ContactDefaultTelephone { get; set; }

        public int? FilledByUserId { get; set; }

        public int? PersonId { get; set; }

        public int? JobId { get; set; }

        public bool IsCompleted { get; set; }

        public bool IsCompliant { get; set; }

        public int? WorkingForCompanyContactId { get; set; }

        public int? InvoiceCompanyContactId { get; set; }

        public string WorkingForContactTitle { get; set; }

        public string WorkingForContactFirstName { get; set; }

        public string WorkingForContactMiddleName { get; set; }

        public string WorkingForContactLastName { get; set; }

        public int? JobReasonListItemId { get; set; }

        public string JobReasonName { get; set; }

        public string InvoiceContactTitle { get; set; }

        public string InvoiceContactFirstName { get; set; }

        public string InvoiceContactMiddleName { get; set; }

        public string InvoiceContactLastName { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public bool IsFixedTermContract { get; set; }

        public int NoticePeriod { get; set; }

        public NoticeType NoticeInterval { get; set; }

        public ChargePaymentInterval DefaultChargeInterval { get; set; }

        public int? RecordSourceId { get; set; }

        public DramevioTableId? SourceTableId { get; set; }

        public int? SourceRecordId { get; set; }

        public string ContactDefaultMobile => null;

        public string WorkingForContactDefaultMobile => null;

        public string CompanyDefaultMobile => null;

        public string WorkingForCompanyDepartmentName { get; set; }

        public int? DepartmentUserGroupId { get; set; }

        public string DepartmentUserGroupName { get; set; }

        public string CompanyDepartmentName { get; set; }

        public int? DivisionUserGroupId { get; set; }

        public string DivisionUserGroupName { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public TimeSpan? StartTime { get; set; }

        public TimeSpan? EndTime { get; set; }

        public DateTime? LastTimesheetDate { get; set; }

        public string LocationName { get; set; }

        public int? CostCentreId { get; set; }

        public string CostCentreName { get; set; }

        public bool IsAwrEnabled { get; set; }

        public bool IsAwrNotified { get; set; }

        public int? UmbrellaCompanyId { get; set; }

        public string UmbrellaCompanyName { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        public int? JobStatusListItemId { get; set; }

        public string JobStatusName { get; set; }

        public int? JobStatusColour { get; set; }

        public int? JobCategoryListItemId { get; set; }

        public string JobCategoryName { get; set; }

        public int? JobCategoryColour { get; set; }

        public string JobReference { get; set; }

        public string CustomerReference { get; set; }

        public string PlacementReasonName { get; set; }

        public string InvoiceAddress { get; set; }

        public string InvoicePostCode { get; set; }

        public BusinessSector? BusinessSector { get; set; }

        public string IndustryName { get; set; }

        public BusinessType? BusinessType { get; set; }

        public string BusinessTypeName { get; set; }

        public DateTime? TermsDate { get; set; }

        public string TermsStatusName { get; set; }

        public int? TermsStatusColour { get; set; }

        public DateTime? TermsAgreedDateTime { get; set; }

        public BusinessTermsStatus? TermsStatus { get; set; }

        public string EmploymentType { get; set; }

        public int? EmploymentTypeListItemId { get; set; }

        public int? SplitFeeCount { get; set; }

        public DateTime? NextAvailableDate { get; set; }

        public AvailabilityType AvailabilityType { get; set; }

        public string PaymentCurrencyCode { get; set; }

        public string ChargeCurrencyCode { get; set; }

        public bool IsActive { get; set; }

        public string FilledByUserFirstName { get; set; }

        public string FilledByUserLastName { get; set; }

        public decimal PlacementValue { get; set; }

        public PlacementCalculatedStatus PlacementCurrentStatus { get; set; }

        public IRecordSourceItem RecordSource { get; set; }

        public int? InheritedAccessUserGroupId { get; set; }

        public WorkLocationArrangement? WorkLocationArrangement { get; set; }

        public string FilledByUsersName => PersonNameHelper.FullName(FilledByUserFirstName, FilledByUserLastName);

        /// <summary>
        /// Null and zero both mean no split fees. Only a count of one or more gives true.
        /// </summary>
        public bool HasSplitFees
        {
            get
            {
                if (SplitFeeCount.HasValue)
                {
                    return SplitFeeCount.Value > 0;
                }
                return false;
            }
        }

        public string InvoiceAddressLine => AddressBlockHelper.ToCommaSeparatedLine(InvoiceAddress, InvoicePostCode);

        public string PersonsName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);

        public string ContactsName => PersonNameHelper.FullName(ContactFirstName, ContactLastName);

        public string WorkingForContactsName => PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName);

        public string EstimatedValueCurrency { get; set; }

        public string EstimatedValueCurrencyCode { get; set; }

        /// <summary>
        /// Gives null when RecordSource is unset instead of throwing, unlike the
        /// PlacementTradeDetails members below.
        /// </summary>
        public string PrimarySourceName => RecordSource?.PrimarySourceName;

        public string SubSourceName => RecordSource?.SubSourceName;

        public IPlacementTradeDetails PlacementTradeDetails { get; set; }

        /// <summary>
        /// Each of these six members reads PlacementTradeDetails directly, so reading any of them
        /// while it is null throws NullReferenceException.
        /// </summary>
        public int? TradingCompanyId => PlacementTradeDetails.TradingCompanyId;

        public string TradingCompanyName => PlacementTradeDetails.CompanyName;

        public string FullAddress => PlacementTradeDetails.FullAddress;

        public string RegistrationNumber => PlacementTradeDetails.RegistrationNumber;

        public bool IsVatRegistered => PlacementTradeDetails.IsVatRegistered;

        public string VatRegistrationNumber => PlacementTradeDetails.VatRegistrationNumber;

        /// <summary>
        /// Explicit implementation, so RecordSourceName through IJobPlacementShared reads and
        /// writes the base property, and both views share one value.
        /// </summary>
        string IJobPlacementShared.RecordSourceName
        {
            get { return base.RecordSourceName; }
            set { base.RecordSourceName = value; }
        }
        
        /// <summary>
        /// True only when BaseType is JobPlacementBaseType.Job, the same rule as on the job result.
        /// </summary>
        public bool IsQuickPlacement => BaseType == JobPlacementBaseType.Job;


        /// <summary>
        /// The shown name is the placed person's first and last name.
        /// </summary>
        public override string DisplayName => PersonsName;

        public string WorkingForContactName => PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName);

        public string InvoiceContactName => PersonNameHelper.FullName(InvoiceContactFirstName, InvoiceContactLastName);

        /// <summary>
        /// Valid only with a positive currency id, a non-negative payment and a non-zero interval.
        /// A null PaymentCurrencyId becomes 0 and so fails. For example, currency 3 with payment 0
        /// and an interval set gives true, while a null currency gives false whatever the amount.
        /// </summary>
        public bool IsPaymentValid
        {
            get
            {
                var paymentCurrencyId = PaymentCurrencyId ?? 0;
                return paymentCurrencyId > 0 && CurrentPayment >= 0 && PaymentInterval != 0;
            }
        }

        /// <summary>
        /// Applies the same three tests to the charge side: ChargeCurrencyId, CurrentCharge and
        /// ChargeInterval.
        /// </summary>
        public bool IsChargeValid
        {
            get
            {
                var chargeCurrencyId = ChargeCurrencyId ?? 0;
                return chargeCurrencyId > 0 && CurrentCharge >= 0 && ChargeInterval != 0;
            }
        }
        /// <summary>
        /// Gives the same string as PersonsName.
        /// </summary>
        public string WorkersName => PersonNameHelper.FullName(PersonFirstName, PersonLastName);

        public string ContactFullName => ContactsName;

        public string FilledByUserFullName => PersonNameHelper.FullName(FilledByUserFirstName, FilledByUserLastName);

        /// <summary>
        /// PlacementHelper works this out from StartDate and EndDate, and either of them may be
        /// null.
        /// </summary>
        public int DaysInPlacement => PlacementHelper.DaysInPlacement(StartDate, EndDate);

        /// <summary>
        /// No end date gives 0. An end date at or before today's midnight falls back to
        /// DaysInPlacement. A later end gives whole days from today, with any time of day dropped
        /// by .Days: an end 4.5 days ahead gives 4, and an end later today gives 0.
        /// </summary>
        public int DaysToEnd
        {
            get
            {
                if (!EndDate.HasValue)
                {
                    return 0;
                }
                if (EndDate.HasValue && EndDate <= DateTime.Today)
                {
                    return DaysInPlacement;
                }
                return (EndDate.Value - DateTime.Today).Days;
            }
        }

        /// <summary>
        /// PlacementHelper works this out from the same two dates as DaysInPlacement.
        /// </summary>
        public int DaysCompleted => PlacementHelper.DaysCompleted(StartDate, EndDate);

        /// <summary>
        /// Rebates are offered only when ChargeInterval is AsItOccurs.
        /// </summary>
        public bool IsRebateAvailable => ChargeInterval == ChargePaymentInterval.AsItOccurs;

        /// <summary>
        /// Both rebate stage values are get-only, with no initializer and no constructor
        /// assignment, so they always read 0 on this type.
        /// </summary>
        public int RebateStageCount { get; }

        public int RebateStageCurrent { get; }

        /// <summary>
        /// Initials come from the person's first and last names, whereas the job result uses the
        /// company name.
        /// </summary>
        public string Initials => PersonNameHelper.Initials(PersonFirstName, PersonLastName);

        /// <summary>
        /// Returns the first linked address flagged IsInvoicing, or null when none is. Addresses
        /// must be non-null, or FirstOrDefault throws.
        /// </summary>
        public IAddressLink InvoiceAddressLink => Addresses.FirstOrDefault((IAddressLink x) => x.IsInvoicing);

        public List<IWorkShift> WorkShifts { get; set; }

        public decimal EstimatedValue { get; set; }

        /// <summary>
        /// Reads through PlacementValueData with no null check, so it throws while that property is
        /// unset.
        /// </summary>
        public decimal EstimatedValueAfterRefund => PlacementValueData.EstimatedValueAfterRefund;

        public int? EstimatedValueCurrencyId { get; set; }

        public List<IBookingRate> BookingRates { get; set; }

        public JobPlacementBaseType BaseType { get; set; }


        /// <summary>
        /// Uses the same formula as the job result: a payment of 400 with a charge of 15 gives 400
        /// × 0.15 = 60.
        /// </summary>
        public decimal ChargeAsPercentageOfPayment => CurrentPayment * (CurrentCharge / 100);

        /// <summary>
        /// Permanent full-time work always counts. Any other WorkType counts only when
        /// IsFixedTermContract is set.
        /// </summary>
        public bool IsFixedTermOrPermanent
        {
            get
            {
                if (WorkType != WorkType.PermanentFullTime)
                {
                    return IsFixedTermContract;
                }
                return true;
            }
        }

        public IEstimatedValueData PlacementValueData { get; set; }

        public SearchResultPlacement()
        {
        }
    }
}
