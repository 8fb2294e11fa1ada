namespace Ixledor.Dramevio.Lib.Common
{
	public enum InterviewDateRangeOption
	{
		/// <summary>
		/// InterviewDate is 0 and so is the default date to filter on.
		/// </summary>
		InterviewDate = 0,
		CreatedDate = 1
	}
}
