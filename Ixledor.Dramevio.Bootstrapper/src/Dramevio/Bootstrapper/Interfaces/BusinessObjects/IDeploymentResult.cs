/*
 * Download outcome: a success flag and the discovered executable name.
 */
namespace Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects
{
    public interface IDeploymentResult
    {
        bool Success { get; set; }
        string ApplicationExeName { get; set; }
    }
}
