using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Common.Interfaces.Adaptors
{
    public interface IAdaptor<TBoInterface, TDtoInterface> : IAdaptor<TBoInterface, TDtoInterface, TDtoInterface>
        where TBoInterface : class, ICommonBusinessObject
        where TDtoInterface : class, ICommonDataTransferObject
    {
    }
}
