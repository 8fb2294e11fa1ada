using Ixledor.Common.Lib.Enums.Deployment;

namespace Ixledor.Common.Interfaces.BusinessObjects.ProductRelease
{
    /// <summary>
    /// A third-party component, and its version, that a release needs.
    /// </summary>
    public interface IReleaseVersionComponent
    {
        string Name { get; }

        string Version { get; }

        ThirdPartyComponentType Type { get; }
    }
}
