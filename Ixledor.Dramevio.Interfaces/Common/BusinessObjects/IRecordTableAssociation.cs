using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordTableAssociation : ICommonBusinessObject
    {
            int RecordId { get; set; }
        DramevioTableId TableId { get; set; }
        DramevioTableId AssociatedTableId { get; set; }
        RecordTableAssociationExtendedType ExtendedType { get; set; }
}
}
