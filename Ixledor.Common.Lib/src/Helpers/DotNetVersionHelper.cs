/*
 * Reads the .NET Framework 4.x release number from the 32-bit view of the local machine registry
 * and maps it to a version label.
 */
using Microsoft.Win32;

namespace Ixledor.Common.Lib.Helpers
{
  public static class DotNetVersionHelper
  {
    public static int? Get45PlusReleaseFromRegistry()
    {

      using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
      {
        // A missing subkey leaves ndpKey null, so the null-conditional call yields null instead of
        // throwing.
        return (int?)ndpKey?.GetValue("Release");
      }
    }

    // Checking the version using >= will enable forward compatibility.
    public static string Get45PlusFromRegistry()
    {
      int? release = Get45PlusReleaseFromRegistry();

      if (release == null) return "No 4.5 or later version detected";

      // Thresholds are tested from highest to lowest, so the first match wins; e.g. 461900 fails
      // 528040 but passes 461808, giving 4.7.2.
      return
        release >= 533320 ? "4.8.1 or later" :
        release >= 528040 ? "4.8" :
        release >= 461808 ? "4.7.2" :
        release >= 461308 ? "4.7.1" :
        release >= 460798 ? "4.7" :
        release >= 394802 ? "4.6.2" :
        release >= 394254 ? "4.6.1" :
        release >= 393295 ? "4.6" :
        release >= 379893 ? "4.5.2" :
        release >= 378675 ? "4.5.1" :
        release >= 378389 ? "4.5" :
        "No 4.5 or later version detected";
    }
  }
}
