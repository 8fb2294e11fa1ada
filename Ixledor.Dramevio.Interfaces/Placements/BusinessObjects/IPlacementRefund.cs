using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementRefund : ICommonBusinessObject
    {
            int PlacementId { get; set; }
        decimal RefundValue { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Both dates are nullable, so a refund can be recorded before it is invoiced or applied.
        /// </summary>
        DateTime? InvoiceDateTime { get; set; }
        DateTime? AppliedDate { get; set; }
        /// <summary>
        /// Currency holds the display text for CurrencyId.
        /// </summary>
        int CurrencyId { get; set; }
}
}
