using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultPlacementSelectDto : ICommonDataTransferObject
    {
            byte RecordType { get; set; }
        byte WorkType { get; set; }
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        int? CompanyContactId { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        string ContactDefaultEmail { get; set; }
        string ContactDefaultTelephone { get; set; }
        int? FilledByUserId { get; set; }
        int? PersonId { get; set; }
        int? JobId { get; set; }
        string JobTitle { get; set; }
        byte JobType { get; set; }
        bool IsCompleted { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        string WorkingForContactTitle { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForCompanyDepartmentName { get; set; }
        int? DepartmentUserGroupId { get; set; }
        string DepartmentUserGroupName { get; set; }
        string CompanyDepartmentName { get; set; }
        int? DivisionUserGroupId { get; set; }
        string DivisionUserGroupName { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        TimeSpan? StartTime { get; set; }
        TimeSpan? EndTime { get; set; }
        DateTime? LastTimesheetDate { get; set; }
        string LocationName { get; set; }
        int? CostCentreId { get; set; }
        string CostCentreName { get; set; }
        int? UmbrellaCompanyId { get; set; }
        string UmbrellaCompanyName { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        int? PersonStatusColour { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        int? JobStatusListItemId { get; set; }
        string JobStatusName { get; set; }
        int? JobStatusColour { get; set; }
        string JobReference { get; set; }
        string CustomerReference { get; set; }
        string JobFunctionName { get; set; }
        decimal CurrentPayment { get; set; }
        byte PaymentInterval { get; set; }
        string PaymentCurrency { get; set; }
        string PaymentCurrencyCode { get; set; }
        int PaymentCurrencyId { get; set; }
        decimal CurrentCharge { get; set; }
        byte ChargeInterval { get; set; }
        string ChargeCurrency { get; set; }
        string ChargeCurrencyCode { get; set; }
        int ChargeCurrencyId { get; set; }
        /// <summary>
        /// Estimated values are not nullable and read 0 when unset. RefundValue is nullable, so
        /// null and zero can mean different things.
        /// </summary>
        decimal EstimatedValue { get; set; }
        decimal OriginalEstimatedValue { get; set; }
        decimal? RefundValue { get; set; }
        string EstimatedValueCurrency { get; set; }
        string EstimatedValueCurrencyCode { get; set; }
        int? EstimatedValueCurrencyId { get; set; }
        string CareerLevelName { get; set; }
        string JobReasonName { get; set; }
        string PlacementReasonName { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        string InvoiceContactTitle { get; set; }
        string InvoiceContactFirstName { get; set; }
        string InvoiceContactMiddleName { get; set; }
        string InvoiceContactLastName { get; set; }
        string InvoiceAddress { get; set; }
        string InvoicePostCode { get; set; }
        byte? BusinessSector { get; set; }
        string IndustryName { get; set; }
        byte? BusinessType { get; set; }
        string BusinessTypeName { get; set; }
        /// <summary>
        /// NoticePeriod is a count whose unit is given by NoticeInterval. Read the two together.
        /// </summary>
        int NoticePeriod { get; set; }
        byte NoticeInterval { get; set; }
        string TermsStatusName { get; set; }
        int? TermsStatusColour { get; set; }
        DateTime? TermsAgreedDateTime { get; set; }
        int? TermsStatus { get; set; }
        string PurchaseOrderNumber { get; set; }
        string EmploymentType { get; set; }
        int? EmploymentTypeListItemId { get; set; }
        int? SplitFeeCount { get; set; }
        bool IsActive { get; set; }
        string FilledByUserFirstName { get; set; }
        string FilledByUserLastName { get; set; }
        /// <summary>
        /// Payment and charge each carry their own amount, interval, currency name, code and id, so
        /// the two sides can differ in currency.
        /// </summary>
        decimal PlacementValue { get; set; }
        byte WorkCapacity { get; set; }
        byte? WorkLocationArrangement { get; set; }
        byte BaseType { get; set; }
        /// <summary>
        /// These Image members satisfy IRecordImageSelectDto. They stay null when the placement has
        /// no image.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// SourceTableId with SourceRecordId identifies where the placement came from, in the same
        /// table-and-record form as TableId and RecordId.
        /// </summary>
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        string MediaName { get; set; }
        string MediaChannelName { get; set; }
        string SourcePersonFirstName { get; set; }
        string SourcePersonLastName { get; set; }
        byte PlacementCurrentStatus { get; set; }
        /// <summary>
        /// Nullable here, unlike Rank on the person result, so a placement row may have no rank.
        /// </summary>
        int? Rank { get; set; }
        byte SearchStatus { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        decimal? Distance { get; set; }
        decimal? Latitude { get; set; }
        decimal? Longitude { get; set; }
        int RowNumber { get; set; }
        int FilteredCount { get; set; }
        int? AccessUserGroupId { get; set; }
        string TradeDetailsData { get; set; }
}
}
