/*
 * Adds the placement start date and a PreviousIncrement count to a rebate stage as read back.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RebateStageSelectDto : RebateStageDto, IRebateStageSelectDto
    {
        public DateTime? PlacementStartDate { get; set; }

        public int PreviousIncrement { get; set; }
    }
}
