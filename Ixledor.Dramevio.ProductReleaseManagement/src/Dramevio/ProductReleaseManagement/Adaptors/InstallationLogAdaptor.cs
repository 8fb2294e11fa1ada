using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.ProductReleaseManagement.Adaptors
{
    /// <summary>
    /// Converts installation log entries between select rows, transfer objects and business objects.
    /// Only the select row carries the installation status, as a nullable byte.
    /// </summary>
    public class InstallationLogAdaptor : CommonWorkspaceAdaptor<IInstallationLog, IInstallationLogSelectDto, IInstallationLogDto>
    {
        public override IInstallationLog CreateBusinessObject(IInstallationLogSelectDto item)
        {
            return new InstallationLog()
            {
                ProductReleaseId = item.ProductReleaseId,
                Information = item.Information,
                ErrorInformation = item.ErrorInformation,
                InstallationStatus = (InstallationStatus?)item.InstallationStatus
            };
        }

        public override IInstallationLog CreateBusinessObjectFromDto(IInstallationLogDto item)
        {
            return new InstallationLog()
            {
                ProductReleaseId = item.ProductReleaseId,
                Information = item.Information,
                ErrorInformation = item.ErrorInformation
            };
        }

        public override IInstallationLogDto CreateDataTransferObject(IInstallationLog item)
        {
            return new InstallationLogDto()
            {
                ProductReleaseId = item.ProductReleaseId,
                Information = item.Information,
                ErrorInformation = item.ErrorInformation
            };
        }
    }
}
