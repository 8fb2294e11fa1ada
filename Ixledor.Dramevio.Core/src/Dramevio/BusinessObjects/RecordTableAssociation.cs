/*
 * Records that a record in one table is associated with another table, qualified by an extended
 * type, alongside the common business-object fields. All four properties are serialized as data
 * members under their own names.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
  [DataContract]
  public class RecordTableAssociation : CommonBusinessObject, IRecordTableAssociation
  {
    [DataMember(Name = "RecordId")]
    public int RecordId { get; set; }

    [DataMember(Name = "TableId")]
    public DramevioTableId TableId { get; set; }

    [DataMember(Name = "AssociatedTableId")]
    public DramevioTableId AssociatedTableId { get; set; }

    [DataMember(Name = "ExtendedType")]
    public RecordTableAssociationExtendedType ExtendedType { get; set; }
  }
}
