using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementRefundSelectDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        /// <summary>
        /// The value is not nullable, so zero is the only empty amount.
        /// </summary>
        decimal RefundValue { get; set; }
        string Notes { get; set; }
        DateTime? InvoiceDateTime { get; set; }
        /// <summary>
        /// The applied and invoice dates stay null until those steps happen.
        /// </summary>
        DateTime? AppliedDate { get; set; }
        int CurrencyId { get; set; }
        string Currency { get; set; }
}
}
