namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordRecurrenceIntervalType
	{
		None = 0,
		NoRecurrence = 1,
		Weekly = 2,
		Monthly = 3,
		Yearly = 4,
		Daily = 5
	}
}
