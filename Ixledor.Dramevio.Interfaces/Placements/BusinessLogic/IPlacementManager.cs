using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IPlacementManager : IBaseBusinessObjectManager<IPlacement>
    {
        IPlacement SelectFirst(int id, int? currencyId, bool isApi = false);
        bool IsAllWorkSpacesValid { get; }
        ICollection<IPlacement> AllDirtyItems { get; }
        IList<IWorkspace<IPlacement>> WorkSpaces { get; }
        void ApplyAssignedRecordId(string idPropertyName, int id, bool whereNullOrZero = true);
        bool UpdateCurrency(int placementId, int modifiedUserId, int? paymentCurrencyId, int? chargeCurrencyId);
    }
}
