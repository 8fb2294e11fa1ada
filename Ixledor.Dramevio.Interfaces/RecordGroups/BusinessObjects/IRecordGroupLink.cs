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
            /// <summary>
        /// Gets or sets the name of the record group.
        /// </summary>
        /// <value>
        /// The name of the record group.
        /// </value>
        string RecordGroupName { get; set; }
        /// <summary>
        /// Same rights as on RecordGroup, carried here so a link can be checked without loading the
        /// group.
        /// </summary>
        bool CanAssign { get; set; }
        bool CanRemove { get; set; }
        RecordGroupRecordType RecordType { get; set; }
        bool CanFlag { get; set; }
        bool IsHidden { get; set; }
        /// <summary>
        /// Delimited id list sent in one call; together with ReplaceAll it can replace the group's
        /// whole membership.
        /// </summary>
        string RecordIdList { get; set; }
        bool ReplaceAll { get; set; }
        /// <summary>
        /// Upper bound on records handled; zero is the default when left unset.
        /// </summary>
        int MaxRecords { get; set; }
        /// <summary>
        /// A list of link ids, separate from RecordIdList, which lists record ids.
        /// </summary>
        string IdList { get; set; }
}
}
