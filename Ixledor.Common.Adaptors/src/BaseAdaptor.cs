/*
 * Converts between business objects and data transfer objects that share a common set of audit
 * fields: id, record status, and the created and modified user, time and offset. Subclasses supply
 * the type-specific construction through CreateBusinessObject and, for the reverse direction,
 * CreateDataTransferObject. The Common wrappers return null for null input, then copy the shared
 * fields onto whatever the subclass built. The collection methods map each element through these
 * wrappers.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Adaptors;

/// <summary>
/// Uses the select DTO type for both DTO roles, so one DTO interface serves reads and writes.
/// </summary>
[DebuggerStepThrough]
public abstract class BaseAdaptor<TBoInterface, TDtoSelectInterface> : BaseAdaptor<TBoInterface, TDtoSelectInterface, TDtoSelectInterface>
    , IAdaptor<TBoInterface, TDtoSelectInterface>
    where TBoInterface : class, ICommonBusinessObject
    where TDtoSelectInterface : class, ICommonDataTransferObject
{
}

[DebuggerStepThrough]
public abstract class BaseAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface> : IAdaptor<TBoInterface, TDtoSelectInterface, TDtoInterface>
    where TBoInterface : class, ICommonBusinessObject
    where TDtoSelectInterface : class, ICommonDataTransferObject
    where TDtoInterface : class, ICommonDataTransferObject
{
    /// <summary>
    /// Called by CreateCommonBusinessObject only with a non-null item; returning null skips the
    /// shared-field copy.
    /// </summary>
    public abstract TBoInterface? CreateBusinessObject(TDtoSelectInterface? item);

    public TBoInterface? CreateCommonBusinessObject(TDtoSelectInterface? item)
    {
        if (item == null)
        {
            return null;
        }

        TBoInterface? boItem = CreateBusinessObject(item);

        // The shared fields are copied after the subclass builds the object, so any values it set
        // for those fields are overwritten by the DTO's.
        if (boItem != null)
        {
            CopyDtoPropertiesToBusinessObject(item, boItem);
        }

        return boItem;
    }

    public void CopyDtoPropertiesToBusinessObject(TDtoSelectInterface dto, TBoInterface item)
    {
        item.Id = dto.Id;
        // The enum cast does not check that the number is a defined member, so an unknown status
        // passes through as an unnamed enum value.
        item.RecordStatus = (RecordStatus) dto.RecordStatus;
        item.CreatedUserId = dto.CreatedUserId;
        item.CreatedDateTime = dto.CreatedDateTime;
        item.ModifiedUserId = dto.ModifiedUserId;
        item.ModifiedDateTime = dto.ModifiedDateTime;
        item.CreatedUserFirstName = dto.CreatedUserFirstName;
        item.CreatedUserLastName = dto.CreatedUserLastName;
        item.ModifiedUserFirstName = dto.ModifiedUserFirstName;
        item.ModifiedUserLastName = dto.ModifiedUserLastName;
        item.CreatedDateTimeOffset = dto.CreatedDateTimeOffset;
        item.ModifiedDateTimeOffset = dto.ModifiedDateTimeOffset;
    }

    /// <summary>
    /// Subclasses that need DTO output must override this, since the default always throws.
    /// </summary>
    public virtual TDtoInterface? CreateDataTransferObject(TBoInterface? item)
    {
        throw new NotImplementedException("you must implemented this method for crud dto operations with the adaptor");
    }

    public TDtoInterface? CreateCommonDataTransferObject(TBoInterface? item)
    {
        if (item == null)
        {
            return null;
        }

        TDtoInterface? dtoItem = CreateDataTransferObject(item);

        if (dtoItem != null)
        {
            // As in the other direction, these copies overwrite whatever the subclass put in the
            // shared fields.
            dtoItem.Id = item.Id;
            dtoItem.RecordStatus = (byte) item.RecordStatus;
            dtoItem.CreatedUserId = item.CreatedUserId;
            dtoItem.CreatedDateTime = item.CreatedDateTime;
            dtoItem.ModifiedUserId = item.ModifiedUserId;
            dtoItem.ModifiedDateTime = item.ModifiedDateTime;
            dtoItem.CreatedUserFirstName = item.CreatedUserFirstName;
            dtoItem.CreatedUserLastName = item.CreatedUserLastName;
            dtoItem.ModifiedUserFirstName = item.ModifiedUserFirstName;
            dtoItem.ModifiedUserLastName = item.ModifiedUserLastName;
            dtoItem.CreatedDateTimeOffset = item.CreatedDateTimeOffset;
            dtoItem.ModifiedDateTimeOffset = item.ModifiedDateTimeOffset;
        }
        
        return dtoItem;
    }

    public IEnumerable<TBoInterface?> CreateBusinessObjects(ICollection<TDtoSelectInterface?> itemList)
    {
        // Select is deferred, so conversion runs on each enumeration and builds fresh objects each
        // time; null entries yield null.
        return itemList.Select(item => CreateCommonBusinessObject(item));
    }

    public IEnumerable<TBoDerivedInterface?> CreateBusinessObjects<TBoPrimaryInterface, TBoDerivedInterface>(ICollection<TDtoSelectInterface?> itemList) where TBoPrimaryInterface : TBoInterface, TBoDerivedInterface
    {
        // The constraint guarantees every primary-type result is also a derived-interface
        // instance, which the Cast relies on.
        return this.CreateBusinessObjects(itemList).Cast<TBoDerivedInterface>();
    }

    public virtual IEnumerable<TDtoInterface> CreateDataTransferObjects(ICollection<TBoInterface?> itemList)
    {
        return itemList.Select(item => CreateCommonDataTransferObject(item));
    }
}
