/*
 * Mutable record of one job offer. It links a person, a job and a company contact, and holds start
 * and optional end times, charge and payment amounts with their own currencies, a status, text
 * terms, and tracking ids.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobOfferDto: CommonDataTransferObject, IJobOfferDto
    {
        #region IJobOfferDTO Members

        public Int32 PersonId { get; set; }
        public Int32 JobId { get; set; }
        public Int32 CompanyContactId { get; set; }
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// Charge value and interval are nullable while payment value and interval are not. So an
        /// offer can lack a charge side, but its payment values always exist and read 0 when unset.
        /// </summary>
        public Decimal? ChargeValue { get; set; }
        public Decimal PaymentValue { get; set; }
        public Byte? ChargeInterval { get; set; }
        public Byte PaymentInterval { get; set; }
        public Int32 PaymentCurrencyId { get; set; }
        public Int32 ChargeCurrencyId { get; set; }
        public Int32 StatusListItemId { get; set; }
        public string SpecialConditions { get; set; }
        public string PerksAndBenefits { get; set; }
        public string Conditions { get; set; }
        public bool IsConditional { get; set; }
        public string Details { get; set; }
        public DateTime? EndDateTime { get; set; }
        public Int32? ApprovedByUserId { get; set; }
        public Int32 PersonSubmissionLevelId { get; set; }
        public Int32? PersonSubmissionId { get; set; }
        /// <summary>
        /// Source table and record ids form an optional nullable pair, and nothing here requires
        /// both or neither to be set.
        /// </summary>
        public Int32? SourceTableId { get; set; }
        public Int32? SourceRecordId { get; set; }
        public Int32? ObtainedByUserId { get; set; }
        public Int32 OfferNumber { get; set; }
        public DateTime? LastConfirmationSentDateTime { get; set; }

        #endregion
    }
}
