/*
 * Replaceable clock that returns UTC now by default. Reassigning Now changes the time every caller
 * sees.
 */
namespace Ixledor.Common.Lib.Helpers
{
    using System;

    public static class SystemTime
    {
        public static Func<DateTime> Now = () => DateTime.UtcNow;
    }
}
