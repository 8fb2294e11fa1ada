namespace Ixledor.Dramevio.DataTransferObjects
{
  using System;
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// LiveJobSelectDto class
  /// </summary>
  public class LiveJobSelectDto : CommonDataTransferObject, ILiveJobSelectDto
  {
    /// <summary>
    /// Gets or sets the row number
    /// </summary>
    public long RowNumber { get; set; }

    /// <summary>
    /// Gets or sets the total number of rows in the select
    /// </summary>
    public int TotalRows { get; set; }

    /// <summary>
    /// Gets or sets the work type
    /// </summary>
    public byte WorkType { get; set; }

    /// <summary>
    /// Gets or sets a value representing the work capacity
    /// </summary>
    public byte WorkCapacity { get; set; }

    /// <summary>
    /// Gets or sets the title of the Job Opportunity
    /// </summary>
    public string JobTitle { get; set; }

    /// <summary>
    /// Gets or sets the company identifier
    /// </summary>
    public int CompanyId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the Company
    /// </summary>
    public string CompanyName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the identifier of the Contact for the Job Opportunity
    /// </summary>
    public int CompanyContactId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the title of the Contact for the Job Opportunity
    /// </summary>
    public string ContactTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the first name of the Contact for the Job Opportunity
    /// </summary>
    public string ContactFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the middle name of the Contact for the Job Opportunity
    /// </summary>
    public string ContactMiddleName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the last name of the Contact for the Job Opportunity
    /// </summary>
    public string ContactLastName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the job title of the Contact for the Job Opportunity
    /// </summary>
    public string ContactJobTitle { get; set; }

    /// <summary>
    /// Gets or sets the default telephone number of the contact
    /// </summary>
    public string DefaultTelephone { get; set; }

    /// <summary>
    /// Gets or sets the default email of the contact
    /// </summary>
    public string DefaultEmail { get; set; }

    /// <summary>
    /// Gets or sets the working for company contact identifier
    /// </summary>
    public int? WorkingForCompanyContactId { get; set; }

    /// <summary>
    /// Gets or sets the working for contact title
    /// </summary>
    public string WorkingForContactTitle { get; set; }

    /// <summary>
    /// Gets or sets the working for contact first name
    /// </summary>
    public string WorkingForContactFirstName { get; set; }

    /// <summary>
    /// Gets or sets the working for contact middle name
    /// </summary>
    public string WorkingForContactMiddleName { get; set; }

    /// <summary>
    /// Gets or sets the working for contact last name
    /// </summary>
    public string WorkingForContactLastName { get; set; }

    /// <summary>
    /// Gets or sets the working for contact job title
    /// </summary>
    public string WorkingForContactJobTitle { get; set; }

    /// <summary>
    /// Gets or sets the working for contact default telephone
    /// </summary>
    public string WorkingForContactDefaultTelephone { get; set; }

    /// <summary>
    /// Gets or sets the working for contact default email
    /// </summary>
    public string WorkingForContactDefaultEmail { get; set; }

    /// <summary>
    /// Gets or sets the current payment rate
    /// </summary>
    public decimal CurrentPayment { get; set; }

    /// <summary>
    /// Gets or sets the upper payment rate limit
    /// </summary>
    public decimal? UpperPayment { get; set; }

    /// <summary>
    /// Gets or sets the current charge rate
    /// </summary>
    public decimal CurrentCharge { get; set; }

    /// <summary>
    /// Gets or sets the upper charge rate limit
    /// </summary>
    public decimal? UpperCharge { get; set; }

    /// <summary>
    /// Gets or sets the payment interval
    /// </summary>
    public byte PaymentInterval { get; set; }

    /// <summary>
    /// Gets or sets the charge interval
    /// </summary>
    public byte ChargeInterval { get; set; }

    /// <summary>
    /// Gets or sets the payment currency Id
    /// </summary>
    public int PaymentCurrencyId { get; set; }

    /// <summary>
    /// Gets or sets the payment currency symbol
    /// </summary>
    public string PaymentCurrency { get; set; }

    /// <summary>
    /// Gets or sets the payment currency code
    /// </summary>
    public string PaymentCurrencyCode { get; set; }

    /// <summary>
    /// Gets or sets the charge currency Id
    /// </summary>
    public int ChargeCurrencyId { get; set; }

    /// <summary>
    /// Gets or sets the charge currency symbol
    /// </summary>
    public string ChargeCurrency { get; set; }

    /// <summary>
    /// Gets or sets the charge currency code
    /// </summary>
    public string ChargeCurrencyCode { get; set; }

    /// <summary>
    /// Gets or sets the start date
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// Gets or sets the end date
    /// </summary>
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Gets or sets the job function name
    /// </summary>
    public string JobFunctionName { get; set; }

    /// <summary>
    /// Gets or sets the status identifier
    /// </summary>
    public int StatusListItemId { get; set; }

    /// <summary>
    /// Gets or sets the status name
    /// </summary>
    public string StatusName { get; set; }

    /// <summary>
    /// Gets or sets the status colour
    /// </summary>
    public int? StatusColour { get; set; }

    /// <summary>
    /// Gets or sets the business sector
    /// </summary>
    public byte? BusinessSector { get; set; }

    /// <summary>
    /// Gets or sets the industry name
    /// </summary>
    public string IndustryName { get; set; }

    /// <summary>
    /// Gets or sets the business type name
    /// </summary>
    public string BusinessTypeName { get; set; }

    /// <summary>
    /// Gets or sets the assignee count
    /// </summary>
    public int? AssigneeCount { get; set; }

    /// <summary>
    /// Gets or sets the location name
    /// </summary>
    public string LocationName { get; set; }

    /// <summary>
    /// Gets or sets the number required
    /// </summary>
    public int? NumberRequired { get; set; }

    /// <summary>
    /// Gets or sets the job reference
    /// </summary>
    public string JobReference { get; set; }

    /// <summary>
    /// Gets or sets the customer reference
    /// </summary>
    public string CustomerReference { get; set; }

    /// <summary>
    /// Gets or sets the applied total count
    /// </summary>
    public int AppliedCount { get; set; }

    /// <summary>
    /// Gets or sets the applied live count
    /// </summary>
    public int AppliedLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the shortlist total count
    /// </summary>
    public int ShortlistCount { get; set; }

    /// <summary>
    /// Gets or sets the shortlist live count
    /// </summary>
    public int ShortlistLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the submit total count
    /// </summary>
    public int CvSubmissionCount { get; set; }

    /// <summary>
    /// Gets or sets the submit live count
    /// </summary>
    public int CvSubmissionLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the submit draft count
    /// </summary>
    public int CvSubmissionDraftCount { get; set; }

    /// <summary>
    /// Gets or sets the interview total count
    /// </summary>
    public int InterviewCount { get; set; }

    /// <summary>
    /// Gets or sets the interview live count
    /// </summary>
    public int InterviewLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the interview draft count
    /// </summary>
    public int InterviewDraftCount { get; set; }

    /// <summary>
    /// Gets or sets the job offer total count
    /// </summary>
    public int JobOfferCount { get; set; }

    /// <summary>
    /// Gets or sets the job offer live count
    /// </summary>
    public int JobOfferLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the placement total count
    /// </summary>
    public int PlacementCount { get; set; }

    /// <summary>
    /// Gets or sets the placement live count
    /// </summary>
    public int PlacementLiveCount { get; set; }

    /// <summary>
    /// Gets or sets the job type
    /// </summary>
    public byte JobType { get; set; }

    /// <summary>
    /// Gets or sets the expiry date
    /// </summary>
    public DateTime? ExpiryDate { get; set; }

    /// <summary>
    /// Gets or sets the maximum number of Cv's allowed to be sent
    /// </summary>
    public int? MaximumNumberOfCvsToSend { get; set; }

    /// <summary>
    /// Gets or sets the Cv sent deadline
    /// </summary>
    public DateTime? CvSendDeadlineDateTime { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the job is a hot job
    /// </summary>
    public bool IsHotJob { get; set; }

    /// <summary>
    /// Gets or sets the date the image was taken
    /// </summary>
    public DateTime? ImageDateTime { get; set; }

    /// <summary>
    /// Gets or sets the file Identifier if an image is availalbe in the bloblibrary
    /// </summary>
    public int? ImageDocumentFileId { get; set; }

    /// <summary>
    /// Gets or sets the Document identifier if an image is availalbe in the bloblibrary
    /// </summary>
    public int? ImageDocumentId { get; set; }

    /// <summary>
    /// Gets or sets the Record identifier if an image is availalbe in the bloblibrary
    /// </summary>
    public int? ImageRecordId { get; set; }

    /// <summary>
    /// Gets or sets the Table identifier if an image is availalbe in the bloblibrary 
    /// </summary>
    public int? ImageTableId { get; set; }

    /// <summary>
    /// Gets or sets the permission group the image is linked to
    /// </summary>
    public int? ImagePermissionGroupId { get; set; }

    /// <summary>
    /// Gets or sets the primary address type
    /// </summary>
    public byte? PrimaryAddressType { get; set; }

    /// <summary>
    /// Gets or sets the primary location
    /// </summary>
    public string PrimaryLocation { get; set; }

    /// <summary>
    /// Gets or sets the primary address identifier
    /// </summary>
    public int? PrimaryAddressId { get; set; }

    /// <summary>
    /// Gets or sets the primary address
    /// </summary>
    public string PrimaryAddress { get; set; }

    /// <summary>
    /// Gets or sets the primary post code
    /// </summary>
    public string PrimaryPostCode { get; set; }

    /// <summary>
    /// Gets or sets the primary geo location identifier
    /// </summary>
    public int? PrimaryGeoLocationId { get; set; }

    /// <summary>
    /// Gets or sets the primary address name
    /// </summary>
    public string PrimaryAddressName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the value per commitment
    /// </summary>
    public decimal EstimatedRoleValue { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the probability of filling a job
    /// </summary>
    public decimal? Probability { get; set; }

    /// <summary>
    /// Gets or sets the symbol of the currency used for the value
    /// </summary>
    public string ValueCurrency { get; set; }

    /// <summary>
    /// Gets or sets the code of the currency used for the value
    /// </summary>
    public string ValueCurrencyCode { get; set; }

    /// <summary>
    /// Gets or sets the owner first name
    /// </summary>
    public string OwnerFirstName { get; set; }

    /// <summary>
    /// Gets or sets the owner last name
    /// </summary>
    public string OwnerLastName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the total value of the pre placement charges issued
    /// </summary>
    public decimal? PrePlacementCharges { get; set; }

    /// <summary>
    /// Gets or sets the base type
    /// </summary>
    public byte BaseType { get; set; }

    /// <summary>
    /// Gets or sets the company status colour
    /// </summary>
    public int? CompanyStatusColour { get; set; }

    /// <summary>
    /// Gets or sets a value representing the arrangement of the roles location
    /// </summary>
    public byte? WorkLocationArrangement { get; set; }

    /// <summary>
    /// Gets or sets the longlist total count
    /// </summary>
    public int LonglistCount { get; set; }

    /// <summary>
    /// Gets or sets the longlist live count
    /// </summary>
    public int? LonglistLiveCount { get; set; }
  }
}
