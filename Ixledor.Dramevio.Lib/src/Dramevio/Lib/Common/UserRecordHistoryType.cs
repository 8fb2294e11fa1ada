namespace Ixledor.Dramevio.Lib.Common
{
	public enum UserRecordHistoryType
	{
		None = 0,
		LastViewedDateTime = 1
	}
}
