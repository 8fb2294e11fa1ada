namespace Ixledor.Dramevio.Lib.Common
{
	public enum SortOrder
	{
		NotSet = 0,
		Ascending = 1,
		Descending = 2,
		Descendant = 3
	}
}
