using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRebateStageDto : ICommonDataTransferObject
    {
            byte WorkType { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        decimal RebateValue { get; set; }
        byte RebateValueType { get; set; }
        int RebateIncrement { get; set; }
        byte RebateIncrementType { get; set; }
}
}
