namespace Ixledor.Dramevio.Lib.Common
{
	public enum TimesheetExpenseRangeType
	{
		TimesheetPeriod = 0
	}
}
