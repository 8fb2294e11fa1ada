namespace Ixledor.Dramevio.Lib.Placements
{
	public enum PlacementStatus
	{
		None = 0,
		Active = 1,
		Completed = 2,
		Cancelled = 3,
		Closed = 4,
		Deleted = 5
	}
}
