#nullable enable
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Common.Interfaces.Adaptors
{
    public interface ICommonWorkspaceAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface> : IAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface>
        where TBoInterface : class, ICommonBusinessObject
        where TDtoSelectInterface : class, ICommonDataTransferObject
        where TDtoInterface : class, ICommonDataTransferObject
    {
        void SetIdentity(TDtoInterface? dto, TBoInterface? item);
    }
}
