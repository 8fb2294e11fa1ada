using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Vacancy row returned by global search. IRecordImageSelectDto is listed explicitly so image
    /// lookups can treat a job like the other record types that carry the Image* members. StartDate
    /// and ClosedDate are non-nullable while EndDate and ExpiryDate are nullable. An open job
    /// therefore still reports some ClosedDate value (DateTime.MinValue when unset), so IsOpen, not
    /// ClosedDate, is the field to test. Payment and charge each have their own amount, interval,
    /// currency, code and id, and they may differ in currency. An amount must always be read with
    /// its own interval and currency, never with the other side's. UpperPayment is nullable and
    /// CurrentPayment is not, so a fixed rate shows as an amount with a null upper bound.
    /// </summary>
    public class SearchResultJobSelectDto : CommonDataTransferObject, ISearchResultJobSelectDto, IRecordImageSelectDto
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the type of the work.
        /// </summary>
        public int WorkType { get; set; }

        /// <summary>
        /// Gets or sets the work capacity.
        /// </summary>
        public int WorkCapacity { get; set; }

        /// <summary>
        /// Gets or sets the id of the company.
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets the id of the company contact.
        /// </summary>
        public int CompanyContactId { get; set; }

        /// <summary>
        /// Gets or sets the contact title.
        /// </summary>
        public string ContactTitle { get; set; }

        /// <summary>
        /// Gets or sets the contact first name.
        /// </summary>
        public string ContactFirstName { get; set; }

        /// <summary>
        /// Gets or sets the contact middle name.
        /// </summary>
        public string ContactMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the contact last name.
        /// </summary>
        public string ContactLastName { get; set; }

        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        public string DefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        public string DefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        public string DefaultUrl { get; set; }

        /// <summary>
        /// Gets or sets the working for company contact id.
        /// </summary>
        public int? WorkingForCompanyContactId { get; set; }

        /// <summary>
        /// Gets or sets the working for contact title.
        /// </summary>
        public string WorkingForContactTitle { get; set; }

        /// <summary>
        /// Gets or sets the working for contact first name.
        /// </summary>
        public string WorkingForContactFirstName { get; set; }

        /// <summary>
        /// Gets or sets the working for contact middle name.
        /// </summary>
        public string WorkingForContactMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the working for contact last name.
        /// </summary>
        public string WorkingForContactLastName { get; set; }

        /// <summary>
        /// Gets or sets the working for company department id.
        /// </summary>
        public int? WorkingForCompanyDepartmentId { get; set; }

        /// <summary>
        /// Gets or sets the working for company department name.
        /// </summary>
        public string WorkingForCompanyDepartmentName { get; set; }

        /// <summary>
        /// Gets or sets the brand user group id.
        /// </summary>
        public int? BrandUserGroupId { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the closed date.
        /// </summary>
        public DateTime ClosedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is open.
        /// </summary>
        public bool IsOpen { get; set; }

        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the status list item id.
        /// </summary>
        public int StatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// Gets or sets the company status colour.
        /// </summary>
        public int? CompanyStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the job reference.
        /// </summary>
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the customer reference.
        /// </summary>
        public string CustomerReference { get; set; }

        /// <summary>
        /// Gets or sets the required number of jobs.
        /// </summary>
        public int NumberRequired { get; set; }

        /// <summary>
        /// Gets or sets the cv submission count.
        /// </summary>
        public int CvSubmissionCount { get; set; }

        /// <summary>
        /// Gets or sets the interview count.
        /// </summary>
        public int InterviewCount { get; set; }

        /// <summary>
        /// Gets or sets the job offer count.
        /// </summary>
        public int JobOfferCount { get; set; }

        /// <summary>
        /// Gets or sets the placement count.
        /// </summary>
        public int PlacementCount { get; set; }

        /// <summary>
        /// Gets or sets the work location.
        /// </summary>
        public string WorkLocation { get; set; }

        /// <summary>
        /// Gets or sets the job type.
        /// </summary>
        public byte JobType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is a hot job.
        /// </summary>
        public bool IsHotJob { get; set; }

        /// <summary>
        /// Gets or sets the current payment.
        /// </summary>
        public decimal CurrentPayment { get; set; }

        /// <summary>
        /// Gets or sets the payment interval.
        /// </summary>
        public byte PaymentInterval { get; set; }

        /// <summary>
        /// Gets or sets the payment currency.
        /// </summary>
        public string PaymentCurrency { get; set; }

        /// <summary>
        /// Gets or sets the payment currency code.
        /// </summary>
        public string PaymentCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the charge currency code.
        /// </summary>
        public string ChargeCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the payment currency id.
        /// </summary>
        public int PaymentCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the upper payment.
        /// </summary>
        public decimal? UpperPayment { get; set; }

        /// <summary>
        /// Gets or sets the current charge.
        /// </summary>
        public decimal CurrentCharge { get; set; }

        /// <summary>
        /// Gets or sets the charge interval.
        /// </summary>
        public byte ChargeInterval { get; set; }

        /// <summary>
        /// Gets or sets the charge currency.
        /// </summary>
        public string ChargeCurrency { get; set; }

        /// <summary>
        /// Gets or sets the charge currency id.
        /// </summary>
        public int ChargeCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        public int CategoryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the colour of the category.
        /// </summary>
        public int CategoryColour { get; set; }

        /// <summary>
        /// Gets or sets the name of the job reason.
        /// </summary>
        public string JobReasonName { get; set; }

        /// <summary>
        /// Gets or sets the name of the career level.
        /// </summary>
        public string CareerLevelName { get; set; }

        /// <summary>
        /// Gets or sets the name of the job function.
        /// </summary>
        public string JobFunctionName { get; set; }

        /// <summary>
        /// Gets or sets the primary location.
        /// </summary>
        public string PrimaryLocation { get; set; }

        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        public string PrimaryAddress { get; set; }

        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        public string PrimaryPostCode { get; set; }

        /// <summary>
        /// Gets or sets the primary address id.
        /// </summary>
        public int? PrimaryAddressId { get; set; }

        /// <summary>
        /// Gets or sets the primary geolocation id.
        /// </summary>
        public int? PrimaryGeoLocationId { get; set; }

        /// <summary>
        /// Gets or sets the name of the primary address.
        /// </summary>
        public string PrimaryAddressName { get; set; }

        /// <summary>
        /// Gets or sets the type of the primary address.
        /// </summary>
        public byte? PrimaryAddressType { get; set; }

        /// <summary>
        /// Gets or sets the invoice contact title.
        /// </summary>
        public string InvoiceContactTitle { get; set; }

        /// <summary>
        /// Gets or sets the invoice contact first name.
        /// </summary>
        public string InvoiceContactFirstName { get; set; }

        /// <summary>
        /// Gets or sets the invoice contact middle name.
        /// </summary>
        public string InvoiceContactMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the invoice contact last name.
        /// </summary>
        public string InvoiceContactLastName { get; set; }

        /// <summary>
        /// Gets or sets the invoice address.
        /// </summary>
        public string InvoiceAddress { get; set; }

        /// <summary>
        /// Gets or sets the invoice post code.
        /// </summary>
        public string InvoicePostCode { get; set; }

        /// <summary>
        /// Gets or sets the business sector.
        /// </summary>
        public byte BusinessSector { get; set; }

        /// <summary>
        /// Gets or sets the name of the industry.
        /// </summary>
        public string IndustryName { get; set; }

        /// <summary>
        /// Gets or sets the type of the business.
        /// </summary>
        public byte BusinessType { get; set; }

        /// <summary>
        /// Gets or sets the name of the business type.
        /// </summary>
        public string BusinessTypeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the terms status.
        /// </summary>
        public string TermsStatusName { get; set; }

        /// <summary>
        /// Gets or sets the colour of the terms status.
        /// </summary>
        public int? TermsStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the date when terms were agreed.
        /// </summary>
        public DateTime? TermsAgreedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the terms status.
        /// </summary>
        public int? TermsStatus { get; set; }

        /// <summary>
        /// Gets or sets the purchase order number.
        /// </summary>
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the first name of the owner.
        /// </summary>
        public string OwnerFirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the owner.
        /// </summary>
        public string OwnerLastName { get; set; }

        /// <summary>
        /// Gets or sets the job expiry date.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the probability of successful placement.
        /// </summary>
        public decimal? Probability { get; set; }

        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        /// <summary>
        /// Gets or sets the image document file id.
        /// </summary>
        public int? ImageDocumentFileId { get; set; }

        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        public int? ImageDocumentId { get; set; }

        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        public int? ImageRecordId { get; set; }

        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        public int? ImageTableId { get; set; }

        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        public int? ImagePermissionGroupId { get; set; }
        #endregion
  
        #region Base Properties Implementation
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        public byte SearchStatus { get; set; }
        #endregion

        #region ILinkSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        public int TableId { get; set; }

        /// <summary>
        /// Gets or sets the id of the record.
        /// </summary>
        public int RecordId { get; set; }
        #endregion

        #region IGeolocationSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        public decimal? Distance { get; set; }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        public decimal? Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        public decimal? Longitude { get; set; }
        #endregion

        #region IThinJobSearchResultSelectDto
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        public int FilteredCount { get; set; }

        /// <summary>
        /// Gets or sets the estimated value of the placement.
        /// </summary>
        public decimal EstimatedRoleValue { get; set; }

        /// <summary>
        /// Gets or sets the currency of the estimated role value.
        /// </summary>
        public string EstimatedValueCurrency { get; set; }

        /// <summary>
        /// Gets or sets the currency code of the estimated value.
        /// </summary>
        public string EstimatedValueCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the id of the currency of the estimated value.
        /// </summary>
        public int? EstimatedValueCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the amount that is charged at the start of the assignment.
        /// </summary>
        public decimal? PrePlacementCharges { get; set; }

        /// <summary>
        /// Gets or sets the base type.
        /// </summary>
        public byte BaseType { get; set; }
        #endregion

        #region IShortJobSearchResultSelectDto
        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        public int? AccessUserGroupId { get; set; }

        /// <summary>
        /// Gets or sets the work location arrangement.
        /// </summary>
        public byte? WorkLocationArrangement { get; set; }
        #endregion
    }
}
