namespace Ixledor.Dramevio.Lib.Common
{
	public enum DocumentCategorySystemType
	{
		Letter = 0
	}
}
