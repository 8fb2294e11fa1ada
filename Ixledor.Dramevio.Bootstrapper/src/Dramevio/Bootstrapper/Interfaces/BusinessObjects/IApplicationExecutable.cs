/*
 * Describes a launchable application: its display name, dependencies file, executable, and update
 * flag.
 */
namespace Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects
{
    public interface IApplicationExecutable
    {
        string DisplayName { get; }
        string DependenciesFileName { get; }
        string ExecutableFileName { get; }
        bool IsUpdateRequired { get; set; }
    }
}
