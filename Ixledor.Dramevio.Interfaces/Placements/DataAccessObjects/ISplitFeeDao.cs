using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface ISplitFeeDao : IBaseDataAccessObject<ISplitFeeDto>
    {
    }
}
