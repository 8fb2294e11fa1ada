using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic
{
    public interface IInstallationLogManager : IBaseBusinessObjectManager<IInstallationLog>
    {
    }
}
