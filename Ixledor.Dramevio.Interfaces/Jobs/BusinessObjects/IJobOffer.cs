using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobOffer : ICommonBusinessObject
    {
            int PersonId { get; set; }
        int? JobId { get; set; }
        int? CompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the Offered Date
        /// </summary>
        DateTime StartDateTime { get; set; }
        /// <summary>
        /// Gets or sets the Charge value
        /// </summary>
        decimal? ChargeValue { get; set; }
        /// <summary>
        /// Gets or sets the Candidate Salary
        /// </summary>
        decimal PaymentValue { get; set; }
        /// <summary>
        /// Gets or sets the charge interval
        /// </summary>
        ChargePaymentInterval? ChargeInterval { get; set; }
        /// <summary>
        /// Gets or sets the Candidate Salary Interval
        /// </summary>
        ChargePaymentInterval PaymentInterval { get; set; }
        /// <summary>
        /// Gets or sets the Candidate Salary Currency Id
        /// </summary>
        int PaymentCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the Charge Currency Id (from the job)
        /// </summary>
        int ChargeCurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the Offer Details
        /// </summary>
        string Details { get; set; }
        int StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Special Conditions
        /// </summary>
        string SpecialConditions { get; set; }
        /// <summary>
        /// Gets or sets the Perks And Benefits
        /// </summary>
        string PerksAndBenefits { get; set; }
        /// <summary>
        /// Gets or sets the Conditions
        /// </summary>
        string Conditions { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if this is conditional
        /// </summary>
        bool IsConditional { get; set; }
        /// <summary>
        /// Gets or sets the End Date
        /// </summary>
        DateTime? EndDateTime { get; set; }
        /// <summary>
        /// Gets or sets the ApprovedByUserId
        /// </summary>
        int? ApprovedByUserId { get; set; }
        int PersonSubmissionLevelId { get; set; }
        /// <summary>
        /// Gets or sets the user who gained the response
        /// </summary>
        int? ObtainedByUserId { get; set; }
        /// <summary>
        /// Gets or sets the OfferNumber - order of offers for candidate
        /// </summary>
        int OfferNumber { get; set; }
        bool IsActive { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        /// <summary>
        /// Stores the Title of this persons record.
        /// </summary>
        string PersonTitle { get; set; }
        /// <summary>
        /// Gets and sets the FirstName of this applicant.
        /// </summary>
        string PersonFirstName { get; set; }
        /// <summary>
        /// Stores the MiddleName of this persons record.
        /// </summary>
        string PersonMiddleName { get; set; }
        /// <summary>
        /// Gets and sets the LastName of this applicant.
        /// </summary>
        string PersonLastName { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        int? StatusColour { get; set; }
        RecordImagePermissionGroup ContactRecordImagePermissionGroup { get; set; }
        int? CompanyStatusColour { get; set; }
        int? ContactStatusColour { get; set; }
        int? ReminderId { get; set; }
        /// <summary>
        /// Not a data member, so it is lost when the object is serialized and must be filled in
        /// again afterwards.
        /// </summary>
        DateTime? ReminderDateTime { get; set; }
        int? RecordSourceId { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        int? SourceRecordId { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        DramevioTableId? SuppliedByTableId { get; set; }
        int? SuppliedByRecordId { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByCompanyName { get; set; }
        /// <summary>
        /// Gets the OfferedDate for the job offer.
        /// </summary>
        DateTime? OfferedDate { get; }
}
}
