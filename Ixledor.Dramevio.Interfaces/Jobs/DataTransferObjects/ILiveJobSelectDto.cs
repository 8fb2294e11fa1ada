using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface ILiveJobSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the row number
        /// </summary>
        long RowNumber { get; set; }
        /// <summary>
        /// Gets or sets the total number of rows in the select
        /// </summary>
        int TotalRows { get; set; }
        /// <summary>
        /// Gets or sets the title of the Job Opportunity
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the company identifier
        /// </summary>
        int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the Company
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the company status colour
        /// </summary>
        int? CompanyStatusColour { get; set; }
        /// <summary>
        /// Gets or sets the work type
        /// </summary>
        byte WorkType { get; set; }
        /// <summary>
        /// Gets or sets a value representing the work capacity
        /// </summary>
        byte WorkCapacity { get; set; }
        /// <summary>
        /// Gets or sets a value representing the arrangement of the roles location
        /// </summary>
        byte? WorkLocationArrangement { get; set; }
        /// <summary>
        /// Gets or sets a value representing the identifier of the Contact for the Job Opportunity
        /// </summary>
        int CompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the title of the Contact for the Job Opportunity
        /// </summary>
        string ContactTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the first name of the Contact for the Job Opportunity
        /// </summary>
        string ContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the middle name of the Contact for the Job Opportunity
        /// </summary>
        string ContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the last name of the Contact for the Job Opportunity
        /// </summary>
        string ContactLastName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the job title of the Contact for the Job Opportunity
        /// </summary>
        string ContactJobTitle { get; set; }
        /// <summary>
        /// Gets or sets the default telephone number of the contact
        /// </summary>
        string DefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the default email of the contact
        /// </summary>
        string DefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact identifier
        /// </summary>
        int? WorkingForCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the working for contact title
        /// </summary>
        string WorkingForContactTitle { get; set; }
        /// <summary>
        /// Gets or sets the working for contact first name
        /// </summary>
        string WorkingForContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets the working for contact middle name
        /// </summary>
        string WorkingForContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the working for contact last name
        /// </summary>
        string WorkingForContactLastName { get; set; }
        /// <summary>
        /// Gets or sets the working for contact job title
        /// </summary>
        string WorkingForContactJobTitle { get; set; }
        /// <summary>
        /// Gets or sets the working for contact default telephone
        /// </summary>
        string WorkingForContactDefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the working for contact default email
        /// </summary>
        string WorkingForContactDefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the current payment rate
        /// </summary>
        decimal CurrentPayment { get; set; }
        /// <summary>
        /// Gets or sets the upper payment rate limit
        /// </summary>
        decimal? UpperPayment { get; set; }
        /// <summary>
        /// Gets or sets the current charge rate
        /// </summary>
        decimal CurrentCharge { get; set; }
        /// <summary>
        /// Gets or sets the upper charge rate limit
        /// </summary>
        decimal? UpperCharge { get; set; }
        /// <summary>
        /// Gets or sets the payment interval
        /// </summary>
        byte PaymentInterval { get; set; }
        /// <summary>
        /// Gets or sets the charge interval
        /// </summary>
        byte ChargeInterval { get; set; }
        /// <summary>
        /// Gets or sets the payment currency Id
        /// </summary>
        int PaymentCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the payment currency symbol
        /// </summary>
        string PaymentCurrency { get; set; }
        /// <summary>
        /// Gets or sets the payment currency code
        /// </summary>
        string PaymentCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the charge currency Id
        /// </summary>
        int ChargeCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the charge currency symbol
        /// </summary>
        string ChargeCurrency { get; set; }
        /// <summary>
        /// Gets or sets the charge currency code
        /// </summary>
        string ChargeCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets the start date
        /// </summary>
        DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date
        /// </summary>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the job function name
        /// </summary>
        string JobFunctionName { get; set; }
        /// <summary>
        /// Gets or sets the status identifier
        /// </summary>
        int StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets the status name
        /// </summary>
        string StatusName { get; set; }
        /// <summary>
        /// Gets or sets the status colour
        /// </summary>
        int? StatusColour { get; set; }
        /// <summary>
        /// Gets or sets the business sector
        /// </summary>
        byte? BusinessSector { get; set; }
        /// <summary>
        /// Gets or sets the industry name
        /// </summary>
        string IndustryName { get; set; }
        /// <summary>
        /// Gets or sets the business type name
        /// </summary>
        string BusinessTypeName { get; set; }
        /// <summary>
        /// Gets or sets the assignee count
        /// </summary>
        int? AssigneeCount { get; set; }
        /// <summary>
        /// Gets or sets the location name
        /// </summary>
        string LocationName { get; set; }
        /// <summary>
        /// Gets or sets the number required
        /// </summary>
        int? NumberRequired { get; set; }
        /// <summary>
        /// Gets or sets the job reference
        /// </summary>
        string JobReference { get; set; }
        /// <summary>
        /// Gets or sets the customer reference
        /// </summary>
        string CustomerReference { get; set; }
        /// <summary>
        /// Gets or sets the applied total count
        /// </summary>
        int AppliedCount { get; set; }
        /// <summary>
        /// Gets or sets the applied live count
        /// </summary>
        int AppliedLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the longlist total count
        /// </summary>
        int LonglistCount { get; set; }
        /// <summary>
        /// Gets or sets the longlist live count
        /// </summary>
        int? LonglistLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the shortlist total count
        /// </summary>
        int ShortlistCount { get; set; }
        /// <summary>
        /// Gets or sets the shortlist live count
        /// </summary>
        int ShortlistLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the submit total count
        /// </summary>
        int CvSubmissionCount { get; set; }
        /// <summary>
        /// Gets or sets the submit live count
        /// </summary>
        int CvSubmissionLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the submit draft count
        /// </summary>
        int CvSubmissionDraftCount { get; set; }
        /// <summary>
        /// Gets or sets the interview total count
        /// </summary>
        int InterviewCount { get; set; }
        /// <summary>
        /// Gets or sets the interview live count
        /// </summary>
        int InterviewLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the interview draft count
        /// </summary>
        int InterviewDraftCount { get; set; }
        /// <summary>
        /// Gets or sets the job offer total count
        /// </summary>
        int JobOfferCount { get; set; }
        /// <summary>
        /// Gets or sets the job offer live count
        /// </summary>
        int JobOfferLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the placement total count
        /// </summary>
        int PlacementCount { get; set; }
        /// <summary>
        /// Gets or sets the placement live count
        /// </summary>
        int PlacementLiveCount { get; set; }
        /// <summary>
        /// Gets or sets the job type
        /// </summary>
        byte JobType { get; set; }
        /// <summary>
        /// Gets or sets the expiry date
        /// </summary>
        DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Gets or sets the maximum number of Cv's allowed to be sent
        /// </summary>
        int? MaximumNumberOfCvsToSend { get; set; }
        /// <summary>
        /// Gets or sets the Cv sent deadline
        /// </summary>
        DateTime? CvSendDeadlineDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the job is a hot job
        /// </summary>
        bool IsHotJob { get; set; }
        /// <summary>
        /// Gets or sets the base type
        /// </summary>
        byte BaseType { get; set; }
        /// <summary>
        /// Gets or sets the date the image was taken
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Gets or sets the file Identifier if an image is availalbe in the bloblibrary
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the Document identifier if an image is availalbe in the bloblibrary
        /// </summary>
        int? ImageDocumentId { get; set; }
        /// <summary>
        /// Gets or sets the Record identifier if an image is availalbe in the bloblibrary
        /// </summary>
        int? ImageRecordId { get; set; }
        /// <summary>
        /// Gets or sets the Table identifier if an image is availalbe in the bloblibrary
        /// </summary>
        int? ImageTableId { get; set; }
        /// <summary>
        /// Gets or sets the permission group the image is linked to
        /// </summary>
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Gets or sets the primary location
        /// </summary>
        string PrimaryLocation { get; set; }
        /// <summary>
        /// Gets or sets the primary address type
        /// </summary>
        byte? PrimaryAddressType { get; set; }
        /// <summary>
        /// Gets or sets the primary address identifier
        /// </summary>
        int? PrimaryAddressId { get; set; }
        /// <summary>
        /// Gets or sets the primary address
        /// </summary>
        string PrimaryAddress { get; set; }
        /// <summary>
        /// Gets or sets the primary post code
        /// </summary>
        string PrimaryPostCode { get; set; }
        /// <summary>
        /// Gets or sets the primary geo location identifier
        /// </summary>
        int? PrimaryGeoLocationId { get; set; }
        /// <summary>
        /// Gets or sets the primary address name
        /// </summary>
        string PrimaryAddressName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the value per commitment
        /// </summary>
        decimal EstimatedRoleValue { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the probability of filling a job
        /// </summary>
        decimal? Probability { get; set; }
        /// <summary>
        /// Gets or sets the owner first name
        /// </summary>
        string OwnerFirstName { get; set; }
        /// <summary>
        /// Gets or sets the owner last name
        /// </summary>
        string OwnerLastName { get; set; }
        /// <summary>
        /// Gets or sets the symbol of the currency used for the value
        /// </summary>
        string ValueCurrency { get; set; }
        /// <summary>
        /// Gets or sets the code of the currency used for the value
        /// </summary>
        string ValueCurrencyCode { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the total value of the pre placement charges issued
        /// </summary>
        decimal? PrePlacementCharges { get; set; }
}
}
