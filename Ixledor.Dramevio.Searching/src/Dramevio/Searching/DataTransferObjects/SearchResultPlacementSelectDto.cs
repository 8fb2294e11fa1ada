/*
 * Carries one placement row of a search result as plain settable properties, gathering company,
 * contact, person, job, payment, invoice, source and image details into one flat object. It
 * extends CommonDataTransferObject and implements ISearchResultPlacementSelectDto and
 * IRecordImageSelectDto, and it has no methods, so every value is whatever the filling code
 * assigns. Nullable members let a missing link or value stay null. Non-nullable numbers, dates and
 * flags fall back to 0, DateTime.MinValue or false when unset, so for those an absent value looks
 * the same as a real one.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
	public class SearchResultPlacementSelectDto : CommonDataTransferObject, ISearchResultPlacementSelectDto, IRecordImageSelectDto
    {
        public byte RecordType { get; set; }
        public byte WorkType { get; set; }

        // Company Details
        public int? CompanyId { get; set; }
        public string CompanyName { get; set; }

        // Company Contact Details
        public int? CompanyContactId { get; set; }
        public string ContactTitle { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactMiddleName { get; set; }
        public string ContactLastName { get; set; }
        public string ContactDefaultEmail { get; set; }
        public string ContactDefaultTelephone { get; set; }

        // Person details
        public int? FilledByUserId { get; set; }
        /// <summary>
        /// PersonId and JobId are both nullable, so a row can carry either link, both, or neither.
        /// </summary>
        public int? PersonId { get; set; }
        public int? JobId { get; set; }
        public string JobTitle { get; set; }
        public bool IsCompleted { get; set; }

        /// <summary>
        /// This second contact set is kept apart from the Contact fields above, and both sets can
        /// be filled on the same row.
        /// </summary>
        public int? WorkingForCompanyContactId { get; set; }
        public string WorkingForContactTitle { get; set; }
        public string WorkingForContactFirstName { get; set; }
        public string WorkingForContactMiddleName { get; set; }
        public string WorkingForContactLastName { get; set; }
        public string WorkingForContactJobTitle { get; set; }
        public string WorkingForCompanyDepartmentName { get; set; }

        public int? DepartmentUserGroupId { get; set; }
        public string DepartmentUserGroupName { get; set; }

        public string CompanyDepartmentName { get; set; }

        public int? DivisionUserGroupId { get; set; }
        public string DivisionUserGroupName { get; set; }

        /// <summary>
        /// Dates and times of day are stored as separate DateTime? and TimeSpan? values, so a start
        /// or end can have a date with no time.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public DateTime? LastTimesheetDate { get; set; }

        public string LocationName { get; set; }

        public int? CostCentreId { get; set; }
        public string CostCentreName { get; set; }

        public int? UmbrellaCompanyId { get; set; }
        public string UmbrellaCompanyName { get; set; }

        public string PersonTitle { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonMiddleName { get; set; }
        public string PersonLastName { get; set; }
        public int? PersonStatusColour { get; set; }

        // Communication Details
        public string DefaultTelephone { get; set; }
        public string DefaultEmail { get; set; }

        // Job details
        public int? JobStatusListItemId { get; set; }
        public string JobStatusName { get; set; }
        public int? JobStatusColour { get; set; }
        public string JobReference { get; set; }
        public string CustomerReference { get; set; }
        public string JobFunctionName { get; set; }

        /// <summary>
        /// Unlike SearchResultPersonSelectDto, Rank is nullable here, so code handling both kinds
        /// of result must allow for a null rank.
        /// </summary>
        public int? Rank { get; set; }
        public byte SearchStatus { get; set; }

        public int TableId { get; set; }
        public int RecordId { get; set; }

        public decimal? Distance { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }

        // Paging
        public int RowNumber { get; set; }
        public int FilteredCount { get; set; }
        public bool IsActive { get; set; }

        public string FilledByUserFirstName { get; set; }
        public string FilledByUserLastName { get; set; }

        /// <summary>
        /// These money amounts are non-nullable decimals, so an unset amount reads as 0. Payment
        /// and charge each keep their amount, interval, currency name, code and id in separate
        /// fields, and nothing here checks that they agree.
        /// </summary>
        public decimal PlacementValue { get; set; }
        public decimal CurrentPayment { get; set; }
        public byte PaymentInterval { get; set; }
        public string PaymentCurrency { get; set; }
        public string PaymentCurrencyCode { get; set; }
        public string ChargeCurrencyCode { get; set; }
        /// <summary>
        /// PaymentCurrencyId and ChargeCurrencyId are non-nullable and default to 0, while
        /// EstimatedValueCurrencyId further down is nullable and can be null.
        /// </summary>
        public int PaymentCurrencyId { get; set; }
        public decimal CurrentCharge { get; set; }
        public byte ChargeInterval { get; set; }
        public string ChargeCurrency { get; set; }
        public int ChargeCurrencyId { get; set; }
        public string CareerLevelName { get; set; }
        public string JobReasonName { get; set; }
        public string PlacementReasonName { get; set; }
        public string PrimaryAddress { get; set; }
        public string PrimaryPostCode { get; set; }
        public string InvoiceContactTitle { get; set; }
        public string InvoiceContactFirstName { get; set; }
        public string InvoiceContactMiddleName { get; set; }
        public string InvoiceContactLastName { get; set; }
        public string InvoiceAddress { get; set; }
        public string InvoicePostCode { get; set; }

        public byte? BusinessSector { get; set; }
        public string IndustryName { get; set; }
        public byte? BusinessType { get; set; }
        public string BusinessTypeName { get; set; }
        /// <summary>
        /// NoticePeriod and NoticeInterval are separate numbers, and nothing here combines or
        /// converts them.
        /// </summary>
        public int NoticePeriod { get; set; }
        public byte NoticeInterval { get; set; }
        public string TermsStatusName { get; set; }
        public int? TermsStatusColour { get; set; }
        public DateTime? TermsAgreedDateTime { get; set; }
        public int? TermsStatus { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string EmploymentType { get; set; }
        public int? EmploymentTypeListItemId { get; set; }
        public int? SplitFeeCount { get; set; }
        public byte WorkCapacity { get; set; }
        public byte PlacementCurrentStatus { get; set; }

        /// <summary>
        /// Every image field is nullable, so a placement with no image can leave all of them null.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        public int? ImageDocumentFileId { get; set; }
        public int? ImageDocumentId { get; set; }
        public int? ImageRecordId { get; set; }
        public int? ImageTableId { get; set; }
        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// EstimatedValue and OriginalEstimatedValue default to 0 when unset, while RefundValue is
        /// nullable, so a missing refund can stay null rather than reading as 0.
        /// </summary>
        public decimal EstimatedValue { get; set; }
        public decimal OriginalEstimatedValue { get; set; }
        public decimal? RefundValue { get; set; }
        public string EstimatedValueCurrency { get; set; }
        public string EstimatedValueCurrencyCode { get; set; }
        public int? EstimatedValueCurrencyId { get; set; }

        public byte BaseType { get; set; }

        public int? SourceTableId { get; set; }
        public int? SourceRecordId { get; set; }
        public string MediaName { get; set; }
        public string SourcePersonFirstName { get; set; }
        public string SourcePersonLastName { get; set; }
        public string MediaChannelName { get; set; }

        public int? AccessUserGroupId { get; set; }

        public byte JobType { get; set; }

        public byte? WorkLocationArrangement { get; set; }
        /// <summary>
        /// Held as a plain string; this object neither parses nor checks its content.
        /// </summary>
        public string TradeDetailsData { get; set; }
    }
}
