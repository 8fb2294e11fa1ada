namespace Ixledor.Dramevio.Lib.Common
{
    /// <summary>
    /// This enum has no zero member, so default(DramevioProductId) matches no product. The 100 and 200
    /// ranges hold integrations apart from the core products.
    /// </summary>
    public enum DramevioProductId
	{
		Dramevio = 1,
		ApplicantRegistration = 10,
		JobPosting = 11,
		BroadbeanJobPosting = 12,
		EmailToAccounts = 13,
		Powerboard = 14,
        DramevioApi = 15,
        LogicMelonJobPosting = 16,
        SmartRouting = 17,
        MeritExport = 18,

		DaxtraDeepIntegration = 100,
		Cube19Integration = 101,

		SmsFireTextIntegration = 200,
		dramevio = Dramevio,
		Broadbean = BroadbeanJobPosting,
		LogicMelon = LogicMelonJobPosting,
		Cube19 = Cube19Integration,
		Sms = SmsFireTextIntegration,
		MeasureMe = 201,
		MonsterJobPosting = 202,
		DramevioJobCareer = 203,
		UpTube = 204,
		FirstPartyDataSMS = 205,
		Invoicing = 206
	}
}
