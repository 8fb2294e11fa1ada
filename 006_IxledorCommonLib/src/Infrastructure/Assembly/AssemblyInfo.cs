using System.Diagnostics;

namespace Ixledor.Common.Lib.Infrastructure.Assembly
{
    /// <summary>
    /// Version facts of the running program.
    /// </summary>
    public static class AssemblyInfo
    {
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
