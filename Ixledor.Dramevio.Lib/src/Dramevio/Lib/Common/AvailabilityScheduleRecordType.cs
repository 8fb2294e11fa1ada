namespace Ixledor.Dramevio.Lib.Common
{
	public enum AvailabilityScheduleRecordType
	{
		/// <summary>
		/// None is 0; the later members take implicit values 1 to 4.
		/// </summary>
		None = 0,
		Appointment, /* for legacy dramevio 8 appointments */
		WorkShift,
		TimeOff,
		Interview,
	}
}
