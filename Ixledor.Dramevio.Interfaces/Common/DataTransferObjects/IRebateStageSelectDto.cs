using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRebateStageSelectDto : ICommonDataTransferObject, IRebateStageDto
    {
        DateTime? PlacementStartDate { get; set; }
        int PreviousIncrement { get; set; }
}
}
