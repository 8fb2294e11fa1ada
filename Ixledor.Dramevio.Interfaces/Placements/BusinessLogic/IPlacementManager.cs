using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IPlacementManager
    {
        IPlacement SelectFirst(int id, int? currencyId, bool isApi = false);
    }
}
