/*
 * Holds one job row from a search result as settable properties over BaseSearchResultItem, and
 * derives display names and value figures from them on each read. Names, initials and the invoice
 * address line are rebuilt from their first/last-name and address fields through PersonNameHelper
 * and AddressBlockHelper, so they follow any change to those fields. The value figures multiply
 * EstimatedRoleValue by NumberRequired, by PlacementCount or by the shortfall between them, so all
 * three must be filled before the derived values mean anything. Several interface members return
 * fixed values: the default mobiles are null, and the status, payment and charge validity flags
 * are true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using Helpers = Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    /// <summary>
    /// Adds fields and computed members to BaseSearchResultItem, which supplies Addresses, JobTitle
    /// and RecordSourceName, since none of them is declared here. The auto-properties here raise no
    /// change notification themselves.
    /// </summary>
    public class SearchResultJob : BaseSearchResultItem, ISearchResultJob, IBaseSearchResultItem, IBaseMainRecord, Ixledor.Common.Interfaces.BusinessObjects.ICommonBusinessObject, System.ComponentModel.INotifyPropertyChanged, IMainRecordExistenceStatistics, IJobRecordCard, IJobPlacementShared, IPaymentChargeData
    {
        public WorkCapacity WorkCapacity { get; set; }

        public WorkType WorkType { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public int? CompanyStatusColour { get; set; }

        public int? JobFunctionListItemId { get; set; }

        public string JobFunctionName { get; set; }

        public int? CareerLevelListItemId { get; set; }

        public int? LocationId { get; set; }

        public int? CountryId { get; set; }

        public string CareerLevelName { get; set; }

        public string CountryName { get; set; }

        public int? InvoiceCompanyContactId { get; set; }

        public int? CompanyContactId { get; set; }

        public string ContactTitle { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactMiddleName { get; set; }

        public string ContactLastName { get; set; }

        public int? WorkingForCompanyContactId { get; set; }

        public string WorkingForContactTitle { get; set; }

        public string WorkingForContactFirstName { get; set; }

        public string WorkingForContactMiddleName { get; set; }

        public string WorkingForContactLastName { get; set; }

        public int? JobReasonListItemId { get; set; }

        public int? WorkingForCompanyDepartmentId { get; set; }

        public string WorkingForCompanyDepartmentName { get; set; }

        public int? BrandUserGroupId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// ClosedDate is non-nullable, unlike StartDate and EndDate, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ClosedDate { get; set; }

        public int PlacementLiveCount { get; set; }

        public bool IsOpen { get; set; }

        public string JobReference { get; set; }

        public decimal? UpperPayment { get; set; }

        public decimal? UpperCharge { get; set; }

        public decimal? PrePlacementCharges { get; set; }

        public string CustomerReference { get; set; }

        public int NumberRequired { get; set; }

        public int CvSubmissionCount { get; set; }

        public int InterviewCount { get; set; }

        public int JobOfferCount { get; set; }

        public int PlacementCount { get; set; }

        /// <summary>
        /// Covers every required position: a role value of 1,000 with NumberRequired 5 gives 5,000.
        /// Zero or negative counts are not checked.
        /// </summary>
        public decimal EstimatedTotalValue => EstimatedRoleValue * NumberRequired;

        /// <summary>
        /// Value of the places left unfilled, counted only once the job is no longer open. A closed
        /// job with NumberRequired 5, PlacementCount 2 and role value 1,000 gives 3 × 1,000 =
        /// 3,000. An open job, or an over-filled one such as PlacementCount 6, gives zero rather
        /// than a negative figure.
        /// </summary>
        public decimal EstimatedLostValue
        {
            get
            {
                if (!IsOpen && NumberRequired > PlacementCount)
                {
                    return EstimatedRoleValue * (NumberRequired - PlacementCount);
                }
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Value of the placements already made, for example 2 × 1,000 = 2,000. For a closed job
        /// that is not over-filled, this plus EstimatedLostValue equals EstimatedTotalValue.
        /// </summary>
        public decimal EstimatedTotalPlacementValue => EstimatedRoleValue * PlacementCount;

        /// <summary>
        /// Clamped at zero: 5 required with 7 placed gives 0, not -2, and 5 required with 2 placed
        /// gives 3.
        /// </summary>
        public int PlacementsRemainingCount
        {
            get
            {
                if (PlacementCount >= NumberRequired)
                {
                    return 0;
                }
                return NumberRequired - PlacementCount;
            }
        }

        public string OwnerFirstName { get; set; }

        public string OwnerLastName { get; set; }

        public string BusinessTypeName { get; set; }

        public string PaymentCurrencyCode { get; set; }

        public string ChargeCurrencyCode { get; set; }

        /// <summary>
        /// Rebuilt on each read from the first and last names only. Middle names are not passed
        /// here or to any other name property in this type.
        /// </summary>
        public string OwnersName => PersonNameHelper.FullName(OwnerFirstName, OwnerLastName);

        /// <summary>
        /// Initials come from the company name with an empty second part, not from a person's names
        /// as on the placement result.
        /// </summary>
        public string Initials => PersonNameHelper.Initials(CompanyName, string.Empty);

        public string WorkLocation { get; set; }

        public bool IsHotJob { get; set; }

        public decimal CurrentPayment { get; set; }

        public ChargePaymentInterval PaymentInterval { get; set; }

        public string PaymentCurrency { get; set; }

        public int? PaymentCurrencyId { get; set; }

        public decimal CurrentCharge { get; set; }

        public ChargePaymentInterval ChargeInterval { get; set; }

        public string ChargeCurrency { get; set; }

        public int? ChargeCurrencyId { get; set; }

        public string ValueCurrency { get; set; }

        public string ValueCurrencyCode { get; set; }

        public int? ValueCurrencyId { get; set; }

        public string JobReasonName { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public decimal? Probability { get; set; }

        public decimal EstimatedRoleValue { get; set; }

        public string InvoiceAddress { get; set; }

        public string InvoicePostCode { get; set; }

        public BusinessSector BusinessSector { get; set; }

        public string IndustryName { get; set; }

        public BusinessType BusinessType { get; set; }

        public DateTime? TermsDate { get; set; }

        public string TermsStatusName { get; set; }

        public int? TermsStatusColour { get; set; }

        public DateTime? TermsAgreedDateTime { get; set; }

        public BusinessTermsStatus? TermsStatus { get; set; }

        public string InvoiceContactTitle { get; set; }

        public string InvoiceContactFirstName { get; set; }

        public string InvoiceContactMiddleName { get; set; }

        public string InvoiceContactLastName { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public int NoticePeriod { get; set; }

        public NoticeType NoticeInterval { get; set; }

        public ChargePaymentInterval DefaultChargeInterval { get; set; }

        public int? RecordSourceId { get; set; }

        public DramevioTableId? SourceTableId { get; set; }

        public int? SourceRecordId { get; set; }

        /// <summary>
        /// These three mobile numbers are always null on this type, whatever else is set.
        /// </summary>
        public string ContactDefaultMobile => null;

        public string WorkingForContactDefaultMobile => null;

        public string CompanyDefaultMobile => null;

        public bool IsFixedTermContract { get; set; }

        public int? InheritedAccessUserGroupId { get; set; }

        public WorkLocationArrangement? WorkLocationArrangement { get; set; }

        /// <summary>
        /// Fixed at true. Like IsPaymentValid and IsChargeValid below, it does not depend on any
        /// data in this object.
        /// </summary>
        public bool IsStatusActive => true;

        public string ContactName => PersonNameHelper.FullName(ContactFirstName, ContactLastName);

        public string WorkingForContactName => PersonNameHelper.FullName(WorkingForContactFirstName, WorkingForContactLastName);

        public string InvoiceAddressLine => Helpers.AddressBlockHelper.ToCommaSeparatedLine(InvoiceAddress, InvoicePostCode);

        public string EstimatedValueCurrency { get; set; }

        public string EstimatedValueCurrencyCode { get; set; }

        public int? EstimatedValueCurrencyId { get; set; }
        
        /// <summary>
        /// Explicit implementation, so reading or writing RecordSourceName through
        /// IJobPlacementShared goes straight to the base property and both views share one stored
        /// value.
        /// </summary>
        string IJobPlacementShared.RecordSourceName
        {
            get { return base.RecordSourceName; }
            set { base.RecordSourceName = value; }
        }
        
        /// <summary>
        /// True only when BaseType is JobPlacementBaseType.Job.
        /// </summary>
        public bool IsQuickPlacement => BaseType == JobPlacementBaseType.Job;
        
        public bool IsPaymentValid => true;

        public bool IsChargeValid => true;

        public string InvoiceContactName => PersonNameHelper.FullName(InvoiceContactFirstName, InvoiceContactLastName);

        /// <summary>
        /// The shown name is the job title held by the base class.
        /// </summary>
        public override string DisplayName => JobTitle;

        /// <summary>
        /// Returns the first linked address flagged IsInvoicing, or null when none is. Addresses
        /// itself must be non-null, or FirstOrDefault throws.
        /// </summary>
        public IAddressLink InvoiceAddressLink => Addresses.FirstOrDefault((IAddressLink x) => x.IsInvoicing);

        public List<IWorkShift> WorkShifts { get; set; }

        public List<IBookingRate> BookingRates { get; set; }

        public JobPlacementBaseType BaseType { get; set; }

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

        /// <summary>
        /// Scales the payment by the charge read as a percent: CurrentPayment 500 with
        /// CurrentCharge 20 gives 500 × 0.20 = 100. The division stays in decimal, so nothing is
        /// truncated to an integer.
        /// </summary>
        public decimal ChargeAsPercentageOfPayment => CurrentPayment * (CurrentCharge / 100);

        public SearchResultJob()
        {
        }
    }
}
