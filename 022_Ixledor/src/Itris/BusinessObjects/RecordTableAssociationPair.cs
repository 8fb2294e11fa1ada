using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
  /// <summary>
  /// Table and extended type without a record, for matching against associations.
  /// </summary>
  public class RecordTableAssociationPair : IRecordTableAssociationPair
  {
    public ItrisTableId TableId { get; set; }
    public RecordTableAssociationExtendedType ExtendedType { get; set; }
  }
}
