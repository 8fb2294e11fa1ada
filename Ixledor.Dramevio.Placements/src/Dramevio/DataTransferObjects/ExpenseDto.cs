/*
 * Holds one expense recorded against a placement, with an amount and optional tax in a currency, a
 * receipt flag, dates, type and status list items and a payment source.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ExpenseDto : CommonDataTransferObject, IExpenseDto
    {
        public int PlacementId { get; set; }

        /// <summary>
        /// Value is required while TaxValue is nullable, so an expense can be stored without any
        /// tax amount.
        /// </summary>
        public decimal Value { get; set; }

        public decimal? TaxValue { get; set; }

        public int CurrencyId { get; set; }

        public bool HasReceipt { get; set; }

        public string Description { get; set; }

        public DateTime IncurredOnDate { get; set; }

        public DateTime? PaidOnDate { get; set; }

        public DateTime? InvoicedDate { get; set; }

        public string Notes { get; set; }

        public int TypeListItemId { get; set; }

        public int StatusListItemId { get; set; }

        public byte PaymentSource { get; set; }

    }
}
