using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordTableAssociationDto : ICommonDataTransferObject
    {
            int RecordId { get; set; }
        int TableId { get; set; }
        int AssociatedTableId { get; set; }
        byte? ExtendedType { get; set; }
}
}
