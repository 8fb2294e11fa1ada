using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Links a source record to the record it was forwarded to.
    /// </summary>
    public class RecordForwarding : CommonBusinessObject, IRecordForwarding
    {
        /// <summary>
        /// The table id of the source record
        /// </summary>
        public DramevioTableId SourceTableId { get; set; }

        /// <summary>
        /// The record id of the source record
        /// </summary>
        public int SourceRecordId { get; set; }

        /// <summary>
        /// The table id of the forwarded record
        /// </summary>
        public DramevioTableId ForwardedTableId { get; set; }

        /// <summary>
        /// The record id of the forwarded record
        /// </summary>
        public int ForwardedRecordId { get; set; }

        public int? StatusListItemId { get; set; }

        /// <summary>
        /// A byte, so the level can only be 0 to 255.
        /// </summary>
        public byte TierLevel { get; set; }

        public string Notes { get; set; }
    }
}
