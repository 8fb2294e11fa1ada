namespace Ixledor.Common.Lib.Helpers
{
    public class IntHelper
    {
        public static int GetGreatestCommonDivisor(int a, int b)
        {
            return b == 0 ? a : GetGreatestCommonDivisor(b, a % b);
        }

        public static int? GetIdOrNull(int? id)
        {
            return id>0 ? id : null;
        }

        public static int? ValueRoNullIfZero(int? value)
        {
            return value > 0 ? value : null;
        }
    }
}
