/*
 * Row shape returned by InstallationLogDao's select, adding a nullable InstallationStatus to the
 * log entry fields.
 */
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects
{
    public class InstallationLogSelectDto : InstallationLogDto, IInstallationLogSelectDto
    {
        #region IInstallationLogSelectDto Members

        public byte? InstallationStatus { get; set; }

        #endregion
    }
}
