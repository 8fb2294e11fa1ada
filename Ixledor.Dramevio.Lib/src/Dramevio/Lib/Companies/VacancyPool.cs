namespace Ixledor.Dramevio.Lib.Companies
{
	public enum VacancyPool
	{
		None = 0
	}
}
