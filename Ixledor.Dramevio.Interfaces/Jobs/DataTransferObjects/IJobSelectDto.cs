using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobSelectDto : IJobDto
    {
            /// <summary>
        /// Gets or sets a value representing the name of the cost centre linked to the Job
        /// </summary>
        string CostCentreName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job is open or closed
        /// </summary>
        bool IsOpen { get; set; }
        /// <summary>
        /// Gets or sets the name of the lead for a job. Either the commissioner or hiring manager
        /// </summary>
        string LeadName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the country
        /// </summary>
        string CountryName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the company that filled the Job
        /// </summary>
        string FilledByCompanyName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the contact title of the contact that filled the job
        /// </summary>
        string FilledByCompanyContactTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the contact first name of the contact that filled the job
        /// </summary>
        string FilledByCompanyContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the contact middle name of the contact that filled the job
        /// </summary>
        string FilledByCompanyContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the contact last name of the contact that filled the job
        /// </summary>
        string FilledByCompanyContactLastName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the company for this Job
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Company Status Colour
        /// </summary>
        int? CompanyStatusColour { get; set; }
        /// <summary>
        /// Gets or sets a value representing the title of the contact
        /// </summary>
        string ContactTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the first name of the Contact table record
        /// </summary>
        string ContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the middle name of the Contact table record
        /// </summary>
        string ContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the last name of the Contact table record
        /// </summary>
        string ContactLastName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the job title of the Contact table record
        /// </summary>
        string ContactJobTitle { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the current payment
        /// </summary>
        decimal CurrentPayment { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the upper payment
        /// </summary>
        decimal UpperPayment { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the current charge
        /// </summary>
        decimal CurrentCharge { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the upper charge
        /// </summary>
        decimal UpperCharge { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the payment interval
        /// </summary>
        byte PaymentInterval { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the charge interval
        /// </summary>
        byte ChargeInterval { get; set; }
        /// <summary>
        /// Gets or sets the currency of the payment
        /// </summary>
        string PaymentCurrency { get; set; }
        /// <summary>
        /// Gets or sets the currency of the charge
        /// </summary>
        string ChargeCurrency { get; set; }
        /// <summary>
        /// Gets or sets the symbol of the currency used for the value
        /// </summary>
        string ValueCurrency { get; set; }
        /// <summary>
        /// Gets or sets the id of the currency used for the value
        /// </summary>
        int? ValueCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the contact title of the Working Company contact
        /// </summary>
        string WorkingForContactTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the first name of the Working Company contact
        /// </summary>
        string WorkingForContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the middle name of the Working Company contact
        /// </summary>
        string WorkingForContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the last name of the Working Company contact
        /// </summary>
        string WorkingForContactLastName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the Department
        /// </summary>
        string WorkingForCompanyDepartmentName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Primary Invoice Address Identifier
        /// </summary>
        int InvoiceCompanyAddressId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Invoice Address
        /// </summary>
        string InvoiceAddress { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Invoice Address name
        /// </summary>
        string InvoiceAddressName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Invoice Post Code of the record
        /// </summary>
        string InvoicePostCode { get; set; }
        /// <summary>
        /// Gets or sets a value representing the location of the Job
        /// </summary>
        string InvoiceLocation { get; set; }
        string PrimaryLocation { get; set; }
        /// <summary>
        /// The primary address fields are copies taken for display; changing them here does not
        /// change the address record that PrimaryAddressId points to.
        /// </summary>
        int? PrimaryAddressId { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        string PrimaryAddressName { get; set; }
        /// <summary>
        /// Nullable, unlike WorkType and JobType, because a job may have no primary address.
        /// </summary>
        byte? PrimaryAddressType { get; set; }
        int? PrimaryGeoLocationId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the title of the Invoice Company contact
        /// </summary>
        string InvoiceContactTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the first name of the Invoice Company contact
        /// </summary>
        string InvoiceContactFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the middle name of the Invoice Company contact
        /// </summary>
        string InvoiceContactMiddleName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the last name of the Invoice Company contact
        /// </summary>
        string InvoiceContactLastName { get; set; }
        string CategoryName { get; set; }
        int? CategoryColour { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        /// <summary>
        /// Gets or sets the Type of the Current Status of the Job
        /// </summary>
        int? StatusSystemType { get; set; }
        /// <summary>
        /// Gets or sets the Name of the Job Reason
        /// </summary>
        string JobReasonName { get; set; }
        /// <summary>
        /// Gets or sets the number of people that have been placed for the job
        /// </summary>
        int PlacementCount { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Brand UserGroup Name
        /// </summary>
        string BrandUserGroupName { get; set; }
        string AccessUserGroupName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the Job Project
        /// </summary>
        string JobProjectName { get; set; }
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
        bool IsFavourite { get; set; }
        /// <summary>
        /// Gets or sets a value representing whether the Job has been Posted to Broadbean
        /// </summary>
        bool HasBeenPostedToBroadbean { get; set; }
        /// <summary>
        /// Gets or sets a value representing whether the Job has been Posted to LogicMelon
        /// </summary>
        bool HasBeenPostedToLogicMelon { get; set; }
        /// <summary>
        /// Gets or sets a value representing the description of the role level
        /// </summary>
        string CareerLevelName { get; set; }
        /// <summary>
        /// Gets or sets the name of the Job Function linked to the Job
        /// </summary>
        string JobFunctionName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the forename of the job owner
        /// </summary>
        string OwnerFirstName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the surname of the job owner
        /// </summary>
        string OwnerLastName { get; set; }
        /// <summary>
        /// Gets or sets a value representing Identifier for the Booking Rate
        /// </summary>
        int? BookingRateId { get; set; }
        /// <summary>
        /// Gets or sets a value representing Identifier for the upper limit of the Booking Rate
        /// </summary>
        int? UpperBookingRateId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the assignee count
        /// </summary>
        int AssigneeCount { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the Item that is the location
        /// </summary>
        string LocationName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the option to choice to be asked for PO number on invoice
        /// </summary>
        byte PoNumberOption { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the Business Type
        /// </summary>
        string BusinessTypeName { get; set; }
        /// <summary>
        /// Gets or sets a value representing the name of the Market Sector
        /// </summary>
        string IndustryName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has Comments
        /// </summary>
        bool HasComments { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has attachments that aren't job descriptions
        /// </summary>
        bool HasAttachments { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has record groups
        /// </summary>
        bool HasRecordGroups { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has keywords
        /// </summary>
        bool HasKeywords { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has record owners
        /// </summary>
        bool HasRecordOwners { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has user fields
        /// </summary>
        bool HasUserFields { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has people with an applied status
        /// </summary>
        bool HasApplied { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has people with a shortlited status
        /// </summary>
        bool HasShortlist { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has people with a submitted status
        /// </summary>
        bool HasSubmissions { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has people with an interview status
        /// </summary>
        bool HasInterviews { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has people with a job offer status
        /// </summary>
        bool HasJobOffers { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has people with a placement status
        /// </summary>
        bool HasPlacements { get; set; }
        /// <summary>
        /// Gets or sets the number of people applied to the job
        /// </summary>
        int AppliedCount { get; set; }
        /// <summary>
        /// Gets or sets the number of people that have been shortlisted for the job
        /// </summary>
        int ShortlistCount { get; set; }
        /// <summary>
        /// Gets or sets the number of people that have been longlisted for the job
        /// </summary>
        int LonglistCount { get; set; }
        /// <summary>
        /// Gets or sets the number of people that have been submitted for the job
        /// </summary>
        int CvSubmissionCount { get; set; }
        /// <summary>
        /// Gets or sets the number of people that had a marketing CV converted to submittted for the job
        /// </summary>
        int MarketedCvConvertedCount { get; set; }
        /// <summary>
        /// Gets or sets the number of people that have been interview for the job
        /// </summary>
        int InterviewCount { get; set; }
        /// <summary>
        /// Gets or sets the count of job offers
        /// </summary>
        int JobOfferCount { get; set; }
        /// <summary>
        /// Gets or sets the number of people that have been pre placed for the job
        /// </summary>
        int PrePlacementCount { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether the Job has search links
        /// </summary>
        bool HasSearchLinks { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the value per commitment
        /// </summary>
        decimal EstimatedRoleValue { get; set; }
        /// <summary>
        /// Gets or sets the default client email
        /// </summary>
        string WorkingForContactDefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the business sector
        /// </summary>
        byte? BusinessSector { get; set; }
        /// <summary>
        /// Gets or sets the job description count
        /// </summary>
        int JobDescriptionCount { get; set; }
        byte BaseType { get; set; }
        /// <summary>
        /// Gets or sets the total number of rows
        /// </summary>
        int TotalRows { get; set; }
        /// <summary>
        /// Gets or sets the record source Id
        /// </summary>
        int? RecordSourceId { get; set; }
        /// <summary>
        /// Gets or sets the record source name
        /// </summary>
        string RecordSourceName { get; set; }
        /// <summary>
        /// Gets or sets the record source table Id
        /// </summary>
        int? SourceTableId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating the total value of the pre placement charges issued
        /// </summary>
        decimal? PrePlacementCharges { get; set; }
        /// <summary>
        /// Gets or sets the permission group the image is inherited from
        /// </summary>
        int? InheritedAccessUserGroupId { get; set; }
        /// <summary>
        /// Nullable byte, so jobs with no arrangement recorded stay null rather than taking code
        /// zero.
        /// </summary>
        byte? WorkLocationArrangement { get; set; }
        /// <summary>
        /// Gets or sets a value representing a delimited string list of a Jobs Communication Information
        /// </summary>
        string CommunicationData { get; set; }
        /// <summary>
        /// Gets or sets a value representing a delimited string list of a Jobs Address Information
        /// </summary>
        string AddressData { get; set; }
        /// <summary>
        /// Gets or sets a value representing a Delimited list of Work Shifts data
        /// </summary>
        string WorkShiftData { get; set; }
        /// <summary>
        /// Gets or sets a value of a JSON object with configurable options for the Job
        /// </summary>
        string ConfigOptions { get; set; }
        /// <summary>
        /// Gets or sets a address associated with the Job Opportunity
        /// </summary>
        string PrimaryWorkLocation { get; set; }
}
}
