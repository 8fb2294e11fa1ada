using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IEstimatedValueData
    {
            /// <summary>
        /// Calculates the Estimated Value after any refund ratio has been deducted from the Original Estimated Value
        /// (is the same as Estimated Value if no refunds have been processed).
        /// </summary>
        decimal EstimatedValueAfterRefund { get; }
        decimal EstimatedValue { get; set; }
        /// <summary>
        /// Indicates if any amount has been refunded for the cost item
        /// </summary>
        bool HasRefund { get; }
        decimal? RefundValue { get; set; }
}
}
