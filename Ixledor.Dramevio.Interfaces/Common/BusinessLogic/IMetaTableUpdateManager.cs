using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IMetaTableUpdateManager
    {
            ICollection<IMetaTableUpdate> Select(int? userId, DateTime? lastUpdatedDateTime, bool withMerge = false);
        /// <summary>
        /// On first use this loads every row without a user or date filter. The match is exact, so
        /// a null userId only finds rows whose UserId is also null.
        /// </summary>
        DateTime? LastUpdatedForTableId(DramevioTableId tableId, int? userId);
}
}
