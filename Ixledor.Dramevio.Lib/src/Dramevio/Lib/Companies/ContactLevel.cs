namespace Ixledor.Dramevio.Lib.Companies
{
	public enum ContactLevel
	{
		Invalid = 0,
		Level3 = 1
	}
}
