using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IComplianceRequestDao : IBaseDataAccessObject<IComplianceRequestDto>
    {
    }
}
