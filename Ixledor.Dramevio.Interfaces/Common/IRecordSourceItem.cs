using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IRecordSourceItem
    {
            string PrimarySourceName { get; }
        /// <summary>
        /// Only the two sourcing tables have a sub-source; all others give null.
        /// </summary>
        string SubSourceName { get; }
        int? Id { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
        DateTime? LinkedOnDate { get; set; }
        string SourceName { get; }
}
}
