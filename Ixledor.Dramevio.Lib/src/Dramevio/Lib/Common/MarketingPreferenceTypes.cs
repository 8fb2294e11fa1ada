namespace Ixledor.Dramevio.Lib.Common
{
	public enum MarketingPreferenceTypes
	{
		Mail = 0,
		Email = 1,
		Sms = 2,
		CvMarketing = 3
	}
}
