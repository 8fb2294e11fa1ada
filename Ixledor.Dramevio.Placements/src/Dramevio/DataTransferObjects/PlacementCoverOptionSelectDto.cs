/*
 * Extends the cover option with the job id and title, the placement start and end dates, and the
 * type name.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementCoverOptionSelectDto : PlacementCoverOptionDto, IPlacementCoverOptionSelectDto
    {
        public int JobId { get; set; }

        public string JobTitle { get; set; }

        public DateTime PlacementStartDate { get; set; }

        /// <summary>
        /// This date is non-nullable here, unlike PlacementEndDate in the contract period DTOs.
        /// </summary>
        public DateTime PlacementEndDate { get; set; }

        public string TypeName { get; set; }
    }
}
