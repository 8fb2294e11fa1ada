using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IJobPlacementShared : IBaseMainRecord
    {
    }
}
