namespace Ixledor.Dramevio.Lib.Communications
{
	public enum CommunicationMethodRecordType
	{
		None = 0,
		Email = 1,
		PhoneNumber = 2,
		WebAddress = 3,
		Telephone = 4,
		Url = 5,
		EmailAddress = 6,
		TelephoneNumber = 7,
		Phone = 8,
		Web = 9,
		Sms = 10,
		Standard = 11,
		MobilePhone = 12,
		MobileTelephone = 13
	}
}
