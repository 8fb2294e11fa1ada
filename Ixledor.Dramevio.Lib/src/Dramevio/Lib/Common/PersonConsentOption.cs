namespace Ixledor.Dramevio.Lib.Common
{
	public enum PersonConsentOption
	{
		None = 0
	}
}
