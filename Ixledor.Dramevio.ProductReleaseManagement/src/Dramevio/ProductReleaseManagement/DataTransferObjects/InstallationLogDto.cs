/*
 * Carries one installation log entry: the release it belongs to, plus free-text information and
 * error text, on top of the common DTO fields.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects
{
    public class InstallationLogDto : CommonDataTransferObject, IInstallationLogDto
    {
        #region IInstallationLogDto Members

        public int ProductReleaseId { get; set; }

        public string Information { get; set; }

        public string ErrorInformation { get; set; }    

        #endregion
    }
}
