namespace Ixledor.Dramevio.Lib.Companies
{
	public enum CompanyAttributeAwrType
	{
	}
}
