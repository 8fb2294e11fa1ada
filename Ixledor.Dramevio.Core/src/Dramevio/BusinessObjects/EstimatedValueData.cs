using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class EstimatedValueData : IEstimatedValueData
    {
		public decimal EstimatedValue { get; set; }
		public decimal OriginalEstimatedValue { get; set; }
		public decimal? RefundValue { get; set; }
		
		/// <summary>
		/// Indicates if any amount has been refunded for the cost item
		/// </summary>
		public bool HasRefund => RefundValue > 0;

		/// <summary>
		/// Calculates the Estimated Value after any refund ratio has been deducted from the Original Estimated Value
		/// (is the same as Estimated Value if no refunds have been processed).
		/// </summary>
		public decimal EstimatedValueAfterRefund
        {
            get
            {
                const int pcConst = 100;
                decimal costRefundPercentage;

                //ignore if not set
                if (RefundValue == null || RefundValue == 0)
                {
                    return EstimatedValue;
                }

                //if Original and refund are the same then all the original estimate is refunded
                if (OriginalEstimatedValue == RefundValue.GetValueOrDefault())
                {
                    return 0;
                }

                //no original estimate to take a percentage of
                if (OriginalEstimatedValue == 0)
                {
                    return EstimatedValue;
                }

                // calculate percentage of original estimate figure refunded
                // - if the original figure is larger than the refund then calculate the refund as a percentage of the original estimate
                if (OriginalEstimatedValue > RefundValue.GetValueOrDefault())
                {
                    costRefundPercentage = pcConst/(OriginalEstimatedValue/RefundValue.GetValueOrDefault());
                }
                else // - if the original figure is smaller than the refund then calculate the refund as a percentage of the original estimate
                {
                    // A refund larger than the original estimate gives a percentage above 100.
                    // Example: refund 300 on an original of 200 gives 150%.
                    costRefundPercentage = RefundValue.GetValueOrDefault()/OriginalEstimatedValue*pcConst;
                }

                // calculate the resulting estimate for the cost after refund
                return EstimatedValue - ((EstimatedValue*costRefundPercentage)/pcConst);
            }
        }
	}
}
