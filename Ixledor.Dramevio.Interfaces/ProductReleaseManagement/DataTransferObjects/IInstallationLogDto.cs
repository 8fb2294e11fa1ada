using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IInstallationLogDto : ICommonDataTransferObject
    {
            int ProductReleaseId { get; set; }
        string Information { get; set; }
        /// <summary>
        /// May be null; InstallationLogValidator does not require it.
        /// </summary>
        string ErrorInformation { get; set; }
}
}
