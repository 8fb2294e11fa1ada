/*
 * Row shape for a placement linked to a record group. It inherits the placement select fields and
 * adds the link keys, a flag, a work postcode, a row number and count, and the job function and
 * business type. It also carries assignment details, the payment, charge and estimated-value
 * currency fields, the last access time and trade details.
 */
using System;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkPlacementSelectDto : PlacementSelectDto, IRecordGroupLinkPlacementSelectDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public byte Flag { get; set; }
        public string WorkPostcode { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        public string JobFunction { get; set; }
        public byte BusinessType { get; set; }
        public DateTime? AssignedOn { get; set; }
        public string AssignedUserFirstName { get; set; }
        public string AssignedUserLastName { get; set; }
        public string PaymentCurrencyCode { get; set; }
        public string ChargeCurrencyCode { get; set; }
        public string EstimatedValueCurrency { get; set; }
        public string EstimatedValueCurrencyCode { get; set; }
        /// <summary>
        /// The currency id is nullable, so a placement with no estimated-value currency stores null
        /// here rather than zero.
        /// </summary>
        public int? EstimatedValueCurrencyId { get; set; }
        public DateTime? LastAccessDateTime { get; set; }
        /// <summary>
        /// Trade details are held as one raw string; this class neither parses nor checks its
        /// structure.
        /// </summary>
        public string TradeDetailsData { get; set; }

        #endregion
    }
}
