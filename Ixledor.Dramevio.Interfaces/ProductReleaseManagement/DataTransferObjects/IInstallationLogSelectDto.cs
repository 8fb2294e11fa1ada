using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IInstallationLogSelectDto : ICommonDataTransferObject
    {
        int ProductReleaseId { get; set; }

        string Information { get; set; }

        string ErrorInformation { get; set; }

        /// <summary>
        /// Nullable, so a log row can come back without a status.
        /// </summary>
        byte? InstallationStatus { get; set; }
    }
}
