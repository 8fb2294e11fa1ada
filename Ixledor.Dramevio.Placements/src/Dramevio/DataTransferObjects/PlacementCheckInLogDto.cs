/*
 * Records one check-in against a placement for a given date, with a free-text comment and a result
 * stored as a byte.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementCheckInLogDto : CommonDataTransferObject, IPlacementCheckInLogDto
    {
        public int PlacementId { get; set; }

        public DateTime CheckedForDate { get; set; }

        public string Comment { get; set; }

        public byte Result { get; set; }
    }
}
