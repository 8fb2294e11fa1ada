/*
 * Outcome of a download: whether it succeeded and, on success, the name of the executable to run.
 */
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Bootstrapper.BusinessObjects
{
    public class DeploymentResult : IDeploymentResult
    {
        public bool Success { get; set; }
        public string ApplicationExeName { get; set; }
    }
}
