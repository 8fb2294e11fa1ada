namespace Ixledor.Dramevio.Lib.Common
{
	public enum PlaceStatusSystemType
	{
		iTrisUse = 0
	}
}
