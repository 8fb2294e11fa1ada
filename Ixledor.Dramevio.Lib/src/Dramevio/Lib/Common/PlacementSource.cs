namespace Ixledor.Dramevio.Lib.Common
{
	public enum PlacementSource
	{
		Placement = 0,
		Job = 1,
		Standard = 2
	}
}
