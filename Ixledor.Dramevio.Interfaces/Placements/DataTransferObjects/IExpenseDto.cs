using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IExpenseDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        decimal Value { get; set; }
        /// <summary>
        /// The tax is kept apart from Value and may be absent.
        /// </summary>
        decimal? TaxValue { get; set; }
        int CurrencyId { get; set; }
        bool HasReceipt { get; set; }
        string Description { get; set; }
        DateTime IncurredOnDate { get; set; }
        /// <summary>
        /// The paid and invoiced dates stay null until those steps happen.
        /// </summary>
        DateTime? PaidOnDate { get; set; }
        DateTime? InvoicedDate { get; set; }
        int TypeListItemId { get; set; }
        int StatusListItemId { get; set; }
        byte PaymentSource { get; set; }
        string Notes { get; set; }
}
}
