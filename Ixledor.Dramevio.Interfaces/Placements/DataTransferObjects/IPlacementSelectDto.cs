using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementSelectDto : IPlacementDto
    {
        /// <summary>
        /// Nullable, so a placement with no set start time stays distinct from midnight.
        /// </summary>
        TimeSpan? StartTime { get; set; }
        TimeSpan? EndTime { get; set; }
        DateTime? NotificationDate { get; set; }
        /// <summary>
        /// Null means compliance has not been determined, which is different from false.
        /// </summary>
        bool? IsCompliant { get; set; }
        int? PrimaryAddressId { get; set; }
        string PrimaryAddress { get; set; }
        string PrimaryPostCode { get; set; }
        int? PrimaryGeoLocationId { get; set; }
        DateTime? AwrNotifiedDate { get; set; }
        int? AwrWeeks { get; set; }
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
        string JobFunctionName { get; set; }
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
        string CareerLevelName { get; set; }
        string CountryName { get; set; }
        /// <summary>
        /// Reference allocated by the payroll provider
        /// </summary>
        string PayrollReference { get; set; }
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
        string EmploymentTypeName { get; set; }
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
        /// Not nullable, unlike LastTimesheetDate, so it cannot show that a placement has no
        /// timesheets.
        /// </summary>
        DateTime LastTimesheetWeekEndingDate { get; set; }
        /// <summary>
        /// Null when access is not inherited from a user group.
        /// </summary>
        int? InheritedAccessUserGroupId { get; set; }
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
