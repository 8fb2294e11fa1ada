namespace Ixledor.Dramevio.Lib.Common
{
	public enum SaleCategorySystemType
	{
		Undefined = 0
	}
}
