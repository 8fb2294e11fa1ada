/*
 * Holds a refund against a placement, with a value in a given currency, notes, and optional
 * invoice and applied dates.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementRefundDto : CommonDataTransferObject, IPlacementRefundDto
    {
        public int PlacementId { get; set; }

        /// <summary>
        /// RefundValue is non-nullable, so an unset refund reads as 0.
        /// </summary>
        public decimal RefundValue { get; set; }

        public string Notes { get; set; }

        public DateTime? InvoiceDateTime { get; set; }

        public DateTime? AppliedDate { get; set; }

        public int CurrencyId { get; set; }
    }
}
