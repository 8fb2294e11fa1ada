using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IAddressLinkManager : IBaseBusinessObjectManager<IAddressLink>
    {
            IList<IWorkspace<IAddressLink>> WorkSpaces { get; }
        ICollection<IAddressLink> Select(DramevioTableId? tableId = null, int? recordId = null);
            ICollection<IAddressLink> AllDirtyItems { get; }
        /// <summary>
        /// The new link is primary by default; other primary links are not cleared here.
        /// </summary>
        bool AddNewLink(DramevioTableId tableId, int recordId, int addressId, bool isPrimary = true, bool isInvoicing = false, DateTime? startDate = null, DateTime? endDate = null);
}
}
