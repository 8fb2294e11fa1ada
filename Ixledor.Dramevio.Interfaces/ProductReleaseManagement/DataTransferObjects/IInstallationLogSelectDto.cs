using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IInstallationLogSelectDto : ICommonDataTransferObject, IInstallationLogDto
    {



        /// <summary>
        /// Nullable, so a log row can come back without a status.
        /// </summary>
        byte? InstallationStatus { get; set; }
    }
}
