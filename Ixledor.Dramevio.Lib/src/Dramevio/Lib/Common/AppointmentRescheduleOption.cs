/*
 * Reschedule choices with implicit values: Custom is 0, then NextWeek 1 through Tomorrow 4.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AppointmentRescheduleOption
	{
		Custom,

		NextWeek, // 7 days
		Days3,
		Days2,
		Tomorrow // 1 day
	}
}
