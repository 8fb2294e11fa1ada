namespace Ixledor.Dramevio.Lib.Common
{
	public enum PersonConsentRecordSource
	{
		None = 0,
		WebForm = 1
	}
}
