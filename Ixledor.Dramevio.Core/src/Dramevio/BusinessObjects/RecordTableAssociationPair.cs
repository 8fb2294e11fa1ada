/*
 * Pairs a table id with an association extended type, without the record id or the common fields
 * that RecordTableAssociation carries.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordTableAssociationPair : IRecordTableAssociationPair
  {
    public DramevioTableId TableId { get; set; }
    public RecordTableAssociationExtendedType ExtendedType { get; set; }
  }
}
