using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISummarySearchParameters
    {
            /// <summary>
        /// Returns null for None and for table ids other than the four listed, so callers must
        /// treat null as "no condition". Buzzwords are turned into codes before the table-specific
        /// contains query is built.
        /// </summary>
        string SummarySearchTextSql(DramevioTableId tableId, bool? isFirst = null);
        SearchValueType? SummaryOption { get; set; }
        bool NoneAssigned { get; }
}
}
