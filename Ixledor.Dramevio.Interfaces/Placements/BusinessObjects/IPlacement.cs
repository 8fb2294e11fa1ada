using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacement : IBaseMainRecord, IJobPlacementShared, IBusinessObjectXElementRow
    {
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        string ContactDefaultEmail { get; set; }
        string ContactFirstName { get; set; }
        string ContactLastName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactTitle { get; set; }
        string PersonFirstName { get; set; }
        int PersonId { get; set; }
        string PersonLastName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonTitle { get; set; }
        string WorkingForContactDefaultEmail { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactLastName { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        int? CostCentreId { get; set; }
        string CostCentreName { get; set; }
        decimal CurrentCharge { get; set; }
        decimal CurrentPayment { get; set; }
        string InvoiceAddress { get; set; }
        int? InvoiceCompanyAddressId { get; set; }
        string InvoiceContactFirstName { get; set; }
        string InvoiceContactLastName { get; set; }
        string InvoiceContactMiddleName { get; set; }
        string InvoiceContactTitle { get; set; }
        int? JobId { get; set; }
        string JobReasonName { get; set; }
        string LocationName { get; set; }
        PlacementCalculatedStatus PlacementCurrentStatus { get; }
        JobType PlacementType { get; set; }
        string PurchaseOrderNumber { get; set; }
        PlacementSource RecordType { get; set; }
        PlacementStatus Status { get; set; }
        List<IAddressLink> Addresses { get; set; }
        WorkCapacity WorkCapacity { get; set; }
        string PersonFullName { get; }
        string ContactFullName { get; }
        decimal? UnlinkedPayment { get; set; }
            int? FilledByUserId { get; set; }
        int? DepartmentUserGroupId { get; set; }
        int? DivisionUserGroupId { get; set; }
        string ExpectedDuration { get; set; }
        string ReasonForLeaving { get; set; }
        int? PayrollReferenceId { get; set; }
        DateTime? InvoicedDate { get; set; }
        int? AgencyCompanyId { get; set; }
        DateTime? OnlineTimesheetStartDate { get; set; }
        BusinessType? EmploymentType { get; set; }
        bool WantsToLeave { get; set; }
        bool IsFixedTermContract { get; set; }
        OnlineTimesheetAuthorisation OnlineTimesheetAuthorisation { get; set; }
        bool IsIncludeCv { get; set; }
        bool IsTimesheetsRequired { get; set; }
        bool HasExpenses { get; set; }
        PlacementCheckInOption CheckInOption { get; set; }
        bool PoNumberChecked { get; set; }
        string CompanyContactJobTitle { get; set; }
        string JobDescription { get; set; }
        string JobDescriptionHtml { get; set; }
        int? ParentPlacementId { get; set; }
        int? CompanyDepartmentId { get; set; }
        bool IsAvailable { get; set; }
        int? IndustryListItemId { get; set; }
        int? BusinessTypeListItemId { get; set; }
        BusinessSector BusinessSector { get; set; }
        string CompanyDepartmentName { get; set; }
        string UnlinkedAddress { get; set; }
        ChargePaymentInterval? UnlinkedPaymentInterval { get; set; }
        ChargePaymentInterval DefaultChargeInterval { get; set; }
        int? EmploymentTypeListItemId { get; set; }
        DramevioTableId? EmploymentTypeTableId { get; set; }
        int? EmploymentTypeRecordId { get; set; }
        string ProfileHtml { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        /// <summary>
        /// A generic property you can use to store extra data for data binding in the UI.
        /// This property doesn't get persisted in the DB.
        /// </summary>
        object Tag { get; set; }
        decimal EstimatedValue { get; set; }
        IEstimatedValueData PlacementValue { get; set; }
        bool IsJobDescriptionLoaded { get; set; }
        int? LocationId { get; set; }
        int? CountryId { get; set; }
        string CountryName { get; set; }
        string CareerLevelName { get; set; }
        string JobFunctionName { get; set; }
        TimeSpan? StartTime { get; set; }
        TimeSpan? EndTime { get; set; }
        DateTime? NotificationDate { get; set; }
        string FilledByUserFirstName { get; set; }
        string FilledByUserLastName { get; set; }
        IRecordSourceItem RecordSource { get; set; }
}
}
