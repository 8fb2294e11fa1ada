/*
 * Associates a record in one table with another table key, with an optional byte extended type
 * that stays null when not set.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordTableAssociationDto : CommonDataTransferObject, IRecordTableAssociationDto
    {
        public int RecordId { get; set; }

        public int TableId { get; set; }

        public int AssociatedTableId { get; set; }

        public byte? ExtendedType { get; set; }
    }
}
