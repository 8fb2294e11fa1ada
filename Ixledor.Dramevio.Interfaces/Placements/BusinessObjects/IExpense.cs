using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IExpense : ICommonBusinessObject
    {
            List<IDocument> Documents { get; set; }
        int PlacementId { get; set; }
        decimal Value { get; set; }
        decimal? TaxValue { get; set; }
        int CurrencyId { get; set; }
        bool HasReceipt { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Defaults to the local date when the object is created. A new claim is therefore never
        /// left at DateTime.MinValue.
        /// </summary>
        DateTime IncurredOnDate { get; set; }
        DateTime? PaidOnDate { get; set; }
        DateTime? InvoicedDate { get; set; }
        int TypeListItemId { get; set; }
        int StatusListItemId { get; set; }
        ExpensePaySource PaymentSource { get; set; }
        string Notes { get; set; }
}
}
