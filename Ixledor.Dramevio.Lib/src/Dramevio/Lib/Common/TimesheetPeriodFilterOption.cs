namespace Ixledor.Dramevio.Lib.Common
{
	public enum TimesheetPeriodFilterOption
	{
		TimesheetPeriodRange = 0
	}
}
