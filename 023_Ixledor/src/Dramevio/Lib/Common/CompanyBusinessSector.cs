namespace Ixledor.Dramevio.Lib.Common
{
	public enum CompanyBusinessSector
	{
		NoDisclosure = 0
	}
}
