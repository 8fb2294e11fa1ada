namespace Ixledor.Dramevio.Lib.Communications
{
	public enum CommunicationMethodRecordType
	{
		None = 0,
		Email = 1,
		PhoneNumber = 2,
		WebAddress = 3,
		Telephone = PhoneNumber,
		Url = WebAddress,
		EmailAddress = Email,
		TelephoneNumber = PhoneNumber,
		Phone = PhoneNumber,
		Web = WebAddress,
		Sms = 10,
		Standard = 11,
		MobilePhone = 12,
		MobileTelephone = 13
	}
}
