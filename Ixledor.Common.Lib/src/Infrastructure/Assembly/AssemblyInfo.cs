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
        public static string ProductVersion => ProgramVersionInfo.ProductVersion;

        /// <summary>
        /// The file version of the program that was started, or of this library when no program
        /// assembly is known.
        /// </summary>
        public static string FileVersion => ProgramVersionInfo.FileVersion;

        private static FileVersionInfo ProgramVersionInfo
        {
            get
            {
                var assembly = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(AssemblyInfo).Assembly;
                return FileVersionInfo.GetVersionInfo(assembly.Location);
            }
        }

        /// <summary>
        /// The version in the assembly name of the assembly file; throws when the file is no
        /// assembly.
        /// </summary>
        public static string GetAssemblyNameVersion(string filePath)
        {
            return System.Reflection.AssemblyName.GetAssemblyName(filePath).Version.ToString();
        }

        /// <summary>
        /// The file version of the assembly file as an <see cref="IxledorVersion"/>.
        /// </summary>
        public static IxledorVersion GetIxledorVersionForAssembly(string filePath)
        {
            return IxledorVersion.Parse(FileVersionInfo.GetVersionInfo(filePath).FileVersion);
        }
    }
}
