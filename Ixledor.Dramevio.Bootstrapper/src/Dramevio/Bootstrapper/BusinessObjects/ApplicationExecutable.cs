/*
 * Plain data holder for one launchable executable: its display name, dependency list file,
 * executable file name, and whether it needs an update before launch.
 */
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Bootstrapper.BusinessObjects
{
    public class ApplicationExecutable : IApplicationExecutable
    {
        public string DisplayName { get; set; }
        public string DependenciesFileName { get; set; }
        public string ExecutableFileName { get; set; }
        public bool IsUpdateRequired { get; set; }
    }
}
