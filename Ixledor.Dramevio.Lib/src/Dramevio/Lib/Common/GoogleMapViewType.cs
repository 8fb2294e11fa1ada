namespace Ixledor.Dramevio.Lib.Common
{
	public enum GoogleMapViewType
	{
		/// <summary>
		/// Implicit values 0 to 3; RoadMap is the default.
		/// </summary>
		RoadMap,
		Satellite,
		Terrain,
		Hybrid
	}
}
