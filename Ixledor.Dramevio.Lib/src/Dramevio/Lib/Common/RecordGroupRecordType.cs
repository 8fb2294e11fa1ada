namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordGroupRecordType
	{
		Standard = 0,
		SearchResult = 1,
		Favorite = 2,
		User = 3
	}
}
