/*
 * Records one refund against a placement: the amount, notes, optional invoice and applied dates,
 * and the currency as both an id and display text; no value is derived here.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data transfer object for Placement Refund
    /// </summary>
    public class PlacementRefund : CommonBusinessObject, IPlacementRefund
    {
        #region Public Properties
        public int PlacementId { get; set; }
        public decimal RefundValue { get; set; }
        public string Notes { get; set; }
        public DateTime? InvoiceDateTime { get; set; }
        public DateTime? AppliedDate { get; set; }
        public int CurrencyId { get; set; }
        public string Currency { get; set; }
        #endregion Public Properties
    }
}
