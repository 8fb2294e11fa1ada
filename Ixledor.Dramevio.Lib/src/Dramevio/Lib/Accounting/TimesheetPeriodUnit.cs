namespace Ixledor.Dramevio.Lib.Accounting
{
	/// <summary>
	/// Represents the unit Payroll uses to define the start/end of a timesheet period.
	/// </summary>
	public enum TimesheetPeriodUnit
	{
		/// <summary>
		/// Default value describing a problem determining start/end values.
		/// </summary>
		Unknown = 100,

		/// <summary>
		/// Days is 0, so an unset value reads as Days, not Unknown (100).
		/// </summary>
		Days = 0,
		Weeks = 1,
		Months = 2
	}
}
