namespace Ixledor.Dramevio.Lib.Common
{
	public enum PlacementWorkingTypeFilterStatus
	{
		Completed = 0,
		All = 1
	}
}
