/*
 * Adds no members and only pairs the AWR details DTO with its select interface.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementAwrDetailsSelectDto : PlacementAwrDetailsDto, IPlacementAwrDetailsSelectDto
    {
    }
}
