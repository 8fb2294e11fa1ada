namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Describes the default views available for dramevio 8 appointments.
	/// </summary>
	public enum AppointmentDefaultView
	{
		/// <summary>
		/// Day is 0, so an unset default view reads as Day.
		/// </summary>
		Day = 0,
		Week = 1,
		Month = 2,
		UserSchedule = 3
	}
}
