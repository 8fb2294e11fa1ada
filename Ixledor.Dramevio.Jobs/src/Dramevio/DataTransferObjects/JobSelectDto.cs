namespace Ixledor.Dramevio.DataTransferObjects
{
  using System;
  using Interfaces.Common.DataTransferObjects;
  using Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents a select Job record
  /// </summary>
  public class JobSelectDto : JobDto, IJobSelectDto
  {
    #region Public properties

    /// <summary>
    /// Gets or sets a value representing the name of the cost centre linked to the Job
    /// </summary>
    public string CostCentreName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the country
    /// </summary>
    public string CountryName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the company that filled the Job
    /// </summary>
    public string FilledByCompanyName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the contact title of the contact that filled the job
    /// </summary>
    public string FilledByCompanyContactTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the contact first name of the contact that filled the job
    /// </summary>
    public string FilledByCompanyContactFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the contact middle name of the contact that filled the job
    /// </summary>
    public string FilledByCompanyContactMiddleName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the contact last name of the contact that filled the job
    /// </summary>
    public string FilledByCompanyContactLastName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the company for this Job
    /// </summary>
    public string CompanyName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Company Status Colour
    /// </summary>
    public int? CompanyStatusColour { get; set; }

    /// <summary>
    /// Gets or sets a value representing the title of the contact
    /// </summary>
    public string ContactTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the first name of the Contact table record
    /// </summary>
    public string ContactFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the middle name of the Contact table record
    /// </summary>
    public string ContactMiddleName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the last name of the Contact table record
    /// </summary>
    public string ContactLastName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the job title of the Contact table record
    /// </summary>
    public string ContactJobTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing Identifier for the Booking Rate
    /// </summary>
    public int? BookingRateId { get; set; }

    /// <summary>
    /// Gets or sets a value representing Identifier for the upper limit of the Booking Rate
    /// </summary>
    public int? UpperBookingRateId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the current payment
    /// </summary>
    public decimal CurrentPayment { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the upper payment
    /// </summary>
    public decimal UpperPayment { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the current charge
    /// </summary>
    public decimal CurrentCharge { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the upper charge
    /// </summary>
    public decimal UpperCharge { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the payment interval
    /// </summary>
    public byte PaymentInterval { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the charge interval
    /// </summary>
    public byte ChargeInterval { get; set; }

    /// <summary>
    /// Gets or sets the currency of the payment
    /// </summary>
    public string PaymentCurrency { get; set; }

    /// <summary>
    /// Gets or sets the currency of the charge
    /// </summary>
    public string ChargeCurrency { get; set; }

    /// <summary>
    /// Gets or sets a value representing the contact title of the Working Company contact
    /// </summary>
    public string WorkingForContactTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the first name of the Working Company contact
    /// </summary>
    public string WorkingForContactFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the middle name of the Working Company contact
    /// </summary>
    public string WorkingForContactMiddleName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the last name of the Working Company contact
    /// </summary>
    public string WorkingForContactLastName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the Department
    /// </summary>
    public string WorkingForCompanyDepartmentName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Primary Invoice Address Identifier
    /// </summary>
    public int InvoiceCompanyAddressId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Invoice Address
    /// </summary>
    public string InvoiceAddress { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Invoice Address name
    /// </summary>
    public string InvoiceAddressName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Invoice Post Code of the record
    /// </summary>
    public string InvoicePostCode { get; set; }

    /// <summary>
    /// Gets or sets a value representing the location of the Job
    /// </summary>
    public string InvoiceLocation { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Company Identifier
    /// </summary>
    public int WorkingCompanyAddressId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Work Address
    /// </summary>
    public string WorkAddress { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Post Code of the Work Address
    /// </summary>
    public string WorkPostCode { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Work Address Name
    /// </summary>
    public string WorkAddressName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the title of the Invoice Company contact
    /// </summary>
    public string InvoiceContactTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the first name of the Invoice Company contact
    /// </summary>
    public string InvoiceContactFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the middle name of the Invoice Company contact
    /// </summary>
    public string InvoiceContactMiddleName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the last name of the Invoice Company contact
    /// </summary>
    public string InvoiceContactLastName { get; set; }

    /// <summary>
    /// Gets or sets the Type of the Current Status of the Job
    /// </summary>
    public int? StatusSystemType { get; set; }

    /// <summary>
    /// Gets or sets the Name of the Job Reason
    /// </summary>
    public string JobReasonName { get; set; }

    /// <summary>
    /// Gets or sets the number of people applied to the job
    /// </summary>
    public int AppliedCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that have been shortlisted for the job
    /// </summary>
    public int ShortlistCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that have been longlisted for the job
    /// </summary>
    public int LonglistCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that have been submitted for the job
    /// </summary>
    public int CvSubmissionCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that had a marketing CV converted to submittted for the job
    /// </summary>
    public int MarketedCvConvertedCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that have been pre placed for the job
    /// </summary>
    public int PrePlacementCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that have been placed for the job
    /// </summary>
    public int PlacementCount { get; set; }

    /// <summary>
    /// Gets or sets the count of job offers
    /// </summary>
    public int JobOfferCount { get; set; }

    /// <summary>
    /// Gets or sets the number of people that have been interview for the job
    /// </summary>
    public int InterviewCount { get; set; }

    /// <summary>
    /// Gets or sets the number of CV scans for the job
    /// </summary>
    public int CvScanCount { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Brand UserGroup Name
    /// </summary>
    public string BrandUserGroupName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the Job Project
    /// </summary>
    public string JobProjectName { get; set; }

    /// <summary>
    /// Gets or sets a value representing whether the Job has been Posted to Broadbean
    /// </summary>
    public bool HasBeenPostedToBroadbean { get; set; }

    /// <summary>
    /// Gets or sets a value representing whether the Job has been Posted to LogicMelon
    /// </summary>
    public bool HasBeenPostedToLogicMelon { get; set; }

    /// <summary>
    /// Gets or sets a value representing the description of the role level
    /// </summary>
    public string CareerLevelName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job is open or closed
    /// </summary>
    public bool IsOpen { get; set; }

    /// <summary>
    /// Gets or sets the name of the Job Function linked to the Job
    /// </summary>
    public string JobFunctionName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the forename of the job owner
    /// </summary>
    public string OwnerFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the surname of the job owner
    /// </summary>
    public string OwnerLastName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the assignee count
    /// </summary>
    public int AssigneeCount { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the Item that is the location
    /// </summary>
    public string LocationName { get; set; }

    /// <summary>
    /// Gets or sets a value representing a delimited string list of a Jobs Communication Information
    /// </summary>
    public string CommunicationData { get; set; }

    /// <summary>
    /// Gets or sets a value representing a delimited string list of a Jobs Address Information
    /// </summary>
    public string AddressData { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the option to choice to be asked for PO number on invoice
    /// </summary>
    public byte PoNumberOption { get; set; }

    /// <summary>
    /// Gets or sets the name of the lead for a job. Either the commissioner or hiring manager
    /// </summary>
    public string LeadName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has Comments
    /// </summary>
    public bool HasComments { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has attachments that aren't job descriptions
    /// </summary>
    public bool HasAttachments { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has record groups
    /// </summary>
    public bool HasRecordGroups { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has keywords
    /// </summary>
    public bool HasKeywords { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has record owners
    /// </summary>
    public bool HasRecordOwners { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has user fields
    /// </summary>
    public bool HasUserFields { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has people with an applied status
    /// </summary>
    public bool HasApplied { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has people with a shortlited status
    /// </summary>
    public bool HasShortlist { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has people with a submitted status
    /// </summary>
    public bool HasSubmissions { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has people with an interview status
    /// </summary>
    public bool HasInterviews { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has people with a job offer status
    /// </summary>
    public bool HasJobOffers { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has people with a placement status
    /// </summary>
    public bool HasPlacements { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the Job has search links
    /// </summary>
    public bool HasSearchLinks { get; set; }

    /// <summary>
    /// Gets or sets a value representing a delimited string list of a Job Links information
    /// </summary>
    public string JobLinksData { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the Business Type
    /// </summary>
    public string BusinessTypeName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the name of the Market Sector
    /// </summary>
    public string IndustryName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the value per commitment
    /// </summary>
    public decimal EstimatedRoleValue { get; set; }

    /// <summary>
    /// Gets or sets the default client email
    /// </summary>
    public string WorkingForContactDefaultEmail { get; set; }

    /// <summary>
    /// Gets or sets the business sector
    /// </summary>
    public byte? BusinessSector { get; set; }

    /// <summary>
    /// Gets or sets the job description count
    /// </summary>
    public int JobDescriptionCount { get; set; }

    /// <summary>
    /// Gets or sets the total number of rows
    /// </summary>
    public int TotalRows { get; set; }

    /// <summary>
    /// Gets or sets a address associated with the Job Opportunity 
    /// </summary>
    public string PrimaryWorkLocation { get; set; }

    /// <summary>
    /// Gets or sets the record source Id
    /// </summary>
    public int? RecordSourceId { get; set; }

    /// <summary>
    /// Gets or sets the record source name
    /// </summary>
    public string RecordSourceName { get; set; }

    /// <summary>
    /// Gets or sets the record source table Id
    /// </summary>
    public int? SourceTableId { get; set; }

    /// <summary>
    /// Gets or sets the record source record Id
    /// </summary>
    public int? SourceRecordId { get; set; }

    /// <summary>
    /// Gets or sets the symbol of the currency used for the value
    /// </summary>
    public string ValueCurrency { get; set; }

    /// <summary>
    /// Gets or sets the code of the currency used for the value
    /// </summary>
    public string ValueCurrencyCode { get; set; }

    /// <summary>
    /// Gets or sets the id of the currency used for the value
    /// </summary>
    public int? ValueCurrencyId { get; set; }

    /// <summary>
    /// Gets or sets a value representing a Delimited list of Work Shifts data
    /// </summary>
    public string WorkShiftData { get; set; }

    /// <summary>
    /// Gets or sets a value indicating the total value of the pre placement charges issued
    /// </summary>
    public decimal? PrePlacementCharges { get; set; }

    /// <summary>
    /// Gets or sets a value of a JSON object with configurable options for the Job
    /// </summary>
    public string ConfigOptions { get; set; }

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
    /// Gets or sets the permission group the image is inherited from
    /// </summary>
    public int? InheritedAccessUserGroupId { get; set; }
    #endregion
  }
}
