using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobDto : ICommonDataTransferObject
    {
            int CompanyId { get; set; }
        int CompanyContactId { get; set; }
        int? OwnerUserId { get; set; }
        int? AccessUserGroupId { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        int? InvoiceCompanyContactId { get; set; }
        int? JobReasonListItemId { get; set; }
        int? CostCentreId { get; set; }
        int? BrandUserGroupId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        DateTime? ClosedDate { get; set; }
        string JobTitle { get; set; }
        int? StatusListItemId { get; set; }
        string JobReference { get; set; }
        string CustomerReference { get; set; }
        /// <summary>
        /// Non-nullable, so an unset count is sent as zero.
        /// </summary>
        int NumberRequired { get; set; }
        string WorkLocation { get; set; }
        string WorkingDetails { get; set; }
        DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Null means no limit on CVs is stored, which differs from a stored zero.
        /// </summary>
        int? MaximumNumberOfCvsToSend { get; set; }
        DateTime? CvSendDeadlineDateTime { get; set; }
        /// <summary>
        /// Records when the CV deadline alert went out; null means it has not been sent.
        /// </summary>
        DateTime? CvSendExpiryAlertSentDateTime { get; set; }
        bool IsHotJob { get; set; }
        /// <summary>
        /// Byte-coded settings: any value written must fit 0 to 255 and match the codes the reading
        /// layer expects.
        /// </summary>
        byte WorkType { get; set; }
        byte CheckInOption { get; set; }
        /// <summary>
        /// Only a flag; the number itself is held in PurchaseOrderNumber, which may still be empty.
        /// </summary>
        bool PoNumberRequired { get; set; }
        int? LeadId { get; set; }
        string PurchaseOrderNumber { get; set; }
        int? JobProjectId { get; set; }
        /// <summary>
        /// Decimal, so part years can be held.
        /// </summary>
        decimal? YearsExperience { get; set; }
        int? CountryId { get; set; }
        int? ReferenceMonths { get; set; }
        int? ReferenceNumber { get; set; }
        int WorkCapacity { get; set; }
        int? CareerLevelListItemId { get; set; }
        int? JobFunctionListItemId { get; set; }
        bool IsNegotiable { get; set; }
        int? LocationId { get; set; }
        byte JobType { get; set; }
        /// <summary>
        /// Nullable, so an unset probability is kept apart from a zero probability.
        /// </summary>
        decimal? Probability { get; set; }
        /// <summary>
        /// Payment and charge currencies are set separately and may differ.
        /// </summary>
        int? PaymentCurrencyId { get; set; }
        int? ChargeCurrencyId { get; set; }
        byte DefaultChargeInterval { get; set; }
        int? AccountingEntityId { get; set; }
        /// <summary>
        /// Profile and ProfileHtml are separate stored values and are not kept in step by this
        /// class.
        /// </summary>
        string Profile { get; set; }
        string ProfileHtml { get; set; }
        bool IsFixedTermContract { get; set; }
        string RecruitmentProcess { get; set; }
        /// <summary>
        /// Nullable, unlike the other byte settings; null means no trigger level is set.
        /// </summary>
        byte? ComplianceTriggerLevel { get; set; }
        bool IncludeJobFunctionCompliance { get; set; }
}
}
