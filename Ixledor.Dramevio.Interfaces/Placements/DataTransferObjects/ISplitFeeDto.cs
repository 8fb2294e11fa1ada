using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface ISplitFeeDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        int SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        int RecipientTableId { get; set; }
        int RecipientRecordId { get; set; }
        /// <summary>
        /// Value is read through ValueType, so change the two together.
        /// </summary>
        decimal Value { get; set; }
        int ValueType { get; set; }
        string Reason { get; set; }
}
}
