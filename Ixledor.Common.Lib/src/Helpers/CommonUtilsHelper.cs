using System.Globalization;
using System.Runtime.InteropServices;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Helpers that read settings of the Windows session.
    /// </summary>
    public static class CommonUtilsHelper
    {
        [DllImport("kernel32.dll")]
        private static extern int GetUserDefaultLCID();

        /// <summary>
        /// The culture of the user's regional settings in Windows, whatever culture this process
        /// or thread has been given.
        /// </summary>
        public static CultureInfo GetSystemCurrentCultureInfo()
        {
            return new CultureInfo(GetUserDefaultLCID());
        }
    }
}
