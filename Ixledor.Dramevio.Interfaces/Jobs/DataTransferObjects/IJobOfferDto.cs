using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobOfferDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        int JobId { get; set; }
        int CompanyContactId { get; set; }
        /// <summary>
        /// StartDateTime is required; EndDateTime is nullable for an open-ended offer.
        /// </summary>
        DateTime StartDateTime { get; set; }
        decimal? ChargeValue { get; set; }
        decimal PaymentValue { get; set; }
        byte? ChargeInterval { get; set; }
        byte PaymentInterval { get; set; }
        /// <summary>
        /// Non-nullable ids, so unset currencies reach the data layer as zero.
        /// </summary>
        int PaymentCurrencyId { get; set; }
        int ChargeCurrencyId { get; set; }
        string Details { get; set; }
        int StatusListItemId { get; set; }
        string SpecialConditions { get; set; }
        string PerksAndBenefits { get; set; }
        string Conditions { get; set; }
        bool IsConditional { get; set; }
        DateTime? EndDateTime { get; set; }
        int? ApprovedByUserId { get; set; }
        int PersonSubmissionLevelId { get; set; }
        int? ObtainedByUserId { get; set; }
        /// <summary>
        /// OfferNumber orders repeated offers for the same submission; compare it with
        /// HighestOfferNumber on the select carrier.
        /// </summary>
        int OfferNumber { get; set; }
}
}
