namespace Ixledor.Dramevio.Lib.Companies
{
	public enum CompanyPoNumberOption
	{
		Required = 0,
		JobSpecificPoNumber = 1
	}
}
