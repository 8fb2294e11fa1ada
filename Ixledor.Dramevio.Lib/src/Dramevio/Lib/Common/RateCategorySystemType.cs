namespace Ixledor.Dramevio.Lib.Common
{
	public enum RateCategorySystemType
	{
		ListPrice = 0
	}
}
