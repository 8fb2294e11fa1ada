namespace Ixledor.Dramevio.Lib.Common
{
	public enum ReminderOption
	{
		None = 0,
		FiveMinutes = 1,
		TenMinutes = 2,
		FifteenMinutes = 3,
		ThirtyMinutes = 4,
		OneHour = 5,
		TwoHours = 6,
		ThreeHours = 7,
		FourHours = 8,
		FiveHours = 9,
		SixHours = 10,
		SevenHours = 11,
		EightHours = 12,
		NineHours = 13,
		TenHours = 14,
		ElevenHours = 15,
		TwelveHours = 16,
		EighteenHours = 17,
		OneDay = 18,
		TwoDays = 19,
		ThreeDays = 20,
		FourDays = 21,
		FiveDays = 22,
		OneWeek = 23,
		TwoWeeks = 24,
		Now = 25,
		DateTime = 26
	}
}
