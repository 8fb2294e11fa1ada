/*
 * Describes a cover arrangement on a placement: an optional covering placement, a start and end
 * date and time, a type list item and notes.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementCoverOptionDto : CommonDataTransferObject, IPlacementCoverOptionDto
    {
        public int PlacementId { get; set; }

        /// <summary>
        /// This id is nullable, so a cover option can be stored with no covering placement linked.
        /// </summary>
        public int? CoverPlacementId { get; set; }

        public DateTime CoverStartDateTime { get; set; }

        public DateTime CoverEndDateTime { get; set; }

        public int TypeListItemId { get; set; }

        public string Notes { get; set; }
    }
}
