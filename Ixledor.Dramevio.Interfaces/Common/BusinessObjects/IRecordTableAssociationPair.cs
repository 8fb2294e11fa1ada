using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordTableAssociationPair
    {
            DramevioTableId TableId { get; set; }
        RecordTableAssociationExtendedType ExtendedType { get; set; }
}
}
