using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects
{
    public interface IInstallationLog : ICommonBusinessObject
    {
        int ProductReleaseId { get; set; }

        string Information { get; set; }

        string ErrorInformation { get; set; }

        /// <summary>
        /// Null when the entry records no status.
        /// </summary>
        InstallationStatus? InstallationStatus { get; set; }
    }
}
