using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJob : IBaseMainRecord, IJobPlacementShared
    {
            int? CompanyContactId { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        string ContactFirstName { get; set; }
        string ContactLastName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactTitle { get; set; }
        WorkType WorkType { get; set; }
        string WorkingForContactDefaultEmail { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactTitle { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        string ContactName { get; }
        int? MaximumNumberOfCvsToSend { get; set; }
        bool PoNumberRequired { get; set; }
        int? ReferenceMonths { get; set; }
        int? ReferenceNumber { get; set; }
        string InvoiceContactTitle { get; set; }
        string InvoiceContactFirstName { get; set; }
        string InvoiceContactMiddleName { get; set; }
        string InvoiceContactLastName { get; set; }
        List<IAddressLink> Addresses { get; set; }
        int? InvoiceCompanyAddressId { get; set; }
        string InvoiceAddress { get; set; }
        string WorkLocation { get; set; }
        string PurchaseOrderNumber { get; set; }
        int? CostCentreId { get; set; }
        string CostCentreName { get; set; }
        WorkCapacity WorkCapacity { get; set; }
        string JobReasonName { get; set; }
        /// <summary>
        /// Gets the current payment cost.
        /// </summary>
        /// <value>
        /// The current payment.
        /// </value>
        decimal CurrentPayment { get; set; }
        decimal CurrentCharge { get; set; }
        int? BrandUserGroupId { get; set; }
        string BrandUserGroupName { get; set; }
        PlacementCheckInOption CheckInOption { get; set; }
        string JobReference { get; set; }
        DateTime? ClosedDate { get; set; }
        JobType JobType { get; set; }
        string CustomerReference { get; set; }
        int? LeadId { get; set; }
        int? JobProjectId { get; set; }
        DateTime? CvSendDeadlineDateTime { get; set; }
        DateTime? CvSendExpiryAlertSentDateTime { get; set; }
        int NumberRequired { get; set; }
        string WorkingDetails { get; set; }
        DateTime? ExpiryDate { get; set; }
        bool IsHotJob { get; set; }
        decimal? YearsExperience { get; set; }
        int? LocationId { get; set; }
        string LocationName { get; set; }
        string CareerLevelName { get; set; }
        string RecruitmentProcess { get; set; }
        PersonSubmissionLevelRecordType? ComplianceTriggerLevel { get; set; }
        string JobFunctionName { get; set; }
        int? OwnerUserId { get; set; }
        string OwnerFirstName { get; set; }
        string OwnerLastName { get; set; }
        decimal? Probability { get; set; }
        int? CountryId { get; set; }
        string CountryName { get; set; }
        int? AccountingEntityId { get; set; }
        bool IsNegotiable { get; set; }
        bool IsFixedTermContract { get; set; }
        ChargePaymentInterval DefaultChargeInterval { get; set; }
        string ProfileHtml { get; set; }
        bool IsOpen { get; set; }
}
}
