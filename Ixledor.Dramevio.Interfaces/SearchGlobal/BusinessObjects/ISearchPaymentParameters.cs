using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchPaymentParameters
    {
            /// <summary>
        /// Pay from property used in searching
        /// </summary>
        decimal? SearchPayFrom { get; }
        /// <summary>
        /// Pay to property used in searching
        /// </summary>
        decimal? SearchPayTo { get; }
        /// <summary>
        /// Pay interval used in searching
        /// </summary>
        ChargePaymentInterval? SearchPayInterval { get; }
        /// <summary>
        /// Gets Pay Currency Id.
        /// </summary>
        int? SearchPayCurrencyId { get; }
        /// <summary>
        /// Gets or sets the has no payment.
        /// </summary>
        bool HasNoPayment { get; set; }
}
}
