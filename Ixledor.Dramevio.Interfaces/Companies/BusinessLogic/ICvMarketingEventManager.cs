using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface ICvMarketingEventManager : IBaseBusinessObjectManager<ICvMarketingEvent>
    {
    }
}
