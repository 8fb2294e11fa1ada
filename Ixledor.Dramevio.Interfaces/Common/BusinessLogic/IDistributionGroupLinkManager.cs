using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.DistributionGroups.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IDistributionGroupLinkManager : IBaseBusinessObjectManager<IDistributionGroupLink>
    {
    }
}
