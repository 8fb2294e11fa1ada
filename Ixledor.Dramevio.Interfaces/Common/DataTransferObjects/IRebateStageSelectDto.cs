using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRebateStageSelectDto : ICommonDataTransferObject
    {
            byte WorkType { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        decimal RebateValue { get; set; }
        byte RebateValueType { get; set; }
        int RebateIncrement { get; set; }
        DateTime? PlacementStartDate { get; set; }
        byte RebateIncrementType { get; set; }
        int PreviousIncrement { get; set; }
}
}
