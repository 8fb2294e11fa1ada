#nullable enable
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Common.Interfaces.Adaptors
{
    public interface IAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface>
        where TBoInterface : class, ICommonBusinessObject
        where TDtoSelectInterface : class, ICommonDataTransferObject
        where TDtoInterface : class, ICommonDataTransferObject
    {
        IEnumerable<TBoInterface?> CreateBusinessObjects(ICollection<TDtoSelectInterface?> itemList);

        TBoInterface? CreateCommonBusinessObject(TDtoSelectInterface? item);

        TDtoInterface? CreateCommonDataTransferObject(TBoInterface? item);

        TDtoInterface? CreateDataTransferObject(TBoInterface? item);
    }
}
