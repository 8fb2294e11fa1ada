using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementAwrDetailsSelectDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        DateTime? AwrNotifiedDate { get; set; }
        /// <summary>
        /// This is a plain week count and is not nullable, so zero stands for no weeks.
        /// </summary>
        int AwrWeeks { get; set; }
        int? NotifiedByUserId { get; set; }
}
}
