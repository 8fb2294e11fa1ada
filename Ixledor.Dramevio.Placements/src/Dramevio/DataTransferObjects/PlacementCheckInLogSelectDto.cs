/*
 * Extends the check-in log entry with the placed person's title and first, middle and last names
 * for display.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementCheckInLogSelectDto : PlacementCheckInLogDto, IPlacementCheckInLogSelectDto
    {
        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }
    }
}
