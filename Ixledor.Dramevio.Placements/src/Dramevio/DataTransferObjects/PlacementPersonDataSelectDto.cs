/*
 * Carries only trade details data, as a single string, on top of the common DTO members.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementPersonDataSelectDto : CommonDataTransferObject, IPlacementPersonDataSelectDto
    {
        public string TradeDetailsData { get; set; }
    }
}
