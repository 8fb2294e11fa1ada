using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects
{
    public interface IProductReleaseFileDao : IBaseDataAccessObject<IProductReleaseFileDto>
    {
    }
}
