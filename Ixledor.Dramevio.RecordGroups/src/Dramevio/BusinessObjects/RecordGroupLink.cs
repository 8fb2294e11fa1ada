using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Record Group Link Business Object
  /// </summary>
  [DataContract]
	public class RecordGroupLink : CommonBusinessObject, IRecordGroupLink
	{
    /// <summary>
    /// Gets or sets the record group identifier.
    /// </summary>
    /// <value>
    /// The record group identifier.
    /// </value>
    [DataMember(Name = "RecordGroupId")]
    public int RecordGroupId { get; set; }

    /// <summary>
    /// Gets or sets the record identifier.
    /// </summary>
    /// <value>
    /// The record identifier.
    /// </value>
    [DataMember(Name = "RecordId")]
    public int RecordId { get; set; }

    /// <summary>
    /// Gets or sets the table identifier.
    /// </summary>
    /// <value>
    /// The table identifier.
    /// </value>
    [DataMember(Name = "TableId")]
    public DramevioTableId TableId { get; set; }

    /// <summary>
    /// Gets or sets the name of the record group.
    /// </summary>
    /// <value>
    /// The name of the record group.
    /// </value>
    [DataMember(Name = "RecordGroupName")]
    public string RecordGroupName { get; set; }
    /// <summary>
    /// Delimited id list sent in one call; together with ReplaceAll it can replace the group's
    /// whole membership.
    /// </summary>
    public string RecordIdList { get; set; }
    public bool ReplaceAll { get; set; }
    /// <summary>
    /// Upper bound on records handled; zero is the default when left unset.
    /// </summary>
    public int MaxRecords { get; set; }
    /// <summary>
    /// A list of link ids, separate from RecordIdList, which lists record ids.
    /// </summary>
    public string IdList { get; set; }
    public RecordGroupRecordType RecordType { get; set; }
    public int? OwnerUserId { get; set; }

    public int? RecordGroupCount { get; set; }

    /// <summary>
    /// Same rights as on RecordGroup, carried here so a link can be checked without loading the
    /// group.
    /// </summary>
    public bool CanAssign { get; set; }
    public bool CanRemove { get; set; }
    public bool CanFlag { get; set; }
    public bool IsHidden { get; set; }

  }
}
