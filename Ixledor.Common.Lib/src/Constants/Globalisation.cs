using System.Globalization;

namespace Ixledor.Common.Lib.Constants
{
    /// <summary>
    /// The culture the library formats with: the current thread's culture.
    /// </summary>
    public static class Globalisation
    {
        public static CultureInfo CurrentCulture => CultureInfo.CurrentCulture;

        public static DateTimeFormatInfo CurrentDateTimeFormatInfo => CurrentCulture.DateTimeFormat;
    }
}
