using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobOffer : ICommonBusinessObject, ISubmissionShared
    {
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
        /// <summary>
        /// Gets or sets the user who gained the response
        /// </summary>
        int? ObtainedByUserId { get; set; }
        /// <summary>
        /// Gets or sets the OfferNumber - order of offers for candidate
        /// </summary>
        int OfferNumber { get; set; }
        /// <summary>
        /// Gets the OfferedDate for the job offer.
        /// </summary>
        DateTime? OfferedDate { get; }
}
}
