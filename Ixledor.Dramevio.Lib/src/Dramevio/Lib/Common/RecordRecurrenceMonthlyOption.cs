namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordRecurrenceMonthlyOption
	{
		SpecificDate = 0,
		RelativeDate = 1
	}
}
