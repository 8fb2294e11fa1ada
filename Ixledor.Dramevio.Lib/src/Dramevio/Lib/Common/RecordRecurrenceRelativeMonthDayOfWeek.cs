namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordRecurrenceRelativeMonthDayOfWeek
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Last = 4
	}
}
