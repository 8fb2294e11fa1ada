using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Assembly;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic
{
    public interface IProductReleaseManager : IBaseBusinessObjectManager<IProductRelease>
    {
        IProductRelease GetReleaseByIxledorVersion(IxledorVersion ixledorVersion);
    }
}
