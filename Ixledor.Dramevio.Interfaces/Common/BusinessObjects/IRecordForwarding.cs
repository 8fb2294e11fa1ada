using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordForwarding : ICommonBusinessObject
    {
            /// <summary>
        /// The table id of the source record
        /// </summary>
        DramevioTableId SourceTableId { get; set; }
        /// <summary>
        /// The record id of the source record
        /// </summary>
        int SourceRecordId { get; set; }
        /// <summary>
        /// The table id of the forwarded record
        /// </summary>
        DramevioTableId ForwardedTableId { get; set; }
        /// <summary>
        /// The record id of the forwarded record
        /// </summary>
        int ForwardedRecordId { get; set; }
        int? StatusListItemId { get; set; }
        /// <summary>
        /// A byte, so the level can only be 0 to 255.
        /// </summary>
        byte TierLevel { get; set; }
        string Notes { get; set; }
}
}
