namespace Ixledor.Dramevio.Lib.Diary
{
	public enum CalendarViewType
	{
		WorkWeek = 0
	}
}
