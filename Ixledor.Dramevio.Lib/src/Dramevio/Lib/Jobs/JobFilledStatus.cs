namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum JobFilledStatus
	{
		Unfilled = 0,
		PartiallyFilled = 1,
		Filled = 2
	}
}
