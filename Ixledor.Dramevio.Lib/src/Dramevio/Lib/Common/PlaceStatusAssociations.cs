namespace Ixledor.Dramevio.Lib.Common
{
	public enum PlaceStatusAssociations
	{
		Available = 0
	}
}
