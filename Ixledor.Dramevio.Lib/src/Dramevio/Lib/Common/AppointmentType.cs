/*
 * Appointment kinds numbered 0 to 6, with None as the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AppointmentType
	{
		None = 0,
		General = 1,
		Meeting = 2,
		Call = 3,
		Automated = 4,
		Holiday = 5,
		SickLeave = 6,
	}
}
