namespace Ixledor.Dramevio.Lib.Common
{
	public enum SmartDateOption
	{
		None = 0,
		Daily = 1,
		Weekly = 2
	}
}
