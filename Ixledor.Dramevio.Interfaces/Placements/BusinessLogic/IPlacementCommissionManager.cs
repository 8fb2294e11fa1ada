using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IPlacementCommissionManager : IBaseBusinessObjectManager<IPlacementCommission>
    {
    }
}
