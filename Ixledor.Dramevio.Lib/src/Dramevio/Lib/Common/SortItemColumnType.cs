namespace Ixledor.Dramevio.Lib.Common
{
	public enum SortItemColumnType
	{
		Name = 0,
		Modified = 1,
		ModifiedDate = 2
	}
}
