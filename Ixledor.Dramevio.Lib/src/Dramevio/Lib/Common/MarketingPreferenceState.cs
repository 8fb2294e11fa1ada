namespace Ixledor.Dramevio.Lib.Common
{
	public enum MarketingPreferenceState
	{
		Specific = 0,
		SpecificExpired = 1,
		Default = 2,
		ExcludedSpecific = 3,
		ExcludedSpecificExpired = 4,
		ExcludedDefault = 5
	}
}
