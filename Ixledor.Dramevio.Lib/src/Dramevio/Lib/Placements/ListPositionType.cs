namespace Ixledor.Dramevio.Lib.Placements
{
	public enum ListPositionType
	{
		StartOfList = 0,
		MiddleOfList = 1,
		EndOfList = 2
	}
}
