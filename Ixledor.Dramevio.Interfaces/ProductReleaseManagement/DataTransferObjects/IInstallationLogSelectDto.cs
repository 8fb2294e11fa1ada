using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IInstallationLogSelectDto : ICommonDataTransferObject
    {
    }
}
