namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementControllerDataSelectDto
    {
            /// <summary>
        /// Each property holds one serialised block of data for the request.
        /// </summary>
        string PlacementData { get; set; }
        string JobData { get; set; }
        string WorkShiftData { get; set; }
        string PlacementCoverData { get; set; }
}
}
