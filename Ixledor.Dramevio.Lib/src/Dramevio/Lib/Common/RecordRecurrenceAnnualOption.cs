namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordRecurrenceAnnualOption
	{
		SpecificDate = 0,
		RelativeDate = 1
	}
}
