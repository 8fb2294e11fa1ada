using System.Diagnostics;

namespace Ixledor.Common.Lib.Infrastructure.Assembly
{
    /// <summary>
    /// Facts about the program's assemblies.
    /// </summary>
    public static class AssemblyInfo
    {
        /// <summary>
        /// The file path of the program's entry assembly, or null when there is none (in a host
        /// that did not start from a managed program).
        /// </summary>
        public static string GetEntryAssemblyLocation()
        {
            return System.Reflection.Assembly.GetEntryAssembly()?.Location;
        }

        /// <summary>
        /// The product version of the program that was started, or of this library when no program
        /// assembly is known.
        /// </summary>
        public static string ProductVersion
        {
            get
            {
                var assembly = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(AssemblyInfo).Assembly;
                return FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;
            }
        }
    }
}
