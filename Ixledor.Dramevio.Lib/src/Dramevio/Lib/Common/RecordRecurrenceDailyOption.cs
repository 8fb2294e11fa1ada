namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordRecurrenceDailyOption
	{
		EveryDay = 0,
		WeekDays = 1
	}
}
