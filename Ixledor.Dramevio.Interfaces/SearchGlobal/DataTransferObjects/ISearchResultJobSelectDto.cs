using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultJobSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the type of the work.
        /// </summary>
        int WorkType { get; set; }
        /// <summary>
        /// Gets or sets the work capacity.
        /// </summary>
        int WorkCapacity { get; set; }
        /// <summary>
        /// Gets or sets the work location arrangement.
        /// </summary>
        byte? WorkLocationArrangement { get; set; }
        /// <summary>
        /// Gets or sets the id of the company.
        /// </summary>
        int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the id of the company contact.
        /// </summary>
        int CompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the contact title.
        /// </summary>
        string ContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the contact first name.
        /// </summary>
        string ContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the contact middle name.
        /// </summary>
        string ContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the contact last name.
        /// </summary>
        string ContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        string DefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        string DefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        string DefaultUrl { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact id.
        /// </summary>
        int? WorkingForCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the working for contact title.
        /// </summary>
        string WorkingForContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the working for contact first name.
        /// </summary>
        string WorkingForContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the working for contact middle name.
        /// </summary>
        string WorkingForContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the working for contact last name.
        /// </summary>
        string WorkingForContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the working for company department id.
        /// </summary>
        int? WorkingForCompanyDepartmentId { get; set; }
        /// <summary>
        /// Gets or sets the working for company department name.
        /// </summary>
        string WorkingForCompanyDepartmentName { get; set; }
        /// <summary>
        /// Gets or sets the brand user group id.
        /// </summary>
        int? BrandUserGroupId { get; set; }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        DateTime StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the closed date.
        /// </summary>
        DateTime ClosedDate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is open.
        /// </summary>
        bool IsOpen { get; set; }
        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the status list item id.
        /// </summary>
        int StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        string StatusName { get; set; }
        /// <summary>
        /// Gets or sets the company status colour.
        /// </summary>
        int? CompanyStatusColour { get; set; }
        /// <summary>
        /// Gets or sets the job reference.
        /// </summary>
        string JobReference { get; set; }
        /// <summary>
        /// Gets or sets the customer reference.
        /// </summary>
        string CustomerReference { get; set; }
        /// <summary>
        /// Gets or sets the required number of jobs.
        /// </summary>
        int NumberRequired { get; set; }
        /// <summary>
        /// Gets or sets the cv submission count.
        /// </summary>
        int CvSubmissionCount { get; set; }
        /// <summary>
        /// Gets or sets the interview count.
        /// </summary>
        int InterviewCount { get; set; }
        /// <summary>
        /// Gets or sets the job offer count.
        /// </summary>
        int JobOfferCount { get; set; }
        /// <summary>
        /// Gets or sets the placement count.
        /// </summary>
        int PlacementCount { get; set; }
        /// <summary>
        /// Gets or sets the work location.
        /// </summary>
        string WorkLocation { get; set; }
        /// <summary>
        /// Gets or sets the job type.
        /// </summary>
        byte JobType { get; set; }
        /// <summary>
        /// Gets or sets the amount that is charged at the start of the assignment.
        /// </summary>
        decimal? PrePlacementCharges { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is a hot job.
        /// </summary>
        bool IsHotJob { get; set; }
        /// <summary>
        /// Gets or sets the current payment.
        /// </summary>
        decimal CurrentPayment { get; set; }
        /// <summary>
        /// Gets or sets the payment interval.
        /// </summary>
        byte PaymentInterval { get; set; }
        /// <summary>
        /// Gets or sets the payment currency.
        /// </summary>
        string PaymentCurrency { get; set; }
        /// <summary>
        /// Gets or sets the payment currency code.
        /// </summary>
        string PaymentCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the payment currency id.
        /// </summary>
        int PaymentCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the upper payment.
        /// </summary>
        decimal? UpperPayment { get; set; }
        /// <summary>
        /// Gets or sets the current charge.
        /// </summary>
        decimal CurrentCharge { get; set; }
        /// <summary>
        /// Gets or sets the charge interval.
        /// </summary>
        byte ChargeInterval { get; set; }
        /// <summary>
        /// Gets or sets the charge currency.
        /// </summary>
        string ChargeCurrency { get; set; }
        /// <summary>
        /// Gets or sets the charge currency code.
        /// </summary>
        string ChargeCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the charge currency id.
        /// </summary>
        int ChargeCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the estimated value of the placement.
        /// </summary>
        decimal EstimatedRoleValue { get; set; }
        /// <summary>
        /// Gets or sets the currency of the estimated role value.
        /// </summary>
        string EstimatedValueCurrency { get; set; }
        /// <summary>
        /// Gets or sets the currency code of the estimated value.
        /// </summary>
        string EstimatedValueCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the id of the currency of the estimated value.
        /// </summary>
        int? EstimatedValueCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        int CategoryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        string CategoryName { get; set; }
        /// <summary>
        /// Gets or sets the colour of the category.
        /// </summary>
        int CategoryColour { get; set; }
        /// <summary>
        /// Gets or sets the name of the job reason.
        /// </summary>
        string JobReasonName { get; set; }
        /// <summary>
        /// Gets or sets the job expiry date.
        /// </summary>
        DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Gets or sets the probability of successful placement.
        /// </summary>
        decimal? Probability { get; set; }
        /// <summary>
        /// Gets or sets the name of the job function.
        /// </summary>
        string JobFunctionName { get; set; }
        /// <summary>
        /// Gets or sets the name of the career level.
        /// </summary>
        string CareerLevelName { get; set; }
        /// <summary>
        /// Gets or sets the primary location.
        /// </summary>
        string PrimaryLocation { get; set; }
        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        string PrimaryAddress { get; set; }
        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        string PrimaryPostCode { get; set; }
        /// <summary>
        /// Gets or sets the primary address id.
        /// </summary>
        int? PrimaryAddressId { get; set; }
        /// <summary>
        /// Gets or sets the primary geolocation id.
        /// </summary>
        int? PrimaryGeoLocationId { get; set; }
        /// <summary>
        /// Gets or sets the name of the primary address.
        /// </summary>
        string PrimaryAddressName { get; set; }
        /// <summary>
        /// Gets or sets the type of the primary address.
        /// </summary>
        byte? PrimaryAddressType { get; set; }
        /// <summary>
        /// Gets or sets the invoice contact title.
        /// </summary>
        string InvoiceContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the invoice contact first name.
        /// </summary>
        string InvoiceContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the invoice contact middle name.
        /// </summary>
        string InvoiceContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the invoice contact last name.
        /// </summary>
        string InvoiceContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the invoice address.
        /// </summary>
        string InvoiceAddress { get; set; }
        /// <summary>
        /// Gets or sets the invoice post code.
        /// </summary>
        string InvoicePostCode { get; set; }
        /// <summary>
        /// Gets or sets the business sector.
        /// </summary>
        byte BusinessSector { get; set; }
        /// <summary>
        /// Gets or sets the name of the industry.
        /// </summary>
        string IndustryName { get; set; }
        /// <summary>
        /// Gets or sets the type of the business.
        /// </summary>
        byte BusinessType { get; set; }
        /// <summary>
        /// Gets or sets the name of the business type.
        /// </summary>
        string BusinessTypeName { get; set; }
        /// <summary>
        /// Gets or sets the first name of the owner.
        /// </summary>
        string OwnerFirstName { get; set; }
        /// <summary>
        /// Gets or sets the last name of the owner.
        /// </summary>
        string OwnerLastName { get; set; }
        /// <summary>
        /// Gets or sets the name of the terms status.
        /// </summary>
        string TermsStatusName { get; set; }
        /// <summary>
        /// Gets or sets the colour of the terms status.
        /// </summary>
        int? TermsStatusColour { get; set; }
        /// <summary>
        /// Gets or sets the date when terms were agreed.
        /// </summary>
        DateTime? TermsAgreedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the terms status.
        /// </summary>
        int? TermsStatus { get; set; }
        /// <summary>
        /// Gets or sets the purchase order number.
        /// </summary>
        string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// Gets or sets the base type.
        /// </summary>
        byte BaseType { get; set; }
        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Gets or sets the image document file id.
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        int? ImageDocumentId { get; set; }
        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        int? ImageRecordId { get; set; }
        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        int? ImageTableId { get; set; }
        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        int Rank { get; set; }
        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        byte SearchStatus { get; set; }
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        int TableId { get; set; }
        /// <summary>
        /// Gets or sets the id of the record.
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        decimal? Distance { get; set; }
        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        decimal? Latitude { get; set; }
        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        decimal? Longitude { get; set; }
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        int RowNumber { get; set; }
        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        int FilteredCount { get; set; }
        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        int? AccessUserGroupId { get; set; }
}
}
