using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// The DTO used by the <see cref="Controllers.PlacementController"/> to contain all data used by a single request.
    /// </summary>
    public class PlacementControllerDataSelectDto : IPlacementControllerDataSelectDto
    {
        /// <summary>
        /// Each property holds one serialised block of data for the request.
        /// </summary>
        public string PlacementData { get; set; }

        public string JobData { get; set; }

        public string WorkShiftData { get; set; }

        public string PlacementCoverData { get; set; }
    }
}
