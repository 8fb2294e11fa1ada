namespace Ixledor.Dramevio.Lib.Common
{
	public enum PlacementCalculatedStatus
	{
		None = 0,
		DidNotStart = 1,
		Upcoming = 2,
		Working = 3,
		Ended = 4,
		Closed = 5,
		Cancelled = 6,
		EndedOpen = 7,
		Pending = 8,
		Authorised = 9,
		NotCommenced = 10,
		Completed = 11,
		InPlacement = 12,
		NotStarted = 13,
		TimeExpired = 14,
		New = 15,
		NotPlaced = 16
	}
}
