using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Runtime.Serialization;

namespace Ixledor.Itris.BusinessObjects
{
  /// <summary>
  /// Marks that a record of TableId is tied to AssociatedTableId, with an extended type.
  /// </summary>
  [DataContract]
  public class RecordTableAssociation : CommonBusinessObject, IRecordTableAssociation
  {
    [DataMember(Name = "RecordId")]
    public int RecordId { get; set; }

    [DataMember(Name = "TableId")]
    public ItrisTableId TableId { get; set; }

    [DataMember(Name = "AssociatedTableId")]
    public ItrisTableId AssociatedTableId { get; set; }

    [DataMember(Name = "ExtendedType")]
    public RecordTableAssociationExtendedType ExtendedType { get; set; }
  }
}
