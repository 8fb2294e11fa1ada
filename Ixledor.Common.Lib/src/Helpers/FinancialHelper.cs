/*
 * Computes profit, markup and margin from a purchase value and a sale value; markup and margin are
 * both derived from GetProfit.
 */
namespace Ixledor.Common.Lib.Helpers
{
    public static class FinancialHelper
    {
        /// <summary>
        /// 
        /// Purchase: $100
        /// Sale: $120
        /// 
        /// Profit = $20
        /// 
        /// Markup Percentage: 20%
        /// 
        /// (Profit/Purchase) * 100 == Markup Percentage
        /// 
        /// </summary>
        public static decimal GetMarkupPercentage(decimal purchaseValue, decimal saleValue)
        {
            decimal profit = GetProfit(purchaseValue, saleValue);
            if (profit == 0)
                return 0;
            // 100/(purchase/profit) equals profit/purchase × 100, so 100 and 120 give 100/(100/20)
            // = 20. Zero profit returns 0 first. A zero purchase with nonzero profit throws
            // DivideByZeroException, and a loss gives a negative result.
            return 100/(purchaseValue/profit);
        }

        /// <summary>
        /// Purchase: $100
        /// Sale: $120
        /// Profit = $20
        /// 
        /// Margin Percentage: 17%
        /// 
        /// (Profit/Sale) * 100 == Margin Percentagae
        /// </summary>
        public static decimal GetMarginPercentage(decimal purchaseValue, decimal saleValue)
        {
            decimal profit = GetProfit(purchaseValue, saleValue);
            if (profit == 0)
                return 0;
            // The result is not rounded: 100 and 120 give 100/(120/20) = 100/6 = 16.67 recurring.
            return 100/(saleValue/profit);
        }

        public static decimal GetProfit(decimal purchaseValue, decimal saleValue)
        {
            return saleValue - purchaseValue;
        }
    }
}
