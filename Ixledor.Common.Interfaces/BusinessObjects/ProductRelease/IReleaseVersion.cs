using System.Collections.Generic;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Infrastructure.Assembly;

namespace Ixledor.Common.Interfaces.BusinessObjects.ProductRelease
{
    /// <summary>
    /// One entry of a major version's release index.
    /// </summary>
    public interface IReleaseVersion
    {
        string Version { get; }

        RepositoryBranch Branch { get; }

        bool IsEnabled { get; }

        int? Batch { get; }

        IList<IReleaseVersionComponent> Components { get; }

        IxledorVersion ToIxledorVersion();
    }
}
