/*
 * Formats a decimal with digit grouping, dropping the fraction for whole values when
 * showZeroDecimals is false.
 */
namespace Ixledor.Common.Lib.Helpers
{
    public static class DecimalHelper {
        public static string ToString(decimal value, int decimalPlaces, bool showZeroDecimals) {
            // Example: 1234.5m with 2 places gives 1,234.50.
            string format = !showZeroDecimals && value % decimal.One == decimal.Zero
                ? "#,0"
                : "#,0." + new string('0', decimalPlaces);
            return value.ToString(format);
        }
    }
}
