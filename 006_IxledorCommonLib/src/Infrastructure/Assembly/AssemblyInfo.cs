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
    }
}
