/*
 * Integer helpers: the greatest common divisor, and mapping missing or non-positive ids to null.
 */
namespace Ixledor.Common.Lib.Helpers
{
    public static class IntHelper
    {
        public static int GetGreatestCommonDivisor(int a, int b)
        {
            // Euclid's algorithm: (12, 18) becomes (18, 12), then (12, 6), then (6, 0), giving 6.
            return b == 0 ? a : GetGreatestCommonDivisor(b, a % b);
        }

        public static int? GetIdOrNull(int? id)
        {
            // A lifted comparison with null is false, so null, zero and negative values all give
            // null.
            return id>0 ? id : null;
        }

        public static int? ValueRoNullIfZero(this int? value)
        {
            return value > 0 ? value : null;
        }
    }
}
