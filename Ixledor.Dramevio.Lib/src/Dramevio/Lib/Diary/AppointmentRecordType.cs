namespace Ixledor.Dramevio.Lib.Diary
{
	public enum AppointmentRecordType
	{
	}
}
