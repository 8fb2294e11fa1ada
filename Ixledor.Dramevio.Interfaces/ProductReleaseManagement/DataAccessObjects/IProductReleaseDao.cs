using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects
{
    public interface IProductReleaseDao : IBaseDataAccessObject<IProductReleaseDto>
    {
            /// <summary>
        /// All four version parts are required. If several rows match, the first row the procedure
        /// returns is used; if none match, the result is null.
        /// </summary>
        IProductReleaseSelectDto SelectByVersionNumber(int majorVersion, int minorVersion, int releaseNumber, int buildNumber);
        /// <summary>
        /// Passes only a release id, so "older" is defined inside the procedure. No result is
        /// returned, so callers cannot tell how many rows were removed.
        /// </summary>
        void DeleteProductReleasesOlderThan(int productReleaseId);
        /// <summary>
        /// Takes no parameters; which release counts as the upgrade is decided by
        /// ip_ProductReleaseUpgradeSelect. Returns null when it yields no row.
        /// </summary>
        IProductReleaseSelectDto SelectUpgradeVersion();
        /// <summary>
        /// A null id passes null for every filter, so what comes back depends entirely on the
        /// procedure.
        /// </summary>
        ICollection<IProductReleaseSelectDto> Select(int? id);
}
}
