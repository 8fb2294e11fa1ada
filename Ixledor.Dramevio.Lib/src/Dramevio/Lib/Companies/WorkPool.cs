namespace Ixledor.Dramevio.Lib.Companies
{
	public enum WorkPool
	{
		None = 0
	}
}
