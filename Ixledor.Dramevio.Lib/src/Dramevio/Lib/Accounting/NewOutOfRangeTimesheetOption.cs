namespace Ixledor.Dramevio.Lib.Accounting
{
	public enum NewOutOfRangeTimesheetOption
	{
	}
}
