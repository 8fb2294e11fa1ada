using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
	/// <summary>
	/// Placement row for lists and grids. It joins contact, company, job, rate and person details
	/// onto the stored placement fields so one row fills a grid line.
	/// </summary>
	public class PlacementSelectDto : PlacementDto, IPlacementSelectDto
	{
		#region Grid Layout Column Methods

		/// <summary>
		/// Nullable, so a placement with no set start time stays distinct from midnight.
		/// </summary>
		public TimeSpan? StartTime { get; set; }

		public TimeSpan? EndTime { get; set; }

		public DateTime? NotificationDate { get; set; }

		/// <summary>
		/// Null means compliance has not been determined, which is different from false.
		/// </summary>
		public bool? IsCompliant { get; set; }

		public string CostCentreName { get; set; }

		public string ContactTitle { get; set; }

		public string ContactFirstName { get; set; }

		public string ContactMiddleName { get; set; }

		public string ContactLastName { get; set; }

		public string ContactDefaultEmail { get; set; }

		public string ContactDefaultTelephone { get; set; }

		public string WorkingForContactDefaultTelephone { get; set; }

		public string ContactJobTitle { get; set; }

		public string WorkingForContactTitle { get; set; }

		public string WorkingForContactFirstName { get; set; }

		public string WorkingForContactMiddleName { get; set; }

		public string WorkingForContactLastName { get; set; }

		public string WorkingForContactJobTitle { get; set; }

		public string InvoiceContactTitle { get; set; }

		public string InvoiceContactFirstName { get; set; }

		public string InvoiceContactMiddleName { get; set; }

		public string InvoiceContactLastName { get; set; }

		/// <summary>
		/// Not nullable, so a row with no invoice address comes through as zero rather than null.
		/// </summary>
		public int InvoiceCompanyAddressId { get; set; }

		public string InvoiceAddress { get; set; }

		public string InvoicePostCode { get; set; }

		public string InvoiceLocation { get; set; }

		/// <summary>
		/// Not nullable, so a row with no working address comes through as zero rather than null.
		/// </summary>
		public int WorkingCompanyAddressId { get; set; }

		public string WorkAddress { get; set; }

		public string WorkPostCode { get; set; }

		public string WorkLocation { get; set; }

		/// <summary>
		/// Null when the placement has no booking rate.
		/// </summary>
		public int? BookingRateId { get; set; }

		/// <summary>
		/// This and CurrentCharge pair with PaymentInterval, ChargeInterval and the matching
		/// currency fields; compare two rates only when both their interval and currency match.
		/// </summary>
		public decimal CurrentPayment { get; set; }

		public decimal CurrentCharge { get; set; }

		public byte PaymentInterval { get; set; }

		public byte ChargeInterval { get; set; }

		public string PaymentCurrency { get; set; }

		public string ChargeCurrency { get; set; }

		public string DepartmentUserGroupName { get; set; }

		public string DivisionUserGroupName { get; set; }

		public string BrandUserGroupName { get; set; }

		public string AgencyCompanyName { get; set; }

		public string PersonTitle { get; set; }

		public string PersonFirstName { get; set; }

		public string PersonMiddleName { get; set; }

		public string PersonLastName { get; set; }

		/// <summary>
		/// This is a count of commission rows, while CommissionPercentage is the share.
		/// </summary>
		public int CommissionCount { get; set; }

		public decimal CommissionPercentage { get; set; }

		public DateTime WeekEndingDate { get; set; }

		/// <summary>
		/// Not nullable, unlike LastTimesheetDate, so it cannot show that a placement has no
		/// timesheets.
		/// </summary>
		public DateTime LastTimesheetWeekEndingDate { get; set; }

		public int? JobCategoryListItemId { get; set; }

		public string JobCategoryName { get; set; }

        public int? JobCategoryColour { get; set; }

		public int? JobStatusListItemId { get; set; }

		public string JobStatusName { get; set; }

        public int? JobStatusColour { get; set; }

        public string JobFunctionName { get; set; }

		public string JobReference { get; set; }

        public string CustomerReference { get; set; }

        public string WorkingForCompanyDepartmentName { get; set; }

		public string ParentPersonTitle { get; set; }

		public string ParentPersonFirstName { get; set; }

		public string ParentPersonMiddleName { get; set; }

		public string ParentPersonLastName { get; set; }

		public string FilledByUserFirstName { get; set; }

		public string FilledByUserLastName { get; set; }

        public string IndustryName { get; set; }

        public string BusinessTypeName { get; set; }

        #region Bulk Task Methods
        
        /// <summary>
        /// Row limit for bulk tasks, grouped apart from the grid columns.
        /// </summary>
        public int MaxRows { get; set; }
		
        #endregion

		/// <summary>
		/// Nullable, so it can be empty when the placement has no timesheet.
		/// </summary>
		public DateTime? LastTimesheetDate { get; set; }

		public int? AwrWeeks { get; set; }

		public DateTime? AwrNotifiedDate { get; set; }

        public string JobReasonName { get; set; }

        #region Grid Layout Methods

        public bool HasBookingRates { get; set; }

        #endregion
    

        public bool IsActive { get; set; }

        /// <summary>
        /// This and the other Data strings each carry a related set packed into one text column, so
        /// one row can hold many related items.
        /// </summary>
        public string CommunicationData { get; set; }

        public int? PersonStatusListItemId { get; set; }

        public string PersonStatusName { get; set; }

        public int? PersonStatusColour { get; set; }

        /// <summary>
        /// A count of the number of submissions for the person to the same job
        /// </summary>
        public int AssigneeCount { get; set; }
        /// <summary>
        /// Image fields for the company. The Image fields in the Standard Methods region belong to
        /// the placement row itself.
        /// </summary>
        public DateTime? CompanyImageDateTime { get; set; }

        public int? CompanyImageDocumentFileId { get; set; }

        public int? CompanyImageDocumentId { get; set; }

        public int? CompanyImageRecordId { get; set; }

        public int? CompanyImageTableId { get; set; }

        public int? CompanyImagePermissionGroupId { get; set; }
        public string RebateStageData { get; set; }

        public string ContractPeriodData { get; set; }

        public string CareerLevelName { get; set; }

        public string CountryName { get; set; }

        public string AddressData { get; set; }

        /// <summary>
        /// Reference allocated by the payroll provider
        /// </summary>
        public string PayrollReference { get; set; }

        public int? CompanyStatusListItemId { get; set; }

        public int? CompanyStatusColour { get; set; }

        public string CompanyStatusName { get; set; }

        /// <summary>
        /// This and the other Has flags let a grid show markers without loading the related
        /// records.
        /// </summary>
        public bool HasComments { get; set; }

		public bool HasAttachments { get; set; }

		public bool HasRecordGroups { get; set; }

		public bool HasKeywords { get; set; }

		public bool HasRecordOwners { get; set; }

		public bool HasUserFields { get; set; }

		public bool HasApplied { get; set; }

		public bool HasShortlist { get; set; }

		public bool HasSubmissions { get; set; }

		public bool HasInterviews { get; set; }

		public bool HasJobOffers { get; set; }

        public bool HasPlacements { get; set; }

        /// <summary>
        /// Where this placement has originated from a submission the id of the submission will be stored here
        /// </summary>
        public int? PersonSubmissionId { get; set; }

        /// <summary>
        /// Table id and record id together identify the supplier, so set or clear them together.
        /// </summary>
        public int? SuppliedByTableId { get; set; }

        public int? SuppliedByRecordId { get; set; }

        /// <summary>
        /// A person first name
        /// </summary>
        public string SuppliedByPersonFirstName { get; set; }

        /// <summary>
        /// A person last name
        /// </summary>
        public string SuppliedByPersonLastName { get; set; }

        /// <summary>
        /// Estimated value
        /// </summary>
        public decimal EstimatedValue { get; set; }

        /// <summary>
        /// The original estimated value
        /// </summary>
        public decimal OriginalEstimatedValue { get; set; }

        /// <summary>
        /// The HasRefunds
        /// </summary>
        public bool HasRefunds { get; set; }

        /// <summary>
        /// The value of the refund in placement currency
        /// </summary>
        public decimal? RefundValue { get; set; }

        /// <summary>
        /// A person default email
        /// </summary>
        public string WorkingForContactDefaultEmail { get; set; }

        /// <summary>
        /// The number of placement extensions, any where the end date is after the most recent placement
        /// </summary>
        public int ExtensionCount { get; set; }

        /// <summary>
        /// Whether this placement is the most relevant to either the person to application or the person details
        /// </summary>
        public bool MostRelevant { get; set; }

        public string ReferenceData { get; set; }

        public byte PlacementCurrentStatus { get; set; }

        /// <summary>
        /// The total number of records found by the query
        /// </summary>
        public int? TotalRows { get; set; }

        /// <summary>
        /// Source name 1
        /// </summary>
        public string SourceName1 { get; set; }

        /// <summary>
        /// Source name 2
        /// </summary>
        public string SourceName2 { get; set; }

        /// <summary>
        /// Source tableId
        /// </summary>
        public int? SourceTableId { get; set; }

        /// <summary>
        /// Source recordId
        /// </summary>
        public int? SourceRecordId { get; set; }

        /// <summary>
        /// Job Advert description
        /// </summary>
        public string MediaName { get; set; }

        /// <summary>
        /// A person first name
        /// </summary>
        public string SourcePersonFirstName { get; set; }

        /// <summary>
        /// A person last name
        /// </summary>
        public string SourcePersonLastName { get; set; }

        public string MediaChannelName { get; set; }

        public string JobJobTitle { get; set; }

        /// <summary>
        /// One of the following values:
        /// 0 - None
        /// 1 - Client Order Number
        /// 2 - BOTH client order no and dept name
        /// </summary>
        public byte PoNumberOption { get; set; }

        /// <summary>
        /// Currency code and id for EstimatedValue; keep the code and the id in step.
        /// </summary>
        public string ValueCurrency { get; set; }

        public int? ValueCurrencyId { get; set; }

        public string EmploymentTypeName { get; set; }
        public string EmploymentTypeRecordName { get; set; }
        public string WorkShiftData { get; set; }
        public string BookingRateData { get; set; }
        public string TimesheetLineData { get; set; }
        public int? PlacementTimesheetConfigId { get; set; }
        public bool HasTimesheets { get; set; }
        public byte PlacementType { get; set; }

        #region Standard Methods

        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }

        /// <summary>
        /// Null when access is not inherited from a user group.
        /// </summary>
        public int? InheritedAccessUserGroupId { get; set; }

        #endregion

        #endregion
    }
}
