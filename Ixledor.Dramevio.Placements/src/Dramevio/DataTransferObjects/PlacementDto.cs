using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementDto : CommonDataTransferObject, IPlacementDto
    {
        /// <summary>
        /// The id of the company the person is being placed with.
        /// </summary>
        public int? CompanyId { get; set; }
        /// <summary>
        /// The id of the contact the person is being placed with.
        /// </summary>
        public int? CompanyContactId { get; set; }
        /// <summary>
        /// The id of the person being placed.
        /// </summary>
        public int PersonId { get; set; }

        /// <summary>
        /// The id of the job the person is or has been placed into.
        /// </summary>
        public int? JobId { get; set; }
        /// <summary>
        /// The id of the user who is responsible for filling this placement.
        /// </summary>
        public int? FilledByUserId { get; set; }

        /// <summary>
        /// The job title of the job the person is or has been placed into.
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// The id of the company contact who is recruiting for this placement.
        /// </summary>
        public int? WorkingForCompanyContactId { get; set; }
        /// <summary>
        /// The id of the company contact who is to be billed for this placement.
        /// </summary>
        public int? InvoiceCompanyContactId { get; set; }

        /// <summary>
        /// The system type of this placement record.
        /// </summary>
        public int StatusSystemType { get; set; }

        /// <summary>
        /// Purchase Order number stored against placement
        /// </summary>
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// The notice period for this placement.
        /// </summary>
        public int NoticePeriod { get; set; }
        /// <summary>
        /// The notice interval for this placement.
        /// </summary>
        public byte NoticeInterval { get; set; }
        /// <summary>
        /// The id of the department this placement belongs to.
        /// </summary>
        public int? DepartmentUserGroupId { get; set; }
        /// <summary>
        /// The id of the division this placement belongs to.
        /// </summary>
        public int? DivisionUserGroupId { get; set; }

        /// <summary>
        /// The date & time this placement starts.
        /// </summary>
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// The date & time this placement ends, or null if no date.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The freeform address where this placement takes place.
        /// </summary>
        public string LocationName { get; set; }
        /// <summary>
        /// The expected duration of this placement, in freeform text.
        /// </summary>
        public string ExpectedDuration { get; set; }

        /// <summary>
        /// The reason the person left the previous placement into this one.  Only used when WantsToLeave = 1.
        /// </summary>
        public string ReasonForLeaving { get; set; }

        /// <summary>
        /// The id of the payroll reference for the person on this placement.
        /// </summary>
        public int? PayrollReferenceId { get; set; }

        /// <summary>
        /// The date the timesheets on this placement were last invoiced.
        /// </summary>
        public DateTime? InvoicedDate { get; set; }

        /// <summary>
        /// the id of the agency company that the person is placed with, or null if they are not.
        /// If this is populated acc location is flexible only
        /// </summary>
        public int? AgencyCompanyId { get; set; }

        /// <summary>
        /// The date from which the person is able to submit online timesheets.
        /// </summary>
        public DateTime? OnlineTimesheetStartDate { get; set; }

        /// <summary>
        /// The id of the cost centre that this placement's data will be invoiced against.
        /// </summary>
        public int? CostCentreId { get; set; }

        /// <summary>
        /// The type of contract this placement is on.
        /// </summary>
        public byte? EmploymentType { get; set; }

        /// <summary>
        /// Whether the person is actively seeking a new placement or not.
        /// </summary>
        public bool WantsToLeave { get; set; }

        /// <summary>
        /// The manner in which online timesheets must be authorised.
        /// </summary>
        public byte OnlineTimesheetAuthorisation { get; set; }

        /// <summary>
        /// Whether the applicant's CV has been included or not.
        /// </summary>
        public bool IsIncludeCv { get; set; }

        /// <summary>
        /// Whether timesheets are required for this placement or not.
        /// </summary>
        public bool IsTimesheetsRequired { get; set; }

        /// <summary>
        /// Whether the person is allowed to submit multiple expenses.
        /// </summary>
        public bool HasExpenses { get; set; }

        /// <summary>
        /// The type of work that will be undertaken in this placement.
        /// </summary>
        public byte WorkType { get; set; }

        /// <summary>
        /// The initial day of availability setting for this placement.
        /// </summary>
        public byte CheckInOption { get; set; }

        /// <summary>
        /// Whether the Po Number box has been checked when using the online timesheet per-placements.
        /// </summary>
        public bool PoNumberChecked { get; set; }

        /// <summary>
        /// The company name of the company this position is with.
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// The first name of the hiring contact.
        /// </summary>
        public string CompanyContactFirstName { get; set; }
        /// <summary>
        /// The last name of the hiring contact.
        /// </summary>
        public string CompanyContactLastName { get; set; }
        /// <summary>
        /// The job title of the hiring contact.
        /// </summary>
        public string CompanyContactJobTitle { get; set; }

        /// <summary>
        /// Editor format text describing the placement's profile.
        /// </summary>
        public string JobDescription { set; get; }
        /// <summary>
        /// HTML based text describing the placement's profile.
        /// </summary>
        public string JobDescriptionHtml { set; get; }

        /// <summary>
        /// The id of the parent placement, or null if there is no parent.
        /// </summary>
        public int? ParentPlacementId { get; set; }

        /// <summary>
        /// The fields from here on carry company, address and lookup details joined onto the
        /// placement record.
        /// </summary>
        public int? CompanyDepartmentId { get; set; }
        public string CompanyDepartmentName { get; set; }
        public string DefaultTelephone { get; set; }
        public string DefaultTelephoneExtension { get; set; }
        public string DefaultEmail { get; set; }
        public string DefaultUrl { get; set; }

        /// <summary>
        /// The count covers all linked addresses, while the Primary fields describe only one of
        /// them.
        /// </summary>
        public int AddressCount { get; set; }
        public int? PrimaryAddressId { get; set; }
        public string PrimaryAddress { get; set; }
        public string PrimaryPostCode { get; set; }
        public int? PrimaryGeoLocationId { get; set; }
        public string PrimaryLocation { get; set; }
        public string PrimaryAddressName { get; set; }
        public byte? PrimaryAddressType { get; set; }

        /// <summary>
        /// Raw image bytes carried in the object. This can be null when no image is loaded.
        /// </summary>
        public byte[] ImageFileContent { get; set; }

        public bool IsFavourite { get; set; }

        /// <summary>
        /// The access user group named here is separate from the department and division groups
        /// above.
        /// </summary>
        public int? AccessUserGroupId { get; set; }
        public string AccessUserGroupName { get; set; }

        public int? TypeListItemId { get; set; }
        public int? TypeId { get; set; }
        public string TypeName { get; set; }

        /// <summary>
        /// StatusListItemId, StatusId and the Status byte below are separate fields with no link
        /// between them enforced here.
        /// </summary>
        public int? StatusListItemId { get; set; }
        public int? StatusId { get; set; }
        public string StatusName { get; set; }
        public int? StatusColour { get; set; }

        public int? CategoryListItemId { get; set; }
        public string CategoryName { get; set; }
        public int? CategoryColour { get; set; }

        public string Profile { get; set; }

        public string ProfileHtml { get; set; }

        public bool IsAvailable { get; set; }

        public byte RecordType { get; set; }

        /// <summary>
        /// This is a plain int with no range checked here.
        /// </summary>
        public int WorkCapacity { get; set; }

        public int? IndustryListItemId { get; set; }

        public int? BusinessTypeListItemId { get; set; }

        public int? JobReasonListItemId { get; set; }

        public int? CareerLevelListItemId { get; set; }

        public int? LocationId { get; set; }

        public int? CountryId { get; set; }

        /// <summary>
        /// The currency this placement charges bookings in.
        /// </summary>
        public int? ChargeCurrencyId { get; set; }
        /// <summary>
        /// The currency this placement pays timesheets in.
        /// </summary>
        public int? PaymentCurrencyId { get; set; }

        /// <summary>
        /// A flag separate from EmploymentType and EmploymentTypeListItemId.
        /// </summary>
        public bool IsFixedTermContract { get; set; }

        public byte BusinessSector { get; set; }

        /// <summary>
        /// An address that is stored on this placement when there is no record to link in the address list.
        /// </summary>
        public string UnlinkedAddress { get; set; }
        /// <summary>
        /// A payment amount that is stored on this placement when there is no record to link in the ratings list.
        /// </summary>
        public decimal? UnlinkedPayment { get; set; }
        /// <summary>
        /// The unit of time the payment rate is paid in.
        /// </summary>
        public byte? UnlinkedPaymentInterval { get; set; }

        /// <summary>
        /// The default charge interval is a byte code, like the other interval fields.
        /// </summary>
        public int? JobFunctionListItemId { get; set; }
        public byte DefaultChargeInterval { get; set; }
        public byte Status { get; set; }

        /// <summary>
        /// The employment type can come from a list item or from a table and record pair.
        /// </summary>
        public int? EmploymentTypeListItemId { get; set; }
        public int? EmploymentTypeTableId { get; set; }
        public int? EmploymentTypeRecordId { get; set; }
        public byte BaseType { get; set; }
        public int? RecordSourceId { get; set; }

        /// <summary>
        /// A lookup indicating the type of working arrangement for this placement.
        /// </summary>
        public byte? WorkLocationArrangement { get; set; }
    }
}
