/*
 * Holds the AWR details of a placement: when it was notified, the number of AWR weeks and the user
 * recorded as notifying.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementAwrDetailsDto : CommonDataTransferObject, IPlacementAwrDetailsDto
    {
        public int PlacementId { get; set; }

        public DateTime? AwrNotifiedDate { get; set; }

        public int AwrWeeks { get; set; }

        /// <summary>
        /// This field is nullable, so it stays null when no notifying user is recorded.
        /// </summary>
        public int? NotifiedByUserId { get; set; }
    }
}
