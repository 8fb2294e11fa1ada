using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroupLink : ICommonBusinessObject
    {
        /// <summary>
        /// Gets or sets the record group identifier.
        /// </summary>
        /// <value>
        /// The record group identifier.
        /// </value>
        int RecordGroupId { get; set; }
        /// <summary>
        /// Gets or sets the record identifier.
        /// </summary>
        /// <value>
        /// The record identifier.
        /// </value>
        int RecordId { get; set; }
        /// <summary>
        /// Gets or sets the table identifier.
        /// </summary>
        /// <value>
        /// The table identifier.
        /// </value>
        DramevioTableId TableId { get; set; }
    }
}
