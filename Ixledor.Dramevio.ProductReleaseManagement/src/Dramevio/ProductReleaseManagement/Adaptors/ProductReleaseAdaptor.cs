/*
 * Converts product release data between the select DTO, the editable DTO and the ProductRelease
 * business object by copying the release date, the major, minor, release and build numbers, the
 * installation status and the two scheduling timestamps field by field. Two methods build a
 * ProductRelease, one from each DTO shape, and the third builds a ProductReleaseDto from a
 * business object. Installation status travels as a nullable byte on the DTO side and as a
 * nullable InstallationStatus on the business object, so each direction casts it. The adaptor
 * keeps no state of its own, so its methods may be called in any order.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.ProductReleaseManagement.Adaptors
{
    public class ProductReleaseAdaptor : CommonWorkspaceAdaptor<IProductRelease, IProductReleaseSelectDto, IProductReleaseDto>
    {
        public override IProductRelease CreateBusinessObject(IProductReleaseSelectDto item)
        {
            return new ProductRelease()
            {
                ReleaseDate = item.ReleaseDate,
                MinorVersion = item.MinorVersion,
                MajorVersion = item.MajorVersion,
                ReleaseNumber = item.ReleaseNumber,
                BuildNumber = item.BuildNumber,
                InstallationStatus =  (InstallationStatus?) item.InstallationStatus,
                ScheduledInstallDateTimeOffset = item.ScheduledInstallDateTimeOffset,
                InstalledDateTimeOffset = item.InstalledDateTimeOffset
            };
        }

        public override IProductRelease CreateBusinessObjectFromDto(IProductReleaseDto item)
        {
            return new ProductRelease()
            {
                ReleaseDate = item.ReleaseDate,
                MinorVersion = item.MinorVersion,
                MajorVersion = item.MajorVersion,
                ReleaseNumber = item.ReleaseNumber,
                BuildNumber = item.BuildNumber,
                InstallationStatus = (InstallationStatus?)item.InstallationStatus,
                ScheduledInstallDateTimeOffset = item.ScheduledInstallDateTimeOffset,
                InstalledDateTimeOffset = item.InstalledDateTimeOffset    
            };
        }

        public override IProductReleaseDto CreateDataTransferObject(IProductRelease item)
        {
            return new ProductReleaseDto()
            {
                ReleaseDate = item.ReleaseDate,
                MinorVersion = item.MinorVersion,
                MajorVersion = item.MajorVersion,
                ReleaseNumber = item.ReleaseNumber,
                BuildNumber = item.BuildNumber,
                InstallationStatus = (byte?)item.InstallationStatus,
                ScheduledInstallDateTimeOffset = item.ScheduledInstallDateTimeOffset,
                InstalledDateTimeOffset = item.InstalledDateTimeOffset    
            };
        }
    }
}
