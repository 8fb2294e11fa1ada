using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// The id of the company the person is being placed with.
        /// </summary>
        int? CompanyId { get; set; }
        /// <summary>
        /// The id of the contact the person is being placed with.
        /// </summary>
        int? CompanyContactId { get; set; }
        /// <summary>
        /// The id of the person being placed.
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// The id of the job the person is or has been placed into.
        /// </summary>
        int? JobId { get; set; }
        /// <summary>
        /// The id of the user who is responsible for filling this placement.
        /// </summary>
        int? FilledByUserId { get; set; }
        /// <summary>
        /// The job title of the job the person is or has been placed into.
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// The id of the company contact who is recruiting for this placement.
        /// </summary>
        int? WorkingForCompanyContactId { get; set; }
        /// <summary>
        /// The id of the company contact who is to be billed for this placement.
        /// </summary>
        int? InvoiceCompanyContactId { get; set; }
        /// <summary>
        /// Purchase Order number stored against placement
        /// </summary>
        string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// The notice period for this placement.
        /// </summary>
        int NoticePeriod { get; set; }
        /// <summary>
        /// The notice interval for this placement.
        /// </summary>
        byte NoticeInterval { get; set; }
        /// <summary>
        /// The id of the department this placement belongs to.
        /// </summary>
        int? DepartmentUserGroupId { get; set; }
        /// <summary>
        /// The id of the division this placement belongs to.
        /// </summary>
        int? DivisionUserGroupId { get; set; }
        /// <summary>
        /// The date & time this placement starts.
        /// </summary>
        DateTime? StartDate { get; set; }
        /// <summary>
        /// The date & time this placement ends, or null if no date.
        /// </summary>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Nullable, so a placement with no set start time stays distinct from midnight.
        /// </summary>
        TimeSpan? StartTime { get; set; }
        TimeSpan? EndTime { get; set; }
        /// <summary>
        /// The freeform address where this placement takes place.
        /// </summary>
        string LocationName { get; set; }
        /// <summary>
        /// The expected duration of this placement, in freeform text.
        /// </summary>
        string ExpectedDuration { get; set; }
        DateTime? NotificationDate { get; set; }
        /// <summary>
        /// The reason the person left the previous placement into this one.  Only used when WantsToLeave = 1.
        /// </summary>
        string ReasonForLeaving { get; set; }
        /// <summary>
        /// The id of the payroll reference for the person on this placement.
        /// </summary>
        int? PayrollReferenceId { get; set; }
        /// <summary>
        /// The date the timesheets on this placement were last invoiced.
        /// </summary>
        DateTime? InvoicedDate { get; set; }
        /// <summary>
        /// the id of the agency company that the person is placed with, or null if they are not.
        /// If this is populated acc location is flexible only
        /// </summary>
        int? AgencyCompanyId { get; set; }
        /// <summary>
        /// The id of the cost centre that this placement's data will be invoiced against.
        /// </summary>
        int? CostCentreId { get; set; }
        /// <summary>
        /// Null means compliance has not been determined, which is different from false.
        /// </summary>
        bool? IsCompliant { get; set; }
        /// <summary>
        /// The type of contract this placement is on.
        /// </summary>
        byte? EmploymentType { get; set; }
        int? PrimaryAddressId { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        int? PrimaryGeoLocationId { get; set; }
        /// <summary>
        /// Whether the person is actively seeking a new placement or not.
        /// </summary>
        bool WantsToLeave { get; set; }
        DateTime? AwrNotifiedDate { get; set; }
        /// <summary>
        /// Whether the applicant's CV has been included or not.
        /// </summary>
        bool IsIncludeCv { get; set; }
        /// <summary>
        /// Whether the person is allowed to submit multiple expenses.
        /// </summary>
        bool HasExpenses { get; set; }
        /// <summary>
        /// The type of work that will be undertaken in this placement.
        /// </summary>
        byte WorkType { get; set; }
        /// <summary>
        /// The initial day of availability setting for this placement.
        /// </summary>
        byte CheckInOption { get; set; }
        /// <summary>
        /// Whether the Po Number box has been checked when using the online timesheet per-placements.
        /// </summary>
        bool PoNumberChecked { get; set; }
        /// <summary>
        /// The company name of the company this position is with.
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// The first name of the hiring contact.
        /// </summary>
        string CompanyContactFirstName { get; set; }
        /// <summary>
        /// The last name of the hiring contact.
        /// </summary>
        string CompanyContactLastName { get; set; }
        /// <summary>
        /// The job title of the hiring contact.
        /// </summary>
        string CompanyContactJobTitle { get; set; }
        /// <summary>
        /// Editor format text describing the placement's profile.
        /// </summary>
        string JobDescription { get; set; }
        /// <summary>
        /// HTML based text describing the placement's profile.
        /// </summary>
        string JobDescriptionHtml { get; set; }
        int? AwrWeeks { get; set; }
        /// <summary>
        /// The id of the parent placement, or null if there is no parent.
        /// </summary>
        int? ParentPlacementId { get; set; }
        /// <summary>
        /// The fields from here on carry company, address and lookup details joined onto the
        /// placement record.
        /// </summary>
        int? CompanyDepartmentId { get; set; }
        bool IsAvailable { get; set; }
        byte RecordType { get; set; }
        string CostCentreName { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        string ContactDefaultEmail { get; set; }
        string ContactDefaultTelephone { get; set; }
        string ContactJobTitle { get; set; }
        string WorkingForContactTitle { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForContactJobTitle { get; set; }
        string InvoiceContactTitle { get; set; }
        string InvoiceContactFirstName { get; set; }
        string InvoiceContactMiddleName { get; set; }
        string InvoiceContactLastName { get; set; }
        /// <summary>
        /// Not nullable, so a row with no invoice address comes through as zero rather than null.
        /// </summary>
        int InvoiceCompanyAddressId { get; set; }
        string InvoiceAddress { get; set; }
        string InvoicePostCode { get; set; }
        string InvoiceLocation { get; set; }
        /// <summary>
        /// Not nullable, so a row with no working address comes through as zero rather than null.
        /// </summary>
        int WorkingCompanyAddressId { get; set; }
        string WorkAddress { get; set; }
        string WorkPostCode { get; set; }
        string WorkLocation { get; set; }
        /// <summary>
        /// Null when the placement has no booking rate.
        /// </summary>
        int? BookingRateId { get; set; }
        /// <summary>
        /// This and CurrentCharge pair with PaymentInterval, ChargeInterval and the matching
        /// currency fields; compare two rates only when both their interval and currency match.
        /// </summary>
        decimal CurrentPayment { get; set; }
        decimal CurrentCharge { get; set; }
        /// <summary>
        /// The currency this placement pays timesheets in.
        /// </summary>
        int? PaymentCurrencyId { get; set; }
        /// <summary>
        /// The currency this placement charges bookings in.
        /// </summary>
        int? ChargeCurrencyId { get; set; }
        string PaymentCurrency { get; set; }
        string ChargeCurrency { get; set; }
        /// <summary>
        /// Currency code and id for EstimatedValue; keep the code and the id in step.
        /// </summary>
        string ValueCurrency { get; set; }
        int? ValueCurrencyId { get; set; }
        byte PaymentInterval { get; set; }
        byte ChargeInterval { get; set; }
        /// <summary>
        /// The access user group named here is separate from the department and division groups
        /// above.
        /// </summary>
        int? AccessUserGroupId { get; set; }
        string AccessUserGroupName { get; set; }
        string DepartmentUserGroupName { get; set; }
        string DivisionUserGroupName { get; set; }
        string BrandUserGroupName { get; set; }
        string AgencyCompanyName { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string DefaultTelephone { get; set; }
        string WorkingForContactDefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        /// <summary>
        /// This is a count of commission rows, while CommissionPercentage is the share.
        /// </summary>
        int CommissionCount { get; set; }
        decimal CommissionPercentage { get; set; }
        DateTime WeekEndingDate { get; set; }
        /// <summary>
        /// StatusListItemId, StatusId and the Status byte below are separate fields with no link
        /// between them enforced here.
        /// </summary>
        int? StatusListItemId { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        string JobReference { get; set; }
        string CustomerReference { get; set; }
        string WorkingForCompanyDepartmentName { get; set; }
        string ParentPersonTitle { get; set; }
        string ParentPersonFirstName { get; set; }
        string ParentPersonMiddleName { get; set; }
        string ParentPersonLastName { get; set; }
        string FilledByUserFirstName { get; set; }
        string FilledByUserLastName { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        bool IsFavourite { get; set; }
        int? JobStatusListItemId { get; set; }
        string JobStatusName { get; set; }
        int? JobStatusColour { get; set; }
        /// <summary>
        /// The default charge interval is a byte code, like the other interval fields.
        /// </summary>
        int? JobFunctionListItemId { get; set; }
        string JobFunctionName { get; set; }
        /// <summary>
        /// This is a plain int with no range checked here.
        /// </summary>
        int WorkCapacity { get; set; }
        /// <summary>
        /// A flag separate from EmploymentType and EmploymentTypeListItemId.
        /// </summary>
        bool IsFixedTermContract { get; set; }
        int? IndustryListItemId { get; set; }
        int? BusinessTypeListItemId { get; set; }
        string IndustryName { get; set; }
        string BusinessTypeName { get; set; }
        byte Status { get; set; }
        /// <summary>
        /// Row limit for bulk tasks, grouped apart from the grid columns.
        /// </summary>
        int MaxRows { get; set; }
        /// <summary>
        /// A count of the number of submissions for the person to the same job
        /// </summary>
        int AssigneeCount { get; set; }
        string JobReasonName { get; set; }
        int? JobReasonListItemId { get; set; }
        bool HasBookingRates { get; set; }
        bool IsActive { get; set; }
        int? PersonStatusListItemId { get; set; }
        string PersonStatusName { get; set; }
        int? PersonStatusColour { get; set; }
        /// <summary>
        /// Image fields for the company. The Image fields in the Standard Methods region belong to
        /// the placement row itself.
        /// </summary>
        DateTime? CompanyImageDateTime { get; set; }
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        int? RecordSourceId { get; set; }
        /// <summary>
        /// Source tableId
        /// </summary>
        int? SourceTableId { get; set; }
        /// <summary>
        /// Source recordId
        /// </summary>
        int? SourceRecordId { get; set; }
        /// <summary>
        /// Job Advert description
        /// </summary>
        string MediaName { get; set; }
        string MediaChannelName { get; set; }
        /// <summary>
        /// A person first name
        /// </summary>
        string SourcePersonFirstName { get; set; }
        /// <summary>
        /// A person last name
        /// </summary>
        string SourcePersonLastName { get; set; }
        int? CareerLevelListItemId { get; set; }
        string CareerLevelName { get; set; }
        string CountryName { get; set; }
        /// <summary>
        /// Reference allocated by the payroll provider
        /// </summary>
        string PayrollReference { get; set; }
        byte BusinessSector { get; set; }
        string CompanyDepartmentName { get; set; }
        /// <summary>
        /// An address that is stored on this placement when there is no record to link in the address list.
        /// </summary>
        string UnlinkedAddress { get; set; }
        /// <summary>
        /// A payment amount that is stored on this placement when there is no record to link in the ratings list.
        /// </summary>
        decimal? UnlinkedPayment { get; set; }
        /// <summary>
        /// The unit of time the payment rate is paid in.
        /// </summary>
        byte? UnlinkedPaymentInterval { get; set; }
        int? CompanyStatusListItemId { get; set; }
        int? CompanyStatusColour { get; set; }
        string CompanyStatusName { get; set; }
        int? SuppliedByRecordId { get; set; }
        /// <summary>
        /// Table id and record id together identify the supplier, so set or clear them together.
        /// </summary>
        int? SuppliedByTableId { get; set; }
        /// <summary>
        /// A person first name
        /// </summary>
        string SuppliedByPersonFirstName { get; set; }
        /// <summary>
        /// A person last name
        /// </summary>
        string SuppliedByPersonLastName { get; set; }
        /// <summary>
        /// Estimated value
        /// </summary>
        decimal EstimatedValue { get; set; }
        /// <summary>
        /// The original estimated value
        /// </summary>
        decimal OriginalEstimatedValue { get; set; }
        /// <summary>
        /// The value of the refund in placement currency
        /// </summary>
        decimal? RefundValue { get; set; }
        /// <summary>
        /// A person default email
        /// </summary>
        string WorkingForContactDefaultEmail { get; set; }
        /// <summary>
        /// The number of placement extensions, any where the end date is after the most recent placement
        /// </summary>
        int ExtensionCount { get; set; }
        /// <summary>
        /// Whether this placement is the most relevant to either the person to application or the person details
        /// </summary>
        bool MostRelevant { get; set; }
        byte DefaultChargeInterval { get; set; }
        /// <summary>
        /// The total number of records found by the query
        /// </summary>
        int? TotalRows { get; set; }
        /// <summary>
        /// Source name 1
        /// </summary>
        string SourceName1 { get; set; }
        /// <summary>
        /// Source name 2
        /// </summary>
        string SourceName2 { get; set; }
        string JobJobTitle { get; set; }
        /// <summary>
        /// One of the following values:
        /// 0 - None
        /// 1 - Client Order Number
        /// 2 - BOTH client order no and dept name
        /// </summary>
        byte PoNumberOption { get; set; }
        /// <summary>
        /// The employment type can come from a list item or from a table and record pair.
        /// </summary>
        int? EmploymentTypeListItemId { get; set; }
        string EmploymentTypeName { get; set; }
        int? EmploymentTypeRecordId { get; set; }
        int? EmploymentTypeTableId { get; set; }
        string EmploymentTypeRecordName { get; set; }
        byte PlacementType { get; set; }
        byte BaseType { get; set; }
        int? PlacementTimesheetConfigId { get; set; }
        bool HasTimesheets { get; set; }
        /// <summary>
        /// Nullable, so it can be empty when the placement has no timesheet.
        /// </summary>
        DateTime? LastTimesheetDate { get; set; }
        /// <summary>
        /// The date from which the person is able to submit online timesheets.
        /// </summary>
        DateTime? OnlineTimesheetStartDate { get; set; }
        /// <summary>
        /// The manner in which online timesheets must be authorised.
        /// </summary>
        byte OnlineTimesheetAuthorisation { get; set; }
        /// <summary>
        /// Whether timesheets are required for this placement or not.
        /// </summary>
        bool IsTimesheetsRequired { get; set; }
        /// <summary>
        /// Not nullable, unlike LastTimesheetDate, so it cannot show that a placement has no
        /// timesheets.
        /// </summary>
        DateTime LastTimesheetWeekEndingDate { get; set; }
        /// <summary>
        /// Null when access is not inherited from a user group.
        /// </summary>
        int? InheritedAccessUserGroupId { get; set; }
        /// <summary>
        /// A lookup indicating the type of working arrangement for this placement.
        /// </summary>
        byte? WorkLocationArrangement { get; set; }
        string Profile { get; set; }
        string ProfileHtml { get; set; }
        /// <summary>
        /// This and the other Data strings each carry a related set packed into one text column, so
        /// one row can hold many related items.
        /// </summary>
        string CommunicationData { get; set; }
        string RebateStageData { get; set; }
        string ContractPeriodData { get; set; }
        string AddressData { get; set; }
        string ReferenceData { get; set; }
        string WorkShiftData { get; set; }
        string BookingRateData { get; set; }
        string TimesheetLineData { get; set; }
}
}
