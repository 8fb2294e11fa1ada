/*
 * Adds two steps to the base adaptor: building a business object from the full DTO type, which
 * subclasses supply, and copying a DTO's Id onto an existing business object.
 */
using System.Diagnostics;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Common.Adaptors;

[DebuggerStepThrough]
public abstract class CommonWorkspaceAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface> : 
    BaseAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface>,
    ICommonWorkspaceAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface>
    where TBoInterface : class, ICommonBusinessObject
    where TDtoSelectInterface : class, ICommonDataTransferObject
    where TDtoInterface : class, ICommonDataTransferObject
{
    public abstract TBoInterface CreateBusinessObjectFromDto(TDtoInterface? item);
    
    public virtual void SetIdentity(TDtoInterface? dto, TBoInterface? item)
    {
        // Both arguments must be non-null, since the null-forgiving operators only silence
        // warnings and a null throws NullReferenceException.
        item!.Id = dto!.Id;
    }
}
