using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementDto : ICommonDataTransferObject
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
        /// StatusListItemId, StatusId and the Status byte below are separate fields with no link
        /// between them enforced here.
        /// </summary>
        int? StatusListItemId { get; set; }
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
        /// The freeform address where this placement takes place.
        /// </summary>
        string LocationName { get; set; }
        /// <summary>
        /// The expected duration of this placement, in freeform text.
        /// </summary>
        string ExpectedDuration { get; set; }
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
        /// The date from which the person is able to submit online timesheets.
        /// </summary>
        DateTime? OnlineTimesheetStartDate { get; set; }
        /// <summary>
        /// The id of the cost centre that this placement's data will be invoiced against.
        /// </summary>
        int? CostCentreId { get; set; }
        /// <summary>
        /// The type of contract this placement is on.
        /// </summary>
        byte? EmploymentType { get; set; }
        /// <summary>
        /// Whether the person is actively seeking a new placement or not.
        /// </summary>
        bool WantsToLeave { get; set; }
        /// <summary>
        /// The manner in which online timesheets must be authorised.
        /// </summary>
        byte OnlineTimesheetAuthorisation { get; set; }
        /// <summary>
        /// Whether the applicant's CV has been included or not.
        /// </summary>
        bool IsIncludeCv { get; set; }
        /// <summary>
        /// Whether timesheets are required for this placement or not.
        /// </summary>
        bool IsTimesheetsRequired { get; set; }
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
        /// A flag separate from EmploymentType and EmploymentTypeListItemId.
        /// </summary>
        bool IsFixedTermContract { get; set; }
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
        /// <summary>
        /// This is a plain int with no range checked here.
        /// </summary>
        int WorkCapacity { get; set; }
        int? IndustryListItemId { get; set; }
        int? BusinessTypeListItemId { get; set; }
        /// <summary>
        /// The system type of this placement record.
        /// </summary>
        int StatusSystemType { get; set; }
        int? JobReasonListItemId { get; set; }
        int? CareerLevelListItemId { get; set; }
        /// <summary>
        /// The currency this placement charges bookings in.
        /// </summary>
        int? ChargeCurrencyId { get; set; }
        /// <summary>
        /// The currency this placement pays timesheets in.
        /// </summary>
        int? PaymentCurrencyId { get; set; }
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
        /// <summary>
        /// The default charge interval is a byte code, like the other interval fields.
        /// </summary>
        int? JobFunctionListItemId { get; set; }
        byte DefaultChargeInterval { get; set; }
        /// <summary>
        /// The employment type can come from a list item or from a table and record pair.
        /// </summary>
        int? EmploymentTypeListItemId { get; set; }
        int? EmploymentTypeTableId { get; set; }
        int? EmploymentTypeRecordId { get; set; }
        /// <summary>
        /// A lookup indicating the type of working arrangement for this placement.
        /// </summary>
        byte? WorkLocationArrangement { get; set; }
        string Profile { get; set; }
        string ProfileHtml { get; set; }
        int? LocationId { get; set; }
        int? CountryId { get; set; }
        int? RecordSourceId { get; set; }
}
}
