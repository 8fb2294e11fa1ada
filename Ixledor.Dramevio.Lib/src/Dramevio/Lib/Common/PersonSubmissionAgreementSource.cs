namespace Ixledor.Dramevio.Lib.Common
{
	public enum PersonSubmissionAgreementSource
	{
		None = 0,
		Onlineform = 1
	}
}
